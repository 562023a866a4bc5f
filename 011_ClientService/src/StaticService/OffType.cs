namespace Client.Service.StaticService
{
    /// <summary>The offline edition the program runs as; no value when it is online.</summary>
    public enum OffType
    {
        A,
        Normal,
        Client,
        Official,
        Officical = Official,
        Personal = Official,
        WithoutLogin,
        Unlimited,
        WH,
        HD = WH,
        Financial = WH,
        MIClassified,
        MC_OnPrimise,
        IntelligentTranslate,
        LSPdf,
        PowerDependency,
        QT,
        Self,
        ShiftPath,
        WelsaRaLight,
        WordTranslate,
        公众版,
        粤,
    }
}
