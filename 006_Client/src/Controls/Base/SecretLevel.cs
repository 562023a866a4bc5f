namespace Client.Controls.Base
{
    /// <summary>The secret level of a document, from the lowest.</summary>
    public enum SecretLevel
    {
        None,
        TopPublic,
        Internal,
        Secret,
        MoreSecret,
        TopSecret,
        L0,
        k非密,
    }
}
