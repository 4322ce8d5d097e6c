namespace AVStrike.Windows
{
    using BaseTool;
    using Zenvivik.Classes.Antivirus;
    using Zenvivik.Controls.CustomButtons;
    using System;
    using System.ComponentModel;
    using System.Data.SQLite;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public partial class RealTimeScan : Form
    {
        private IContainer components;
        private Label lblRealTimeScanFileNameDescriber;
        private Label lblRealTimeScanFileNameDescription;
        private Label lblRealTimeScanStatusDescriber;
        private Label lblRealTimeScanStatusDescription;
        private Label lblRealTimeScanFilePathDescriber;
        private Label lblRealTimeScanFilePathDescription;
        private Label lblRealTimeScanActionTakenDescriber;
        private Label lblRealTimeScanActionTakenDescription;
        private SpecialButtons splBtnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRealTimeScanFileNameDescriber = new Label();
            this.lblRealTimeScanFileNameDescription = new Label();
            this.lblRealTimeScanStatusDescriber = new Label();
            this.lblRealTimeScanStatusDescription = new Label();
            this.lblRealTimeScanFilePathDescriber = new Label();
            this.lblRealTimeScanFilePathDescription = new Label();
            this.lblRealTimeScanActionTakenDescriber = new Label();
            this.lblRealTimeScanActionTakenDescription = new Label();
            this.splBtnClose = new Zenvivik.Controls.CustomButtons.SpecialButtons();

            ((ISupportInitialize)(this.splBtnClose)).BeginInit();
            base.SuspendLayout();
            this.lblRealTimeScanFileNameDescriber.AutoSize = true;
            this.lblRealTimeScanFileNameDescriber.BackColor = Color.Transparent;
            this.lblRealTimeScanFileNameDescriber.Location = new Point(13, 34);
            this.lblRealTimeScanFileNameDescriber.Name = "lblRealTimeScanFileNameDescriber";
            this.lblRealTimeScanFileNameDescriber.Size = new Size(0x4e, 13);
            this.lblRealTimeScanFileNameDescriber.TabIndex = 0x5c;
            this.lblRealTimeScanFileNameDescriber.Text = "File Name       :";
            this.lblRealTimeScanFileNameDescription.AutoSize = true;
            this.lblRealTimeScanFileNameDescription.BackColor = Color.Transparent;
            this.lblRealTimeScanFileNameDescription.Location = new Point(0x76, 34);
            this.lblRealTimeScanFileNameDescription.Name = "lblRealTimeScanFileNameDescription";
            this.lblRealTimeScanFileNameDescription.Size = new Size(0x36, 13);
            this.lblRealTimeScanFileNameDescription.TabIndex = 0x5d;
            this.lblRealTimeScanFileNameDescription.Text = "File Name";
            this.lblRealTimeScanStatusDescriber.AutoSize = true;
            this.lblRealTimeScanStatusDescriber.BackColor = Color.Transparent;
            this.lblRealTimeScanStatusDescriber.Location = new Point(13, 0x54);
            this.lblRealTimeScanStatusDescriber.Name = "lblRealTimeScanStatusDescriber";
            this.lblRealTimeScanStatusDescriber.Size = new Size(0x52, 13);
            this.lblRealTimeScanStatusDescriber.TabIndex = 0x57;
            this.lblRealTimeScanStatusDescriber.Text = "Status              :";
            this.lblRealTimeScanStatusDescription.BackColor = Color.Transparent;
            this.lblRealTimeScanStatusDescription.Location = new Point(0x76, 0x54);
            this.lblRealTimeScanStatusDescription.Name = "lblRealTimeScanStatusDescription";
            this.lblRealTimeScanStatusDescription.Size = new Size(0x80, 0x14);
            this.lblRealTimeScanStatusDescription.TabIndex = 0x58;
            this.lblRealTimeScanStatusDescription.Text = "Not Malicous";
            this.lblRealTimeScanFilePathDescriber.AutoSize = true;
            this.lblRealTimeScanFilePathDescriber.BackColor = Color.Transparent;
            this.lblRealTimeScanFilePathDescriber.Location = new Point(13, 0x3b);
            this.lblRealTimeScanFilePathDescriber.Name = "lblRealTimeScanFilePathDescriber";
            this.lblRealTimeScanFilePathDescriber.Size = new Size(0x4e, 13);
            this.lblRealTimeScanFilePathDescriber.TabIndex = 0x5e;
            this.lblRealTimeScanFilePathDescriber.Text = "File Path         :";
            this.lblRealTimeScanFilePathDescription.AutoSize = true;
            this.lblRealTimeScanFilePathDescription.BackColor = Color.Transparent;
            this.lblRealTimeScanFilePathDescription.Location = new Point(0x76, 0x3b);
            this.lblRealTimeScanFilePathDescription.Name = "lblRealTimeScanFilePathDescription";
            this.lblRealTimeScanFilePathDescription.Size = new Size(0x30, 13);
            this.lblRealTimeScanFilePathDescription.TabIndex = 0x5f;
            this.lblRealTimeScanFilePathDescription.Text = "File Path";
            this.lblRealTimeScanActionTakenDescriber.AutoSize = true;
            this.lblRealTimeScanActionTakenDescriber.BackColor = Color.Transparent;
            this.lblRealTimeScanActionTakenDescriber.Location = new Point(13, 0x6d);
            this.lblRealTimeScanActionTakenDescriber.Name = "lblRealTimeScanActionTakenDescriber";
            this.lblRealTimeScanActionTakenDescriber.Size = new Size(0x53, 13);
            this.lblRealTimeScanActionTakenDescriber.TabIndex = 0x60;
            this.lblRealTimeScanActionTakenDescriber.Text = "Action Taken   :";
            this.lblRealTimeScanActionTakenDescription.AutoSize = true;
            this.lblRealTimeScanActionTakenDescription.BackColor = Color.Transparent;
            this.lblRealTimeScanActionTakenDescription.Location = new Point(0x76, 0x6d);
            this.lblRealTimeScanActionTakenDescription.Name = "lblRealTimeScanActionTakenDescription";
            this.lblRealTimeScanActionTakenDescription.Size = new Size(0x53, 13);
            this.lblRealTimeScanActionTakenDescription.TabIndex = 0x61;
            this.lblRealTimeScanActionTakenDescription.Text = "No action taken";
            this.splBtnClose.BackColor = Color.Transparent;
            this.splBtnClose.BackgroundImage = ((Image)(AVStrike.Properties.Resources.shut));
            this.splBtnClose.Caption = "";
            this.splBtnClose.CaptionColor = Color.Black;
            this.splBtnClose.CaptionColorActive = Color.Black;
            this.splBtnClose.CaptionFont = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.splBtnClose.Cursor = Cursors.Hand;
            this.splBtnClose.Image = null;
            this.splBtnClose.ImageActive = null;
            this.splBtnClose.ImageDisabled = null;
            this.splBtnClose.ImageNormal = null;
            this.splBtnClose.ImageRollover = ((Image)(AVStrike.Properties.Resources.power_hower));
            this.splBtnClose.IsActive = false;
            this.splBtnClose.Location = new Point(0x100, 3);
            this.splBtnClose.Name = "splBtnClose";
            this.splBtnClose.Size = new Size(0x1a, 0x19);
            this.splBtnClose.TabIndex = 98;
            this.splBtnClose.TabStop = false;
            this.splBtnClose.Click += new EventHandler(this.splBtnClose_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = AVStrike.Properties.Resources.bg_registry;
            this.BackgroundImageLayout = ImageLayout.Center;
            base.ClientSize = new Size(0x11d, 140);
            base.Controls.Add(this.splBtnClose);
            base.Controls.Add(this.lblRealTimeScanActionTakenDescription);
            base.Controls.Add(this.lblRealTimeScanActionTakenDescriber);
            base.Controls.Add(this.lblRealTimeScanFilePathDescription);
            base.Controls.Add(this.lblRealTimeScanFilePathDescriber);
            base.Controls.Add(this.lblRealTimeScanFileNameDescriber);
            base.Controls.Add(this.lblRealTimeScanFileNameDescription);
            base.Controls.Add(this.lblRealTimeScanStatusDescriber);
            base.Controls.Add(this.lblRealTimeScanStatusDescription);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "RealTimeScan";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "RealTimeScan";
            base.Load += new System.EventHandler(this.RealTimeScan_Load);
            ((ISupportInitialize)(this.splBtnClose)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
