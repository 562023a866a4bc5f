namespace Core.ClientService.Model
{
    /// <summary>A segment of a file library: its source, its translation and what translated it.</summary>
    public class FileItem
    {
        public ulong Id { get; set; }

        public string SrcContent { get; set; }

        public string TgtContent { get; set; }

        public string EngineType { get; set; }
    }
}
