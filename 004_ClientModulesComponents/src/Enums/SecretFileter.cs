namespace Client.Modules.Components.Enums
{
    /// <summary>The secret-level filter's entry for the files that have no level yet.</summary>
    public enum SecretFileter
    {
        Not_Specified,
    }
}
