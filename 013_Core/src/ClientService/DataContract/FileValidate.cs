using System;
using System.IO;
using System.Linq;

namespace Core.ClientService.DataContract
{
    public static class FileValidate
    {
        static readonly string[] Extensions = { ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx", ".bmp", ".jpeg", ".jpg", ".gif", ".jfif", ".jp2", ".png", ".tif", ".tiff", ".txt", ".odt", ".pdf" };

        /// <summary>Whether the file is one the server translates: a document of a known type, not an Office lock file.</summary>
        public static bool ValidateFileForTranslate(string path)
        {
            var name = Path.GetFileName(path);
            return File.Exists(path) && !name.StartsWith("~$") && Extensions.Contains(Path.GetExtension(path), StringComparer.OrdinalIgnoreCase);
        }
    }
}
