#region Namespaces

using System;
using System.IO;

#endregion

namespace LogMaintainanance
{
    /// <summary>
    /// Writes the program's error lines to ErrorLog.txt in the program's folder.
    /// </summary>
    public static class ErrorLog
    {
        #region Declaration

        /// <summary>
        /// Keeps lines from several threads from writing the file at the same time.
        /// </summary>
        private static readonly object logLock = new object();

        #endregion

        #region Methods

        /// <summary>
        /// Appends one line, the date and time then the message with its line breaks folded into
        /// spaces. It runs inside catch blocks, so a log that cannot be written is passed over.
        /// </summary>
        /// <param name="strMessage">The message, "Class-Method" followed by the error.</param>
        public static void CreateLogFile(string strMessage)
        {
            try
            {
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + strMessage.Replace("\r", " ").Replace("\n", " ");
                lock (logLock)
                {
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"), line + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
