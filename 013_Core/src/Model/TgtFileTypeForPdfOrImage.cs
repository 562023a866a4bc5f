namespace Core.Model
{
    /// <summary>
    /// What a PDF or an image being translated is turned into (Auto: the server's choice; All: the
    /// parts of a split file are kept, not merged). The file translation reads it by the name of
    /// its output type, so each name is its own value.
    /// </summary>
    public enum TgtFileTypeForPdfOrImage
    {
        PDF,
        WORD,
        EXCEL,
        PPT,
        Auto,
        All,
        Docx,
        Xlsx,
        Pptx,
    }
}
