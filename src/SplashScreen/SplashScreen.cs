#region Namespaces

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace SplashScreen
{
    /// <summary>
    /// Small borderless start-up window with the product name and a status line. It runs on a
    /// UI thread of its own, so it keeps painting while the caller works or sleeps.
    /// </summary>
    public class SplashScreen : Form
    {
        #region Declaration

        /// <summary>
        /// The shown splash window, null while none is shown.
        /// </summary>
        internal static SplashScreen splashForm;

        /// <summary>
        /// The thread that runs the splash window's message loop.
        /// </summary>
        private static Thread splashThread;

        /// <summary>
        /// The status line.
        /// </summary>
        internal Label lblStatus;

        #endregion

        #region Constructor

        public SplashScreen()
        {
            Label lblProductName = new Label();
            lblProductName.Dock = DockStyle.Top;
            lblProductName.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold);
            lblProductName.Height = 70;
            lblProductName.Text = Application.ProductName;
            lblProductName.TextAlign = ContentAlignment.MiddleCenter;
            lblStatus = new Label();
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblStatus);
            Controls.Add(lblProductName);
            BackColor = Color.White;
            ClientSize = new Size(300, 120);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Starts the splash window on its own thread and returns once it is loaded.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (splashForm != null)
            {
                return;
            }
            using (ManualResetEvent loaded = new ManualResetEvent(false))
            {
                splashThread = new Thread(delegate ()
                {
                    splashForm = new SplashScreen();
                    splashForm.Load += delegate { loaded.Set(); };
                    Application.Run(splashForm);
                });
                splashThread.IsBackground = true;
                splashThread.SetApartmentState(ApartmentState.STA);
                splashThread.Start();
                loaded.WaitOne();
            }
        }

        /// <summary>
        /// Shows the text in the status line.
        /// </summary>
        public static void SetStatus(string status)
        {
            try
            {
                splashForm.Invoke((MethodInvoker)delegate { splashForm.lblStatus.Text = status; });
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SplashScreen-SetStatus" + ex.Message);
            }
        }

        /// <summary>
        /// Closes the splash window and waits for its thread to end.
        /// </summary>
        public static void CloseForm()
        {
            try
            {
                splashForm.Invoke((MethodInvoker)splashForm.Close);
                splashThread.Join();
                splashForm = null;
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SplashScreen-CloseForm" + ex.Message);
            }
        }

        #endregion
    }
}
