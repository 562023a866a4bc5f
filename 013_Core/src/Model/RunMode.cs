namespace Core.Model
{
    /// <summary>How the server runs a translation.</summary>
    public enum RunMode
    {
        Normal,
    }
}
