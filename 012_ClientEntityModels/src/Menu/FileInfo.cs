/*
 * Holds, in plain settable properties with no checks, the data of one file for a menu; every value
 * except ID, ItemCount and Index is kept as text.
 */
namespace Client.EntityModels.Menu
{
    /// <summary>A translated file shown in a menu.</summary>
    public class FileInfo
    {
        public ulong ID { get; set; }
        public string Name { get; set; }
        public string ItemSource { get; set; }
        public string ItemTarget { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing or time zone is applied here.
        /// </summary>
        public string JoinTime { get; set; }
        public int ItemCount { get; set; }
        public string Cost { get; set; }
        public string FileType { get; set; }
        public string FileTypeComplete { get; set; }
        public string FileNameComplete { get; set; }
        public int Index { get; set; }
        public string SecretLevel { get; set; }
    }
}
