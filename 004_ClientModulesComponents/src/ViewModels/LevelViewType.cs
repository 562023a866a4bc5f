/*
 * Combine, split, encrypt and decrypt variants for Word and PDF.
 */
namespace Client.Modules.Components.ViewModels
{
    public enum LevelViewType
    {
        WordCombined,
        WordSplit,
        PdfCombined,
        PdfSplit,
        PdfEncrpt,
        PdfDecrpt,
    }
}
