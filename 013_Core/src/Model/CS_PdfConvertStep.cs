namespace Core.Model
{
    /// <summary>The steps of a PDF or Office job, in the order they are reported.</summary>
    public enum CS_PdfConvertStep
    {
        start,
        GenerateFile,
        SplitFinished,
        Success,
        end,
    }
}
