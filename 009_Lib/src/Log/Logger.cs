using NLog;

namespace Lib.Log
{
    /// <summary>The program's log as an NLog logger, for the steps of a server job.</summary>
    public static class Logger
    {
        public static NLog.Logger LocalLogger => LogManager.GetLogger("Client");
    }
}
