namespace Client.Modules.Components.Enums
{
    /// <summary>What a PDF was made into: a Word document, or a PDF of page pictures.</summary>
    public enum PdfConvertType
    {
        Word,
        Image,
    }
}
