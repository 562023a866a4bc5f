namespace Client.Service.StaticService
{
    /// <summary>
    /// The user's translate mode. The menus set Default, ExactMode and OCRMode; the translation
    /// views read the same modes as NormalOnLine/Normal, ExactOnLine/Exact/Delicate and OCR.
    /// </summary>
    public enum TranslateMode
    {
        Normal = 0,
        Default = Normal,
        NormalOnLine = Normal,

        Exact = 1,
        ExactMode = Exact,
        ExactOnLine = Exact,
        Delicate = Exact,

        OCR = 2,
        OCRMode = OCR,

        Draft = 3,

        WebPath = 4,
        TranslateSelf = 5,
        HotKey = 6,

        仅文本 = 7,
        仅标签 = 8,
        标签和文本 = 9,
    }
}
