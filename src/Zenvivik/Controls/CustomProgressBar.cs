/*
 * Draws the whole progress bar itself: a themed track over the client area, then chunks inside a
 * 3-pixel inset whose width follows Value over Maximum, then a centred label. DisplayStyle picks
 * whether the label shows Value with a percent sign or CustomText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LogMaintainanance;


namespace Zenvivik.Controls
{
    /// <summary>
    /// Class for custom progress bar
    /// </summary>
    class CustomProgressBar : ProgressBar
    {
        /// <summary>
        /// Constructor intializes paint method
        /// </summary>
        public CustomProgressBar()
        {
            // UserPaint hands all drawing to OnPaint, and AllPaintingInWmPaint drops the separate
            // background erase.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }
        #region Properties
        /// <summary>
        /// Get or set the progress bar display type
        /// </summary>
        public ProgressBarDisplayText DisplayStyle { get; set; }

        /// <summary>
        /// Get or set the custom text
        /// </summary>
        public string CustomText { get; set; }
        #endregion

        /// <summary>
        /// Method to paint progress bar
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Rectangle rect = this.ClientRectangle;
                Graphics graphics = e.Graphics;

                ProgressBarRenderer.DrawHorizontalBar(graphics, rect);
                rect.Inflate(-3, -3);
                if (Value > 0)
                {
                    // For example, Value 30, Maximum 100 and an inset width of 194 give 0.3 × 194
                    // = 58.2, rounded to a 58-pixel chunk run.
                    Rectangle clip = new Rectangle(rect.X, rect.Y, (int)Math.Round(((float)Value / Maximum) * rect.Width), rect.Height);
                    ProgressBarRenderer.DrawHorizontalChunks(graphics, clip);
                }
                
                string text = (DisplayStyle == ProgressBarDisplayText.Percentage ? Value.ToString() + '%' : CustomText);

                using (Font font = new Font(FontFamily.GenericSerif, 10))
                {
                    SizeF textSize = graphics.MeasureString(text, font);
                    // The label is centred within the inset size and then shifted 2 pixels down.
                    Point location = new Point(Convert.ToInt32((rect.Width / 2) - (textSize.Width / 2)), Convert.ToInt32((rect.Height / 2) - (textSize.Height / 2)) + 2);
                    graphics.DrawString(text, font, Brushes.Black, location);


                }
            }
            catch (Exception ex)
            {
                // Any paint error is logged here and not rethrown.
                ErrorLog.CreateLogFile("CustomProgressBar-OnPaint"+ex.Message);
            }
        }
    }
}
