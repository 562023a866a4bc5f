namespace Core.Model
{
    /// <summary>The program a user signs in with.</summary>
    public enum LoginApp
    {
        Help,
        Client,
    }
}
