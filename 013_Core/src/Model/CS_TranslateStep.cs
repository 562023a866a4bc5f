namespace Core.Model
{
    /// <summary>The steps of the translation of one part of a file.</summary>
    public enum CS_TranslateStep
    {
        start,
        Translate,
        GenerateFile,
        end,
    }
}
