/*
 * File and folder helpers of the program's base library.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Lib.Base
{
    public static class FileHelper
    {
        /// <summary>
        /// Deletes the folder (with its content when recursive) on a worker thread and reports each
        /// step to log. With throwOnError false a failure is only reported.
        /// </summary>
        public static Task DeleteDirectoryAsync(string path, bool recursive, Action<string, Exception> log, bool throwOnError)
        {
            return Task.Run(() =>
            {
                try
                {
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, recursive);
                        log?.Invoke("DeleteDirectory -> " + path, null);
                    }
                }
                catch (Exception ex)
                {
                    log?.Invoke("DeleteDirectory failed -> " + path, ex);
                    if (throwOnError)
                        throw;
                }
            });
        }

        /// <summary>
        /// The path itself when no file has it, else the first free "name(n).ext" beside it (or in
        /// dir when given).
        /// </summary>
        public static string GetNotExistFilePath(this string path, string dir = null)
        {
            dir = dir ?? Path.GetDirectoryName(path);
            var name = Path.GetFileNameWithoutExtension(path);
            var ext = Path.GetExtension(path);
            var result = Path.Combine(dir, name + ext);
            for (var i = 1; File.Exists(result); i++)
                result = Path.Combine(dir, $"{name}({i}){ext}");
            return result;
        }
    }
}
