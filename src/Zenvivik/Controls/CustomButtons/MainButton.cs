/*
 * Makes a PictureBox act as an image button with a centered text caption. The image shown is
 * picked from four images by the same rule wherever state changes. Active wins over everything;
 * otherwise a disabled button shows ImageDisabled, and an enabled one shows rollover or normal
 * depending on the pointer. Each image setter, IsActive, Enabled and the mouse handlers recompute
 * base.Image and invalidate. OnPaint draws the image and then the caption over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogMaintainanance;

namespace Zenvivik.Controls.CustomButtons
{
	public class MainButton : System.Windows.Forms.PictureBox
	{
		#region Components

		private System.ComponentModel.IContainer components;

		#endregion

		#region Instance Variables

		/// <summary>
		/// Tracks whether the pointer is over the button; it is updated even while disabled, so
		/// re-enabling shows the right image.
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

		#endregion

		#region Constructor

		public MainButton() :
			base()
		{
			InitializeComponent();

			// All image fields are still null here, so the button shows no image until one is set.
			base.Image = this.ImageNormal;
			this.Caption = "";
			this.CaptionFont = new Font("Tahoma", 10, GraphicsUnit.Pixel);
			this.CaptionColor = Color.Black;
			this.CaptionColorActive = Color.Black;

			
		}

		#endregion

		#region Subclass Properties

		public bool IsActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				this._isActive = value;
				// For example, IsActive true with Enabled false still shows ImageActive, since the
				// active check comes first.
				base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));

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
				base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));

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
				base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));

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
				base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));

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
				base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));

				this.Invalidate();
			}
		}

		/// <summary>
		/// The setter does nothing, so assignments through MainButton are dropped and only the
		/// state images choose the picture. Because new only hides the member, a set through a
		/// PictureBox reference still reaches the base property.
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
		/// Hides the base Enabled so that changing it also swaps the image; as with Image, a set
		/// through a Control reference skips the image update.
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
				base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));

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

		#region Private Functions

		private void PictureBoxButton_MouseEnter(object sender, EventArgs e)
		{
            try
            {
                _isOver = true;

                // While disabled, the image stays ImageDisabled, or ImageActive when active, so no
                // swap is needed.
                if (this.Enabled)
                {
                    base.Image = (IsActive ? ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));
                    this.Invalidate();
                }
            }
            catch(Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("MainButton-PictureBoxButton_MouseEnter" + ex.Message);
            }
		}

		private void PictureBoxButton_MouseLeave(object sender, EventArgs e)
		{
            try
            {
                this._isOver = false;

                if (this.Enabled)
                {
                    base.Image = (IsActive ? this.ImageActive : (Enabled ? (_isOver ? ImageRollover : ImageNormal) : ImageDisabled));
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("MainButton-PictureBoxButton_MouseLeave" + ex.Message);
            }
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
            try
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);

                // base.OnPaint draws the chosen image first, so the caption drawn afterwards lands
                // on top.
                base.OnPaint(e);

                // Draw caption
                SizeF sizeF = e.Graphics.MeasureString(this.Caption, this.CaptionFont);
                if (!string.IsNullOrEmpty(this.Caption))
                {
                    // The active caption color applies only while IsActive is true, and the brush
                    // is disposed after each draw.
                    using (SolidBrush brush = new SolidBrush(IsActive ? CaptionColorActive : CaptionColor))
                    {
                        // The caption is centered: with Width 100 and text 40 wide, x is (100 -
                        // 40) / 2 = 30. The y position is moved down one extra pixel.
                        e.Graphics.DrawString(this.Caption, CaptionFont, brush, (Width - sizeF.Width) / 2, ((Height - sizeF.Height) / 2) + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("MainButton-OnPaint" + ex.Message);
            }
		}

		#endregion

		#region Overridden CleanUp function

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// base.Dispose runs whether or not components exists, so the PictureBox's own
			// resources are released either way.
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Hooks up the enter and leave handlers that keep the rollover image in step with the
		/// pointer.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// PictureBoxButton
			// 
			this.MouseEnter += new System.EventHandler(this.PictureBoxButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.PictureBoxButton_MouseLeave);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
