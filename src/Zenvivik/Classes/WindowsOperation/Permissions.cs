/*
 * Turns named privileges on or off in the current process token through Win32 calls. SetPrivilege
 * opens the token, looks up the privilege's LUID, adjusts the privilege and closes the handle.
 * SetPrivileges applies that to five fixed privileges.
 */
using System;
using System.Runtime.InteropServices;
using LogMaintainanance;

namespace Zenvivik.Classes.WindowsOperation
{
    public  class Permissions
    {
        /// <summary>
        /// Mirrors TOKEN_PRIVILEGES holding one LUID_AND_ATTRIBUTES entry. Pack = 1 keeps the
        /// 8-byte Luid right after the 4-byte Count with no padding, 16 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        internal const int SE_PRIVILEGE_DISABLED = 0x00000000;
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int SE_PRIVILEGE_REMOVED = 0X00000004;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);

        public static bool SetPrivilege(string privilege, bool enabled)
        {
            try
            {
                bool success;
                TokPriv1Luid tp;
                IntPtr htok = IntPtr.Zero;
                // Only the result of AdjustTokenPrivileges is returned; the results of opening the
                // token and of the lookup are overwritten.
                success = OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
                // Disabling only clears the enabled flag and keeps the privilege in the token, so
                // it can be enabled again later in this process.
                tp.Count = 1; tp.Luid = 0; if (enabled) tp.Attr = SE_PRIVILEGE_ENABLED; else tp.Attr = SE_PRIVILEGE_DISABLED;
                // A null host looks the name up on the local system.
                success = LookupPrivilegeValue(null, privilege, ref tp.Luid);
                // A zero length and null pointers ask for no previous state back. The call can
                // return true even when the token did not hold the privilege, so true does not
                // prove that it changed.
                success = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
                CloseHandle(htok);

                return success;
            }
            catch
            {
                return false;
            }
        }

        public static void SetPrivileges(bool enable)
        {
            try
            {
                // Each call catches its own errors and returns false, so one failing privilege
                // does not stop the rest; the results are discarded.
                SetPrivilege("SeShutdownPrivilege", enable);
                SetPrivilege("SeBackupPrivilege", enable);
                SetPrivilege("SeRestorePrivilege", enable);
                SetPrivilege("SeDebugPrivilege", enable);
                SetPrivilege("SeTakeOwnershipPrivilege", enable);
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("Permissions-SetPrivileges" + ex.Message);
            }
        }
    }
}
