/*
 * Shows a borderless pop-up saying the licence has expired, placed in the bottom-right corner of
 * the screen. The constructor starts a one-second timer. OnLoad positions the form and then calls
 * base.OnLoad, which raises Load; the Load handler fills the version name into the second line of
 * text. The "Buy Now" label checks for internet access before opening the payment address, and OK
 * closes the form. Each handler logs exceptions instead of throwing them.
 */
#region Namespaces

using System;
using System.Diagnostics;
using System.Windows.Forms;
using BaseTool;

#endregion

namespace AVStrike.Windows
{
    public partial class Notification : Form
    {
        Timer TimerRealTimeScan;
        int secondsCounter = 1;
        #region Constrcutor

        /// <summary>
        /// Starts a one-second timer as soon as the form is built; it sits in components, so
        /// disposing the closed form stops it. Any failure during setup is logged, not thrown, so
        /// the caller still gets a form.
        /// </summary>
        public Notification()
        {
            try
            {                
                InitializeComponent();
                components = new System.ComponentModel.Container();
                TimerRealTimeScan = new System.Windows.Forms.Timer(components);
                TimerRealTimeScan.Tick += new EventHandler(TimerRealTimeScan_Tick);
                TimerRealTimeScan.Interval = 1000;
                TimerRealTimeScan.Start();
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile(("Notification-Notification" + ex.Message));
            }
        }
        #endregion
        #region User Defined



        /// <summary>
        /// The form is positioned before base.OnLoad raises Load. If positioning throws, the catch
        /// skips base.OnLoad, so Notification_Load never fills in the version text.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                ShowBottomRight();
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile(("Notification-OnLoad" + ex.Message));
            }
        }

        /// <summary>
        /// Starts with the first screen and keeps any screen whose working area reaches further
        /// right, so ties go to the earlier screen. For example, with screens spanning 0–1920 and
        /// 1920–3840, the second is chosen and Left becomes 3840 minus Width. Working areas leave
        /// out the taskbar, so the form sits just above it.
        /// </summary>
        private void ShowBottomRight()
        {
            Screen currentScreen = Screen.AllScreens[0];
            try
            {
                foreach (Screen s in Screen.AllScreens)
                {
                    if (s.WorkingArea.Right > currentScreen.WorkingArea.Right)
                    {
                        currentScreen = s;
                    }
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile(("Notification-ShowBottomRight" + ex.Message));
            }
            Left = currentScreen.WorkingArea.Right - Width;
            Top = currentScreen.WorkingArea.Bottom - Height;
        }


        /// <summary>
        /// Only the counter changes. It reaches 10 on the tenth tick, resets to 1, and is then
        /// raised to 2, so later resets come every nine ticks.
        /// </summary>
        void TimerRealTimeScan_Tick(object sender, EventArgs e)
        {
            try
            {
                if ((this.secondsCounter % 10) == 00)
                {
                    
                    this.secondsCounter = 1;
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile(("Notification-TimerRealTimeScan_Tick" + ex.Message));
            }
            // This sits outside the try, so the counter still advances if the check fails.
            this.secondsCounter++;
        }
        #endregion
        #region Events
        
        private void Notification_Click(object sender, EventArgs e)
        {
        }

        private void btnNotificationOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region Static method

        /// <summary>
        /// Compares exact runtime types, so a subclass of FormType does not count. Returns at the
        /// first match.
        /// </summary>
        public static bool IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return true;
            }

            return false;
        }

       #endregion

        private void Notification_Load(object sender, EventArgs e)
        {
            // This is read outside the try, so a failure reading the setting is not logged here.
            int k = AVStrike.Properties.Settings.Default.ActVersionPoint;
            try
            {
                // The template stays in Tag, so Text can be overwritten while the "{0}" pattern is
                // kept. A value of 1 gives "The Trial Version of AVStrike has expired."; any value
                // other than 1 or 2 leaves the raw template showing.
                switch (k)
                {
                    case 1:
                        lblNotificationAlertText2.Text = string.Format(this.lblNotificationAlertText2.Tag.ToString(), "Trial");
                        break;
                    case 2:
                        lblNotificationAlertText2.Text = string.Format(this.lblNotificationAlertText2.Tag.ToString(), "Full");
                        break;
                }
              

            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile(("Notification-Notification_Load" + ex.Message));
            }

        }

        private void lblNotificationAlertText4_Click(object sender, EventArgs e)
        {
            try
            {
                if (BaseTool.AuthenticationAndSecurity.CheckInternet() != true)
                {
                    // Passing this as owner keeps the message box tied to the pop-up.
                    MessageBox.Show(this, "Please Check your internet connection and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Diagnostics.Process.Start("https://{0}/payment.php");
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile(("Notification-lblNotificationAlertText4_Click" + ex.Message));
            }
        }

    }
}
