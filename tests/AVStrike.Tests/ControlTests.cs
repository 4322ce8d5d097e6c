/*
 * Checks the custom button, progress-bar and text-box controls by calling their event handlers,
 * paint code and window procedure directly, with no running message loop. Paint renders a control
 * into a white bitmap through its protected OnPaint so tests can inspect pixels, and Set writes
 * properties that each button type declares itself. The button tests run once per button type,
 * checking which state image wins and where the caption lands. The progress-bar test compares
 * renders taken before and after changes, and the paste test feeds a window message to WndProc.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvivik.Controls;
using Zenvivik.Controls.CustomButtons;
using static AVStrike.Tests.TestSupport;

namespace AVStrike.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Clearing to white first makes any pixel the control draws in another colour stand out.
        /// The bitmap matches the control's size, so pixel coordinates equal client coordinates.
        /// </summary>
        private static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                Call(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            }
            return bitmap;
        }

        /// <summary>
        /// DeclaredOnly finds only properties declared on the concrete button type. A property that
        /// is only inherited makes GetProperty return null, and SetValue then throws, failing the
        /// test.
        /// </summary>
        private static void Set(PictureBox button, string property, object value)
        {
            button.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).SetValue(button, value);
        }

        [Theory]
        [InlineData(typeof(MainButton))]
        [InlineData(typeof(SpecialButtons))]
        [InlineData(typeof(SubProcessButton))]
        public void ButtonShowsActiveThenDisabledThenRolloverThenNormal(Type buttonType)
        {
            // Four distinct bitmaps let Assert.Same tell exactly which state image is showing.
            Image normal = new Bitmap(1, 1), rollover = new Bitmap(1, 1), disabled = new Bitmap(1, 1), active = new Bitmap(1, 1);
            PictureBox button = (PictureBox)Activator.CreateInstance(buttonType);
            Set(button, "ImageNormal", normal);
            Set(button, "ImageRollover", rollover);
            Set(button, "ImageDisabled", disabled);
            Set(button, "ImageActive", active);
            Assert.Same(normal, button.Image);
            Call(button, "PictureBoxButton_MouseEnter", button, EventArgs.Empty);
            Assert.Same(rollover, button.Image);
            // Disabling the button while the pointer is over it must replace the rollover image,
            // and making it active must then win over disabled.
            Set(button, "Enabled", false);
            Assert.Same(disabled, button.Image);
            Set(button, "IsActive", true);
            Assert.Same(active, button.Image);
            // Both flags are cleared before the pointer leaves, so the final check shows that
            // leaving brings back the normal image.
            Set(button, "IsActive", false);
            Set(button, "Enabled", true);
            Call(button, "PictureBoxButton_MouseLeave", button, EventArgs.Empty);
            Assert.Same(normal, button.Image);
        }

        [Theory]
        [InlineData(typeof(MainButton))]
        [InlineData(typeof(SpecialButtons))]
        [InlineData(typeof(SubProcessButton))]
        public void ButtonCaptionIsDrawnCentredInItsStateColour(Type buttonType)
        {
            PictureBox button = (PictureBox)Activator.CreateInstance(buttonType);
            button.Size = new Size(100, 30);
            Set(button, "Caption", "OK OK");
            Set(button, "CaptionFont", new Font(FontFamily.GenericSansSerif, 14, GraphicsUnit.Pixel));
            Set(button, "CaptionColor", Color.Red);
            Set(button, "CaptionColorActive", Color.Blue);
            // Red is checked with IsActive false and blue with it true, so each pass shows that
            // the caption colour follows the active state.
            foreach (Color expected in new[] { Color.Red, Color.Blue })
            {
                Set(button, "IsActive", expected == Color.Blue);
                Bitmap bitmap = Paint(button);
                // Only columns holding a pixel of exactly the expected colour count, so
                // anti-aliased edge pixels in blended shades are ignored.
                int[] columns = Enumerable.Range(0, 100).Where(x => Enumerable.Range(0, 30).Any(y => bitmap.GetPixel(x, y).ToArgb() == expected.ToArgb())).ToArray();
                Assert.NotEmpty(columns);
                // The first and last such columns add up to twice the text's midpoint. A sum from
                // 94 to 106 keeps that midpoint within 3 pixels of 50, the centre of the 100-pixel
                // width.
                Assert.InRange(columns.First() + columns.Last(), 94, 106);
            }
        }

        [Fact]
        public void ProgressBarPaintsTheFillAndThePercentage()
        {
            // An empty custom text keeps the first two renders free of any caption, so any
            // difference between them comes from the fill alone.
            CustomProgressBar bar = new CustomProgressBar { Size = new Size(200, 23), DisplayStyle = ProgressBarDisplayText.CustomText, CustomText = "" };
            int before = LogLines().Length;
            Bitmap empty = Paint(bar);
            bar.Value = 100;
            Bitmap full = Paint(bar);
            bar.DisplayStyle = ProgressBarDisplayText.Percentage;
            Bitmap percentage = Paint(bar);
            // No log line may appear while any of the three renders is painted.
            Assert.Empty(LogLines().Skip(before));
            // At x 150, three quarters of the way across, the fill at value 100 must change the
            // pixel from the empty render.
            Assert.NotEqual(empty.GetPixel(150, 11), full.GetPixel(150, 11));
            // Switching to the percentage style must change at least one pixel in columns 80 to
            // 119, the middle of the 200-pixel bar.
            Assert.Contains(Enumerable.Range(80, 40), x => percentage.GetPixel(x, 11) != full.GetPixel(x, 11));
        }

        [Fact]
        public void PasteMessageRaisesPastedWithTheClipboardText()
        {
            MyTextBox box = new MyTextBox();
            string pasted = null;
            Clipboard.SetText("from the clipboard");
            box.Pasted += (sender, e) => pasted = e.ClipBoardText;
            // Reading Handle creates the window. Message 770 is the one this test treats as a
            // paste, and the args array carries it to WndProc through Call.
            object[] args = { Message.Create(box.Handle, 770, IntPtr.Zero, IntPtr.Zero) };
            Call(box, "WndProc", args);
            Assert.Equal("from the clipboard", pasted);
            // The box text must stay empty, so handling the message raises Pasted without the
            // clipboard text landing in the box.
            Assert.Equal("", box.Text);
        }
    }
}
