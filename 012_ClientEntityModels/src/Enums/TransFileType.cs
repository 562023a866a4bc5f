namespace Client.EntityModels.Enums
{
    /// <summary>The kind of a file being translated or converted, or of its result.</summary>
    public enum TransFileType
    {
        Word,
        Excel,
        PPT,
        PDF,
        TXT,
        HTML,
        ODT,
        Image,
        Files,
        PdfSplit,
    }
}
