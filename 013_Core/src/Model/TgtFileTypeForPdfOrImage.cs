namespace Core.Model
{
    /// <summary>What a PDF or an image being translated is turned into (Auto: the server's choice).</summary>
    public enum TgtFileTypeForPdfOrImage
    {
        PDF,
        WORD,
        EXCEL,
        PPT,
        Auto,
    }
}
