using System.IO;
using System.Linq;

namespace Client.Modules.Components.LocalHelper
{
    /// <summary>What a file to translate is, by its extension, and so which translate options it has.</summary>
    public static class PathExtessions
    {
        static readonly string[] Images = { ".bmp", ".jpeg", ".jpg", ".gif", ".jfif", ".jp2", ".png", ".tif", ".tiff" };

        static string Extension(string path) => Path.GetExtension(path ?? "").ToLowerInvariant();

        public static bool isPdf(this string path) => Extension(path) == ".pdf";

        public static bool isImage(this string path) => Images.Contains(Extension(path));

        public static bool isWord(this string path) => Extension(path) == ".doc" || Extension(path) == ".docx";

        /// <summary>Whether the file has a split (PDF, Word) or an output type (PDF, image) to set.</summary>
        public static bool IsSplitSet(this string path) => path.isPdf() || path.isImage() || path.isWord();
    }
}
