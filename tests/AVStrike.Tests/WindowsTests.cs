/*
 * Runs the application's windows for real: the start-up splash sequence, the licence-expiry notice
 * and the real-time scan popup. The splash test runs the start routine on its own thread and
 * samples the splash label from the test thread until that thread ends. The other tests show a
 * form and read its private labels, timer and buttons through Field. They trigger clicks and timer
 * ticks directly with Call, so nothing waits on real time or user input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AVStrike.Windows;
using Xunit;
using Zenvivik.Classes.Antivirus;
using Zenvivik.Controls.CustomButtons;
using static AVStrike.Tests.TestSupport;

namespace AVStrike.Tests
{
    public class WindowsTests
    {
        [Fact]
        public void StartShowsEachSplashStatusThenClosesTheSplash()
        {
            List<string> statuses = new List<string>();
            // ShowSplashScreeen runs on its own thread so this thread can watch the splash form
            // while it works.
            Thread start = new Thread(AntivirusSettings.ShowSplashScreeen);
            start.Start();
            while (start.IsAlive)
            {
                SplashScreen.SplashScreen splash = SplashScreen.SplashScreen.splashForm;
                string status = splash == null ? null : splash.lblStatus.Text;
                // A status is recorded only when it is non-empty and differs from the last one, so
                // each stage appears once however long it lasts.
                if (!string.IsNullOrEmpty(status) && (statuses.Count == 0 || statuses.Last() != status))
                {
                    statuses.Add(status);
                }
                Thread.Sleep(50);
            }
            Assert.Equal(new[] { "Load Threads", "Initializing Modules", "Checking Product Activation" }, statuses);
            // Once the start thread ends, the static splash reference must be cleared and no
            // splash form may be left open.
            Assert.Null(SplashScreen.SplashScreen.splashForm);
            Assert.False(Notification.IsFormAlreadyOpen(typeof(SplashScreen.SplashScreen)));
        }

        [Theory]
        [InlineData(1, "The Trial Version of AVStrike has expired.")]
        [InlineData(2, "The Full Version of AVStrike has expired.")]
        [InlineData(3, "The {0} Version of AVStrike has expired.")]
        public void NoticeTellsTheLicenceSitsBottomRightAndOkClosesIt(int actVersionPoint, string expected)
        {
            // ActVersionPoint selects the expiry text, and the finally block puts back 1 for later
            // tests.
            Properties.Settings.Default.ActVersionPoint = actVersionPoint;
            try
            {
                Notification notice = new Notification();
                notice.Show();
                // The notice is expected on the screen whose working area reaches furthest right,
                // flush with that area's bottom-right corner.
                Screen right = Screen.AllScreens.OrderByDescending(s => s.WorkingArea.Right).First();
                Assert.Equal(expected, Field<Label>(notice, "lblNotificationAlertText2").Text);
                Assert.Equal(right.WorkingArea.Right - notice.Width, notice.Left);
                Assert.Equal(right.WorkingArea.Bottom - notice.Height, notice.Top);
                Assert.NotNull(notice.BackgroundImage);

                // Clicking OK must close and dispose the notice.
                Call(Field<SpecialButtons>(notice, "btnNotificationOk"), "OnClick", EventArgs.Empty);
                Assert.True(notice.IsDisposed);
            }
            finally
            {
                Properties.Settings.Default.ActVersionPoint = 1;
            }
        }

        [Fact]
        public void ScanPopupShowsTheProcessAndClosesOnItsTenthTick()
        {
            RealTimeScan popup = new RealTimeScan("sleep", "/usr/bin/sleep");
            popup.Show();
            Assert.Equal("sleep", Field<Label>(popup, "lblRealTimeScanFileNameDescription").Text);
            Assert.Equal("/usr/bin/sleep", Field<Label>(popup, "lblRealTimeScanFilePathDescription").Text);
            // Showing the popup must start its timer.
            Assert.True(Field<System.Windows.Forms.Timer>(popup, "TimerRealTimeScan").Enabled);
            // Ticks 1 to 9 must leave the popup open, and the tenth tick must close and dispose
            // it.
            for (int tick = 1; tick < 10; tick++)
            {
                Call(popup, "TimerRealTimeScan_Tick", null, EventArgs.Empty);
                Assert.False(popup.IsDisposed, "closed on tick " + tick);
            }
            Call(popup, "TimerRealTimeScan_Tick", null, EventArgs.Empty);
            Assert.True(popup.IsDisposed);
        }

        [Fact]
        public void ScanPopupCloseButtonClosesIt()
        {
            RealTimeScan popup = new RealTimeScan("a", "b");
            popup.Show();
            // Clicking the close button must dispose the popup straight away, without waiting for
            // the timer.
            Call(Field<SpecialButtons>(popup, "splBtnClose"), "OnClick", EventArgs.Empty);
            Assert.True(popup.IsDisposed);
        }
    }
}
