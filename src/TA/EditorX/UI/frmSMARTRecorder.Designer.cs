namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : global::System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            if (!global::ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify(4492))
            {
                global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(frmSMARTRecorder));
                this.backgroundWorker = new global::System.ComponentModel.BackgroundWorker();
                this.MainPanel = new global::TA.CustomControls.AAPanel();
                this.MainPanel2 = new global::System.Windows.Forms.Panel();
                this.FourthCommandButton = new global::TA.CustomControls.AACommandButton();
                this.SecondaryPanel = new global::System.Windows.Forms.Panel();
                this.avatarLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.avatarLabel = new global::TA.CustomControls.AALabel();
                this.avatarPanel = new global::TA.CustomControls.AAPanel();
                this.folderPanel = new global::System.Windows.Forms.Panel();
                this.folderCaptionLabel = new global::TA.CustomControls.AALabel();
                this.toDateBox = new global::TA.CustomControls.AATextBox();
                this.fileLabel = new global::TA.CustomControls.AALabel();
                this.fromDateBox = new global::TA.CustomControls.AATextBox();
                this.windowNamePanel = new global::System.Windows.Forms.Panel();
                this.sourceTextBox = new global::TA.CustomControls.AATextBox();
                this.findTextBox = new global::TA.CustomControls.AATextBox();
                this.windowIdLabel = new global::TA.CustomControls.AALabel();
                this.windowTitleLabel = new global::TA.CustomControls.AALabel();
                this.percentagePanel = new global::System.Windows.Forms.Panel();
                this.actionButton = new global::TA.CustomControls.AACommandButton();
                this.pathLabel = new global::TA.CustomControls.AALabel();
                this.pathValueLabel = new global::TA.CustomControls.AALabel();
                this.valueTextBox = new global::TA.CustomControls.AATextBox();
                this.delayLabel = new global::TA.CustomControls.AALabel();
                this.delayTextBox = new global::TA.CustomControls.AATextBox();
                this.idPanel = new global::System.Windows.Forms.Panel();
                this.historyCaptionLabel = new global::TA.CustomControls.AALabel();
                this.columnBox = new global::TA.CustomControls.AATextBox();
                this.coordinateYTextBox = new global::TA.CustomControls.AATextBox();
                this.coordinateLabel = new global::TA.CustomControls.AALabel();
                this.rowBox = new global::TA.CustomControls.AATextBox();
                this.rowLabel = new global::TA.CustomControls.AALabel();
                this.thumbnailHostPanel = new global::System.Windows.Forms.Panel();
                this.folderLabel = new global::TA.CustomControls.AALabel();
                this.folderCombo = new global::TA.CustomControls.AACombobox();
                this.actionDetailPanel = new global::System.Windows.Forms.Panel();
                this.actionCaptionLabel = new global::TA.CustomControls.AALabel();
                this.actionCombo = new global::TA.CustomControls.AACombobox();
                this.actionTypeCombo = new global::TA.CustomControls.AACombobox();
                this.SecondaryCaption = new global::TA.CustomControls.AALabel();
                this.actionTypeLabel = new global::TA.CustomControls.AALabel();
                this.PercentageTextBox = new global::TA.CustomControls.AATextBox();
                this.SecondaryLabel = new global::TA.CustomControls.AALabel();
                this.tblPlayModeTab = new global::System.Windows.Forms.TableLayoutPanel();
                this.ModeCaption = new global::TA.CustomControls.AALabel();
                this.OuterPanel = new global::TA.CustomControls.AAPanel();
                this.ImageButton = new global::TA.CustomControls.AACommandButton();
                this.CoordinateButton = new global::TA.CustomControls.AACommandButton();
                this.ObjectPanel = new global::System.Windows.Forms.Panel();
                this.LayoutTable = new global::System.Windows.Forms.TableLayoutPanel();
                this.gridHostPanel = new global::System.Windows.Forms.Panel();
                this.BackgroundViewer = new global::TA.EditorX.UI.ImageViewer();
                this.objectHeaderFlow = new global::System.Windows.Forms.FlowLayoutPanel();
                this.ObjectViewer = new global::TA.EditorX.UI.ImageViewer();
                this.FooterLabel = new global::TA.CustomControls.AALabel();
                this.ImagePreview = new global::System.Windows.Forms.PictureBox();
                this.rightPanel = new global::TA.CustomControls.AAPanel();
                this.propertyGrid = new global::System.Windows.Forms.DataGridView();
                this.AvatarPanel = new global::System.Windows.Forms.Panel();
                this.thumbnailViewer = new global::TA.EditorX.UI.ImageViewer();
                this.thumbnailCaptionLabel = new global::TA.CustomControls.AALabel();
                this.thumbnailLabel = new global::TA.CustomControls.AALabel();
                this.refreshPanel = new global::System.Windows.Forms.Panel();
                this.refreshCaptionLabel = new global::TA.CustomControls.AALabel();
                this.SectionLabel = new global::TA.CustomControls.AALabel();
                this.ObjectTypeValueLabel = new global::TA.CustomControls.AALabel();
                this.TechnologyValueLabel = new global::TA.CustomControls.AALabel();
                this.TechnologyLabel = new global::TA.CustomControls.AALabel();
                this.DetailPanel = new global::System.Windows.Forms.Panel();
                this.mainLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.imagePanel = new global::TA.CustomControls.AAPanel();
                this.PreviewPicture = new global::System.Windows.Forms.PictureBox();
                this.cancelPanel = new global::System.Windows.Forms.Panel();
                this.SeparatorLine = new global::TA.CustomControls.AALineControl();
                this.CaptionLabel = new global::TA.CustomControls.AALabel();
                this.CoordinatePanel = new global::System.Windows.Forms.Panel();
                this.detailLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.waitLabel = new global::TA.CustomControls.AALabel();
                this.mousePanel = new global::TA.CustomControls.AAPanel();
                this.MouseXTextBox = new global::TA.CustomControls.AATextBox();
                this.MouseYTextBox = new global::TA.CustomControls.AATextBox();
                this.ObjectNameTextBox = new global::TA.CustomControls.AATextBox();
                this.percentageLabel = new global::TA.CustomControls.AALabel();
                this.mouseXLabel = new global::TA.CustomControls.AALabel();
                this.mouseYLabel = new global::TA.CustomControls.AALabel();
                this.mouseLabel = new global::TA.CustomControls.AALabel();
                this.HelpTip = new global::TA.CustomControls.AAF2Tip();
                this.playModeCombo = new global::TA.CustomControls.AARadioButton();
                this.BrowseButton = new global::TA.CustomControls.AACommandButton();
                this.recordingCaptionLabel = new global::TA.CustomControls.AALabel();
                this.NameTextBox = new global::TA.CustomControls.AATextBox();
                this.NameLabel = new global::TA.CustomControls.AALabel();
                this.ComboPanel = new global::System.Windows.Forms.Panel();
                this.avatarComboPanel = new global::TA.CustomControls.AAPanel();
                this.ButtonFlow = new global::System.Windows.Forms.FlowLayoutPanel();
                this.avatarCombo = new global::TA.CustomControls.AACombobox();
                this.avatarSelectLabel = new global::TA.CustomControls.AALabel();
                this.ContentPanel2 = new global::System.Windows.Forms.Panel();
                this.avatarNameLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.windowTitleFlow = new global::System.Windows.Forms.FlowLayoutPanel();
                this.WindowViewer = new global::TA.EditorX.UI.ImageViewer();
                this.windowTitleCaptionLabel = new global::TA.CustomControls.AALabel();
                this.windowTitleCombo = new global::TA.CustomControls.AAComboRefresh();
                this.AvatarViewer = new global::TA.EditorX.UI.ImageViewer();
                this.historyPanel = new global::System.Windows.Forms.Panel();
                this.MessageLabel = new global::TA.CustomControls.AALabel();
                this.StatusLabel = new global::TA.CustomControls.AALabel();
                this.avatarHostPanel = new global::TA.CustomControls.AAPanel();
                this.AvatarHostPanel = new global::System.Windows.Forms.Panel();
                this.AvatarView = new global::TA.CustomControls.AvatarControl();
                this.ContentPanel = new global::System.Windows.Forms.Panel();
                this.hintLabel = new global::TA.CustomControls.AALabel();
                this.instructionLabel = new global::TA.CustomControls.AALabel();
                this.WindowCombo = new global::TA.CustomControls.AAComboRefresh();
                this.actionLabel = new global::TA.CustomControls.AALabel();
                this.localAvatarLabel = new global::TA.CustomControls.AALabel();
                this.commandButton = new global::TA.CustomControls.AACommandButton();
                this.windowLabel = new global::TA.CustomControls.AALabel();
                this.titleLabel = new global::TA.CustomControls.AALabel();
                this.windowRadioButton = new global::TA.CustomControls.AARadioButton();
                this.dividerLine = new global::TA.CustomControls.AALineControl();
                this.headerLine = new global::TA.CustomControls.AALineControl();
                this.BackgroundPicture = new global::System.Windows.Forms.PictureBox();
                this.commandSourceLabel = new global::TA.CustomControls.AALabel();
                this.playModeLabel = new global::TA.CustomControls.AALabel();
                this.SidePanel = new global::TA.CustomControls.AAPanel();
                this.FramePanel = new global::System.Windows.Forms.Panel();
                this.commandLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.footerBarPanel = new global::System.Windows.Forms.Panel();
                this.avatarInfoLabel = new global::TA.CustomControls.AALabel();
                this.avatarLine = new global::TA.CustomControls.AALineControl();
                this.okPanel = new global::System.Windows.Forms.Panel();
                this.objectGrid = new global::System.Windows.Forms.DataGridView();
                this.contentPanel = new global::TA.CustomControls.AAPanel();
                this.localAvatarRadioButton = new global::TA.CustomControls.AARadioButton();
                this.captureModeLabel = new global::TA.CustomControls.AALabel();
                this.radioPanel = new global::System.Windows.Forms.Panel();
                this.GlobalAvatarRadio = new global::System.Windows.Forms.RadioButton();
                this.LocalAvatarRadio = new global::System.Windows.Forms.RadioButton();
                this.AvatarRadio = new global::System.Windows.Forms.RadioButton();
                this.headerPanel = new global::TA.CustomControls.AAHeaderPanel();
                this.footerPanel = new global::TA.CustomControls.AAFooterPanel();
                this.MainPanel.SuspendLayout();
                this.MainPanel2.SuspendLayout();
                this.SecondaryPanel.SuspendLayout();
                this.avatarLayout.SuspendLayout();
                this.avatarPanel.SuspendLayout();
                this.folderPanel.SuspendLayout();
                this.windowNamePanel.SuspendLayout();
                this.percentagePanel.SuspendLayout();
                this.idPanel.SuspendLayout();
                this.thumbnailHostPanel.SuspendLayout();
                this.actionDetailPanel.SuspendLayout();
                this.OuterPanel.SuspendLayout();
                this.ObjectPanel.SuspendLayout();
                this.LayoutTable.SuspendLayout();
                this.gridHostPanel.SuspendLayout();
                this.objectHeaderFlow.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.ImagePreview)).BeginInit();
                this.rightPanel.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
                this.AvatarPanel.SuspendLayout();
                this.refreshPanel.SuspendLayout();
                this.DetailPanel.SuspendLayout();
                this.mainLayout.SuspendLayout();
                this.imagePanel.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).BeginInit();
                this.cancelPanel.SuspendLayout();
                this.CoordinatePanel.SuspendLayout();
                this.detailLayout.SuspendLayout();
                this.mousePanel.SuspendLayout();
                this.ComboPanel.SuspendLayout();
                this.avatarComboPanel.SuspendLayout();
                this.ContentPanel2.SuspendLayout();
                this.avatarNameLayout.SuspendLayout();
                this.windowTitleFlow.SuspendLayout();
                this.historyPanel.SuspendLayout();
                this.avatarHostPanel.SuspendLayout();
                this.AvatarHostPanel.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.AvatarView)).BeginInit();
                this.ContentPanel.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.BackgroundPicture)).BeginInit();
                this.SidePanel.SuspendLayout();
                this.FramePanel.SuspendLayout();
                this.commandLayout.SuspendLayout();
                this.footerBarPanel.SuspendLayout();
                this.okPanel.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.objectGrid)).BeginInit();
                this.contentPanel.SuspendLayout();
                this.radioPanel.SuspendLayout();
                this.SuspendLayout();
                // 
                // backgroundWorker
                // 
                this.backgroundWorker.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.OnBackgroundWork);
                this.backgroundWorker.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.OnBackgroundWorkCompleted);
                // 
                // MainPanel
                // 
                this.MainPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
                this.MainPanel.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
                this.MainPanel.Controls.Add(this.ContentPanel);
                this.MainPanel.Controls.Add(this.ContentPanel2);
                this.MainPanel.Controls.Add(this.ComboPanel);
                this.MainPanel.Controls.Add(this.MainPanel2);
                this.MainPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.MainPanel.IsRoundedPanel = true;
                this.MainPanel.Location = new global::System.Drawing.Point(5, 78);
                this.MainPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571188);
                this.MainPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.MainPanel.Size = new global::System.Drawing.Size(709, 451);
                this.MainPanel.TabIndex = 2;
                this.MainPanel.XPosition = 3;
                this.MainPanel.YPosition = 3;
                // 
                // MainPanel2
                // 
                this.MainPanel2.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.MainPanel2.Controls.Add(this.FourthCommandButton);
                this.MainPanel2.Controls.Add(this.SecondaryPanel);
                this.MainPanel2.Controls.Add(this.tblPlayModeTab);
                this.MainPanel2.Controls.Add(this.ModeCaption);
                this.MainPanel2.Controls.Add(this.OuterPanel);
                this.MainPanel2.Controls.Add(this.HelpTip);
                this.MainPanel2.Controls.Add(this.playModeCombo);
                this.MainPanel2.Controls.Add(this.BrowseButton);
                this.MainPanel2.Controls.Add(this.recordingCaptionLabel);
                this.MainPanel2.Controls.Add(this.NameTextBox);
                this.MainPanel2.Controls.Add(this.NameLabel);
                this.MainPanel2.Location = new global::System.Drawing.Point(239, 267);
                this.MainPanel2.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571206);
                this.MainPanel2.Size = new global::System.Drawing.Size(475, 318);
                this.MainPanel2.TabIndex = 262;
                // 
                // FourthCommandButton
                // 
                this.FourthCommandButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.FourthCommandButton.ButtonBackGroundImage = null;
                this.FourthCommandButton.ButtonDisableImage = null;
                this.FourthCommandButton.ButtonEnabled = true;
                this.FourthCommandButton.ButtonText = null;
                this.FourthCommandButton.ButtonTextFont = null;
                this.FourthCommandButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.FourthCommandButton.IsDefault = false;
                this.FourthCommandButton.Location = new global::System.Drawing.Point(364, 294);
                this.FourthCommandButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.FourthCommandButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571240);
                this.FourthCommandButton.Size = new global::System.Drawing.Size(106, 21);
                this.FourthCommandButton.TabIndex = 271;
                this.FourthCommandButton.ToolTip = "";
                this.FourthCommandButton.UseVisualStyleBackColor = false;
                this.FourthCommandButton.Visible = false;
                this.FourthCommandButton.OnButtonClick += new global::System.EventHandler(this.ShowActionButton);
                // 
                // SecondaryPanel
                // 
                this.SecondaryPanel.Controls.Add(this.avatarLayout);
                this.SecondaryPanel.Location = new global::System.Drawing.Point(288, 32);
                this.SecondaryPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571270);
                this.SecondaryPanel.Size = new global::System.Drawing.Size(186, 234);
                this.SecondaryPanel.TabIndex = 263;
                // 
                // avatarLayout
                // 
                this.avatarLayout.ColumnCount = 1;
                this.avatarLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.avatarLayout.Controls.Add(this.avatarLabel, 0, 0);
                this.avatarLayout.Controls.Add(this.avatarPanel, 0, 1);
                this.avatarLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.avatarLayout.Location = new global::System.Drawing.Point(0, 0);
                this.avatarLayout.Margin = new global::System.Windows.Forms.Padding(0);
                this.avatarLayout.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571292);
                this.avatarLayout.RowCount = 2;
                this.avatarLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 15F));
                this.avatarLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.avatarLayout.Size = new global::System.Drawing.Size(186, 234);
                this.avatarLayout.TabIndex = 250;
                // 
                // avatarLabel
                // 
                this.avatarLabel.AutoSize = true;
                this.avatarLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarLabel.DoNotChangeFont = false;
                this.avatarLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571316), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.avatarLabel.ForeColor = global::System.Drawing.Color.Black;
                this.avatarLabel.Location = new global::System.Drawing.Point(3, 0);
                this.avatarLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571330);
                this.avatarLabel.Size = new global::System.Drawing.Size(85, 14);
                this.avatarLabel.TabIndex = 249;
                this.avatarLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571350);
                // 
                // avatarPanel
                // 
                this.avatarPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarPanel.Controls.Add(this.SecondaryLabel);
                this.avatarPanel.Controls.Add(this.PercentageTextBox);
                this.avatarPanel.Controls.Add(this.actionTypeLabel);
                this.avatarPanel.Controls.Add(this.SecondaryCaption);
                this.avatarPanel.Controls.Add(this.actionTypeCombo);
                this.avatarPanel.Controls.Add(this.actionDetailPanel);
                this.avatarPanel.Controls.Add(this.thumbnailHostPanel);
                this.avatarPanel.Controls.Add(this.idPanel);
                this.avatarPanel.Controls.Add(this.percentagePanel);
                this.avatarPanel.Controls.Add(this.windowNamePanel);
                this.avatarPanel.Controls.Add(this.folderPanel);
                this.avatarPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.avatarPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarPanel.IsRoundedPanel = false;
                this.avatarPanel.Location = new global::System.Drawing.Point(0, 15);
                this.avatarPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.avatarPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571384);
                this.avatarPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.avatarPanel.Padding = new global::System.Windows.Forms.Padding(4);
                this.avatarPanel.Size = new global::System.Drawing.Size(186, 219);
                this.avatarPanel.TabIndex = 0;
                this.avatarPanel.XPosition = 3;
                this.avatarPanel.YPosition = 3;
                // 
                // folderPanel
                // 
                this.folderPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.folderPanel.Controls.Add(this.folderCaptionLabel);
                this.folderPanel.Controls.Add(this.toDateBox);
                this.folderPanel.Controls.Add(this.fileLabel);
                this.folderPanel.Controls.Add(this.fromDateBox);
                this.folderPanel.Location = new global::System.Drawing.Point(7, 57);
                this.folderPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571420);
                this.folderPanel.Size = new global::System.Drawing.Size(173, 98);
                this.folderPanel.TabIndex = 79;
                this.folderPanel.Visible = false;
                // 
                // folderCaptionLabel
                // 
                this.folderCaptionLabel.AutoSize = true;
                this.folderCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.folderCaptionLabel.DoNotChangeFont = false;
                this.folderCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571448), 8F);
                this.folderCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.folderCaptionLabel.Location = new global::System.Drawing.Point(0, 53);
                this.folderCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571462);
                this.folderCaptionLabel.Size = new global::System.Drawing.Size(87, 14);
                this.folderCaptionLabel.TabIndex = 6;
                this.folderCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571484);
                // 
                // toDateBox
                // 
                this.toDateBox.BackColor = global::System.Drawing.Color.White;
                this.toDateBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.toDateBox.DoNotChangeFont = false;
                this.toDateBox.EnableF2Support = true;
                this.toDateBox.F2Form = null;
                this.toDateBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571518), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.toDateBox.ForeColor = global::System.Drawing.Color.Black;
                this.toDateBox.Location = new global::System.Drawing.Point(3, 73);
                this.toDateBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571562);
                this.toDateBox.Size = new global::System.Drawing.Size(169, 20);
                this.toDateBox.TabIndex = 1;
                this.toDateBox.ToolTip = "";
                this.toDateBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // fileLabel
                // 
                this.fileLabel.AutoSize = true;
                this.fileLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.fileLabel.DoNotChangeFont = false;
                this.fileLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571584), 8F);
                this.fileLabel.ForeColor = global::System.Drawing.Color.Black;
                this.fileLabel.Location = new global::System.Drawing.Point(0, 3);
                this.fileLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571598);
                this.fileLabel.Size = new global::System.Drawing.Size(100, 14);
                this.fileLabel.TabIndex = 2;
                this.fileLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571620);
                // 
                // fromDateBox
                // 
                this.fromDateBox.BackColor = global::System.Drawing.Color.White;
                this.fromDateBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.fromDateBox.DoNotChangeFont = false;
                this.fromDateBox.EnableF2Support = true;
                this.fromDateBox.F2Form = null;
                this.fromDateBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571658), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.fromDateBox.ForeColor = global::System.Drawing.Color.Black;
                this.fromDateBox.Location = new global::System.Drawing.Point(3, 23);
                this.fromDateBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571702);
                this.fromDateBox.Size = new global::System.Drawing.Size(169, 20);
                this.fromDateBox.TabIndex = 0;
                this.fromDateBox.ToolTip = "";
                this.fromDateBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // windowNamePanel
                // 
                this.windowNamePanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.windowNamePanel.Controls.Add(this.sourceTextBox);
                this.windowNamePanel.Controls.Add(this.findTextBox);
                this.windowNamePanel.Controls.Add(this.windowIdLabel);
                this.windowNamePanel.Controls.Add(this.windowTitleLabel);
                this.windowNamePanel.Location = new global::System.Drawing.Point(7, 57);
                this.windowNamePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571728);
                this.windowNamePanel.Size = new global::System.Drawing.Size(175, 53);
                this.windowNamePanel.TabIndex = 74;
                this.windowNamePanel.Visible = false;
                // 
                // sourceTextBox
                // 
                this.sourceTextBox.BackColor = global::System.Drawing.Color.White;
                this.sourceTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.sourceTextBox.DoNotChangeFont = false;
                this.sourceTextBox.EnableF2Support = true;
                this.sourceTextBox.F2Form = null;
                this.sourceTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571764), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.sourceTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.sourceTextBox.Location = new global::System.Drawing.Point(63, 30);
                this.sourceTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571808);
                this.sourceTextBox.Size = new global::System.Drawing.Size(108, 20);
                this.sourceTextBox.TabIndex = 3;
                this.sourceTextBox.ToolTip = "";
                this.sourceTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // findTextBox
                // 
                this.findTextBox.BackColor = global::System.Drawing.Color.White;
                this.findTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.findTextBox.DoNotChangeFont = false;
                this.findTextBox.EnableF2Support = true;
                this.findTextBox.F2Form = null;
                this.findTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571834), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.findTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.findTextBox.Location = new global::System.Drawing.Point(63, 4);
                this.findTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571878);
                this.findTextBox.Size = new global::System.Drawing.Size(108, 20);
                this.findTextBox.TabIndex = 1;
                this.findTextBox.ToolTip = "";
                this.findTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // windowIdLabel
                // 
                this.windowIdLabel.AutoSize = true;
                this.windowIdLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.windowIdLabel.DoNotChangeFont = false;
                this.windowIdLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571906), 8F);
                this.windowIdLabel.ForeColor = global::System.Drawing.Color.Black;
                this.windowIdLabel.Location = new global::System.Drawing.Point(0, 6);
                this.windowIdLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571920);
                this.windowIdLabel.Size = new global::System.Drawing.Size(66, 14);
                this.windowIdLabel.TabIndex = 0;
                this.windowIdLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571948);
                // 
                // windowTitleLabel
                // 
                this.windowTitleLabel.AutoSize = true;
                this.windowTitleLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.windowTitleLabel.DoNotChangeFont = false;
                this.windowTitleLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571978), 8F);
                this.windowTitleLabel.ForeColor = global::System.Drawing.Color.Black;
                this.windowTitleLabel.Location = new global::System.Drawing.Point(0, 33);
                this.windowTitleLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(571992);
                this.windowTitleLabel.Size = new global::System.Drawing.Size(69, 14);
                this.windowTitleLabel.TabIndex = 2;
                this.windowTitleLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572018);
                // 
                // percentagePanel
                // 
                this.percentagePanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.percentagePanel.Controls.Add(this.actionButton);
                this.percentagePanel.Controls.Add(this.pathLabel);
                this.percentagePanel.Controls.Add(this.pathValueLabel);
                this.percentagePanel.Controls.Add(this.valueTextBox);
                this.percentagePanel.Controls.Add(this.delayLabel);
                this.percentagePanel.Controls.Add(this.delayTextBox);
                this.percentagePanel.Location = new global::System.Drawing.Point(13, 38);
                this.percentagePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572046);
                this.percentagePanel.Size = new global::System.Drawing.Size(173, 95);
                this.percentagePanel.TabIndex = 76;
                this.percentagePanel.Visible = false;
                // 
                // actionButton
                // 
                this.actionButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.actionButton.ButtonBackGroundImage = ((global::System.Drawing.Image)(componentResourceManager.GetObject(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572070))));
                this.actionButton.ButtonDisableImage = null;
                this.actionButton.ButtonEnabled = true;
                this.actionButton.ButtonText = "";
                this.actionButton.ButtonTextFont = null;
                this.actionButton.Cursor = global::System.Windows.Forms.Cursors.Default;
                this.actionButton.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572144), 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.actionButton.IsDefault = false;
                this.actionButton.Location = new global::System.Drawing.Point(150, 75);
                this.actionButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.None;
                this.actionButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572180);
                this.actionButton.Size = new global::System.Drawing.Size(16, 16);
                this.actionButton.TabIndex = 235;
                this.actionButton.ToolTip = "";
                this.actionButton.UseVisualStyleBackColor = false;
                this.actionButton.MouseHover += new global::System.EventHandler(this.OnActionButtonShown);
                // 
                // pathLabel
                // 
                this.pathLabel.AutoSize = true;
                this.pathLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.pathLabel.DoNotChangeFont = false;
                this.pathLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572210), 8F);
                this.pathLabel.ForeColor = global::System.Drawing.Color.Black;
                this.pathLabel.Location = new global::System.Drawing.Point(2, 53);
                this.pathLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572224);
                this.pathLabel.Size = new global::System.Drawing.Size(34, 14);
                this.pathLabel.TabIndex = 233;
                this.pathLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572244);
                // 
                // pathValueLabel
                // 
                this.pathValueLabel.AutoSize = true;
                this.pathValueLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.pathValueLabel.DoNotChangeFont = false;
                this.pathValueLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572258), 8F);
                this.pathValueLabel.ForeColor = global::System.Drawing.Color.Black;
                this.pathValueLabel.Location = new global::System.Drawing.Point(33, 54);
                this.pathValueLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572272);
                this.pathValueLabel.Size = new global::System.Drawing.Size(35, 14);
                this.pathValueLabel.TabIndex = 234;
                this.pathValueLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572286);
                // 
                // valueTextBox
                // 
                this.valueTextBox.BackColor = global::System.Drawing.Color.White;
                this.valueTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.valueTextBox.DoNotChangeFont = false;
                this.valueTextBox.EnableF2Support = true;
                this.valueTextBox.F2Form = null;
                this.valueTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572302), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.valueTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.valueTextBox.Location = new global::System.Drawing.Point(3, 73);
                this.valueTextBox.MaxLength = 9;
                this.valueTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572346);
                this.valueTextBox.ShortcutsEnabled = false;
                this.valueTextBox.Size = new global::System.Drawing.Size(142, 20);
                this.valueTextBox.TabIndex = 1;
                this.valueTextBox.ToolTip = "";
                this.valueTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.valueTextBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
                // 
                // delayLabel
                // 
                this.delayLabel.AutoSize = true;
                this.delayLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.delayLabel.DoNotChangeFont = false;
                this.delayLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572366), 8F);
                this.delayLabel.ForeColor = global::System.Drawing.Color.Black;
                this.delayLabel.Location = new global::System.Drawing.Point(0, 6);
                this.delayLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572380);
                this.delayLabel.Size = new global::System.Drawing.Size(66, 14);
                this.delayLabel.TabIndex = 3;
                this.delayLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572408);
                // 
                // delayTextBox
                // 
                this.delayTextBox.BackColor = global::System.Drawing.Color.White;
                this.delayTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.delayTextBox.DoNotChangeFont = false;
                this.delayTextBox.EnableF2Support = true;
                this.delayTextBox.F2Form = null;
                this.delayTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572438), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.delayTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.delayTextBox.Location = new global::System.Drawing.Point(2, 24);
                this.delayTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572482);
                this.delayTextBox.Size = new global::System.Drawing.Size(169, 20);
                this.delayTextBox.TabIndex = 0;
                this.delayTextBox.ToolTip = "";
                this.delayTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // idPanel
                // 
                this.idPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.idPanel.Controls.Add(this.historyCaptionLabel);
                this.idPanel.Controls.Add(this.columnBox);
                this.idPanel.Controls.Add(this.coordinateYTextBox);
                this.idPanel.Controls.Add(this.coordinateLabel);
                this.idPanel.Controls.Add(this.rowBox);
                this.idPanel.Controls.Add(this.rowLabel);
                this.idPanel.Location = new global::System.Drawing.Point(9, 57);
                this.idPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572506);
                this.idPanel.Size = new global::System.Drawing.Size(173, 93);
                this.idPanel.TabIndex = 75;
                this.idPanel.Visible = false;
                // 
                // historyCaptionLabel
                // 
                this.historyCaptionLabel.AutoSize = true;
                this.historyCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.historyCaptionLabel.DoNotChangeFont = false;
                this.historyCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572544), 8F);
                this.historyCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.historyCaptionLabel.Location = new global::System.Drawing.Point(0, 56);
                this.historyCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572558);
                this.historyCaptionLabel.Size = new global::System.Drawing.Size(52, 14);
                this.historyCaptionLabel.TabIndex = 5;
                this.historyCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572598);
                // 
                // columnBox
                // 
                this.columnBox.BackColor = global::System.Drawing.Color.White;
                this.columnBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.columnBox.DoNotChangeFont = false;
                this.columnBox.EnableF2Support = true;
                this.columnBox.F2Form = null;
                this.columnBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572622), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.columnBox.ForeColor = global::System.Drawing.Color.Black;
                this.columnBox.Location = new global::System.Drawing.Point(47, 30);
                this.columnBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572666);
                this.columnBox.ShortcutsEnabled = false;
                this.columnBox.Size = new global::System.Drawing.Size(124, 20);
                this.columnBox.TabIndex = 3;
                this.columnBox.ToolTip = "";
                this.columnBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.columnBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
                // 
                // coordinateYTextBox
                // 
                this.coordinateYTextBox.BackColor = global::System.Drawing.Color.White;
                this.coordinateYTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.coordinateYTextBox.DoNotChangeFont = false;
                this.coordinateYTextBox.EnableF2Support = true;
                this.coordinateYTextBox.F2Form = null;
                this.coordinateYTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572698), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.coordinateYTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.coordinateYTextBox.Location = new global::System.Drawing.Point(2, 71);
                this.coordinateYTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572742);
                this.coordinateYTextBox.Size = new global::System.Drawing.Size(169, 20);
                this.coordinateYTextBox.TabIndex = 4;
                this.coordinateYTextBox.ToolTip = "";
                this.coordinateYTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // coordinateLabel
                // 
                this.coordinateLabel.AutoSize = true;
                this.coordinateLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.coordinateLabel.DoNotChangeFont = false;
                this.coordinateLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572770), 8F);
                this.coordinateLabel.ForeColor = global::System.Drawing.Color.Black;
                this.coordinateLabel.Location = new global::System.Drawing.Point(0, 32);
                this.coordinateLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572784);
                this.coordinateLabel.Size = new global::System.Drawing.Size(51, 14);
                this.coordinateLabel.TabIndex = 2;
                this.coordinateLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572810);
                // 
                // rowBox
                // 
                this.rowBox.BackColor = global::System.Drawing.Color.White;
                this.rowBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.rowBox.DoNotChangeFont = false;
                this.rowBox.EnableF2Support = true;
                this.rowBox.F2Form = null;
                this.rowBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572832), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.rowBox.ForeColor = global::System.Drawing.Color.Black;
                this.rowBox.Location = new global::System.Drawing.Point(47, 3);
                this.rowBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572876);
                this.rowBox.ShortcutsEnabled = false;
                this.rowBox.Size = new global::System.Drawing.Size(124, 20);
                this.rowBox.TabIndex = 1;
                this.rowBox.ToolTip = "";
                this.rowBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.rowBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
                // 
                // rowLabel
                // 
                this.rowLabel.AutoSize = true;
                this.rowLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.rowLabel.DoNotChangeFont = false;
                this.rowLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572902), 8F);
                this.rowLabel.ForeColor = global::System.Drawing.Color.Black;
                this.rowLabel.Location = new global::System.Drawing.Point(0, 5);
                this.rowLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572916);
                this.rowLabel.Size = new global::System.Drawing.Size(39, 14);
                this.rowLabel.TabIndex = 0;
                this.rowLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572936);
                // 
                // thumbnailHostPanel
                // 
                this.thumbnailHostPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.thumbnailHostPanel.Controls.Add(this.folderLabel);
                this.thumbnailHostPanel.Controls.Add(this.folderCombo);
                this.thumbnailHostPanel.Location = new global::System.Drawing.Point(9, 57);
                this.thumbnailHostPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572952);
                this.thumbnailHostPanel.Size = new global::System.Drawing.Size(173, 51);
                this.thumbnailHostPanel.TabIndex = 76;
                this.thumbnailHostPanel.Visible = false;
                // 
                // folderLabel
                // 
                this.folderLabel.AutoSize = true;
                this.folderLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.folderLabel.DoNotChangeFont = false;
                this.folderLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(572988), 8F);
                this.folderLabel.ForeColor = global::System.Drawing.Color.Black;
                this.folderLabel.Location = new global::System.Drawing.Point(0, 3);
                this.folderLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573002);
                this.folderLabel.Size = new global::System.Drawing.Size(87, 14);
                this.folderLabel.TabIndex = 2;
                this.folderLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573022);
                // 
                // folderCombo
                // 
                this.folderCombo.DoNotChangeFont = false;
                this.folderCombo.EnableF2Support = true;
                this.folderCombo.F2Form = null;
                this.folderCombo.FormattingEnabled = true;
                this.folderCombo.IntegralHeight = false;
                this.folderCombo.Location = new global::System.Drawing.Point(3, 23);
                this.folderCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573060);
                this.folderCombo.Size = new global::System.Drawing.Size(169, 21);
                this.folderCombo.TabIndex = 0;
                this.folderCombo.ToolTip = "";
                this.folderCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // actionDetailPanel
                // 
                this.actionDetailPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.actionDetailPanel.Controls.Add(this.actionCaptionLabel);
                this.actionDetailPanel.Controls.Add(this.actionCombo);
                this.actionDetailPanel.Location = new global::System.Drawing.Point(7, 57);
                this.actionDetailPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573090);
                this.actionDetailPanel.Size = new global::System.Drawing.Size(173, 51);
                this.actionDetailPanel.TabIndex = 77;
                this.actionDetailPanel.Visible = false;
                // 
                // actionCaptionLabel
                // 
                this.actionCaptionLabel.AutoSize = true;
                this.actionCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.actionCaptionLabel.DoNotChangeFont = false;
                this.actionCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573124), 8F);
                this.actionCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.actionCaptionLabel.Location = new global::System.Drawing.Point(0, 3);
                this.actionCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573138);
                this.actionCaptionLabel.Size = new global::System.Drawing.Size(103, 14);
                this.actionCaptionLabel.TabIndex = 2;
                this.actionCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573166);
                // 
                // actionCombo
                // 
                this.actionCombo.DoNotChangeFont = false;
                this.actionCombo.EnableF2Support = true;
                this.actionCombo.F2Form = null;
                this.actionCombo.FormattingEnabled = true;
                this.actionCombo.IntegralHeight = false;
                this.actionCombo.Location = new global::System.Drawing.Point(3, 23);
                this.actionCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573210);
                this.actionCombo.Size = new global::System.Drawing.Size(169, 21);
                this.actionCombo.TabIndex = 3;
                this.actionCombo.ToolTip = "";
                this.actionCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // actionTypeCombo
                // 
                this.actionTypeCombo.DoNotChangeFont = false;
                this.actionTypeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.actionTypeCombo.EnableF2Support = true;
                this.actionTypeCombo.F2Form = null;
                this.actionTypeCombo.FormattingEnabled = true;
                this.actionTypeCombo.IntegralHeight = false;
                this.actionTypeCombo.Location = new global::System.Drawing.Point(10, 28);
                this.actionTypeCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573242);
                this.actionTypeCombo.Size = new global::System.Drawing.Size(169, 21);
                this.actionTypeCombo.TabIndex = 1;
                this.actionTypeCombo.ToolTip = "";
                this.actionTypeCombo.SelectedIndexChanged += new global::System.EventHandler(this.OnActionChanged);
                // 
                // SecondaryCaption
                // 
                this.SecondaryCaption.AutoSize = true;
                this.SecondaryCaption.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.SecondaryCaption.DoNotChangeFont = false;
                this.SecondaryCaption.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573282), 8F);
                this.SecondaryCaption.ForeColor = global::System.Drawing.Color.Black;
                this.SecondaryCaption.Location = new global::System.Drawing.Point(7, 8);
                this.SecondaryCaption.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573296);
                this.SecondaryCaption.Size = new global::System.Drawing.Size(165, 14);
                this.SecondaryCaption.TabIndex = 6;
                this.SecondaryCaption.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573316);
                this.SecondaryCaption.Visible = false;
                // 
                // actionTypeLabel
                // 
                this.actionTypeLabel.AutoSize = true;
                this.actionTypeLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.actionTypeLabel.DoNotChangeFont = false;
                this.actionTypeLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573384), 8F);
                this.actionTypeLabel.ForeColor = global::System.Drawing.Color.Black;
                this.actionTypeLabel.Location = new global::System.Drawing.Point(7, 8);
                this.actionTypeLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573398);
                this.actionTypeLabel.Size = new global::System.Drawing.Size(131, 14);
                this.actionTypeLabel.TabIndex = 0;
                this.actionTypeLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573438);
                // 
                // PercentageTextBox
                // 
                this.PercentageTextBox.BackColor = global::System.Drawing.Color.White;
                this.PercentageTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.PercentageTextBox.DoNotChangeFont = false;
                this.PercentageTextBox.EnableF2Support = true;
                this.PercentageTextBox.F2Form = null;
                this.PercentageTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573494), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.PercentageTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.PercentageTextBox.Location = new global::System.Drawing.Point(10, 28);
                this.PercentageTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573538);
                this.PercentageTextBox.Size = new global::System.Drawing.Size(151, 20);
                this.PercentageTextBox.TabIndex = 4;
                this.PercentageTextBox.ToolTip = "";
                this.PercentageTextBox.Visible = false;
                this.PercentageTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                // 
                // SecondaryLabel
                // 
                this.SecondaryLabel.AutoSize = true;
                this.SecondaryLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.SecondaryLabel.DoNotChangeFont = false;
                this.SecondaryLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573568), 8F);
                this.SecondaryLabel.ForeColor = global::System.Drawing.Color.Black;
                this.SecondaryLabel.Location = new global::System.Drawing.Point(163, 30);
                this.SecondaryLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573582);
                this.SecondaryLabel.Size = new global::System.Drawing.Size(17, 14);
                this.SecondaryLabel.TabIndex = 5;
                this.SecondaryLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573612);
                this.SecondaryLabel.Visible = false;
                // 
                // tblPlayModeTab
                // 
                this.tblPlayModeTab.BackColor = global::System.Drawing.Color.Transparent;
                this.tblPlayModeTab.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
                this.tblPlayModeTab.ColumnCount = 3;
                this.tblPlayModeTab.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 80F));
                this.tblPlayModeTab.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100F));
                this.tblPlayModeTab.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 373F));
                this.tblPlayModeTab.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.tblPlayModeTab.Location = new global::System.Drawing.Point(11, 29);
                this.tblPlayModeTab.Margin = new global::System.Windows.Forms.Padding(5, 0, 0, 0);
                this.tblPlayModeTab.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573618);
                this.tblPlayModeTab.Padding = new global::System.Windows.Forms.Padding(5, 0, 0, 0);
                this.tblPlayModeTab.RowCount = 1;
                this.tblPlayModeTab.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.tblPlayModeTab.Size = new global::System.Drawing.Size(269, 22);
                this.tblPlayModeTab.TabIndex = 251;
                this.tblPlayModeTab.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.OnPreviewMouseDown);
                // 
                // ModeCaption
                // 
                this.ModeCaption.AutoSize = true;
                this.ModeCaption.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ModeCaption.DoNotChangeFont = false;
                this.ModeCaption.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573650), 8F);
                this.ModeCaption.ForeColor = global::System.Drawing.Color.Black;
                this.ModeCaption.Location = new global::System.Drawing.Point(10, 298);
                this.ModeCaption.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573664);
                this.ModeCaption.Size = new global::System.Drawing.Size(308, 14);
                this.ModeCaption.TabIndex = 262;
                this.ModeCaption.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573690);
                // 
                // OuterPanel
                // 
                this.OuterPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.OuterPanel.Controls.Add(this.ObjectPanel);
                this.OuterPanel.Controls.Add(this.CoordinateButton);
                this.OuterPanel.Controls.Add(this.ImageButton);
                this.OuterPanel.Controls.Add(this.CoordinatePanel);
                this.OuterPanel.Controls.Add(this.DetailPanel);
                this.OuterPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.OuterPanel.IsRoundedPanel = false;
                this.OuterPanel.Location = new global::System.Drawing.Point(8, 47);
                this.OuterPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573826);
                this.OuterPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.OuterPanel.Size = new global::System.Drawing.Size(280, 219);
                this.OuterPanel.TabIndex = 252;
                this.OuterPanel.XPosition = 3;
                this.OuterPanel.YPosition = 3;
                // 
                // ImageButton
                // 
                this.ImageButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ImageButton.ButtonBackGroundImage = null;
                this.ImageButton.ButtonDisableImage = null;
                this.ImageButton.ButtonEnabled = true;
                this.ImageButton.ButtonText = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573864);
                this.ImageButton.ButtonTextFont = null;
                this.ImageButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.ImageButton.IsDefault = false;
                this.ImageButton.Location = new global::System.Drawing.Point(7, 192);
                this.ImageButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.ImageButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573900);
                this.ImageButton.Size = new global::System.Drawing.Size(119, 21);
                this.ImageButton.TabIndex = 270;
                this.ImageButton.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573934);
                this.ImageButton.ToolTip = "";
                this.ImageButton.UseVisualStyleBackColor = false;
                this.ImageButton.Visible = false;
                this.ImageButton.OnButtonClick += new global::System.EventHandler(this.CaptureClick);
                this.ImageButton.OnMouseDown += new global::System.Windows.Forms.MouseEventHandler(this.HandlePreviewMouse);
                // 
                // CoordinateButton
                // 
                this.CoordinateButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.CoordinateButton.ButtonBackGroundImage = null;
                this.CoordinateButton.ButtonDisableImage = null;
                this.CoordinateButton.ButtonEnabled = true;
                this.CoordinateButton.ButtonText = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(573970);
                this.CoordinateButton.ButtonTextFont = null;
                this.CoordinateButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.CoordinateButton.IsDefault = false;
                this.CoordinateButton.Location = new global::System.Drawing.Point(7, 192);
                this.CoordinateButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.CoordinateButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574012);
                this.CoordinateButton.Size = new global::System.Drawing.Size(119, 21);
                this.CoordinateButton.TabIndex = 269;
                this.CoordinateButton.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574056);
                this.CoordinateButton.ToolTip = "";
                this.CoordinateButton.UseVisualStyleBackColor = false;
                this.CoordinateButton.Visible = false;
                this.CoordinateButton.OnMouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnCaptureMouseClick);
                // 
                // ObjectPanel
                // 
                this.ObjectPanel.Controls.Add(this.LayoutTable);
                this.ObjectPanel.Location = new global::System.Drawing.Point(5, 8);
                this.ObjectPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574098);
                this.ObjectPanel.Size = new global::System.Drawing.Size(265, 205);
                this.ObjectPanel.TabIndex = 1;
                // 
                // LayoutTable
                // 
                this.LayoutTable.ColumnCount = 1;
                this.LayoutTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.LayoutTable.Controls.Add(this.gridHostPanel, 0, 1);
                this.LayoutTable.Controls.Add(this.rightPanel, 0, 3);
                this.LayoutTable.Controls.Add(this.AvatarPanel, 0, 2);
                this.LayoutTable.Controls.Add(this.refreshPanel, 0, 0);
                this.LayoutTable.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.LayoutTable.Location = new global::System.Drawing.Point(0, 0);
                this.LayoutTable.Margin = new global::System.Windows.Forms.Padding(0);
                this.LayoutTable.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574132);
                this.LayoutTable.RowCount = 4;
                this.LayoutTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 47F));
                this.LayoutTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
                this.LayoutTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
                this.LayoutTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.LayoutTable.Size = new global::System.Drawing.Size(265, 205);
                this.LayoutTable.TabIndex = 250;
                // 
                // gridHostPanel
                // 
                this.gridHostPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.gridHostPanel.Controls.Add(this.BackgroundViewer);
                this.gridHostPanel.Controls.Add(this.objectHeaderFlow);
                this.gridHostPanel.Controls.Add(this.ImagePreview);
                this.gridHostPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.gridHostPanel.Location = new global::System.Drawing.Point(0, 47);
                this.gridHostPanel.Margin = new global::System.Windows.Forms.Padding(0, 0, 3, 0);
                this.gridHostPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574154);
                this.gridHostPanel.Size = new global::System.Drawing.Size(262, 20);
                this.gridHostPanel.TabIndex = 0;
                // 
                // BackgroundViewer
                // 
                this.BackgroundViewer.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
                this.BackgroundViewer.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                this.BackgroundViewer.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.BackgroundViewer.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.BackgroundViewer.Image = null;
                this.BackgroundViewer.ImageLocation = null;
                this.BackgroundViewer.IsActive = false;
                this.BackgroundViewer.IsThumbnail = false;
                this.BackgroundViewer.Location = new global::System.Drawing.Point(223, 3);
                this.BackgroundViewer.Margin = new global::System.Windows.Forms.Padding(6, 3, 3, 3);
                this.BackgroundViewer.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574192);
                this.BackgroundViewer.Size = new global::System.Drawing.Size(16, 16);
                this.BackgroundViewer.TabIndex = 260;
                this.BackgroundViewer.Click += new global::System.EventHandler(this.SaveChanges);
                this.BackgroundViewer.MouseEnter += new global::System.EventHandler(this.OnBackgroundViewerEnter);
                this.BackgroundViewer.MouseLeave += new global::System.EventHandler(this.OnMainViewerLeave);
                // 
                // objectHeaderFlow
                // 
                this.objectHeaderFlow.Controls.Add(this.ObjectViewer);
                this.objectHeaderFlow.Controls.Add(this.FooterLabel);
                this.objectHeaderFlow.Dock = global::System.Windows.Forms.DockStyle.Left;
                this.objectHeaderFlow.Location = new global::System.Drawing.Point(0, 0);
                this.objectHeaderFlow.Margin = new global::System.Windows.Forms.Padding(0, 0, 3, 0);
                this.objectHeaderFlow.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574222);
                this.objectHeaderFlow.Size = new global::System.Drawing.Size(212, 20);
                this.objectHeaderFlow.TabIndex = 251;
                // 
                // ObjectViewer
                // 
                this.ObjectViewer.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                this.ObjectViewer.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ObjectViewer.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
                this.ObjectViewer.Image = null;
                this.ObjectViewer.ImageLocation = null;
                this.ObjectViewer.IsActive = false;
                this.ObjectViewer.IsThumbnail = false;
                this.ObjectViewer.Location = new global::System.Drawing.Point(6, 3);
                this.ObjectViewer.Margin = new global::System.Windows.Forms.Padding(6, 3, 2, 3);
                this.ObjectViewer.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574272);
                this.ObjectViewer.Size = new global::System.Drawing.Size(16, 16);
                this.ObjectViewer.TabIndex = 271;
                this.ObjectViewer.MouseEnter += new global::System.EventHandler(this.OnAvatarViewerEnter);
                this.ObjectViewer.MouseLeave += new global::System.EventHandler(this.OnAvatarViewerLeave);
                // 
                // FooterLabel
                // 
                this.FooterLabel.AutoSize = true;
                this.FooterLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.FooterLabel.DoNotChangeFont = false;
                this.FooterLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574296), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.FooterLabel.ForeColor = global::System.Drawing.Color.Black;
                this.FooterLabel.Location = new global::System.Drawing.Point(25, 3);
                this.FooterLabel.Margin = new global::System.Windows.Forms.Padding(1, 3, 3, 0);
                this.FooterLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574310);
                this.FooterLabel.Size = new global::System.Drawing.Size(132, 14);
                this.FooterLabel.TabIndex = 249;
                this.FooterLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574360);
                // 
                // ImagePreview
                // 
                this.ImagePreview.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
                this.ImagePreview.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
                this.ImagePreview.Location = new global::System.Drawing.Point(246, 3);
                this.ImagePreview.Margin = new global::System.Windows.Forms.Padding(0, 3, 3, 0);
                this.ImagePreview.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574412);
                this.ImagePreview.Size = new global::System.Drawing.Size(16, 16);
                this.ImagePreview.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                this.ImagePreview.TabIndex = 250;
                this.ImagePreview.TabStop = false;
                this.ImagePreview.Click += new global::System.EventHandler(this.OnSearchClick);
                this.ImagePreview.MouseEnter += new global::System.EventHandler(this.OnHelpPictureEnter);
                this.ImagePreview.MouseLeave += new global::System.EventHandler(this.OnHelpPictureLeave);
                // 
                // rightPanel
                // 
                this.rightPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.rightPanel.Controls.Add(this.propertyGrid);
                this.rightPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.rightPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.rightPanel.IsRoundedPanel = false;
                this.rightPanel.Location = new global::System.Drawing.Point(0, 87);
                this.rightPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.rightPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574460);
                this.rightPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.rightPanel.Padding = new global::System.Windows.Forms.Padding(4);
                this.rightPanel.Size = new global::System.Drawing.Size(265, 118);
                this.rightPanel.TabIndex = 0;
                this.rightPanel.XPosition = 3;
                this.rightPanel.YPosition = 3;
                // 
                // propertyGrid
                // 
                this.propertyGrid.AllowUserToAddRows = false;
                this.propertyGrid.AllowUserToDeleteRows = false;
                this.propertyGrid.AllowUserToResizeColumns = false;
                this.propertyGrid.AllowUserToResizeRows = false;
                this.propertyGrid.BackgroundColor = global::System.Drawing.Color.White;
                this.propertyGrid.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
                this.propertyGrid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.propertyGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.propertyGrid.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
                this.propertyGrid.Location = new global::System.Drawing.Point(4, 4);
                this.propertyGrid.MultiSelect = false;
                this.propertyGrid.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574502);
                this.propertyGrid.RowHeadersVisible = false;
                this.propertyGrid.RowTemplate.Height = 19;
                this.propertyGrid.Size = new global::System.Drawing.Size(257, 110);
                this.propertyGrid.TabIndex = 3;
                this.propertyGrid.VirtualMode = true;
                this.propertyGrid.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnCellBeginEdit);
                this.propertyGrid.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnPropertyCellClick);
                this.propertyGrid.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellValueEditing);
                this.propertyGrid.EditingControlShowing += new global::System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
                // 
                // AvatarPanel
                // 
                this.AvatarPanel.Controls.Add(this.thumbnailViewer);
                this.AvatarPanel.Controls.Add(this.thumbnailCaptionLabel);
                this.AvatarPanel.Controls.Add(this.thumbnailLabel);
                this.AvatarPanel.Location = new global::System.Drawing.Point(0, 67);
                this.AvatarPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.AvatarPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574534);
                this.AvatarPanel.Size = new global::System.Drawing.Size(261, 20);
                this.AvatarPanel.TabIndex = 250;
                this.AvatarPanel.Visible = false;
                // 
                // thumbnailViewer
                // 
                this.thumbnailViewer.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                this.thumbnailViewer.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.thumbnailViewer.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
                this.thumbnailViewer.Image = null;
                this.thumbnailViewer.ImageLocation = null;
                this.thumbnailViewer.IsActive = false;
                this.thumbnailViewer.IsThumbnail = false;
                this.thumbnailViewer.Location = new global::System.Drawing.Point(4, 2);
                this.thumbnailViewer.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574558);
                this.thumbnailViewer.Size = new global::System.Drawing.Size(16, 16);
                this.thumbnailViewer.TabIndex = 272;
                // 
                // thumbnailCaptionLabel
                // 
                this.thumbnailCaptionLabel.AutoSize = true;
                this.thumbnailCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.thumbnailCaptionLabel.DoNotChangeFont = false;
                this.thumbnailCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574588), 8F);
                this.thumbnailCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.thumbnailCaptionLabel.Location = new global::System.Drawing.Point(75, 3);
                this.thumbnailCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574602);
                this.thumbnailCaptionLabel.Size = new global::System.Drawing.Size(153, 14);
                this.thumbnailCaptionLabel.TabIndex = 274;
                this.thumbnailCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574640);
                // 
                // thumbnailLabel
                // 
                this.thumbnailLabel.AutoSize = true;
                this.thumbnailLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.thumbnailLabel.DoNotChangeFont = false;
                this.thumbnailLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574702), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.thumbnailLabel.ForeColor = global::System.Drawing.Color.Black;
                this.thumbnailLabel.Location = new global::System.Drawing.Point(21, 3);
                this.thumbnailLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574716);
                this.thumbnailLabel.Size = new global::System.Drawing.Size(58, 14);
                this.thumbnailLabel.TabIndex = 273;
                this.thumbnailLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574746);
                // 
                // refreshPanel
                // 
                this.refreshPanel.Controls.Add(this.refreshCaptionLabel);
                this.refreshPanel.Controls.Add(this.SectionLabel);
                this.refreshPanel.Controls.Add(this.ObjectTypeValueLabel);
                this.refreshPanel.Controls.Add(this.TechnologyValueLabel);
                this.refreshPanel.Controls.Add(this.TechnologyLabel);
                this.refreshPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.refreshPanel.Location = new global::System.Drawing.Point(0, 0);
                this.refreshPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.refreshPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574768);
                this.refreshPanel.Size = new global::System.Drawing.Size(265, 47);
                this.refreshPanel.TabIndex = 251;
                // 
                // refreshCaptionLabel
                // 
                this.refreshCaptionLabel.AutoSize = true;
                this.refreshCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.refreshCaptionLabel.DoNotChangeFont = false;
                this.refreshCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574796), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.refreshCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.refreshCaptionLabel.Location = new global::System.Drawing.Point(1, 3);
                this.refreshCaptionLabel.Margin = new global::System.Windows.Forms.Padding(1, 3, 3, 0);
                this.refreshCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574810);
                this.refreshCaptionLabel.Size = new global::System.Drawing.Size(85, 14);
                this.refreshCaptionLabel.TabIndex = 250;
                this.refreshCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574832);
                // 
                // SectionLabel
                // 
                this.SectionLabel.AutoSize = true;
                this.SectionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.SectionLabel.DoNotChangeFont = false;
                this.SectionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574866), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.SectionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.SectionLabel.Location = new global::System.Drawing.Point(1, 18);
                this.SectionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574880);
                this.SectionLabel.Size = new global::System.Drawing.Size(33, 14);
                this.SectionLabel.TabIndex = 277;
                this.SectionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574922);
                // 
                // ObjectTypeValueLabel
                // 
                this.ObjectTypeValueLabel.AutoSize = true;
                this.ObjectTypeValueLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ObjectTypeValueLabel.DoNotChangeFont = false;
                this.ObjectTypeValueLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574936), 8F);
                this.ObjectTypeValueLabel.ForeColor = global::System.Drawing.Color.Black;
                this.ObjectTypeValueLabel.Location = new global::System.Drawing.Point(34, 18);
                this.ObjectTypeValueLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574950);
                this.ObjectTypeValueLabel.Size = new global::System.Drawing.Size(30, 14);
                this.ObjectTypeValueLabel.TabIndex = 279;
                this.ObjectTypeValueLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574984);
                // 
                // TechnologyValueLabel
                // 
                this.TechnologyValueLabel.AutoSize = true;
                this.TechnologyValueLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.TechnologyValueLabel.DoNotChangeFont = false;
                this.TechnologyValueLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(574996), 8F);
                this.TechnologyValueLabel.ForeColor = global::System.Drawing.Color.Black;
                this.TechnologyValueLabel.Location = new global::System.Drawing.Point(67, 33);
                this.TechnologyValueLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575010);
                this.TechnologyValueLabel.Size = new global::System.Drawing.Size(93, 14);
                this.TechnologyValueLabel.TabIndex = 278;
                this.TechnologyValueLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575050);
                // 
                // TechnologyLabel
                // 
                this.TechnologyLabel.AutoSize = true;
                this.TechnologyLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.TechnologyLabel.DoNotChangeFont = false;
                this.TechnologyLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575090), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.TechnologyLabel.ForeColor = global::System.Drawing.Color.Black;
                this.TechnologyLabel.Location = new global::System.Drawing.Point(1, 33);
                this.TechnologyLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575104);
                this.TechnologyLabel.Size = new global::System.Drawing.Size(65, 14);
                this.TechnologyLabel.TabIndex = 276;
                this.TechnologyLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575158);
                // 
                // DetailPanel
                // 
                this.DetailPanel.Controls.Add(this.mainLayout);
                this.DetailPanel.Location = new global::System.Drawing.Point(5, 8);
                this.DetailPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575184);
                this.DetailPanel.Size = new global::System.Drawing.Size(265, 180);
                this.DetailPanel.TabIndex = 267;
                // 
                // mainLayout
                // 
                this.mainLayout.ColumnCount = 1;
                this.mainLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.mainLayout.Controls.Add(this.imagePanel, 0, 1);
                this.mainLayout.Controls.Add(this.cancelPanel, 0, 0);
                this.mainLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.mainLayout.Location = new global::System.Drawing.Point(0, 0);
                this.mainLayout.Margin = new global::System.Windows.Forms.Padding(0);
                this.mainLayout.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575212);
                this.mainLayout.RowCount = 2;
                this.mainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 18F));
                this.mainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.mainLayout.Size = new global::System.Drawing.Size(265, 180);
                this.mainLayout.TabIndex = 250;
                // 
                // imagePanel
                // 
                this.imagePanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.imagePanel.Controls.Add(this.PreviewPicture);
                this.imagePanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.imagePanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.imagePanel.IsRoundedPanel = false;
                this.imagePanel.Location = new global::System.Drawing.Point(0, 18);
                this.imagePanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.imagePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575240);
                this.imagePanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.imagePanel.Padding = new global::System.Windows.Forms.Padding(5);
                this.imagePanel.Size = new global::System.Drawing.Size(265, 162);
                this.imagePanel.TabIndex = 0;
                this.imagePanel.XPosition = 3;
                this.imagePanel.YPosition = 3;
                // 
                // PreviewPicture
                // 
                this.PreviewPicture.BackColor = global::System.Drawing.Color.White;
                this.PreviewPicture.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
                this.PreviewPicture.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.PreviewPicture.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.PreviewPicture.Location = new global::System.Drawing.Point(5, 5);
                this.PreviewPicture.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575260);
                this.PreviewPicture.Size = new global::System.Drawing.Size(255, 152);
                this.PreviewPicture.TabIndex = 0;
                this.PreviewPicture.TabStop = false;
                // 
                // cancelPanel
                // 
                this.cancelPanel.Controls.Add(this.SeparatorLine);
                this.cancelPanel.Controls.Add(this.CaptionLabel);
                this.cancelPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.cancelPanel.Location = new global::System.Drawing.Point(0, 0);
                this.cancelPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.cancelPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575282);
                this.cancelPanel.Size = new global::System.Drawing.Size(265, 18);
                this.cancelPanel.TabIndex = 1;
                // 
                // SeparatorLine
                // 
                this.SeparatorLine.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.SeparatorLine.Location = new global::System.Drawing.Point(4, 13);
                this.SeparatorLine.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575298);
                this.SeparatorLine.Size = new global::System.Drawing.Size(221, 2);
                this.SeparatorLine.TabIndex = 252;
                this.SeparatorLine.Visible = false;
                // 
                // CaptionLabel
                // 
                this.CaptionLabel.AutoSize = true;
                this.CaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.CaptionLabel.DoNotChangeFont = false;
                this.CaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575328), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.CaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.CaptionLabel.Location = new global::System.Drawing.Point(3, 0);
                this.CaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575342);
                this.CaptionLabel.Size = new global::System.Drawing.Size(88, 14);
                this.CaptionLabel.TabIndex = 249;
                this.CaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575386);
                // 
                // CoordinatePanel
                // 
                this.CoordinatePanel.Controls.Add(this.detailLayout);
                this.CoordinatePanel.Location = new global::System.Drawing.Point(5, 8);
                this.CoordinatePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575418);
                this.CoordinatePanel.Size = new global::System.Drawing.Size(265, 180);
                this.CoordinatePanel.TabIndex = 263;
                this.CoordinatePanel.Visible = false;
                // 
                // detailLayout
                // 
                this.detailLayout.ColumnCount = 1;
                this.detailLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.detailLayout.Controls.Add(this.waitLabel, 0, 0);
                this.detailLayout.Controls.Add(this.mousePanel, 0, 1);
                this.detailLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.detailLayout.Location = new global::System.Drawing.Point(0, 0);
                this.detailLayout.Margin = new global::System.Windows.Forms.Padding(0);
                this.detailLayout.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575460);
                this.detailLayout.RowCount = 2;
                this.detailLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 15F));
                this.detailLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.detailLayout.Size = new global::System.Drawing.Size(265, 180);
                this.detailLayout.TabIndex = 250;
                // 
                // waitLabel
                // 
                this.waitLabel.AutoSize = true;
                this.waitLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.waitLabel.DoNotChangeFont = false;
                this.waitLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575488), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.waitLabel.ForeColor = global::System.Drawing.Color.Black;
                this.waitLabel.Location = new global::System.Drawing.Point(3, 0);
                this.waitLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575502);
                this.waitLabel.Size = new global::System.Drawing.Size(118, 14);
                this.waitLabel.TabIndex = 249;
                this.waitLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575522);
                // 
                // mousePanel
                // 
                this.mousePanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.mousePanel.Controls.Add(this.mouseLabel);
                this.mousePanel.Controls.Add(this.mouseYLabel);
                this.mousePanel.Controls.Add(this.mouseXLabel);
                this.mousePanel.Controls.Add(this.percentageLabel);
                this.mousePanel.Controls.Add(this.ObjectNameTextBox);
                this.mousePanel.Controls.Add(this.MouseYTextBox);
                this.mousePanel.Controls.Add(this.MouseXTextBox);
                this.mousePanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.mousePanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.mousePanel.IsRoundedPanel = false;
                this.mousePanel.Location = new global::System.Drawing.Point(0, 15);
                this.mousePanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.mousePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575564);
                this.mousePanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.mousePanel.Padding = new global::System.Windows.Forms.Padding(4);
                this.mousePanel.Size = new global::System.Drawing.Size(265, 165);
                this.mousePanel.TabIndex = 0;
                this.mousePanel.XPosition = 3;
                this.mousePanel.YPosition = 3;
                // 
                // MouseXTextBox
                // 
                this.MouseXTextBox.BackColor = global::System.Drawing.Color.White;
                this.MouseXTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.MouseXTextBox.DoNotChangeFont = false;
                this.MouseXTextBox.EnableF2Support = true;
                this.MouseXTextBox.F2Form = null;
                this.MouseXTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575604), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.MouseXTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.MouseXTextBox.Location = new global::System.Drawing.Point(38, 28);
                this.MouseXTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575648);
                this.MouseXTextBox.Size = new global::System.Drawing.Size(181, 20);
                this.MouseXTextBox.TabIndex = 256;
                this.MouseXTextBox.ToolTip = "";
                this.MouseXTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.MouseXTextBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
                // 
                // MouseYTextBox
                // 
                this.MouseYTextBox.BackColor = global::System.Drawing.Color.White;
                this.MouseYTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.MouseYTextBox.DoNotChangeFont = false;
                this.MouseYTextBox.EnableF2Support = true;
                this.MouseYTextBox.F2Form = null;
                this.MouseYTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575684), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.MouseYTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.MouseYTextBox.Location = new global::System.Drawing.Point(38, 60);
                this.MouseYTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575728);
                this.MouseYTextBox.Size = new global::System.Drawing.Size(181, 20);
                this.MouseYTextBox.TabIndex = 255;
                this.MouseYTextBox.ToolTip = "";
                this.MouseYTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.MouseYTextBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
                // 
                // ObjectNameTextBox
                // 
                this.ObjectNameTextBox.BackColor = global::System.Drawing.Color.White;
                this.ObjectNameTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.ObjectNameTextBox.DoNotChangeFont = false;
                this.ObjectNameTextBox.EnableF2Support = true;
                this.ObjectNameTextBox.F2Form = null;
                this.ObjectNameTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575764), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.ObjectNameTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.ObjectNameTextBox.Location = new global::System.Drawing.Point(38, 92);
                this.ObjectNameTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575808);
                this.ObjectNameTextBox.ReadOnly = true;
                this.ObjectNameTextBox.Size = new global::System.Drawing.Size(181, 20);
                this.ObjectNameTextBox.TabIndex = 254;
                this.ObjectNameTextBox.ToolTip = "";
                // 
                // percentageLabel
                // 
                this.percentageLabel.AutoSize = true;
                this.percentageLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.percentageLabel.DoNotChangeFont = false;
                this.percentageLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575828), 8F);
                this.percentageLabel.ForeColor = global::System.Drawing.Color.Black;
                this.percentageLabel.Location = new global::System.Drawing.Point(6, 95);
                this.percentageLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575842);
                this.percentageLabel.Size = new global::System.Drawing.Size(32, 14);
                this.percentageLabel.TabIndex = 253;
                this.percentageLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575864);
                // 
                // mouseXLabel
                // 
                this.mouseXLabel.AutoSize = true;
                this.mouseXLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.mouseXLabel.DoNotChangeFont = false;
                this.mouseXLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575882), 8F);
                this.mouseXLabel.ForeColor = global::System.Drawing.Color.Black;
                this.mouseXLabel.Location = new global::System.Drawing.Point(6, 63);
                this.mouseXLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575896);
                this.mouseXLabel.Size = new global::System.Drawing.Size(21, 14);
                this.mouseXLabel.TabIndex = 252;
                this.mouseXLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575918);
                // 
                // mouseYLabel
                // 
                this.mouseYLabel.AutoSize = true;
                this.mouseYLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.mouseYLabel.DoNotChangeFont = false;
                this.mouseYLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575928), 8F);
                this.mouseYLabel.ForeColor = global::System.Drawing.Color.Black;
                this.mouseYLabel.Location = new global::System.Drawing.Point(6, 30);
                this.mouseYLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575942);
                this.mouseYLabel.Size = new global::System.Drawing.Size(20, 14);
                this.mouseYLabel.TabIndex = 251;
                this.mouseYLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575964);
                // 
                // mouseLabel
                // 
                this.mouseLabel.AutoSize = true;
                this.mouseLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.mouseLabel.DoNotChangeFont = false;
                this.mouseLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575974), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.mouseLabel.ForeColor = global::System.Drawing.Color.Black;
                this.mouseLabel.Location = new global::System.Drawing.Point(5, 8);
                this.mouseLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(575988);
                this.mouseLabel.Size = new global::System.Drawing.Size(58, 14);
                this.mouseLabel.TabIndex = 250;
                this.mouseLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576010);
                // 
                // HelpTip
                // 
                this.HelpTip.AutoSize = true;
                this.HelpTip.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.HelpTip.Location = new global::System.Drawing.Point(7, 281);
                this.HelpTip.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576034);
                this.HelpTip.Size = new global::System.Drawing.Size(43, 17);
                this.HelpTip.TabIndex = 261;
                // 
                // playModeCombo
                // 
                this.playModeCombo.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.playModeCombo.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576054), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.playModeCombo.Location = new global::System.Drawing.Point(115, 2);
                this.playModeCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576068);
                this.playModeCombo.RadioButtonFont = null;
                this.playModeCombo.SelectedItem = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576094);
                this.playModeCombo.SelectedItemIndex = 1;
                this.playModeCombo.SelectedValue = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576122);
                this.playModeCombo.SetRadioCaption = new string[]{
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576138),
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576154),
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576180)};
                this.playModeCombo.SetTotalColumns = 3;
                this.playModeCombo.Size = new global::System.Drawing.Size(325, 23);
                this.playModeCombo.TabIndex = 250;
                this.playModeCombo.TotalRadioButtons = 3;
                this.playModeCombo.OnRadioButtonClick += new global::System.EventHandler(this.OnPlayModeChanged);
                // 
                // BrowseButton
                // 
                this.BrowseButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.BrowseButton.ButtonBackGroundImage = null;
                this.BrowseButton.ButtonDisableImage = null;
                this.BrowseButton.ButtonEnabled = true;
                this.BrowseButton.ButtonText = null;
                this.BrowseButton.ButtonTextFont = null;
                this.BrowseButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.BrowseButton.IsDefault = false;
                this.BrowseButton.Location = new global::System.Drawing.Point(364, 294);
                this.BrowseButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.BrowseButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576194);
                this.BrowseButton.Size = new global::System.Drawing.Size(106, 21);
                this.BrowseButton.TabIndex = 268;
                this.BrowseButton.ToolTip = "";
                this.BrowseButton.UseVisualStyleBackColor = false;
                this.BrowseButton.Visible = false;
                this.BrowseButton.OnButtonClick += new global::System.EventHandler(this.OnShowSearchClick);
                // 
                // recordingCaptionLabel
                // 
                this.recordingCaptionLabel.AutoSize = true;
                this.recordingCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.recordingCaptionLabel.DoNotChangeFont = false;
                this.recordingCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576228), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.recordingCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.recordingCaptionLabel.Location = new global::System.Drawing.Point(6, 6);
                this.recordingCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576242);
                this.recordingCaptionLabel.Size = new global::System.Drawing.Size(106, 14);
                this.recordingCaptionLabel.TabIndex = 248;
                this.recordingCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576268);
                // 
                // NameTextBox
                // 
                this.NameTextBox.BackColor = global::System.Drawing.Color.White;
                this.NameTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
                this.NameTextBox.DoNotChangeFont = false;
                this.NameTextBox.EnableF2Support = true;
                this.NameTextBox.F2Form = null;
                this.NameTextBox.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576308), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.NameTextBox.ForeColor = global::System.Drawing.Color.Black;
                this.NameTextBox.Location = new global::System.Drawing.Point(384, 270);
                this.NameTextBox.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576352);
                this.NameTextBox.ShortcutsEnabled = false;
                this.NameTextBox.Size = new global::System.Drawing.Size(39, 20);
                this.NameTextBox.TabIndex = 265;
                this.NameTextBox.ToolTip = "";
                this.NameTextBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
                // 
                // NameLabel
                // 
                this.NameLabel.AutoSize = true;
                this.NameLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.NameLabel.DoNotChangeFont = false;
                this.NameLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576370), 8F);
                this.NameLabel.ForeColor = global::System.Drawing.Color.Black;
                this.NameLabel.Location = new global::System.Drawing.Point(249, 272);
                this.NameLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576384);
                this.NameLabel.Size = new global::System.Drawing.Size(223, 14);
                this.NameLabel.TabIndex = 264;
                this.NameLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576402);
                // 
                // ComboPanel
                // 
                this.ComboPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
                this.ComboPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ComboPanel.Controls.Add(this.avatarComboPanel);
                this.ComboPanel.Controls.Add(this.avatarCombo);
                this.ComboPanel.Controls.Add(this.avatarSelectLabel);
                this.ComboPanel.Location = new global::System.Drawing.Point(7, 11);
                this.ComboPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576508);
                this.ComboPanel.Size = new global::System.Drawing.Size(232, 434);
                this.ComboPanel.TabIndex = 263;
                // 
                // avatarComboPanel
                // 
                this.avatarComboPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
                this.avatarComboPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarComboPanel.Controls.Add(this.ButtonFlow);
                this.avatarComboPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarComboPanel.IsRoundedPanel = false;
                this.avatarComboPanel.Location = new global::System.Drawing.Point(5, 46);
                this.avatarComboPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576538);
                this.avatarComboPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.avatarComboPanel.Padding = new global::System.Windows.Forms.Padding(4);
                this.avatarComboPanel.Size = new global::System.Drawing.Size(225, 388);
                this.avatarComboPanel.TabIndex = 249;
                this.avatarComboPanel.XPosition = 3;
                this.avatarComboPanel.YPosition = 3;
                // 
                // ButtonFlow
                // 
                this.ButtonFlow.AutoScroll = true;
                this.ButtonFlow.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.ButtonFlow.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
                this.ButtonFlow.Location = new global::System.Drawing.Point(4, 4);
                this.ButtonFlow.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576578);
                this.ButtonFlow.Padding = new global::System.Windows.Forms.Padding(5);
                this.ButtonFlow.Size = new global::System.Drawing.Size(217, 380);
                this.ButtonFlow.TabIndex = 1;
                this.ButtonFlow.WrapContents = false;
                // 
                // avatarCombo
                // 
                this.avatarCombo.DoNotChangeFont = false;
                this.avatarCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.avatarCombo.EnableF2Support = true;
                this.avatarCombo.F2Form = null;
                this.avatarCombo.FormattingEnabled = true;
                this.avatarCombo.IntegralHeight = false;
                this.avatarCombo.Location = new global::System.Drawing.Point(8, 22);
                this.avatarCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576610);
                this.avatarCombo.Size = new global::System.Drawing.Size(222, 21);
                this.avatarCombo.TabIndex = 248;
                this.avatarCombo.ToolTip = "";
                this.avatarCombo.SelectedIndexChanged += new global::System.EventHandler(this.OnAvatarSelectionChanged);
                // 
                // avatarSelectLabel
                // 
                this.avatarSelectLabel.AutoSize = true;
                this.avatarSelectLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarSelectLabel.DoNotChangeFont = false;
                this.avatarSelectLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576640), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.avatarSelectLabel.ForeColor = global::System.Drawing.Color.Black;
                this.avatarSelectLabel.Location = new global::System.Drawing.Point(5, 3);
                this.avatarSelectLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576654);
                this.avatarSelectLabel.Size = new global::System.Drawing.Size(85, 14);
                this.avatarSelectLabel.TabIndex = 247;
                this.avatarSelectLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576676);
                // 
                // ContentPanel2
                // 
                this.ContentPanel2.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ContentPanel2.Controls.Add(this.avatarNameLayout);
                this.ContentPanel2.Location = new global::System.Drawing.Point(239, 11);
                this.ContentPanel2.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576712);
                this.ContentPanel2.Size = new global::System.Drawing.Size(464, 254);
                this.ContentPanel2.TabIndex = 264;
                // 
                // avatarNameLayout
                // 
                this.avatarNameLayout.ColumnCount = 1;
                this.avatarNameLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.avatarNameLayout.Controls.Add(this.windowTitleFlow, 0, 1);
                this.avatarNameLayout.Controls.Add(this.historyPanel, 0, 0);
                this.avatarNameLayout.Controls.Add(this.avatarHostPanel, 0, 2);
                this.avatarNameLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.avatarNameLayout.Location = new global::System.Drawing.Point(0, 0);
                this.avatarNameLayout.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576756);
                this.avatarNameLayout.RowCount = 3;
                this.avatarNameLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 15F));
                this.avatarNameLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
                this.avatarNameLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.avatarNameLayout.Size = new global::System.Drawing.Size(464, 254);
                this.avatarNameLayout.TabIndex = 250;
                // 
                // windowTitleFlow
                // 
                this.windowTitleFlow.Controls.Add(this.WindowViewer);
                this.windowTitleFlow.Controls.Add(this.windowTitleCaptionLabel);
                this.windowTitleFlow.Controls.Add(this.windowTitleCombo);
                this.windowTitleFlow.Controls.Add(this.AvatarViewer);
                this.windowTitleFlow.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.windowTitleFlow.Location = new global::System.Drawing.Point(0, 18);
                this.windowTitleFlow.Margin = new global::System.Windows.Forms.Padding(0, 3, 3, 3);
                this.windowTitleFlow.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576794);
                this.windowTitleFlow.Padding = new global::System.Windows.Forms.Padding(3, 4, 4, 4);
                this.windowTitleFlow.Size = new global::System.Drawing.Size(461, 30);
                this.windowTitleFlow.TabIndex = 256;
                // 
                // WindowViewer
                // 
                this.WindowViewer.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                this.WindowViewer.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.WindowViewer.Image = null;
                this.WindowViewer.ImageLocation = null;
                this.WindowViewer.IsActive = false;
                this.WindowViewer.IsThumbnail = false;
                this.WindowViewer.Location = new global::System.Drawing.Point(6, 10);
                this.WindowViewer.Margin = new global::System.Windows.Forms.Padding(3, 6, 3, 3);
                this.WindowViewer.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576826);
                this.WindowViewer.Size = new global::System.Drawing.Size(16, 16);
                this.WindowViewer.TabIndex = 263;
                this.WindowViewer.MouseEnter += new global::System.EventHandler(this.OnWindowPreviewEnter);
                this.WindowViewer.MouseLeave += new global::System.EventHandler(this.OnWindowPreviewLeave);
                // 
                // windowTitleCaptionLabel
                // 
                this.windowTitleCaptionLabel.AutoSize = true;
                this.windowTitleCaptionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.windowTitleCaptionLabel.DoNotChangeFont = false;
                this.windowTitleCaptionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576862), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.windowTitleCaptionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.windowTitleCaptionLabel.Location = new global::System.Drawing.Point(25, 7);
                this.windowTitleCaptionLabel.Margin = new global::System.Windows.Forms.Padding(0, 3, 3, 0);
                this.windowTitleCaptionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576876);
                this.windowTitleCaptionLabel.Padding = new global::System.Windows.Forms.Padding(0, 3, 0, 0);
                this.windowTitleCaptionLabel.Size = new global::System.Drawing.Size(84, 17);
                this.windowTitleCaptionLabel.TabIndex = 253;
                this.windowTitleCaptionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576898);
                // 
                // windowTitleCombo
                // 
                this.windowTitleCombo.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.windowTitleCombo.ButtonFont = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576930), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.windowTitleCombo.ButtonWidth = 65;
                this.windowTitleCombo.ComboStyle = TA.CustomControls.AAComboRefresh.comboboxStyle.DropDownWithButton;
                this.windowTitleCombo.ContolMinWidth = 0;
                this.windowTitleCombo.IsButtonEnable = true;
                this.windowTitleCombo.IsToProvideF2 = true;
                this.windowTitleCombo.Location = new global::System.Drawing.Point(112, 7);
                this.windowTitleCombo.Margin = new global::System.Windows.Forms.Padding(0, 3, 3, 3);
                this.windowTitleCombo.MousePointer = TA.CustomControls.AAComboRefresh.MouseSymbol.Arrow;
                this.windowTitleCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576944);
                this.windowTitleCombo.SelectedIndex = -1;
                this.windowTitleCombo.SelectedText = "";
                this.windowTitleCombo.SelectedValue = null;
                this.windowTitleCombo.Size = new global::System.Drawing.Size(340, 25);
                this.windowTitleCombo.TabIndex = 252;
                this.windowTitleCombo.ToolTip = "";
                this.windowTitleCombo.OnRefreshClick += new global::System.EventHandler(this.OnRefreshClick);
                this.windowTitleCombo.OnLeaveComboBox += new global::System.EventHandler(this.OnWindowTitleChanged);
                this.windowTitleCombo.OnComboBoxKeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.windowTitleCombo.OnSelectedIndexChanged += new global::System.EventHandler(this.OnWindowTitleCommitted);
                // 
                // AvatarViewer
                // 
                this.AvatarViewer.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                this.AvatarViewer.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.AvatarViewer.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.AvatarViewer.Image = null;
                this.AvatarViewer.ImageLocation = null;
                this.AvatarViewer.IsActive = false;
                this.AvatarViewer.IsThumbnail = false;
                this.AvatarViewer.Location = new global::System.Drawing.Point(6, 41);
                this.AvatarViewer.Margin = new global::System.Windows.Forms.Padding(3, 6, 3, 3);
                this.AvatarViewer.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(576988);
                this.AvatarViewer.Size = new global::System.Drawing.Size(16, 16);
                this.AvatarViewer.TabIndex = 264;
                this.AvatarViewer.Click += new global::System.EventHandler(this.OnWindowPreviewClick);
                this.AvatarViewer.MouseEnter += new global::System.EventHandler(this.OnWindowTitleViewerEnter);
                this.AvatarViewer.MouseLeave += new global::System.EventHandler(this.OnWindowTitleViewerLeave);
                // 
                // historyPanel
                // 
                this.historyPanel.Controls.Add(this.MessageLabel);
                this.historyPanel.Controls.Add(this.StatusLabel);
                this.historyPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.historyPanel.Location = new global::System.Drawing.Point(0, 0);
                this.historyPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.historyPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577030);
                this.historyPanel.Size = new global::System.Drawing.Size(464, 15);
                this.historyPanel.TabIndex = 249;
                // 
                // MessageLabel
                // 
                this.MessageLabel.AutoSize = true;
                this.MessageLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.MessageLabel.DoNotChangeFont = false;
                this.MessageLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577046), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.MessageLabel.ForeColor = global::System.Drawing.Color.Black;
                this.MessageLabel.Location = new global::System.Drawing.Point(47, 1);
                this.MessageLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577060);
                this.MessageLabel.Size = new global::System.Drawing.Size(41, 14);
                this.MessageLabel.TabIndex = 249;
                this.MessageLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577106);
                // 
                // StatusLabel
                // 
                this.StatusLabel.AutoSize = true;
                this.StatusLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.StatusLabel.DoNotChangeFont = false;
                this.StatusLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577124), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.StatusLabel.ForeColor = global::System.Drawing.Color.Black;
                this.StatusLabel.Location = new global::System.Drawing.Point(3, 2);
                this.StatusLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577138);
                this.StatusLabel.Size = new global::System.Drawing.Size(42, 14);
                this.StatusLabel.TabIndex = 248;
                this.StatusLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577158);
                // 
                // avatarHostPanel
                // 
                this.avatarHostPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarHostPanel.Controls.Add(this.AvatarHostPanel);
                this.avatarHostPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.avatarHostPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarHostPanel.IsRoundedPanel = false;
                this.avatarHostPanel.Location = new global::System.Drawing.Point(3, 54);
                this.avatarHostPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577174);
                this.avatarHostPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.avatarHostPanel.Padding = new global::System.Windows.Forms.Padding(4);
                this.avatarHostPanel.Size = new global::System.Drawing.Size(458, 197);
                this.avatarHostPanel.TabIndex = 249;
                this.avatarHostPanel.XPosition = 3;
                this.avatarHostPanel.YPosition = 3;
                // 
                // AvatarHostPanel
                // 
                this.AvatarHostPanel.AutoScroll = true;
                this.AvatarHostPanel.Controls.Add(this.AvatarView);
                this.AvatarHostPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.AvatarHostPanel.Location = new global::System.Drawing.Point(4, 4);
                this.AvatarHostPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577206);
                this.AvatarHostPanel.Size = new global::System.Drawing.Size(450, 189);
                this.AvatarHostPanel.TabIndex = 0;
                this.AvatarHostPanel.Paint += new global::System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
                // 
                // AvatarView
                // 
                this.AvatarView.DrawBorder = true;
                this.AvatarView.HighLighObject = false;
                this.AvatarView.HighlightedRectangle = new global::System.Drawing.Rectangle(0, 0, -210, -210);
                this.AvatarView.IsMultipleSelection = false;
                this.AvatarView.Location = new global::System.Drawing.Point(0, 0);
                this.AvatarView.MouseClickPoint = new global::System.Drawing.Point(0, 0);
                this.AvatarView.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577260);
                this.AvatarView.NeedToDrawnRect = false;
                this.AvatarView.Size = new global::System.Drawing.Size(100, 50);
                this.AvatarView.TabIndex = 0;
                this.AvatarView.TabStop = false;
                this.AvatarView.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.OnObjectSearchMouseUp);
                // 
                // ContentPanel
                // 
                this.ContentPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.ContentPanel.Controls.Add(this.hintLabel);
                this.ContentPanel.Controls.Add(this.instructionLabel);
                this.ContentPanel.Controls.Add(this.WindowCombo);
                this.ContentPanel.Controls.Add(this.actionLabel);
                this.ContentPanel.Controls.Add(this.localAvatarLabel);
                this.ContentPanel.Controls.Add(this.commandButton);
                this.ContentPanel.Controls.Add(this.windowLabel);
                this.ContentPanel.Controls.Add(this.titleLabel);
                this.ContentPanel.Controls.Add(this.windowRadioButton);
                this.ContentPanel.Controls.Add(this.dividerLine);
                this.ContentPanel.Controls.Add(this.headerLine);
                this.ContentPanel.Controls.Add(this.BackgroundPicture);
                this.ContentPanel.Controls.Add(this.commandSourceLabel);
                this.ContentPanel.Controls.Add(this.playModeLabel);
                this.ContentPanel.Location = new global::System.Drawing.Point(7, 11);
                this.ContentPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577298);
                this.ContentPanel.Size = new global::System.Drawing.Size(470, 83);
                this.ContentPanel.TabIndex = 261;
                // 
                // hintLabel
                // 
                this.hintLabel.AutoSize = true;
                this.hintLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.hintLabel.DoNotChangeFont = true;
                this.hintLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577320), 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, 0);
                this.hintLabel.ForeColor = global::System.Drawing.Color.Black;
                this.hintLabel.Location = new global::System.Drawing.Point(117, 132);
                this.hintLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577334);
                this.hintLabel.Size = new global::System.Drawing.Size(117, 14);
                this.hintLabel.TabIndex = 255;
                this.hintLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577352);
                this.hintLabel.Visible = false;
                // 
                // instructionLabel
                // 
                this.instructionLabel.AutoSize = true;
                this.instructionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.instructionLabel.DoNotChangeFont = true;
                this.instructionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577398), 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, 0);
                this.instructionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.instructionLabel.Location = new global::System.Drawing.Point(82, 111);
                this.instructionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577412);
                this.instructionLabel.Size = new global::System.Drawing.Size(251, 14);
                this.instructionLabel.TabIndex = 254;
                this.instructionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577438);
                this.instructionLabel.Visible = false;
                // 
                // WindowCombo
                // 
                this.WindowCombo.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.WindowCombo.ButtonFont = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577536), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.WindowCombo.ButtonWidth = 65;
                this.WindowCombo.ComboStyle = TA.CustomControls.AAComboRefresh.comboboxStyle.DropDownWithButton;
                this.WindowCombo.ContolMinWidth = 0;
                this.WindowCombo.IsButtonEnable = true;
                this.WindowCombo.IsToProvideF2 = true;
                this.WindowCombo.Location = new global::System.Drawing.Point(9, 31);
                this.WindowCombo.MousePointer = TA.CustomControls.AAComboRefresh.MouseSymbol.Arrow;
                this.WindowCombo.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577550);
                this.WindowCombo.SelectedIndex = -1;
                this.WindowCombo.SelectedText = "";
                this.WindowCombo.SelectedValue = null;
                this.WindowCombo.Size = new global::System.Drawing.Size(443, 22);
                this.WindowCombo.TabIndex = 250;
                this.WindowCombo.ToolTip = "";
                this.WindowCombo.OnRefreshClick += new global::System.EventHandler(this.OnRefreshClick);
                this.WindowCombo.OnComboBoxKeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleF2Support);
                this.WindowCombo.OnSelectedIndexChanged += new global::System.EventHandler(this.IgnoreEvent);
                // 
                // actionLabel
                // 
                this.actionLabel.AutoSize = true;
                this.actionLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.actionLabel.DoNotChangeFont = false;
                this.actionLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577582), 8F);
                this.actionLabel.ForeColor = global::System.Drawing.Color.Black;
                this.actionLabel.Location = new global::System.Drawing.Point(92, 63);
                this.actionLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577596);
                this.actionLabel.Size = new global::System.Drawing.Size(365, 14);
                this.actionLabel.TabIndex = 260;
                this.actionLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577616);
                // 
                // localAvatarLabel
                // 
                this.localAvatarLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.localAvatarLabel.DoNotChangeFont = true;
                this.localAvatarLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577760), 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, 0);
                this.localAvatarLabel.ForeColor = global::System.Drawing.Color.Black;
                this.localAvatarLabel.Location = new global::System.Drawing.Point(356, 89);
                this.localAvatarLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577774);
                this.localAvatarLabel.Size = new global::System.Drawing.Size(78, 61);
                this.localAvatarLabel.TabIndex = 257;
                this.localAvatarLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577794);
                this.localAvatarLabel.Visible = false;
                // 
                // commandButton
                // 
                this.commandButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.commandButton.ButtonBackGroundImage = null;
                this.commandButton.ButtonDisableImage = null;
                this.commandButton.ButtonEnabled = true;
                this.commandButton.ButtonText = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577898);
                this.commandButton.ButtonTextFont = null;
                this.commandButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.commandButton.IsDefault = false;
                this.commandButton.Location = new global::System.Drawing.Point(9, 59);
                this.commandButton.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.commandButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577916);
                this.commandButton.Size = new global::System.Drawing.Size(74, 21);
                this.commandButton.TabIndex = 259;
                this.commandButton.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577940);
                this.commandButton.ToolTip = "";
                this.commandButton.UseVisualStyleBackColor = false;
                this.commandButton.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnSelectObjectClick);
                // 
                // windowLabel
                // 
                this.windowLabel.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
                this.windowLabel.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
                this.windowLabel.DoNotChangeFont = false;
                this.windowLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577958), 8F);
                this.windowLabel.ForeColor = global::System.Drawing.Color.Black;
                this.windowLabel.Location = new global::System.Drawing.Point(345, 89);
                this.windowLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577972);
                this.windowLabel.Size = new global::System.Drawing.Size(2, 62);
                this.windowLabel.TabIndex = 256;
                this.windowLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(577992);
                this.windowLabel.Visible = false;
                // 
                // titleLabel
                // 
                this.titleLabel.AutoSize = true;
                this.titleLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.titleLabel.DoNotChangeFont = true;
                this.titleLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578010), 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, 0);
                this.titleLabel.ForeColor = global::System.Drawing.Color.Black;
                this.titleLabel.Location = new global::System.Drawing.Point(78, 89);
                this.titleLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578024);
                this.titleLabel.Size = new global::System.Drawing.Size(216, 14);
                this.titleLabel.TabIndex = 253;
                this.titleLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578050);
                this.titleLabel.Visible = false;
                // 
                // windowRadioButton
                // 
                this.windowRadioButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.windowRadioButton.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578130), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.windowRadioButton.Location = new global::System.Drawing.Point(9, 84);
                this.windowRadioButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578146);
                this.windowRadioButton.RadioButtonFont = null;
                this.windowRadioButton.SelectedItem = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578188);
                this.windowRadioButton.SelectedItemIndex = 1;
                this.windowRadioButton.SelectedValue = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578216);
                this.windowRadioButton.SetRadioCaption = new string[]{
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578238),
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578260),
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578282)};
                this.windowRadioButton.SetTotalColumns = 1;
                this.windowRadioButton.Size = new global::System.Drawing.Size(120, 67);
                this.windowRadioButton.TabIndex = 252;
                this.windowRadioButton.TotalRadioButtons = 3;
                this.windowRadioButton.Visible = false;
                // 
                // dividerLine
                // 
                this.dividerLine.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.dividerLine.Location = new global::System.Drawing.Point(9, 80);
                this.dividerLine.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578324);
                this.dividerLine.Size = new global::System.Drawing.Size(446, 2);
                this.dividerLine.TabIndex = 251;
                this.dividerLine.Visible = false;
                // 
                // headerLine
                // 
                this.headerLine.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.headerLine.Location = new global::System.Drawing.Point(9, 21);
                this.headerLine.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578356);
                this.headerLine.Size = new global::System.Drawing.Size(446, 2);
                this.headerLine.TabIndex = 249;
                // 
                // BackgroundPicture
                // 
                this.BackgroundPicture.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.BackgroundPicture.Cursor = global::System.Windows.Forms.Cursors.Hand;
                this.BackgroundPicture.Location = new global::System.Drawing.Point(436, 131);
                this.BackgroundPicture.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578388);
                this.BackgroundPicture.Size = new global::System.Drawing.Size(16, 16);
                this.BackgroundPicture.TabIndex = 258;
                this.BackgroundPicture.TabStop = false;
                this.BackgroundPicture.Visible = false;
                this.BackgroundPicture.Click += new global::System.EventHandler(this.OnHelpClick);
                // 
                // commandSourceLabel
                // 
                this.commandSourceLabel.AutoSize = true;
                this.commandSourceLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.commandSourceLabel.DoNotChangeFont = false;
                this.commandSourceLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578430), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.commandSourceLabel.ForeColor = global::System.Drawing.Color.Black;
                this.commandSourceLabel.Location = new global::System.Drawing.Point(6, 63);
                this.commandSourceLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578444);
                this.commandSourceLabel.Size = new global::System.Drawing.Size(316, 14);
                this.commandSourceLabel.TabIndex = 248;
                this.commandSourceLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578464);
                this.commandSourceLabel.Visible = false;
                // 
                // playModeLabel
                // 
                this.playModeLabel.AutoSize = true;
                this.playModeLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.playModeLabel.DoNotChangeFont = false;
                this.playModeLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578576), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.playModeLabel.ForeColor = global::System.Drawing.Color.Black;
                this.playModeLabel.Location = new global::System.Drawing.Point(6, 3);
                this.playModeLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578590);
                this.playModeLabel.Size = new global::System.Drawing.Size(94, 14);
                this.playModeLabel.TabIndex = 247;
                this.playModeLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578610);
                // 
                // SidePanel
                // 
                this.SidePanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
                this.SidePanel.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
                this.SidePanel.Controls.Add(this.FramePanel);
                this.SidePanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.SidePanel.IsRoundedPanel = true;
                this.SidePanel.Location = new global::System.Drawing.Point(510, 78);
                this.SidePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578644);
                this.SidePanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.SidePanel.Size = new global::System.Drawing.Size(246, 451);
                this.SidePanel.TabIndex = 4;
                this.SidePanel.XPosition = 3;
                this.SidePanel.YPosition = 3;
                // 
                // FramePanel
                // 
                this.FramePanel.Controls.Add(this.commandLayout);
                this.FramePanel.Location = new global::System.Drawing.Point(6, 11);
                this.FramePanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578692);
                this.FramePanel.Size = new global::System.Drawing.Size(233, 193);
                this.FramePanel.TabIndex = 253;
                // 
                // commandLayout
                // 
                this.commandLayout.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.commandLayout.ColumnCount = 1;
                this.commandLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.commandLayout.Controls.Add(this.footerBarPanel, 0, 0);
                this.commandLayout.Controls.Add(this.okPanel, 0, 1);
                this.commandLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.commandLayout.Location = new global::System.Drawing.Point(0, 0);
                this.commandLayout.Margin = new global::System.Windows.Forms.Padding(0);
                this.commandLayout.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578728);
                this.commandLayout.RowCount = 2;
                this.commandLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 22F));
                this.commandLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
                this.commandLayout.Size = new global::System.Drawing.Size(233, 193);
                this.commandLayout.TabIndex = 250;
                // 
                // footerBarPanel
                // 
                this.footerBarPanel.Controls.Add(this.avatarInfoLabel);
                this.footerBarPanel.Controls.Add(this.avatarLine);
                this.footerBarPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.footerBarPanel.Location = new global::System.Drawing.Point(0, 0);
                this.footerBarPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.footerBarPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578766);
                this.footerBarPanel.Size = new global::System.Drawing.Size(233, 22);
                this.footerBarPanel.TabIndex = 250;
                // 
                // avatarInfoLabel
                // 
                this.avatarInfoLabel.AutoSize = true;
                this.avatarInfoLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarInfoLabel.DoNotChangeFont = false;
                this.avatarInfoLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578782), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.avatarInfoLabel.ForeColor = global::System.Drawing.Color.Black;
                this.avatarInfoLabel.Location = new global::System.Drawing.Point(3, 0);
                this.avatarInfoLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578796);
                this.avatarInfoLabel.Size = new global::System.Drawing.Size(118, 14);
                this.avatarInfoLabel.TabIndex = 249;
                this.avatarInfoLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578818);
                // 
                // avatarLine
                // 
                this.avatarLine.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
                this.avatarLine.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.avatarLine.Location = new global::System.Drawing.Point(6, 16);
                this.avatarLine.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578862);
                this.avatarLine.Size = new global::System.Drawing.Size(221, 2);
                this.avatarLine.TabIndex = 251;
                // 
                // okPanel
                // 
                this.okPanel.Controls.Add(this.objectGrid);
                this.okPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.okPanel.Location = new global::System.Drawing.Point(0, 22);
                this.okPanel.Margin = new global::System.Windows.Forms.Padding(0);
                this.okPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578898);
                this.okPanel.Padding = new global::System.Windows.Forms.Padding(3, 1, 3, 3);
                this.okPanel.Size = new global::System.Drawing.Size(233, 171);
                this.okPanel.TabIndex = 251;
                // 
                // objectGrid
                // 
                this.objectGrid.AllowUserToAddRows = false;
                this.objectGrid.AllowUserToDeleteRows = false;
                this.objectGrid.AllowUserToResizeRows = false;
                this.objectGrid.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                this.objectGrid.BackgroundColor = global::System.Drawing.Color.White;
                this.objectGrid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.objectGrid.ColumnHeadersVisible = false;
                this.objectGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.objectGrid.GridColor = global::System.Drawing.Color.White;
                this.objectGrid.Location = new global::System.Drawing.Point(3, 1);
                this.objectGrid.Margin = new global::System.Windows.Forms.Padding(3, 10, 3, 3);
                this.objectGrid.MultiSelect = false;
                this.objectGrid.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578914);
                this.objectGrid.ReadOnly = true;
                this.objectGrid.RowHeadersVisible = false;
                this.objectGrid.RowTemplate.Height = 19;
                this.objectGrid.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                this.objectGrid.Size = new global::System.Drawing.Size(227, 167);
                this.objectGrid.TabIndex = 254;
                this.objectGrid.SelectionChanged += new global::System.EventHandler(this.OnObjectGridSelectionChanged);
                // 
                // contentPanel
                // 
                this.contentPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
                this.contentPanel.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
                this.contentPanel.Controls.Add(this.radioPanel);
                this.contentPanel.Controls.Add(this.captureModeLabel);
                this.contentPanel.Controls.Add(this.localAvatarRadioButton);
                this.contentPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.contentPanel.IsRoundedPanel = true;
                this.contentPanel.Location = new global::System.Drawing.Point(5, 36);
                this.contentPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578950);
                this.contentPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
                this.contentPanel.Size = new global::System.Drawing.Size(751, 38);
                this.contentPanel.TabIndex = 1;
                this.contentPanel.XPosition = 3;
                this.contentPanel.YPosition = 3;
                // 
                // localAvatarRadioButton
                // 
                this.localAvatarRadioButton.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.localAvatarRadioButton.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578976), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
                this.localAvatarRadioButton.Location = new global::System.Drawing.Point(110, 8);
                this.localAvatarRadioButton.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(578990);
                this.localAvatarRadioButton.RadioButtonFont = null;
                this.localAvatarRadioButton.SelectedItem = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579026);
                this.localAvatarRadioButton.SelectedItemIndex = 1;
                this.localAvatarRadioButton.SelectedValue = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579054);
                this.localAvatarRadioButton.SetRadioCaption = new string[]{
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579070),
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579086),
            global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579122)};
                this.localAvatarRadioButton.SetTotalColumns = 3;
                this.localAvatarRadioButton.Size = new global::System.Drawing.Size(43, 24);
                this.localAvatarRadioButton.TabIndex = 249;
                this.localAvatarRadioButton.TotalRadioButtons = 3;
                this.localAvatarRadioButton.Visible = false;
                this.localAvatarRadioButton.OnRadioButtonClick += new global::System.EventHandler(this.OnPlaceholderEvent);
                // 
                // captureModeLabel
                // 
                this.captureModeLabel.AutoSize = true;
                this.captureModeLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.captureModeLabel.DoNotChangeFont = false;
                this.captureModeLabel.Font = new global::System.Drawing.Font(global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579160), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
                this.captureModeLabel.ForeColor = global::System.Drawing.Color.Black;
                this.captureModeLabel.Location = new global::System.Drawing.Point(13, 12);
                this.captureModeLabel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579174);
                this.captureModeLabel.Size = new global::System.Drawing.Size(89, 14);
                this.captureModeLabel.TabIndex = 248;
                this.captureModeLabel.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579194);
                // 
                // radioPanel
                // 
                this.radioPanel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
                this.radioPanel.Controls.Add(this.GlobalAvatarRadio);
                this.radioPanel.Controls.Add(this.LocalAvatarRadio);
                this.radioPanel.Controls.Add(this.AvatarRadio);
                this.radioPanel.Location = new global::System.Drawing.Point(104, 8);
                this.radioPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579228);
                this.radioPanel.Size = new global::System.Drawing.Size(360, 24);
                this.radioPanel.TabIndex = 251;
                // 
                // GlobalAvatarRadio
                // 
                this.GlobalAvatarRadio.AutoSize = true;
                this.GlobalAvatarRadio.Location = new global::System.Drawing.Point(245, 3);
                this.GlobalAvatarRadio.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579244);
                this.GlobalAvatarRadio.Size = new global::System.Drawing.Size(108, 17);
                this.GlobalAvatarRadio.TabIndex = 2;
                this.GlobalAvatarRadio.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579286);
                this.GlobalAvatarRadio.UseVisualStyleBackColor = true;
                this.GlobalAvatarRadio.Click += new global::System.EventHandler(this.OnDesktopRadioChanged);
                // 
                // LocalAvatarRadio
                // 
                this.LocalAvatarRadio.AutoSize = true;
                this.LocalAvatarRadio.Location = new global::System.Drawing.Point(127, 3);
                this.LocalAvatarRadio.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579324);
                this.LocalAvatarRadio.Size = new global::System.Drawing.Size(104, 17);
                this.LocalAvatarRadio.TabIndex = 1;
                this.LocalAvatarRadio.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579364);
                this.LocalAvatarRadio.UseVisualStyleBackColor = true;
                this.LocalAvatarRadio.Click += new global::System.EventHandler(this.OnWindowRadioChanged);
                // 
                // AvatarRadio
                // 
                this.AvatarRadio.AutoSize = true;
                this.AvatarRadio.Checked = true;
                this.AvatarRadio.Location = new global::System.Drawing.Point(9, 3);
                this.AvatarRadio.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579400);
                this.AvatarRadio.Size = new global::System.Drawing.Size(64, 17);
                this.AvatarRadio.TabIndex = 0;
                this.AvatarRadio.TabStop = true;
                this.AvatarRadio.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579422);
                this.AvatarRadio.UseVisualStyleBackColor = true;
                this.AvatarRadio.Click += new global::System.EventHandler(this.OnRegionRadioChanged);
                // 
                // headerPanel
                // 
                this.headerPanel.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
                this.headerPanel.Dock = global::System.Windows.Forms.DockStyle.Top;
                this.headerPanel.ExampleVisible = true;
                this.headerPanel.HeaderText = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579438);
                this.headerPanel.HelpIndexExample = 5270;
                this.headerPanel.HelpIndexHowToUse = 5260;
                this.headerPanel.HelpIndexRounded = 0;
                this.headerPanel.HowToUseVisible = true;
                this.headerPanel.Location = new global::System.Drawing.Point(0, 0);
                this.headerPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579470);
                this.headerPanel.RoundedHelp = false;
                this.headerPanel.Size = new global::System.Drawing.Size(762, 44);
                this.headerPanel.TabIndex = 0;
                this.headerPanel.VersionText = null;
                this.headerPanel.VersionTextVisible = false;
                // 
                // footerPanel
                // 
                this.footerPanel.CancelTabIndex = 1;
                this.footerPanel.Dock = global::System.Windows.Forms.DockStyle.Bottom;
                this.footerPanel.Location = new global::System.Drawing.Point(0, 526);
                this.footerPanel.MousePointer = TA.CustomControls.AAFooterPanel.MouseSymbol.Arrow;
                this.footerPanel.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579492);
                this.footerPanel.SaveTabIndex = 0;
                this.footerPanel.Size = new global::System.Drawing.Size(762, 37);
                this.footerPanel.TabIndex = 3;
                this.footerPanel.OnSaveClick += new global::System.EventHandler(this.OnOkClicked);
                this.footerPanel.OnCancelClick += new global::System.EventHandler(this.OnCancelClick);
                // 
                // frmSMARTRecorder
                // 
                this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
                this.ClientSize = new global::System.Drawing.Size(762, 563);
                this.Controls.Add(this.MainPanel);
                this.Controls.Add(this.SidePanel);
                this.Controls.Add(this.contentPanel);
                this.Controls.Add(this.headerPanel);
                this.Controls.Add(this.footerPanel);
                this.DoubleBuffered = true;
                this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.KeyPreview = true;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579514);
                this.ShowInTaskbar = false;
                this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = global::ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(579550);
                this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
                this.Load += new global::System.EventHandler(this.FormLoaded);
                this.Resize += new global::System.EventHandler(this.OnRadioCheckedChanged);
                this.MainPanel.ResumeLayout(false);
                this.MainPanel2.ResumeLayout(false);
                this.MainPanel2.PerformLayout();
                this.SecondaryPanel.ResumeLayout(false);
                this.avatarLayout.ResumeLayout(false);
                this.avatarLayout.PerformLayout();
                this.avatarPanel.ResumeLayout(false);
                this.avatarPanel.PerformLayout();
                this.folderPanel.ResumeLayout(false);
                this.folderPanel.PerformLayout();
                this.windowNamePanel.ResumeLayout(false);
                this.windowNamePanel.PerformLayout();
                this.percentagePanel.ResumeLayout(false);
                this.percentagePanel.PerformLayout();
                this.idPanel.ResumeLayout(false);
                this.idPanel.PerformLayout();
                this.thumbnailHostPanel.ResumeLayout(false);
                this.thumbnailHostPanel.PerformLayout();
                this.actionDetailPanel.ResumeLayout(false);
                this.actionDetailPanel.PerformLayout();
                this.OuterPanel.ResumeLayout(false);
                this.ObjectPanel.ResumeLayout(false);
                this.LayoutTable.ResumeLayout(false);
                this.gridHostPanel.ResumeLayout(false);
                this.objectHeaderFlow.ResumeLayout(false);
                this.objectHeaderFlow.PerformLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.ImagePreview)).EndInit();
                this.rightPanel.ResumeLayout(false);
                ((global::System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
                this.AvatarPanel.ResumeLayout(false);
                this.AvatarPanel.PerformLayout();
                this.refreshPanel.ResumeLayout(false);
                this.refreshPanel.PerformLayout();
                this.DetailPanel.ResumeLayout(false);
                this.mainLayout.ResumeLayout(false);
                this.imagePanel.ResumeLayout(false);
                ((global::System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).EndInit();
                this.cancelPanel.ResumeLayout(false);
                this.cancelPanel.PerformLayout();
                this.CoordinatePanel.ResumeLayout(false);
                this.detailLayout.ResumeLayout(false);
                this.detailLayout.PerformLayout();
                this.mousePanel.ResumeLayout(false);
                this.mousePanel.PerformLayout();
                this.ComboPanel.ResumeLayout(false);
                this.ComboPanel.PerformLayout();
                this.avatarComboPanel.ResumeLayout(false);
                this.ContentPanel2.ResumeLayout(false);
                this.avatarNameLayout.ResumeLayout(false);
                this.windowTitleFlow.ResumeLayout(false);
                this.windowTitleFlow.PerformLayout();
                this.historyPanel.ResumeLayout(false);
                this.historyPanel.PerformLayout();
                this.avatarHostPanel.ResumeLayout(false);
                this.AvatarHostPanel.ResumeLayout(false);
                ((global::System.ComponentModel.ISupportInitialize)(this.AvatarView)).EndInit();
                this.ContentPanel.ResumeLayout(false);
                this.ContentPanel.PerformLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.BackgroundPicture)).EndInit();
                this.SidePanel.ResumeLayout(false);
                this.FramePanel.ResumeLayout(false);
                this.commandLayout.ResumeLayout(false);
                this.footerBarPanel.ResumeLayout(false);
                this.footerBarPanel.PerformLayout();
                this.okPanel.ResumeLayout(false);
                ((global::System.ComponentModel.ISupportInitialize)(this.objectGrid)).EndInit();
                this.contentPanel.ResumeLayout(false);
                this.contentPanel.PerformLayout();
                this.radioPanel.ResumeLayout(false);
                this.radioPanel.PerformLayout();
                this.ResumeLayout(false);
            }
        }
    }
}
