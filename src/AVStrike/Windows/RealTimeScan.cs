#region Namespaces

using System;
using Microsoft.Win32;
using System.Windows.Forms;
using SQLiteConnectionLibrary;

#endregion
namespace AVStrike.Windows
{
    public partial class RealTimeScan : Form
    {
        #region Declaration
       
        /// <summary>
        /// The timer realtimescan
        /// </summary>
        System.Windows.Forms.Timer TimerRealTimeScan;
        /// <summary>
        /// The seconds counter
        /// </summary>
        int secondsCounter = 1;
        /// <summary>
        /// The _SQ lite process
        /// </summary>
        private SQLiteProcess _SQLiteProcess = new SQLiteProcess();
        /// <summary>
        /// The move file and delete flag
        /// </summary>
        private Zenvivik.Classes.Antivirus.MoveFileAndDeleteFlag _MoveFileAndDeleteFlag = new Zenvivik.Classes.Antivirus.MoveFileAndDeleteFlag();
        #endregion
        #region Constructor

        public RealTimeScan(string strFile, string strPath)
        {
            InitializeComponent();
            lblRealTimeScanFileNameDescription.Text = strFile;
            lblRealTimeScanFilePathDescription.Text = strPath;
            components = new System.ComponentModel.Container();
            TimerRealTimeScan = new System.Windows.Forms.Timer(components);
            TimerRealTimeScan.Tick += new EventHandler(TimerRealTimeScan_Tick);
            TimerRealTimeScan.Interval = 1000;
            TimerRealTimeScan.Start();
        }
        #endregion
        #region Events
        /// <summary>
        /// Handles the Tick event of the TimerRealTimeScan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void TimerRealTimeScan_Tick(object sender, EventArgs e)
        {
            try
            {
                // The counter starts at 1, so the form closes on the tenth tick, ten seconds after
                // it opens.
                if ((this.secondsCounter % 10) == 0)
                {
                    this.Close();
                }

                // The increment sits inside the try, after Close, so a throw from Close leaves the
                // counter unchanged.
                secondsCounter++;
            }
            catch (Exception ex)
            {
                // The error is logged with the class and handler name as prefix and is not
                // rethrown, so it does not leave the handler.
                LogMaintainanance.ErrorLog.CreateLogFile(("RealTimeScan-TimerRealTimeScan_Tick" + ex.Message));
            }
        }
        /// <summary>
        /// Handles the Load event of the RealTimeScan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RealTimeScan_Load(object sender, EventArgs e)
        {

                    
        }
        /// <summary>
        /// Handles the Click event of the splBtnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void splBtnClose_Click(object sender, EventArgs e)
        {
            // Closing by hand and closing by the timer both go through Close, so FormClosing
            // handlers run either way.
            this.Close();
        }

        #endregion
    }
}
