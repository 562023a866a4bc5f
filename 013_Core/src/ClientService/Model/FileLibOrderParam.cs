namespace Core.ClientService.Model
{
    /// <summary>The order of the file libraries: by the first field that has a value (true: ascending); else the newest first.</summary>
    public class FileLibOrderParam
    {
        public bool? IsCreateTimeAsc { get; set; }

        public bool? IsFileNameAsc { get; set; }

        public bool? IsMemoryCountAsc { get; set; }

        public bool? IsSrcLanguageAsc { get; set; }

        public bool? IsSecretLevelAsc { get; set; }
    }
}
