namespace Client.Controls.Base
{
    /// <summary>How a text key is looked up: as it is, as a language flag, or as an error.</summary>
    public enum ToLangType
    {
        None,
        Flag,
        FlagText = Flag,
        Exception,
        ServerException = Exception,
    }
}
