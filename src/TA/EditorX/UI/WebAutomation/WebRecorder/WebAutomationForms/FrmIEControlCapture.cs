/*
 * Shows a borderless orange banner beside the cursor while recording and restores the recorder
 * forms when the banner closes. Load starts a 10 ms timer that moves the banner and refreshes its
 * prompt from WRLogger state each tick. Setting IsDisplayWarning turns it red for two seconds. The
 * static OriginalForm, set through a constructor or SetPreviousForm, is the form the close and
 * visibility handlers hand back to WRLogger.CommonForm. Escape closes the banner, and the close
 * handler picks the form and toolbar calls from IERecorder and WRLogger state.
 */
using mshtml;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms
{
    [System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public class FrmIEControlCapture : Form
    {
        static FrmIEControlCapture()
        {
            // Throws a LicenseException when the provider grants no license, so no instance can be
            // built without one.
            LicenseManager.Validate(typeof(FrmIEControlCapture));
        }

        public FrmIEControlCapture()
        {
            InitializeComponent();
            // OriginalForm is static, so this clears the return form shared by every instance.
            OriginalForm = null;
        }

        public bool IsDisplayWarning;
        public IHTMLElement ObjHtmElement;
        /// <summary>
        /// Shared by all instances and overwritten by each constructor and by SetPreviousForm.
        /// </summary>
        private static Form OriginalForm;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys key);

        public FrmIEControlCapture(Form currentForm)
        {
            InitializeComponent();
            OriginalForm = currentForm;
        }

        #region "Event Procedures"
        private void onFrmIEControlCaptureLoaded(object sender, System.EventArgs e)
        {
            MyTimer = new Timer();
            MyTimer.Tick += onMytimerTick;
            MyTimer.Interval = 10;
            MyTimer.Enabled = true;
            MyTimerWarn = new Timer();
            MyTimerWarn.Tick += onMyTimerWarnTick;
            // Left disabled here; DisplayMessage enables it when IsDisplayWarning is set.
            MyTimerWarn.Interval = 2000;
            this.BringToFront();
        }
        private void onMytimerTick(object sender, System.EventArgs e)
        {
            Point iPoint = Cursor.Position;
            // Keeps the banner 5 px right of and below the cursor, then rebuilds the prompt so
            // WRLogger changes appear within one tick.
            this.Top = iPoint.Y + 5;
            this.Left = iPoint.X + 5;
            DisplayMessage();
            if (this.Visible) {
                this.BringToFront();
            }
            if ((GetAsyncKeyState(Keys.Escape) != 0)) {
                if (this.Visible) {
                    MyTimer.Enabled = false;
                    MyTimer.Dispose();
                    this.Close();
                }
            }
        }
        /// <summary>
        /// The next-button prompt takes priority over HlghtType. A HlghtType outside 1, 2, 3, 5, 6
        /// and 7, including the 0 set on close, keeps the previous text. The form is then sized to
        /// the auto-sized label.
        /// </summary>
        private void DisplayMessage()
        {
            // Red stays until MyTimerWarn ticks two seconds later, which restores orange and
            // clears the flag.
            if (IsDisplayWarning) {
                this.BackColor = Color.Red;
                this.MyTimerWarn.Enabled = true;
            }

            if (WebAutomation.WebRecorder.WebAutomationClass.WRLogger.IsNextButtonCapture) {
                lblTextMsg.Text = "Please Hover over your \'Next\' button and press \'Esc\'";
                this.Height = lblTextMsg.Height;
                this.Width = lblTextMsg.Width;
                return;
            }
            switch (WebAutomation.WebRecorder.WebAutomationClass.WRLogger.HlghtType) {
                case 1:
                case 5:
                case 7:
                    lblTextMsg.Text = "Clockwork > Task Recorder. Press \'Esc\' key to cancel";
                    break;
                case 2:
                    lblTextMsg.Text = "Please Fill the Opened Form by selecting any item in Page.Press \'Esc\' to cancel";
                    break;
                case 6:
                    lblTextMsg.Text = "Please Fill the Opened Form by navigate to the Single Container.Press \'Esc\' to cancel";
                    break;
                case 3:
                    lblTextMsg.Text = "Clockwork is in Desktop Recording Mode. Press \'Esc\' key to stop capturing";
                    break;
            }
            this.Height = lblTextMsg.Height;
            this.Width = lblTextMsg.Width;
        }
        private void onMyTimerWarnTick(object sender, System.EventArgs e)
        {
            // Clearing the flag stops DisplayMessage from turning the banner red again on the next
            // tick.
            this.BackColor = Color.Orange;
            IsDisplayWarning = false;
            this.MyTimerWarn.Enabled = false;
        }
        /// <summary>
        /// With no recorders, only the toolbar call runs. When not recording, OriginalForm is
        /// brought forward and activated, so it must be set. When recording, the current recorder's
        /// IsExtractMultipleData and the next-button flag choose between restoring OriginalForm
        /// with the toolbar call passed false and passing true.
        /// </summary>
        private void OnFrmIEControlCaptureClosed(object sender, FormClosedEventArgs e)
        {
            IsDisplayWarning = false;
            this.MyTimerWarn.Enabled = false;
            this.MyTimer.Enabled = false;
            if (IERecorder.ArrIERecorder.Count > 0) {
                if (WRLogger.NeedToRecord) {
                    if (IERecorder.ArrIERecorder[IERecorder.ArrIEIndex].IsExtractMultipleData && OriginalForm != null) {
                        WRLogger.CommonForm = OriginalForm;
                        WRLogger.ShowHideCommonForm(false);
                        WRLogger.EnableDisableToolBarForm(false);
                    } else if (WRLogger.IsNextButtonCapture && !IERecorder.ArrIERecorder[IERecorder.ArrIEIndex].IsExtractMultipleData) {
                        if (OriginalForm != null) {
                            WRLogger.CommonForm = OriginalForm;
                            WRLogger.ShowHideCommonForm(false);
                        }
                        // Ends next-button mode, so later banners show the HlghtType prompt again.
                        WRLogger.IsNextButtonCapture = false;
                        WRLogger.EnableDisableToolBarForm(true);
                    } else {
                        WRLogger.EnableDisableToolBarForm(true);
                    }
                } else {
                    WRLogger.CommonForm = OriginalForm;
                    WRLogger.CommonForm.BringToFront();
                    WRLogger.CommonForm.Activate();
                    WRLogger.ShowHideCommonForm(false);
                }
            } else {
                WRLogger.EnableDisableToolBarForm(true);
            }
            // Zero matches no case in DisplayMessage's switch.
            WRLogger.HlghtType = 0;
        }

        /// <summary>
        /// Only acts when NeedToRecord is false: hiding stops following and returns to
        /// OriginalForm, and showing follows the cursor again and shows the common form.
        /// </summary>
        private void onFrmIEControlCaptureVisibleChanged(object sender, System.EventArgs e)
        {
            if (!this.Visible & !WRLogger.NeedToRecord) {
                MyTimer.Enabled = false;
                WRLogger.CommonForm = OriginalForm;
                WRLogger.CommonForm.BringToFront();
                WRLogger.CommonForm.Activate();
                WRLogger.ShowHideCommonForm(false);
            } else if (this.Visible & !WRLogger.NeedToRecord) {
                MyTimer.Enabled = true;
                WRLogger.CommonForm = OriginalForm;
                WRLogger.ShowHideCommonForm(true);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the return form for every instance, because OriginalForm is static.
        /// </summary>
        public void SetPreviousForm(Form frm)
        {
            OriginalForm = frm;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTextMsg = new System.Windows.Forms.Label();
            this.lblThirdMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTextMsg
            // 
            this.lblTextMsg.AutoSize = true;
            this.lblTextMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTextMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextMsg.Location = new System.Drawing.Point(0, 0);
            this.lblTextMsg.Name = "lblTextMsg";
            this.lblTextMsg.Size = new System.Drawing.Size(0, 17);
            this.lblTextMsg.TabIndex = 0;
            // 
            // lblThirdMessage
            // 
            this.lblThirdMessage.AutoSize = true;
            this.lblThirdMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThirdMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThirdMessage.Location = new System.Drawing.Point(0, 0);
            this.lblThirdMessage.Name = "lblThirdMessage";
            this.lblThirdMessage.Size = new System.Drawing.Size(0, 17);
            this.lblThirdMessage.TabIndex = 1;
            // 
            // FrmIEControlCapture
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(436, 59);
            this.Controls.Add(this.lblThirdMessage);
            this.Controls.Add(this.lblTextMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmIEControlCapture";
            this.ShowInTaskbar = false;
            this.Text = "FrmIEControlCapture";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFrmIEControlCaptureClosed);
            this.Load += new System.EventHandler(this.onFrmIEControlCaptureLoaded);
            this.VisibleChanged += new System.EventHandler(this.onFrmIEControlCaptureVisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTextMsg;
        private System.Windows.Forms.Label lblThirdMessage;
        private System.Windows.Forms.Timer MyTimer;
        private System.Windows.Forms.Timer MyTimerWarn;
    }
}
