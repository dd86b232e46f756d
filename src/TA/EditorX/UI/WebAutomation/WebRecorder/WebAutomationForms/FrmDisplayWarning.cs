/*
 * Shows a borderless picture tip that follows the mouse cursor, stays on top, then fades out and
 * closes. Load starts a 10 ms timer that moves the tip with the cursor and a 3 s timer. When the 3
 * s timer fires, it stops the cursor timer and starts a 20 ms fade timer. Escape closes the tip
 * early.
 */
using System.Drawing;
using System.Windows.Forms;

using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms
{
    [System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public class FrmDisplayWarning : Form
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys key);

        /// <summary>
        /// Runs once per type, before the first instance exists; LicenseManager.Validate throws a
        /// LicenseException when no license is granted.
        /// </summary>
        static FrmDisplayWarning()
        {
            LicenseManager.Validate(typeof(FrmDisplayWarning));
        }

        public FrmDisplayWarning()
        {
            InitializeComponent();
            // These run after InitializeComponent, so Gray replaces the designer's TransparencyKey
            // and the bare background becomes see-through; zero opacity hides the tip until Load.
            this.Opacity = 0;
            this.TransparencyKey = Color.Gray;
            this.BackColor = Color.Gray;
        }

        #region "Event Procedures"
        private void onFrmWarningLoaded(object sender, System.EventArgs e)
        {
            myTimer1 = new Timer();
            myTimer1.Tick += onMyTimer1Tick;
            myTimer1.Interval = 10;
            myTimer1.Enabled = true;
            MyTimer = new Timer();
            MyTimer.Tick += onMyTimerTick;
            // Fires only once because its handler disables it, so the tip stays fully opaque for 3
            // seconds.
            MyTimer.Interval = 3000;
            MyTimer.Enabled = true;
            this.Opacity = 1;
        }
        private void onMyTimerTick(object c, System.EventArgs e)
        {
            myTimer1.Enabled = false;
            myTimer1.Dispose();
            MyTimer.Enabled = false;
            MyTimerFade = new Timer();
            MyTimerFade.Tick += onMyTimerFadeTick;
            MyTimerFade.Interval = 20;
            MyTimerFade.Enabled = true;
        }
        private void onMyTimerFadeTick(object sender, System.EventArgs e)
        {
            // Removing 0.05 per 20 ms tick takes a full-opacity tip to zero in about 20 ticks,
            // roughly 400 ms.
            this.Opacity = this.Opacity - 0.05;
            if (this.Opacity <= 0) {
                MyTimerFade.Enabled = false;
                this.Close();
            }
        }

        private void onMyTimer1Tick(object sender, System.EventArgs e)
        {
            this.TopMost = true;
            this.SetTopLevel(true);
            Point iPoint = Cursor.Position;
            // A cursor at (500, 300) puts the tip's top-left corner at (490, 317), just under the
            // pointer.
            this.Top = iPoint.Y + 17;
            this.Left = iPoint.X - 10;
            if (this.Visible) {
                this.BringToFront();
            }
            // GetAsyncKeyState returns nonzero while Escape is down, or through its low bit after
            // a press since an earlier query.
            if ((GetAsyncKeyState(Keys.Escape) != 0)) {
                // Escape closes the tip while it is shown.
                if (this.Visible) {
                    this.myTimer1.Enabled = false;
                    this.myTimer1.Dispose();
                    this.Close();
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCaptureWarningMsg
            // 
            this.pictureBox1.Image = global::TA.EditorX.UI.Properties.Resources.WebRecoTip3;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBoxCaptureWarningMsg";
            this.pictureBox1.Size = new System.Drawing.Size(256, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // frmCaptureWarningMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(257, 76);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmCaptureWarningMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb( 255, 192, 192);
            this.Load += new System.EventHandler(this.onFrmWarningLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Timer myTimer1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer MyTimer;
        private System.Windows.Forms.Timer MyTimerFade;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
