/*
 * The program's log, written over NLog: one file a day under NLogSavePath. Calls made before Init
 * go to NLog's default (unconfigured) logger and are dropped.
 */
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.IO;

namespace Lib.Log
{
    public static class Log
    {
        static NLog.Logger logger = LogManager.GetLogger("Client");

        /// <summary>The folder that the log files go to; ReConfig applies a change.</summary>
        public static string NLogSavePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void Init()
        {
            ReConfig();
        }

        /// <summary>Points the file target at NLogSavePath.</summary>
        public static void ReConfig()
        {
            var config = new LoggingConfiguration();
            var file = new FileTarget("file")
            {
                FileName = Path.Combine(NLogSavePath, "${shortdate}.log"),
                Layout = "${longdate} ${level:uppercase=true} ${message} ${exception:format=ToString}",
                CreateDirs = true,
            };
            config.AddRuleForAllLevels(file);
            LogManager.Configuration = config;
            logger = LogManager.GetLogger("Client");
        }

        public static void Info(string message, Exception ex = null)
        {
            logger.Info(ex, message);
        }

        public static void Debug(string message, Exception ex = null)
        {
            logger.Debug(ex, message);
        }

        public static void Error(string message, Exception ex = null)
        {
            logger.Error(ex, message);
        }
    }
}
