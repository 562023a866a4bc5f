namespace Core.Model
{
    /// <summary>
    /// The server's translate modes: Normal, Delicate (exact) and Ocr (pictures read first), and the
    /// names the file translation list asks for. A mode is read by its name, so each name is its
    /// own value.
    /// </summary>
    public enum TranslateMode
    {
        Normal,
        Delicate,
        Ocr,
        None,
        OptimizeSpeed,
        OptimizeQuality,
    }
}
