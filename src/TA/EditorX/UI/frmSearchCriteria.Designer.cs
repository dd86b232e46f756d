using System;
using System.Windows.Forms;

namespace TA.EditorX.UI
{
    partial class frmSearchCriteria
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TA.CustomControls.AAPanel cPanelMain;
        private System.Windows.Forms.DataGridView gridSearchCriteria;
        private TA.CustomControls.AAHeaderPanel cHeaderPanel;
        private TA.CustomControls.AAPanel pnlMainMiddle;
        private TA.CustomControls.AACommandButton cButtonOk;
        private TA.CustomControls.AACommandButton cButtonCancel;
        private TA.CustomControls.AAF2Tip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel btAvator;
        private TA.EditorX.UI.ImageViewer txtBoxPath;
        private TA.CustomControls.AALabel lbImageLocation;
        internal TA.EditorX.UI.ImageViewer helpIcon;
        private System.Windows.Forms.Panel panel1;
        private TA.CustomControls.AALabel lblApplicationArrtibute;
        private TA.CustomControls.AALabel lblObjectTypeValue;
        private TA.CustomControls.AALabel lblTechValue;
        private TA.CustomControls.AALabel lbAutomationObjectValue;
        private TA.CustomControls.AALabel lblJavaDetailsValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.cPanelMain = new TA.CustomControls.AAPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridSearchCriteria = new System.Windows.Forms.DataGridView();
            this.helpIcon = new TA.EditorX.UI.ImageViewer();
            this.btAvator = new System.Windows.Forms.FlowLayoutPanel();
            this.txtBoxPath = new TA.EditorX.UI.ImageViewer();
            this.lbImageLocation = new TA.CustomControls.AALabel();
            this.cHeaderPanel = new TA.CustomControls.AAHeaderPanel();
            this.pnlMainMiddle = new TA.CustomControls.AAPanel();
            this.toolTip1 = new TA.CustomControls.AAF2Tip();
            this.cButtonOk = new TA.CustomControls.AACommandButton();
            this.cButtonCancel = new TA.CustomControls.AACommandButton();
            this.lblApplicationArrtibute = new TA.CustomControls.AALabel();
            this.lblObjectTypeValue = new TA.CustomControls.AALabel();
            this.lblTechValue = new TA.CustomControls.AALabel();
            this.lbAutomationObjectValue = new TA.CustomControls.AALabel();
            this.lblJavaDetailsValue = new TA.CustomControls.AALabel();
            this.cPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchCriteria)).BeginInit();
            this.btAvator.SuspendLayout();
            this.pnlMainMiddle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cPanelMain
            // 
            this.cPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cPanelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cPanelMain.Controls.Add(this.panel1);
            this.cPanelMain.Controls.Add(this.btAvator);
            this.cPanelMain.Controls.Add(this.helpIcon);
            this.cPanelMain.Controls.Add(this.gridSearchCriteria);
            this.cPanelMain.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cPanelMain.IsRoundedPanel = false;
            this.cPanelMain.Location = new System.Drawing.Point(10, 10);
            this.cPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.cPanelMain.Name = "cPanelMain";
            this.cPanelMain.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.cPanelMain.Padding = new System.Windows.Forms.Padding(4);
            this.cPanelMain.Size = new System.Drawing.Size(347, 333);
            this.cPanelMain.TabIndex = 221;
            this.cPanelMain.XPosition = 3;
            this.cPanelMain.YPosition = 3;
            // 
            // gridSearchCriteria
            // 
            this.gridSearchCriteria.AllowUserToAddRows = false;
            this.gridSearchCriteria.AllowUserToDeleteRows = false;
            this.gridSearchCriteria.AllowUserToResizeColumns = false;
            this.gridSearchCriteria.AllowUserToResizeRows = false;
            this.gridSearchCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSearchCriteria.BackgroundColor = System.Drawing.Color.White;
            this.gridSearchCriteria.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridSearchCriteria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSearchCriteria.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.gridSearchCriteria.Location = new System.Drawing.Point(10, 76);
            this.gridSearchCriteria.MultiSelect = false;
            this.gridSearchCriteria.Name = "gridSearchCriteria";
            this.gridSearchCriteria.RowHeadersVisible = false;
            this.gridSearchCriteria.RowTemplate.Height = 19;
            this.gridSearchCriteria.Size = new System.Drawing.Size(329, 250);
            this.gridSearchCriteria.TabIndex = 3;
            this.gridSearchCriteria.VirtualMode = true;
            this.gridSearchCriteria.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridSearchCriteria_CellBeginEdit);
            this.gridSearchCriteria.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchCriteria_CellClick);
            this.gridSearchCriteria.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchCriteria_CellContentClick);
            this.gridSearchCriteria.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchCriteria_CellEndEdit);
            this.gridSearchCriteria.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridSearchCriteria_EditingControlShowing);
            // 
            // helpIcon
            // 
            this.helpIcon.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.helpIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.helpIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpIcon.Image = null;
            this.helpIcon.ImageLocation = null;
            this.helpIcon.IsActive = false;
            this.helpIcon.IsThumbnail = false;
            this.helpIcon.Location = new System.Drawing.Point(323, 59);
            this.helpIcon.Name = "imageDataSource";
            this.helpIcon.Size = new System.Drawing.Size(16, 16);
            this.helpIcon.TabIndex = 263;
            this.helpIcon.Click += new System.EventHandler(this.cButtonUpdate_Click);
            this.helpIcon.MouseEnter += new System.EventHandler(this.imageDataSource_MouseEnter);
            this.helpIcon.MouseLeave += new System.EventHandler(this.imageDataSource_MouseLeave);
            // 
            // btAvator
            // 
            this.btAvator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btAvator.Controls.Add(this.txtBoxPath);
            this.btAvator.Controls.Add(this.lbImageLocation);
            this.btAvator.Location = new System.Drawing.Point(9, 59);
            this.btAvator.Name = "btAvator";
            this.btAvator.Size = new System.Drawing.Size(200, 17);
            this.btAvator.TabIndex = 262;
            // 
            // txtBoxPath
            // 
            this.txtBoxPath.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.txtBoxPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.txtBoxPath.Image = null;
            this.txtBoxPath.ImageLocation = null;
            this.txtBoxPath.IsActive = false;
            this.txtBoxPath.IsThumbnail = false;
            this.txtBoxPath.Location = new System.Drawing.Point(4, 0);
            this.txtBoxPath.Margin = new System.Windows.Forms.Padding(4, 0, 3, 3);
            this.txtBoxPath.Name = "txtBoxPath";
            this.txtBoxPath.Size = new System.Drawing.Size(16, 16);
            this.txtBoxPath.TabIndex = 262;
            this.txtBoxPath.MouseEnter += new System.EventHandler(this.txtBox_AvatorMouseHover);
            this.txtBoxPath.MouseLeave += new System.EventHandler(this.txtBox_MouseLeave);
            // 
            // lbImageLocation
            // 
            this.lbImageLocation.AutoSize = true;
            this.lbImageLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lbImageLocation.DoNotChangeFont = false;
            this.lbImageLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbImageLocation.ForeColor = System.Drawing.Color.Black;
            this.lbImageLocation.Location = new System.Drawing.Point(23, 0);
            this.lbImageLocation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbImageLocation.Name = "lbImageLocation";
            this.lbImageLocation.Size = new System.Drawing.Size(132, 14);
            this.lbImageLocation.TabIndex = 223;
            this.lbImageLocation.Text = "ImageLocation property";
            // 
            // cHeaderPanel
            // 
            this.cHeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.cHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cHeaderPanel.ExampleVisible = false;
            this.cHeaderPanel.HeaderText = "Finding Mechanism";
            this.cHeaderPanel.HelpIndexExample = 0;
            this.cHeaderPanel.HelpIndexHowToUse = 5255;
            this.cHeaderPanel.HelpIndexRounded = 0;
            this.cHeaderPanel.HowToUseVisible = true;
            this.cHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.cHeaderPanel.Name = "cHeaderPanel";
            this.cHeaderPanel.RoundedHelp = false;
            this.cHeaderPanel.Size = new System.Drawing.Size(370, 445);
            this.cHeaderPanel.TabIndex = 0;
            this.cHeaderPanel.VersionText = null;
            this.cHeaderPanel.VersionTextVisible = false;
            // 
            // pnlMainMiddle
            // 
            this.pnlMainMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlMainMiddle.Controls.Add(this.cPanelMain);
            this.pnlMainMiddle.Controls.Add(this.toolTip1);
            this.pnlMainMiddle.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlMainMiddle.IsRoundedPanel = true;
            this.pnlMainMiddle.Location = new System.Drawing.Point(2, 42);
            this.pnlMainMiddle.Name = "pnlMainMiddle";
            this.pnlMainMiddle.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlMainMiddle.Size = new System.Drawing.Size(365, 371);
            this.pnlMainMiddle.TabIndex = 1;
            this.pnlMainMiddle.XPosition = 3;
            this.pnlMainMiddle.YPosition = 3;
            // 
            // toolTip1
            // 
            this.toolTip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toolTip1.AutoSize = true;
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.toolTip1.Location = new System.Drawing.Point(10, 344);
            this.toolTip1.Name = "toolTip1";
            this.toolTip1.Size = new System.Drawing.Size(180, 19);
            this.toolTip1.TabIndex = 222;
            // 
            // cButtonOk
            // 
            this.cButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cButtonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.cButtonOk.ButtonBackGroundImage = null;
            this.cButtonOk.ButtonDisableImage = null;
            this.cButtonOk.ButtonEnabled = true;
            this.cButtonOk.ButtonText = "&Update";
            this.cButtonOk.ButtonTextFont = null;
            this.cButtonOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.cButtonOk.IsDefault = false;
            this.cButtonOk.Location = new System.Drawing.Point(213, 419);
            this.cButtonOk.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.cButtonOk.Name = "cButtonOk";
            this.cButtonOk.Size = new System.Drawing.Size(74, 21);
            this.cButtonOk.TabIndex = 2;
            this.cButtonOk.Text = "&OK";
            this.cButtonOk.ToolTip = "";
            this.cButtonOk.UseVisualStyleBackColor = false;
            this.cButtonOk.OnButtonClick += new System.EventHandler(this.cButtonOk_Click);
            // 
            // cButtonCancel
            // 
            this.cButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.cButtonCancel.ButtonBackGroundImage = null;
            this.cButtonCancel.ButtonDisableImage = null;
            this.cButtonCancel.ButtonEnabled = true;
            this.cButtonCancel.ButtonText = "&Close";
            this.cButtonCancel.ButtonTextFont = null;
            this.cButtonCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cButtonCancel.IsDefault = false;
            this.cButtonCancel.Location = new System.Drawing.Point(293, 419);
            this.cButtonCancel.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.cButtonCancel.Name = "cButtonCancel";
            this.cButtonCancel.Size = new System.Drawing.Size(74, 21);
            this.cButtonCancel.TabIndex = 3;
            this.cButtonCancel.Text = "C&lose";
            this.cButtonCancel.ToolTip = "";
            this.cButtonCancel.UseVisualStyleBackColor = false;
            this.cButtonCancel.OnButtonClick += new System.EventHandler(this.cButtonCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblApplicationArrtibute);
            this.panel1.Controls.Add(this.lblObjectTypeValue);
            this.panel1.Controls.Add(this.lblTechValue);
            this.panel1.Controls.Add(this.lbAutomationObjectValue);
            this.panel1.Controls.Add(this.lblJavaDetailsValue);
            this.panel1.Location = new System.Drawing.Point(9, 6);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(247, 47);
            this.panel1.TabIndex = 264;
            // 
            // lblApplicationArrtibute
            // 
            this.lblApplicationArrtibute.AutoSize = true;
            this.lblApplicationArrtibute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblApplicationArrtibute.DoNotChangeFont = false;
            this.lblApplicationArrtibute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplicationArrtibute.ForeColor = System.Drawing.Color.Black;
            this.lblApplicationArrtibute.Location = new System.Drawing.Point(1, 3);
            this.lblApplicationArrtibute.Margin = new System.Windows.Forms.Padding(1, 3, 3, 0);
            this.lblApplicationArrtibute.Name = "lblApplicationArrtibute";
            this.lblApplicationArrtibute.Size = new System.Drawing.Size(85, 14);
            this.lblApplicationArrtibute.TabIndex = 250;
            this.lblApplicationArrtibute.Text = "Application details";
            // 
            // lblObjectTypeValue
            // 
            this.lblObjectTypeValue.AutoSize = true;
            this.lblObjectTypeValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblObjectTypeValue.DoNotChangeFont = false;
            this.lblObjectTypeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectTypeValue.ForeColor = System.Drawing.Color.Black;
            this.lblObjectTypeValue.Location = new System.Drawing.Point(1, 18);
            this.lblObjectTypeValue.Name = "lblObjectTypeValue";
            this.lblObjectTypeValue.Size = new System.Drawing.Size(33, 14);
            this.lblObjectTypeValue.TabIndex = 277;
            this.lblObjectTypeValue.Text = "Type:";
            // 
            // lblTechValue
            // 
            this.lblTechValue.AutoSize = true;
            this.lblTechValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblTechValue.DoNotChangeFont = false;
            this.lblTechValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblTechValue.ForeColor = System.Drawing.Color.Black;
            this.lblTechValue.Location = new System.Drawing.Point(34, 18);
            this.lblTechValue.Name = "lblTechValue";
            this.lblTechValue.Size = new System.Drawing.Size(30, 14);
            this.lblTechValue.TabIndex = 279;
            this.lblTechValue.Text = "tes06";
            // 
            // lbAutomationObjectValue
            // 
            this.lbAutomationObjectValue.AutoSize = true;
            this.lbAutomationObjectValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lbAutomationObjectValue.DoNotChangeFont = false;
            this.lbAutomationObjectValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbAutomationObjectValue.ForeColor = System.Drawing.Color.Black;
            this.lbAutomationObjectValue.Location = new System.Drawing.Point(67, 33);
            this.lbAutomationObjectValue.Name = "lbAutomationObjectValue";
            this.lbAutomationObjectValue.Size = new System.Drawing.Size(93, 14);
            this.lbAutomationObjectValue.TabIndex = 278;
            this.lbAutomationObjectValue.Text = "C:\\Program Files\\..";
            // 
            // lblJavaDetailsValue
            // 
            this.lblJavaDetailsValue.AutoSize = true;
            this.lblJavaDetailsValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblJavaDetailsValue.DoNotChangeFont = false;
            this.lblJavaDetailsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJavaDetailsValue.ForeColor = System.Drawing.Color.Black;
            this.lblJavaDetailsValue.Location = new System.Drawing.Point(1, 33);
            this.lblJavaDetailsValue.Name = "lblJavaDetailsValue";
            this.lblJavaDetailsValue.Size = new System.Drawing.Size(65, 14);
            this.lblJavaDetailsValue.TabIndex = 276;
            this.lblJavaDetailsValue.Text = "Accessible:";
            // 
            // frmSearchCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cButtonCancel;
            this.ClientSize = new System.Drawing.Size(370, 445);
            this.Controls.Add(this.cButtonCancel);
            this.Controls.Add(this.cButtonOk);
            this.Controls.Add(this.pnlMainMiddle);
            this.Controls.Add(this.cHeaderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchCriteria";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SearchCriteria";
            this.cPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchCriteria)).EndInit();
            this.btAvator.ResumeLayout(false);
            this.btAvator.PerformLayout();
            this.pnlMainMiddle.ResumeLayout(false);
            this.pnlMainMiddle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
