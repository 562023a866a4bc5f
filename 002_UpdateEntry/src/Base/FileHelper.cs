/*
 * File helpers of the update.
 */
using System.IO;

namespace Update.Entry.Base
{
    public static class FileHelper
    {
        /// <summary>Copies the folder with all its files and subfolders into target.</summary>
        public static void CopyDirectory(string source, string target, bool overwrite)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), overwrite);
            foreach (var folder in Directory.GetDirectories(source))
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)), overwrite);
        }
    }
}
