namespace Client.Service.StaticService
{
    /// <summary>The language of the logo the floating ball shows.</summary>
    public enum UILogoType
    {
        ZH,
        EN,
        KO,
    }
}
