namespace Client.EntityModels.Login
{
    /// <summary>Settings kept per program version.</summary>
    public class VersionModel
    {
        public string UILanguage { get; set; }
        public bool EnabledAni { get; set; }
    }
}
