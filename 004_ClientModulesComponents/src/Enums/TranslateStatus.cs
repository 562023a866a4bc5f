namespace Client.Modules.Components.Enums
{
    /// <summary>Where a file of the file translation list stands.</summary>
    public enum TranslateStatus
    {
        None,
        Ready,
        Translating,
        Canceling,
        Canceled,
        Successed,
        Failed,
    }
}
