namespace Core.Model
{
    /// <summary>How the server runs a translation: for the client, or with the debugging of the client or of the administrator.</summary>
    public enum RunMode
    {
        Normal,
        ClientService,
        Debug,
        AdminDebug,
    }
}
