#region Namespaces

using System.Runtime.InteropServices;

#endregion

namespace Zenvivik.Classes.Antivirus
{
    /// <summary>
    /// kernel32 calls used by the quarantine.
    /// </summary>
    internal static class Native
    {
        /// <summary>
        /// Flags of MoveFileEx.
        /// </summary>
        public enum MoveFileFlags
        {
            MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);
    }
}
