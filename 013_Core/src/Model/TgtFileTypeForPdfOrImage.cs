namespace Core.Model
{
    /// <summary>What a PDF or an image being translated is turned into.</summary>
    public enum TgtFileTypeForPdfOrImage
    {
        PDF,
        WORD,
        EXCEL,
        PPT,
    }
}
