namespace Client.Service.StaticService
{
    /// <summary>
    /// The user's translate mode. The modes the menus and settings offer are Normal, Exact and OCR;
    /// callers use these names, because the code also reads a mode by its name (ToString). The other
    /// names are the screen-word modes, the memory export modes, and names that older callers used.
    /// </summary>
    public enum TranslateMode
    {
        Normal = 0,
        Exact,
        OCR,

        WebPath,
        TranslateSelf,
        HotKey,

        仅文本,
        仅标签,
        标签和文本,

        Default,
        ExactMode,
        OCRMode,
        NormalOnLine,
        ExactOnLine,
        Delicate,
        Draft,
    }
}
