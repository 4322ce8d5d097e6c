/*
 * Shows a picture-box button whose image follows three pieces of state: an active flag, a hover
 * flag kept by the mouse enter and leave handlers, and the enabled flag. Each setter that can
 * change one of these inputs picks base.Image again with the same precedence and then invalidates,
 * so the picture matches the state whatever order the properties are set in. OnPaint lets
 * PictureBox draw that image, then centres an optional caption over it in one of two colours.
 * Exceptions in the mouse handlers and in OnPaint are caught and their messages passed to
 * LogMaintainanance.ErrorLog.CreateLogFile with a method prefix.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvivik.Controls.CustomButtons
{
    public class SpecialButtons : PictureBox
    {
        /// <summary>
        /// Set to true by MouseEnter and false by MouseLeave; only those handlers write it. It
        /// chooses rollover over normal only while the control is enabled and not active.
        /// </summary>
        private bool _isOver;
        private bool _isActive;
        private Image _imageNormal;
        private Image _imageRollover;
        private Image _imageDisabled;
        private Image _imageActive;
        private string _caption;
        private Font _captionFont;
        private Color _captionColor;
        private Color _captionColorActive;
        private IContainer components;

        /// <summary>
        /// InitializeComponent runs first so the hover handlers are attached. No image has been
        /// assigned to _imageNormal yet, so base.Image starts empty until the image properties are
        /// set. An empty caption makes OnPaint skip drawing text.
        /// </summary>
        public SpecialButtons()
        {
            this.InitializeComponent();
            base.Image = this.ImageNormal;
            this.Caption = "";
            this.CaptionFont = new Font("Tahoma", 10, GraphicsUnit.Pixel);
            this.CaptionColor = Color.Black;
            this.CaptionColorActive = Color.Black;
        }

        #region Properties

        public bool IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                this._isActive = value;
                // Precedence: ImageActive wins whenever IsActive is true, even when disabled.
                // Otherwise an enabled control shows ImageRollover while hovered and ImageNormal
                // when not, and a disabled one shows ImageDisabled. Example: IsActive false,
                // Enabled true, _isOver true picks ImageRollover.
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        public Image ImageNormal
        {
            get
            {
                return this._imageNormal;
            }
            set
            {
                this._imageNormal = value;
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        public Image ImageRollover
        {
            get
            {
                return this._imageRollover;
            }
            set
            {
                this._imageRollover = value;
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        public Image ImageDisabled
        {
            get { return this._imageDisabled; }
            set
            {
                this._imageDisabled = value;
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        public Image ImageActive
        {
            get
            {
                return this._imageActive;
            }
            set
            {
                this._imageActive = value;
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hides PictureBox.Image: reads return the image picked from state, and assigned values
        /// are dropped, so the shown picture comes only from the state properties.
        /// </summary>
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
               
            }
        }

        /// <summary>
        /// Hides Control.Enabled so that toggling it also swaps to or from ImageDisabled. Code that
        /// sets Enabled through a Control or PictureBox reference reaches the base property and
        /// skips this image update.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The caption is drawn in OnPaint rather than baked into the image, so each caption setter
        /// only needs to invalidate.
        /// </summary>
        public string Caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                this._caption = value;
                this.Invalidate();
            }
        }

        public Font CaptionFont
        {
            get
            {
                return this._captionFont;
            }
            set
            {
                this._captionFont = value;
                this.Invalidate();
            }
        }

        public Color CaptionColor
        {
            get
            {
                return this._captionColor;
            }
            set
            {
                this._captionColor = value;
                this.Invalidate();
            }
        }

        public Color CaptionColorActive
        {
            get
            {
                return this._captionColorActive;
            }
            set
            {
                this._captionColorActive = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Click Events

        private void PictureBoxButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The flag is stored before the Enabled check, so a later Enabled or IsActive
                // change can still pick the rollover image from it.
                this._isOver = true;
                if (Enabled)
                {
                    base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SpecialButtons-PictureBoxButton_MouseEnter" + ex.Message);
            }
        }

        private void PictureBoxButton_MouseLeave(object sender, EventArgs e)
        {
            
            try
            {
                this._isOver = false;
                if (Enabled)
                {
                    base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SpecialButtons-PictureBoxButton_MouseLeave" + ex.Message);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            
            try
            {
                // These flags ask WinForms for owner-drawn, double-buffered painting and a repaint
                // whenever the control is resized.
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);

                base.OnPaint(e);

                // Centring: with Width 100 and a measured width of 40, x = (100 - 40) / 2 = 30.
                // The y position is centred the same way and then moved one pixel down.
                SizeF textSize = e.Graphics.MeasureString(Caption, CaptionFont);

                if (!string.IsNullOrEmpty(Caption))
                {
                    // CaptionColorActive is used only while IsActive is true, and the brush is
                    // disposed after the single DrawString call.
                    using (SolidBrush brush = new SolidBrush(IsActive ? CaptionColorActive : CaptionColor))
                    {
                        e.Graphics.DrawString(Caption, CaptionFont, brush, (Width - textSize.Width) / 2, (Height - textSize.Height) / 2 + 1.0F);
                    }
                }
            }
            catch(Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SpecialButtons-OnPaint" + ex.Message);
            }
        }

        #endregion
        
        /// <summary>
        /// Disposes the components container when there is one, then lets PictureBox release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the hover handlers between BeginInit/EndInit and SuspendLayout/ResumeLayout.
        /// Without these subscriptions _isOver never changes and the rollover image is never
        /// chosen.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.MouseEnter += PictureBoxButton_MouseEnter;
            this.MouseLeave += PictureBoxButton_MouseLeave;
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
