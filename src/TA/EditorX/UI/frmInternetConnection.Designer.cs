namespace TA.EditorX.UI
{
    partial class frmInternetConnection
    {
        private const int MaxPath = 260;

        private const int MaxEntryName = 256;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public struct RasEntryName
        {
            public int dwSize;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256 + 1)]
            public string szEntryName;
            public int dwFlags;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260 + 1)]
            public string szPhonebook;
        }

        [System.Runtime.InteropServices.DllImport("rasapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern uint RasEnumEntries(System.IntPtr reserved, System.IntPtr lpszPhonebook, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] RasEntryName[] lprasentryname, ref int lpcb, ref int lpcEntries);

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaCompletePanel = new TA.CustomControls.AACompletePanel();
            this.pnlConnection = new System.Windows.Forms.Panel();
            this.aaNameLabel = new TA.CustomControls.AALabel();
            this.aaTopLine = new TA.CustomControls.AALineControl();
            this.aacmbCommand = new TA.CustomControls.AACombobox();
            this.aachkSequence = new TA.CustomControls.AACheckBox();
            this.aalblSequence = new TA.CustomControls.AALabel();
            this.aalblErrorAction = new TA.CustomControls.AALabel();
            this.aacmbSequence = new TA.CustomControls.AACombobox();
            this.aacmbErrorAction = new TA.CustomControls.AACombobox();
            this.aaopbtnMark = new TA.CustomControls.AARadioButton();
            this.aalblCommand = new TA.CustomControls.AALabel();
            this.aaTopLine1 = new TA.CustomControls.AALineControl();
            this.aaCompletePanel.SuspendLayout();
            this.pnlConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaCompletePanel
            // 
            this.aaCompletePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaCompletePanel.CancelTabIndex = 2;
            this.aaCompletePanel.Controls.Add(this.aaTopLine1);
            this.aaCompletePanel.Controls.Add(this.aalblCommand);
            this.aaCompletePanel.Controls.Add(this.aaopbtnMark);
            this.aaCompletePanel.Controls.Add(this.pnlConnection);
            this.aaCompletePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaCompletePanel.ExampleVisible = true;
            this.aaCompletePanel.HeaderText = "Internet Connection";
            this.aaCompletePanel.HelpIndexExample = 516;
            this.aaCompletePanel.HelpIndexHowToUse = 58;
            this.aaCompletePanel.HelpIndexRounded = 0;
            this.aaCompletePanel.HowToUseVisible = true;
            this.aaCompletePanel.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaCompletePanel.IsRoundedPanel = true;
            this.aaCompletePanel.Location = new System.Drawing.Point(0, 0);
            this.aaCompletePanel.MousePointer = TA.CustomControls.AACompletePanel.MouseSymbol.AAClickable;
            this.aaCompletePanel.Name = "aaCompletePanel";
            this.aaCompletePanel.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaCompletePanel.RoundedHelp = false;
            this.aaCompletePanel.SaveTabIndex = 1;
            this.aaCompletePanel.Size = new System.Drawing.Size(381, 298);
            this.aaCompletePanel.TabIndex = 0;
            this.aaCompletePanel.VersionText = null;
            this.aaCompletePanel.VersionTextVisible = false;
            this.aaCompletePanel.OnSaveClick += new System.EventHandler(this.SaveButtonHandler);
            this.aaCompletePanel.OnCancelClick += new System.EventHandler(this.CancelButtonHandler);
            // 
            // pnlConnection
            // 
            this.pnlConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlConnection.Controls.Add(this.aaNameLabel);
            this.pnlConnection.Controls.Add(this.aaTopLine);
            this.pnlConnection.Controls.Add(this.aacmbCommand);
            this.pnlConnection.Controls.Add(this.aachkSequence);
            this.pnlConnection.Controls.Add(this.aalblSequence);
            this.pnlConnection.Controls.Add(this.aalblErrorAction);
            this.pnlConnection.Controls.Add(this.aacmbSequence);
            this.pnlConnection.Controls.Add(this.aacmbErrorAction);
            this.pnlConnection.Location = new System.Drawing.Point(16, 108);
            this.pnlConnection.Name = "panel1";
            this.pnlConnection.Size = new System.Drawing.Size(343, 146);
            this.pnlConnection.TabIndex = 1;
            this.pnlConnection.Visible = false;
            // 
            // aaNameLabel
            // 
            this.aaNameLabel.AutoSize = true;
            this.aaNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaNameLabel.DoNotChangeFont = false;
            this.aaNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaNameLabel.ForeColor = System.Drawing.Color.Black;
            this.aaNameLabel.Location = new System.Drawing.Point(6, 6);
            this.aaNameLabel.Name = "aaNameLabel";
            this.aaNameLabel.Size = new System.Drawing.Size(160, 14);
            this.aaNameLabel.TabIndex = 17;
            this.aaNameLabel.Text = "Validate with Current Session";
            // 
            // aaTopLine
            // 
            this.aaTopLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaTopLine.Location = new System.Drawing.Point(6, 25);
            this.aaTopLine.Name = "aaTopLine";
            this.aaTopLine.Size = new System.Drawing.Size(332, 2);
            this.aaTopLine.TabIndex = 18;
            this.aaTopLine.TabStop = false;
            // 
            // aacmbCommand
            // 
            this.aacmbCommand.DoNotChangeFont = false;
            this.aacmbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aacmbCommand.EnableF2Support = false;
            this.aacmbCommand.F2Form = null;
            this.aacmbCommand.FormattingEnabled = true;
            this.aacmbCommand.IntegralHeight = false;
            this.aacmbCommand.Location = new System.Drawing.Point(34, 37);
            this.aacmbCommand.Name = "aacmbCommand";
            this.aacmbCommand.Size = new System.Drawing.Size(269, 21);
            this.aacmbCommand.TabIndex = 0;
            this.aacmbCommand.ToolTip = "";
            // 
            // aachkSequence
            // 
            this.aachkSequence.AutoSize = true;
            this.aachkSequence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aachkSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aachkSequence.Location = new System.Drawing.Point(34, 66);
            this.aachkSequence.Name = "aachkSequence";
            this.aachkSequence.Size = new System.Drawing.Size(158, 18);
            this.aachkSequence.TabIndex = 1;
            this.aachkSequence.Text = "Re-connect if disconnected";
            this.aachkSequence.UseVisualStyleBackColor = true;
            this.aachkSequence.CheckedChanged += new System.EventHandler(this.ConnectionCheckedChanged);
            // 
            // aalblSequence
            // 
            this.aalblSequence.AutoSize = true;
            this.aalblSequence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblSequence.DoNotChangeFont = false;
            this.aalblSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aalblSequence.ForeColor = System.Drawing.Color.Black;
            this.aalblSequence.Location = new System.Drawing.Point(31, 92);
            this.aalblSequence.Name = "aalblSequence";
            this.aalblSequence.Size = new System.Drawing.Size(56, 14);
            this.aalblSequence.TabIndex = 21;
            this.aalblSequence.Text = "No of Tries";
            // 
            // aalblErrorAction
            // 
            this.aalblErrorAction.AutoSize = true;
            this.aalblErrorAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblErrorAction.DoNotChangeFont = false;
            this.aalblErrorAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aalblErrorAction.ForeColor = System.Drawing.Color.Black;
            this.aalblErrorAction.Location = new System.Drawing.Point(31, 121);
            this.aalblErrorAction.Name = "aalblErrorAction";
            this.aalblErrorAction.Size = new System.Drawing.Size(122, 14);
            this.aalblErrorAction.TabIndex = 22;
            this.aalblErrorAction.Text = "Delay in reconnecting";
            // 
            // aacmbSequence
            // 
            this.aacmbSequence.DoNotChangeFont = false;
            this.aacmbSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aacmbSequence.Enabled = false;
            this.aacmbSequence.EnableF2Support = false;
            this.aacmbSequence.F2Form = null;
            this.aacmbSequence.FormattingEnabled = true;
            this.aacmbSequence.IntegralHeight = false;
            this.aacmbSequence.Location = new System.Drawing.Point(162, 92);
            this.aacmbSequence.Name = "aacmbSequence";
            this.aacmbSequence.Size = new System.Drawing.Size(141, 21);
            this.aacmbSequence.TabIndex = 2;
            this.aacmbSequence.ToolTip = "";
            // 
            // aacmbErrorAction
            // 
            this.aacmbErrorAction.DoNotChangeFont = false;
            this.aacmbErrorAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aacmbErrorAction.Enabled = false;
            this.aacmbErrorAction.EnableF2Support = false;
            this.aacmbErrorAction.F2Form = null;
            this.aacmbErrorAction.FormattingEnabled = true;
            this.aacmbErrorAction.IntegralHeight = false;
            this.aacmbErrorAction.Location = new System.Drawing.Point(162, 119);
            this.aacmbErrorAction.Name = "aacmbErrorAction";
            this.aacmbErrorAction.Size = new System.Drawing.Size(141, 21);
            this.aacmbErrorAction.TabIndex = 3;
            this.aacmbErrorAction.ToolTip = "";
            // 
            // aaopbtnMark
            // 
            this.aaopbtnMark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaopbtnMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaopbtnMark.Location = new System.Drawing.Point(22, 77);
            this.aaopbtnMark.Name = "aaopbtnMark";
            this.aaopbtnMark.RadioButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaopbtnMark.SelectedItem = "IntCon";
            this.aaopbtnMark.SelectedItemIndex = 1;
            this.aaopbtnMark.SelectedValue = "IntCon";
            this.aaopbtnMark.SetRadioCaption = new string[] {
        "connect",
        "disconnect"};
            this.aaopbtnMark.SetTotalColumns = 2;
            this.aaopbtnMark.Size = new System.Drawing.Size(343, 21);
            this.aaopbtnMark.TabIndex = 0;
            this.aaopbtnMark.TotalRadioButtons = 2;
            this.aaopbtnMark.OnRadioButtonClick += new System.EventHandler(this.RadioButtonClick);
            // 
            // aalblCommand
            // 
            this.aalblCommand.AutoSize = true;
            this.aalblCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblCommand.DoNotChangeFont = false;
            this.aalblCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aalblCommand.ForeColor = System.Drawing.Color.Black;
            this.aalblCommand.Location = new System.Drawing.Point(22, 50);
            this.aalblCommand.Name = "aalblCommand";
            this.aalblCommand.Size = new System.Drawing.Size(210, 14);
            this.aalblCommand.TabIndex = 6;
            this.aalblCommand.Text = "Action";
            // 
            // aaTopLine1
            // 
            this.aaTopLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaTopLine1.Location = new System.Drawing.Point(22, 67);
            this.aaTopLine1.Name = "aaTopLine1";
            this.aaTopLine1.Size = new System.Drawing.Size(332, 2);
            this.aaTopLine1.TabIndex = 7;
            this.aaTopLine1.TabStop = false;
            // 
            // InternetConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(381, 298);
            this.Controls.Add(this.aaCompletePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InternetConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Internet Connection";
            this.Load += new System.EventHandler(this.OnLoad);
            this.aaCompletePanel.ResumeLayout(false);
            this.aaCompletePanel.PerformLayout();
            this.pnlConnection.ResumeLayout(false);
            this.pnlConnection.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Declarations
        /// <summary>
        /// Component Container
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Action Line
        /// </summary>
        private TA.CustomControls.AALineControl aaTopLine1;

        /// <summary>
        /// Action Label
        /// </summary>
        private TA.CustomControls.AALabel aalblCommand;

        /// <summary>
        /// Action Radio button
        /// </summary>
        private TA.CustomControls.AARadioButton aaopbtnMark;

        /// <summary>
        /// Connection Panel
        /// </summary>
        private System.Windows.Forms.Panel pnlConnection;

        /// <summary>
        /// Connection Header Label
        /// </summary>
        private TA.CustomControls.AALabel aaNameLabel;

        /// <summary>
        /// Connection Header Line
        /// </summary>
        private TA.CustomControls.AALineControl aaTopLine;

        /// <summary>
        /// Connection Name Combo
        /// </summary>
        private TA.CustomControls.AACombobox aacmbCommand;

        /// <summary>
        /// Reconnect Check Box
        /// </summary>
        private TA.CustomControls.AACheckBox aachkSequence;
        
        /// <summary>
        /// Number of Tries Label
        /// </summary>
        private TA.CustomControls.AALabel aalblSequence;
        
        /// <summary>
        /// Reconnect Delay Label
        /// </summary>
        private TA.CustomControls.AALabel aalblErrorAction;
        
        /// <summary>
        /// Number of Tries Combo
        /// </summary>
        private TA.CustomControls.AACombobox aacmbSequence;
        
        /// <summary>
        /// Reconnect Delay Combo
        /// </summary>
        private TA.CustomControls.AACombobox aacmbErrorAction;
        
        /// <summary>
        /// Complete Panel
        /// </summary>
        private TA.CustomControls.AACompletePanel aaCompletePanel;

        private Automation.Core.TaskModel.CommandModel.ICommand command;

        private string previousCommandName;
        #endregion       
    }
}
