namespace Core.Model
{
    /// <summary>The steps of a file translation, in the order they are reported: the file is split into parts, each part translated (CS_TranslateStep, its own steps within), the parts merged.</summary>
    public enum CS_MergeTranslateStep
    {
        start,
        SplitFile,
        CS_TranslateStep,
        MergeFile,
        end,
    }
}
