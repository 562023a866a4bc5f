using Core.Model;
using System.Collections.Generic;

namespace Core.ClientService.Model
{
    /// <summary>The file libraries whose name holds Name, of one of FileTypes and SecretLevels (null or empty: any).</summary>
    public class FileLibFilterParam
    {
        public string Name { get; set; }

        public List<FileType> FileTypes { get; set; }

        public List<SecretLevel> SecretLevels { get; set; }
    }
}
