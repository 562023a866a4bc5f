namespace Client.Modules.Components.Enums
{
    /// <summary>How the last translation of a file of the file translation list ended.</summary>
    public enum TranslateCompleteStatus
    {
        None,
        Successed,
        Failed,
        Canceled,
    }
}
