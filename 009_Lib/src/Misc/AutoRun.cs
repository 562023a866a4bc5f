/*
 * Starts the program with Windows: a shortcut to it in the user's Startup folder, made and read
 * through the Windows shell (WScript.Shell).
 */
using System;
using System.IO;
using System.Linq;

namespace Lib.Misc
{
    public class AutoRun
    {
        readonly string link;
        readonly string exePath;

        public AutoRun(string quickName, string exePath)
        {
            link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), quickName + ".lnk");
            this.exePath = exePath;
        }

        /// <summary>Makes the shortcut, or deletes it when isAutoRun is false; true when that is done.</summary>
        public bool SetMeAutoStart(bool isAutoRun)
        {
            if (isAutoRun)
            {
                var shortcut = Shell.CreateShortcut(link);
                shortcut.TargetPath = exePath;
                shortcut.WorkingDirectory = Path.GetDirectoryName(exePath);
                shortcut.Save();
            }
            else if (File.Exists(link))
            {
                File.Delete(link);
            }
            return File.Exists(link) == isAutoRun;
        }

        /// <summary>Whether a shortcut in the Startup folder starts exePath.</summary>
        public static bool HasAutoRunInk(string exePath)
        {
            var startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            return Directory.Exists(startup) && Directory.GetFiles(startup, "*.lnk")
                .Any(T => string.Equals((string)Shell.CreateShortcut(T).TargetPath, exePath, StringComparison.OrdinalIgnoreCase));
        }

        static dynamic Shell => Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
    }
}
