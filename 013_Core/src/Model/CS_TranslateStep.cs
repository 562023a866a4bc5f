namespace Core.Model
{
    /// <summary>
    /// The steps of the translation of one part of a file: as the file translation reports them
    /// (start, Translate, GenerateFile, end), and as a file library's export reports them (the
    /// file read, its segments matched and translated, the file written).
    /// </summary>
    public enum CS_TranslateStep
    {
        start,
        Translate,
        GenerateFile,
        end,
        DecodeStart,
        DecodeCompletion,
        TranslateStart,
        MatchValue,
        MatchCompletion,
        TranslateCompletion,
        EncodeStart,
        EncodeCompletion,
        Completion,
    }
}
