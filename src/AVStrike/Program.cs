#region Namespaces

using System;
using System.Windows.Forms;
using AVStrike.Windows;
using Zenvivik.Classes.Antivirus;
using Zenvivik.Classes.RealTimeScan;
using Zenvivik.Classes.WindowsOperation;

#endregion

namespace AVStrike
{
    static class Program
    {
        #region Declaration

        /// <summary>
        /// The main window, whose UI thread new processes are handed to from the watcher's thread.
        /// </summary>
        static Notification notification;

        #endregion

        #region Main

        /// <summary>
        /// The main entry point for the application: the splash screen, the privileges and the
        /// process watcher, then the notification window, whose closing ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AntivirusSettings.ShowSplashScreeen();
            Permissions.SetPrivileges(true);
            notification = new Notification();
            ProcessWatcher processWatcher = new ProcessWatcher();
            processWatcher.ProcessCreated += new Zenvivik.Classes.Common.ProcessEventHandler(processWatcher_ProcessCreated);
            processWatcher.Start();
            Application.Run(notification);
            processWatcher.Stop();
        }

        #endregion

        #region Events

        /// <summary>
        /// Shows the real-time scan popup for a new process on the UI thread, while no popup is open.
        /// </summary>
        static void processWatcher_ProcessCreated(WMI.Win32.Process proc)
        {
            notification.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    if (!Notification.IsFormAlreadyOpen(typeof(RealTimeScan)))
                    {
                        new RealTimeScan(proc.Name, proc.ExecutablePath).Show();
                    }
                }
                catch (Exception ex)
                {
                    LogMaintainanance.ErrorLog.CreateLogFile("Program-processWatcher_ProcessCreated" + ex.Message);
                }
            });
        }

        #endregion
    }
}
