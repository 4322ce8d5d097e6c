#region Namespaces

using LogMaintainanance;

#endregion

namespace Common
{
    /// <summary>
    /// Level written in front of a logged message.
    /// </summary>
    public enum ELogLevel
    {
        ERROR
    }

    /// <summary>
    /// Writes leveled messages into the error log.
    /// </summary>
    public static class CLogger
    {
        /// <summary>
        /// Adds one line to the error log: the level, then the message.
        /// </summary>
        public static void WriteLog(ELogLevel level, string message)
        {
            ErrorLog.CreateLogFile(level + " " + message);
        }
    }
}
