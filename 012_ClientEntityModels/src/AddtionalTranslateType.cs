namespace Client.EntityModels
{
    /// <summary>Which of the screen-word and selection translations is on.</summary>
    public enum AddtionalTranslateType
    {
        None,
        OffScreenWordAndSeletionTranslate,
        OpenScreenWord,
        OpenSelectionTranslate,
    }
}
