/*
 * Shows a picture-box button with the same state-driven image choice as its sibling: the active
 * flag, the hover flag and the enabled flag together decide which of four images becomes
 * base.Image. Each state setter recomputes that choice and invalidates, and OnPaint draws a
 * centred caption over the image. Here the mouse handlers and OnPaint have no exception handling,
 * so their errors reach the caller. Dispose and InitializeComponent catch exceptions and pass a
 * prefixed message to LogMaintainanance.ErrorLog.CreateLogFile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvivik.Controls.CustomButtons
{
    public class SubProcessButton : PictureBox
    {
        /// <summary>
        /// Hover flag that only the MouseEnter and MouseLeave handlers write. It matters only when
        /// the control is enabled and not active.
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
        /// Runs before any image property is set, so base.Image takes an empty ImageNormal at
        /// first. Tahoma at 10 pixels and black for both caption colours are the defaults until
        /// callers change them.
        /// </summary>
        public SubProcessButton()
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
                // ImageActive wins whenever IsActive is true. Otherwise the enabled state picks
                // rollover or normal by hover, and a disabled control gets ImageDisabled. Example:
                // IsActive false, Enabled false picks ImageDisabled whatever _isOver holds.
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
            get
            {
                return this._imageDisabled;
            }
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
        /// Assigned values are dropped, so only the state properties decide the displayed picture;
        /// reads return the current base image.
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
        /// Shadows the base property so that enabling or disabling also swaps the image. This
        /// happens only when the setter is called through this type.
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
            // The hover state is recorded even when the control is disabled, so the Enabled setter
            // can show rollover later without a new enter event.
            this._isOver = true;

            if (Enabled)
            {
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        private void PictureBoxButton_MouseLeave(object sender, EventArgs e)
        {
            _isOver = false;
            if (Enabled)
            {
                base.Image = this.IsActive ? this.ImageActive : base.Enabled ? this._isOver ? this.ImageRollover : this.ImageNormal : this.ImageDisabled;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Requests owner drawing with double buffering and a full redraw on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);

            base.OnPaint(e);

            // Centres the caption from its measured size: Height 30 with text 12 high gives y =
            // (30 - 12) / 2 + 1 = 10.
            SizeF textSize = e.Graphics.MeasureString(Caption, CaptionFont);

            if (!string.IsNullOrEmpty(Caption))
            {
                // The colour follows IsActive, and the brush is disposed right after drawing.
                using (SolidBrush brush = new SolidBrush(IsActive ? CaptionColorActive : CaptionColor))
                {
                    e.Graphics.DrawString(Caption, CaptionFont, brush, (Width - textSize.Width) / 2, (Height - textSize.Height) / 2 + 1.0F);
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Releases the components container before the base class. Any exception from either step
        /// is logged instead of rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch(Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SubProcessButton-Dispose" + ex.Message);
            }
        }

        /// <summary>
        /// Subscribes the hover handlers inside init and layout suspension, and logs any failure
        /// rather than letting the constructor throw.
        /// </summary>
        private void InitializeComponent()
        {
            try
            {
                ((ISupportInitialize)(this)).BeginInit();
                this.SuspendLayout();
                this.MouseEnter += PictureBoxButton_MouseEnter;
                this.MouseLeave += PictureBoxButton_MouseLeave;
                ((ISupportInitialize)(this)).EndInit();
                this.ResumeLayout(false);
            }
            catch(Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("SubProcessButton-InitializeComponent" + ex.Message);
            }
        }
    }
}
