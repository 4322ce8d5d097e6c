namespace AVStrike.Windows
{
    using Zenvivik.Controls.CustomButtons;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Zenvivik.Controls;
    
    public partial class Notification : Form
    {
        private IContainer components;
        private Zenvivik.Controls.CustomButtons.SpecialButtons btnNotificationOk;
        private Label lblNotificationAlertText1;
        private Label lblNotificationAlertText2;
        private Label lblNotificationAlertText3;
        private Label lblNotificationAlertText5;
        private Label lblNotificationAlertText4;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Notification));
            this.lblNotificationAlertText1 = new Label();
            this.lblNotificationAlertText2 = new Label();
            this.lblNotificationAlertText3 = new Label();
            this.lblNotificationAlertText5 = new Label();
            this.btnNotificationOk = new Zenvivik.Controls.CustomButtons.SpecialButtons();
            this.lblNotificationAlertText4 = new Label();
            ((ISupportInitialize)(this.btnNotificationOk)).BeginInit();
            base.SuspendLayout();
            this.lblNotificationAlertText1.AutoSize = true;
            this.lblNotificationAlertText1.BackColor = Color.Transparent;
            this.lblNotificationAlertText1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNotificationAlertText1.ForeColor = Color.Red;
            this.lblNotificationAlertText1.Location = new Point(0x4d, 0x39);
            this.lblNotificationAlertText1.Name = "lblNotificationAlertText1";
            this.lblNotificationAlertText1.Size = new Size(0xa6, 0x19);
            this.lblNotificationAlertText1.TabIndex = 1;
            this.lblNotificationAlertText1.Text = "License Expired";
            this.lblNotificationAlertText2.AutoSize = true;
            this.lblNotificationAlertText2.BackColor = Color.Transparent;
            this.lblNotificationAlertText2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNotificationAlertText2.ForeColor = Color.Black;
            this.lblNotificationAlertText2.Location = new Point(0x16, 0x71);
            this.lblNotificationAlertText2.Name = "lblNotificationAlertText2";
            this.lblNotificationAlertText2.Size = new Size(197, 13);
            this.lblNotificationAlertText2.TabIndex = 2;
            this.lblNotificationAlertText2.Tag = "The {0} Version of AVStrike has expired.";
            this.lblNotificationAlertText2.Text = "The {0} Version of AVStrike has expired.";
            this.lblNotificationAlertText3.AutoSize = true;
            this.lblNotificationAlertText3.BackColor = Color.Transparent;
            this.lblNotificationAlertText3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNotificationAlertText3.ForeColor = Color.Black;
            this.lblNotificationAlertText3.Location = new Point(0x16, 0x85);
            this.lblNotificationAlertText3.Name = "lblNotificationAlertText3";
            this.lblNotificationAlertText3.Size = new Size(169, 13);
            this.lblNotificationAlertText3.TabIndex = 4;
            this.lblNotificationAlertText3.Text = "AVStrike is not protecting your PC.";
            this.lblNotificationAlertText5.AutoSize = true;
            this.lblNotificationAlertText5.BackColor = Color.Transparent;
            this.lblNotificationAlertText5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNotificationAlertText5.ForeColor = Color.Black;
            this.lblNotificationAlertText5.Location = new Point(0x16, 0xd6);
            this.lblNotificationAlertText5.Name = "lblNotificationAlertText5";
            this.lblNotificationAlertText5.Size = new Size(0x9f, 13);
            this.lblNotificationAlertText5.TabIndex = 5;
            this.lblNotificationAlertText5.Text = "Click \"OK\" to close this window.";
            this.btnNotificationOk.BackColor = System.Drawing.Color.Transparent;
            this.btnNotificationOk.BackgroundImage = ((System.Drawing.Image)(AVStrike.Properties.Resources.notification_ok_normal));
            this.btnNotificationOk.Caption = "";
            this.btnNotificationOk.CaptionColor = System.Drawing.Color.Black;
            this.btnNotificationOk.CaptionColorActive = System.Drawing.Color.Black;
            this.btnNotificationOk.CaptionFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNotificationOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNotificationOk.Image = null;
            this.btnNotificationOk.ImageActive = null;
            this.btnNotificationOk.ImageDisabled = null;
            this.btnNotificationOk.ImageNormal = null;
            this.btnNotificationOk.ImageRollover = ((System.Drawing.Image)(AVStrike.Properties.Resources.notification_ok_hover));
            this.btnNotificationOk.IsActive = false;
            this.btnNotificationOk.Location = new System.Drawing.Point(70, 279);
            this.btnNotificationOk.Name = "btnNotificationOk";
            this.btnNotificationOk.Size = new System.Drawing.Size(103, 34);
            this.btnNotificationOk.TabIndex = 0;
            this.btnNotificationOk.TabStop = false;
            this.btnNotificationOk.Click += new System.EventHandler(this.btnNotificationOk_Click);
            this.lblNotificationAlertText4.AutoSize = true;
            this.lblNotificationAlertText4.BackColor = Color.Transparent;
            this.lblNotificationAlertText4.Cursor = Cursors.Hand;
            this.lblNotificationAlertText4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblNotificationAlertText4.ForeColor = Color.Blue;
            this.lblNotificationAlertText4.Location = new Point(0x16, 0x9f);
            this.lblNotificationAlertText4.Name = "lblNotificationAlertText4";
            this.lblNotificationAlertText4.Size = new Size(0x3d, 0x10);
            this.lblNotificationAlertText4.TabIndex = 6;
            this.lblNotificationAlertText4.Text = "Buy Now";
            this.lblNotificationAlertText4.Click += new EventHandler(this.lblNotificationAlertText4_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = AVStrike.Properties.Resources.notification_bg;
            base.ClientSize = new Size(255, 320);
            base.Controls.Add(this.lblNotificationAlertText4);
            base.Controls.Add(this.lblNotificationAlertText5);
            base.Controls.Add(this.lblNotificationAlertText3);
            base.Controls.Add(this.lblNotificationAlertText2);
            base.Controls.Add(this.lblNotificationAlertText1);
            base.Controls.Add(this.btnNotificationOk);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            base.Name = "Notification";
            this.Text = "Notification";
            base.Load += new System.EventHandler(this.Notification_Load);
            base.Click += new System.EventHandler(this.Notification_Click);
            ((ISupportInitialize)(this.btnNotificationOk)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
