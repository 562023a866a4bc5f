using System;

namespace Lib.Log
{
    public static class SysLogHelper
    {
        /// <summary>Writes the machine's system to the log, for reading a user's log later.</summary>
        public static void LogOSSystemInfos()
        {
            Log.Info($"OS -> {Environment.OSVersion}, 64-bit: {Environment.Is64BitOperatingSystem}, CLR: {Environment.Version}, " +
                $"processors: {Environment.ProcessorCount}, machine: {Environment.MachineName}, culture: {System.Globalization.CultureInfo.CurrentCulture.Name}");
        }
    }
}
