#pragma warning disable 0414
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using TA.CustomControls;
using System.ComponentModel;
using System.Linq;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel;
using Automation.Common.Configuration;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using Automation.ObjectModel;
using System.Timers;
using Automation.ObjectAccessibility;
using TA.EditorX.UI.AppHelpLibrary;
using TA.EditorX.UI.WebAutomation.CommonFiles;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms
{
	public class FrmIEToolBar : Form
	{
        public TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass.IERecorder IeRecorder;
        public FrmIEToolBar()
		{
            InitializeComponent();
            // Mono takes the caption off the client area once ControlBox is turned off: the
            // toolbar gets its designed client size back.
            ClientSize = new System.Drawing.Size(610, 28);
        }

        private void FrmIEToolBar_Load(object sender, EventArgs e)
        {
            try
            {
                WebAutomationClass.WRLogger.GoBackCommand = goBackCommandButtonEx;
                Form frm = this;
                frm.Left = Convert.ToInt32(ProductConfiguration.GetValue(ProductComponents.EditorX, AppConstants.LastPositionConfigSection, "ToolBarFormXPos", "0"));
                frm.Top = Convert.ToInt32(ProductConfiguration.GetValue(ProductComponents.EditorX, AppConstants.LastPositionConfigSection, "ToolBarFormYPos", "0"));
                global::ControlHelpers.ControlIndexSetter.SetBounds(ref frm);
                if (ProductConfiguration.GetValue(ProductComponents.EditorX, AppConstants.EnableDisableWarningForm, AppConstants.EnableDisableWarningPl, "0").Equals("1"))
                {
                    ShowWarningForm();
                }
                this.BringToFront();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.WebBrowserApplicationContext, Log.LogTypes.Error, "Error in FrmIEToolBar.FrmIEToolBar_Load()", string.Empty, ex);
            }
        }

        private void FormWarningFormShow()
        {
          m_frmDisplayWarning = new FrmDisplayWarning();
            Application.Run(m_frmDisplayWarning);
        }

        private void ShowWarningForm()
        {
            Thread t = new Thread(FormWarningFormShow);
            t.Start();
        }

        private void goBackCommandButtonEx_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass.IERecorder.DoBack();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.WebBrowserApplicationContext, Log.LogTypes.Error, "Error in FrmIEToolBar.goBackCommandButtonEx_OnButtonClick()", string.Empty, ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "EditorX");
            }
        }

        public void StopRecording()
		{
            try
            {
                WebAutomationClass.WRLogger.SaveTask();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.WebBrowserApplicationContext, Log.LogTypes.Error, "Error in FrmIEToolBar.StopRecording()", string.Empty, ex);
            }
        }

        private void navigateToCommandButtonEx_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass.IERecorder.DoBack();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.WebBrowserApplicationContext, Log.LogTypes.Error, "Error in FrmIEToolBar.navigateToDisabledCommandButtonEx_OnButtonClick()", string.Empty, ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "EditorX");
            }
        }

        private void extractDataCommandButtonEx_OnButtonClick(object sender, EventArgs e)
        {
            if (WebAutomationClass.WRLogger.FrmToolBarDeligate != null)
            {
                WebAutomationClass.WRLogger.EnableDisableToolBarForm(false);
            }
            WebAutomationClass.WRLogger.IsNextButtonCapture = false;
            FrmIEExtractDataType displayDataType;
            FrmIEExtractDataType frmIEExtractDataType = new FrmIEExtractDataType();
            frmIEExtractDataType.TopLevel = true;
            frmIEExtractDataType.TopMost = true;
            displayDataType = frmIEExtractDataType;
            WebAutomationClass.WRLogger.MakeIEVisibleTrueorFalse(false);
            displayDataType.ShowDialog();
            displayDataType.Dispose();
        }

		private void nextCaptureCommandButtonEx_OnButtonClick(object sender, EventArgs e)
		{
                if (WebAutomationClass.WRLogger.FrmToolBarDeligate != null)
                {
                    WebAutomationClass.WRLogger.EnableDisableToolBarForm(false);
                }
                WebAutomationClass.WRLogger.IsNextButtonCapture = false;
           WebAutomationClass.WRLogger.FrmCntCap = new FrmIEControlCapture();
           WebAutomationClass.WRLogger.ShowHideCaptureForm(false);
  WebAutomationClass.WRLogger.FrmControlCapture = (FrmIEControlCapture)WebAutomationClass.WRLogger.FrmCntCap;

                WebAutomationClass.WRLogger.HlghtType = Convert.ToInt16( WebRecordingAction.ExtractTable);
        }
    
		private void stopRecordingCommandButtonEx_OnButtonClick(object sender, EventArgs e)
		{
            try
            {
                if (WebAutomationClass.IERecorder.ArrIEIndex >= 0 && WebAutomationClass.IERecorder.ArrIERecorder.Count > 0)
                {
                    WebAutomationClass.IERecorder.ArrIERecorder[WebAutomationClass.IERecorder.ArrIEIndex].StopWRARecording();
                }
                ProductConfiguration.SetValue(ProductComponents.EditorX, AppConstants.LastPositionConfigSection, "ToolBarFormXPos", this.Left.ToString());
                ProductConfiguration.SetValue(ProductComponents.EditorX, AppConstants.LastPositionConfigSection, "ToolBarFormYPos", this.Top.ToString());
                StopRecording();
                this.Close();
            this.Dispose();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.WebBrowserApplicationContext, Log.LogTypes.Error, "Error in FrmIEToolBar.stopRecordingCommandButtonEx_OnButtonClick()", string.Empty, ex);
            }
        }

        private void InsertCheckpointCommandButton_OnButtonClick(object sender, EventArgs e)
        {
                try
                {
                    WebAutomationClass.WRLogger.GetValue();
                    WebAutomationClass.WRLogger.WRCommandCollection.Clear();
                    this.TopMost = false;
                    WebAutomationClass.WRLogger.ShowAllIEWindows(true);
                    Command cmd = new Command(WebAutomationClass.WRLogger.WebRecorderTask, "ValueCheckpoint", "Value Checkpoint");
                    cmd.InitializeParameters();
                    cmd.SetParameter("Url", ((SHDocVw.IWebBrowser2)WebAutomationClass.IERecorder.ArrIERecorder[WebAutomationClass.IERecorder.ArrIEIndex].IE).LocationURL);
                    InsertCheckpoint.InsertCheckpoint _checkpointHeader = new InsertCheckpoint.InsertCheckpoint(WebAutomationClass.IERecorder.ArrIERecorder[WebAutomationClass.IERecorder.ArrIEIndex]);
                    _checkpointHeader.CheckpointUIOwner = this;
                    ICommand _checkpointCmd = _checkpointHeader.ShowInsertCheckpointUI(cmd);

                    if (_checkpointCmd != null)
                    {
                        WebAutomationClass.WRLogger.AddCommandToFile(_checkpointCmd);
                        WebAutomationClass.WRLogger.AddCommandToFile(WebAutomationClass.WRLogger.WRCommandCollection.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.WebBrowserApplicationContext, Log.LogTypes.Error, "Error in FrmIEToolBar.InsertCheckpointCommandButton_OnButtonClick()", string.Empty, ex);
                }
                finally
                {
                    WebAutomationClass.WRLogger.WRCommandCollection.Clear();
                    WebAutomationClass.WRLogger.ShowAllIEWindows(true);
                    this.TopMost = true;
                    WebAutomationClass.WRLogger.HlghtType = 0;
                    WebAutomationClass.WRLogger.NeedToRecord = true;
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    WebAutomationClass.WRLogger.HtmlControlColl.Clear();
                }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.goBackCommandButtonEx = new TA.CustomControls.AACommandButton();
            this.navigateToCommandButtonEx = new TA.CustomControls.AACommandButton();
            this.extractDataCommandButtonEx = new TA.CustomControls.AACommandButton();
            this.nextCaptureCommandButtonEx = new TA.CustomControls.AACommandButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.insertCheckpointCommandButton = new TA.CustomControls.AACommandButton();
            this.stopRecordingCommandButtonEx = new TA.CustomControls.AACommandButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // goBackCommandButtonEx
            // 
            this.goBackCommandButtonEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.goBackCommandButtonEx.ButtonBackGroundImage = null;
            this.goBackCommandButtonEx.ButtonDisableImage = null;
            this.goBackCommandButtonEx.ButtonEnabled = true;
            this.goBackCommandButtonEx.ButtonText = "Go Back";
            this.goBackCommandButtonEx.ButtonTextFont = null;
            this.goBackCommandButtonEx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.goBackCommandButtonEx.Enabled = false;
            this.goBackCommandButtonEx.IsDefault = false;
            this.goBackCommandButtonEx.Location = new System.Drawing.Point(3, 3);
            this.goBackCommandButtonEx.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.goBackCommandButtonEx.Name = "goBackCommandButtonEx";
            this.goBackCommandButtonEx.Size = new System.Drawing.Size(83, 21);
            this.goBackCommandButtonEx.TabIndex = 4;
            this.goBackCommandButtonEx.Text = "aacommandbutton1";
            this.goBackCommandButtonEx.ToolTip = "";
            this.goBackCommandButtonEx.UseVisualStyleBackColor = false;
            this.goBackCommandButtonEx.OnButtonClick += new System.EventHandler(this.goBackCommandButtonEx_OnButtonClick);
            // 
            // navigateToCommandButtonEx
            // 
            this.navigateToCommandButtonEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.navigateToCommandButtonEx.ButtonBackGroundImage = null;
            this.navigateToCommandButtonEx.ButtonDisableImage = null;
            this.navigateToCommandButtonEx.ButtonEnabled = true;
            this.navigateToCommandButtonEx.ButtonText = "Navigate to ...";
            this.navigateToCommandButtonEx.ButtonTextFont = null;
            this.navigateToCommandButtonEx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.navigateToCommandButtonEx.IsDefault = false;
            this.navigateToCommandButtonEx.Location = new System.Drawing.Point(92, 3);
            this.navigateToCommandButtonEx.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.navigateToCommandButtonEx.Name = "navigateToCommandButtonEx";
            this.navigateToCommandButtonEx.Size = new System.Drawing.Size(98, 21);
            this.navigateToCommandButtonEx.TabIndex = 5;
            this.navigateToCommandButtonEx.Text = "aacommandbutton2";
            this.navigateToCommandButtonEx.ToolTip = "";
            this.navigateToCommandButtonEx.UseVisualStyleBackColor = false;
            this.navigateToCommandButtonEx.OnButtonClick += new System.EventHandler(this.navigateToCommandButtonEx_OnButtonClick);
            // 
            // extractDataCommandButtonEx
            // 
            this.extractDataCommandButtonEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.extractDataCommandButtonEx.ButtonBackGroundImage = null;
            this.extractDataCommandButtonEx.ButtonDisableImage = null;
            this.extractDataCommandButtonEx.ButtonEnabled = true;
            this.extractDataCommandButtonEx.ButtonText = "Extract Data...";
            this.extractDataCommandButtonEx.ButtonTextFont = null;
            this.extractDataCommandButtonEx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.extractDataCommandButtonEx.IsDefault = false;
            this.extractDataCommandButtonEx.Location = new System.Drawing.Point(196, 3);
            this.extractDataCommandButtonEx.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.extractDataCommandButtonEx.Name = "extractDataCommandButtonEx";
            this.extractDataCommandButtonEx.Size = new System.Drawing.Size(98, 21);
            this.extractDataCommandButtonEx.TabIndex = 6;
            this.extractDataCommandButtonEx.Text = "aacommandbutton3";
            this.extractDataCommandButtonEx.ToolTip = "";
            this.extractDataCommandButtonEx.UseVisualStyleBackColor = false;
            this.extractDataCommandButtonEx.OnButtonClick += new System.EventHandler(this.extractDataCommandButtonEx_OnButtonClick);
            // 
            // nextCaptureCommandButtonEx
            // 
            this.nextCaptureCommandButtonEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.nextCaptureCommandButtonEx.ButtonBackGroundImage = null;
            this.nextCaptureCommandButtonEx.ButtonDisableImage = null;
            this.nextCaptureCommandButtonEx.ButtonEnabled = true;
            this.nextCaptureCommandButtonEx.ButtonText = "Next Capture...";
            this.nextCaptureCommandButtonEx.ButtonTextFont = null;
            this.nextCaptureCommandButtonEx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextCaptureCommandButtonEx.IsDefault = false;
            this.nextCaptureCommandButtonEx.Location = new System.Drawing.Point(404, 3);
            this.nextCaptureCommandButtonEx.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.nextCaptureCommandButtonEx.Name = "nextCaptureCommandButtonEx";
            this.nextCaptureCommandButtonEx.Size = new System.Drawing.Size(98, 21);
            this.nextCaptureCommandButtonEx.TabIndex = 7;
            this.nextCaptureCommandButtonEx.Text = "aacommandbutton4";
            this.nextCaptureCommandButtonEx.ToolTip = "";
            this.nextCaptureCommandButtonEx.UseVisualStyleBackColor = false;
            this.nextCaptureCommandButtonEx.OnButtonClick += new System.EventHandler(this.nextCaptureCommandButtonEx_OnButtonClick);
            // 
            // stopRecordingCommandButtonEx
            // 
            this.stopRecordingCommandButtonEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.stopRecordingCommandButtonEx.ButtonBackGroundImage = null;
            this.stopRecordingCommandButtonEx.ButtonDisableImage = null;
            this.stopRecordingCommandButtonEx.ButtonEnabled = true;
            this.stopRecordingCommandButtonEx.ButtonText = "Stop Recording";
            this.stopRecordingCommandButtonEx.ButtonTextFont = null;
            this.stopRecordingCommandButtonEx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stopRecordingCommandButtonEx.IsDefault = false;
            this.stopRecordingCommandButtonEx.Location = new System.Drawing.Point(508, 3);
            this.stopRecordingCommandButtonEx.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.stopRecordingCommandButtonEx.Name = "stopRecordingCommandButtonEx";
            this.stopRecordingCommandButtonEx.Size = new System.Drawing.Size(98, 21);
            this.stopRecordingCommandButtonEx.TabIndex = 9;
            this.stopRecordingCommandButtonEx.Text = "aacommandbutton5";
            this.stopRecordingCommandButtonEx.ToolTip = "";
            this.stopRecordingCommandButtonEx.UseVisualStyleBackColor = false;
            this.stopRecordingCommandButtonEx.OnButtonClick += new System.EventHandler(this.stopRecordingCommandButtonEx_OnButtonClick);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.goBackCommandButtonEx);
            this.flowLayoutPanel1.Controls.Add(this.navigateToCommandButtonEx);
            this.flowLayoutPanel1.Controls.Add(this.extractDataCommandButtonEx);
            this.flowLayoutPanel1.Controls.Add(this.insertCheckpointCommandButton);
            this.flowLayoutPanel1.Controls.Add(this.nextCaptureCommandButtonEx);
            this.flowLayoutPanel1.Controls.Add(this.stopRecordingCommandButtonEx);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(610, 28);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // insertCheckpointCommandButton
            // 
            this.insertCheckpointCommandButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.insertCheckpointCommandButton.ButtonBackGroundImage = null;
            this.insertCheckpointCommandButton.ButtonDisableImage = null;
            this.insertCheckpointCommandButton.ButtonEnabled = true;
            this.insertCheckpointCommandButton.ButtonText = "Checkpoint...";
            this.insertCheckpointCommandButton.ButtonTextFont = null;
            this.insertCheckpointCommandButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.insertCheckpointCommandButton.IsDefault = false;
            this.insertCheckpointCommandButton.Location = new System.Drawing.Point(300, 3);
            this.insertCheckpointCommandButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.insertCheckpointCommandButton.Name = "insertCheckpointCommandButton";
            this.insertCheckpointCommandButton.Size = new System.Drawing.Size(98, 21);
            this.insertCheckpointCommandButton.TabIndex = 8;
            this.insertCheckpointCommandButton.Text = "aacommandbutton1";
            this.insertCheckpointCommandButton.ToolTip = "";
            this.insertCheckpointCommandButton.UseVisualStyleBackColor = false;
            this.insertCheckpointCommandButton.OnButtonClick += new System.EventHandler(this.InsertCheckpointCommandButton_OnButtonClick);
            // 
            // FrmIEToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(610, 28);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIEToolBar";
            this.ShowInTaskbar = false;
            this.Text = "EditorX::Recording Toolbar";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmIEToolBar_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        IContainer components;
        private AACommandButton goBackCommandButtonEx;
        private AACommandButton navigateToCommandButtonEx;
        private AACommandButton extractDataCommandButtonEx;
        private AACommandButton nextCaptureCommandButtonEx;
        private FlowLayoutPanel flowLayoutPanel1;
        private AACommandButton insertCheckpointCommandButton;
        private AACommandButton stopRecordingCommandButtonEx;
        private FrmDisplayWarning m_frmDisplayWarning;

	}
}
#pragma warning restore 0414
