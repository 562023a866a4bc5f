namespace Client.Controls.Base
{
    /// <summary>The kind of a message dialog.</summary>
    public enum MessageType
    {
        Information,
        Info = Information,
        info = Information,
        Success,
        Warning,
        Warn = Warning,
        Error,
        error = Error,
        request,
        Custom,
        MainWindowOpenBatch,
    }
}
