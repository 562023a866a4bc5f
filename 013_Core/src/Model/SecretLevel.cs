namespace Core.Model
{
    /// <summary>The secret level the server keeps with a file.</summary>
    public enum SecretLevel
    {
        None,
        TopPublic,
        Internal,
        Secret,
        TopSecret,
    }
}
