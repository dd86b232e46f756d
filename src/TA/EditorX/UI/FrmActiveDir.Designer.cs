namespace TA.EditorX.UI
{
    using Licensing;
	using TA.CustomControls;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Automation.Core.TaskModel.CommandModel;

  [LicenseProvider(typeof(LicenseKeyProvider))]
   	public partial class FrmActiveDir : Form
  	{
		private IContainer components;
		private AACompletePanel completePanel;
		private AALineControl firstLine;
		private AALabel firstLabel;
		private AALineControl secondLine;
		private AALabel secondLabel;
		private AALabel thirdLabel;
		private AALabel fourthLabel;
		private AATextBox nameTextBox;
		private AATextBox pathTextBox;
		private AALabel pathLabel;
		private AALabel noteLabel;
		private AATextBox noteTextBox;
		private Panel checkboxPanel;
		private AACheckBox recursiveCheckBox;
		private AACheckBox optionCheckBox;
		private AACheckBox followReferralsCheckBox;
		private AACheckBox includeGroupsCheckBox;
		private Panel credentialsPanel;
		private AACheckBox anonymousCheckBox;
		private AACheckBox credentialsCheckBox;
		private AATextBox userTextBox;
		private AALabel userLabel;
		private AATextBox domainTextBox;
		private AALabel domainLabel;
		private Panel firstSectionPanel;
		private AATextBox secondaryTextBox;
		private AALabel secondaryLabel;
		private AALabel portNumberLabel;
		private AATextBox pathInputTextBox;
		private AATextBox baseDnTextBox;
		private AALabel baseDnLabel;
		private AALabel filterLabel;
		private AATextBox filterTextBox;
		private AATextBox scopeTextBox;
		private AALabel scopeLabel;
		private AALabel timeoutLabel;
		private AATextBox timeoutTextBox;
		private AATextBox limitTextBox;
		private AALabel limitLabel;
		private AALabel attributesLabel;
		private AATextBox attributesTextBox;
		private AATextBox sizeTextBox;
		private AALabel sizeLabel;
		private AALabel sortLabel;
		private AATextBox sortTextBox;
		private Panel advancedPanel;
		private AALineControl secondaryLine;
		private AALabel captionLabel;
		private AACombobox scopeCombo;
		private AALabel modeLabel;
		private AALineControl thirdLine;
		private AALabel descriptionLabel;
		private Panel filterPanel;
		private AATextBox resultsTextBox;
		private AALabel resultsCountLabel;
		private AATextBox sortKeyTextBox;
		private AALabel sortKeyLabel;
		private AATextBox pageSizeTextBox;
		private AALabel pageSizeLabel;
		private Panel nameRowPanel;
		private AATextBox previewTextBox;
		private AALabel previewLabel;
		private AATextBox previewPathTextBox;
		private AALabel nameLabel;
		private AALineControl fourthLine;
		private AALabel aliasLabel;
		private AALabel aliasDescLabel;
		private AALineControl fifthLine;
		private Panel buttonsPanel;
		private AALabel groupLabel;
		private AATextBox groupTextBox;
		private AALabel membersLabel;
		private AACommandButton okButton;
		private AACommandButton cancelButton;
		private AAListView entryList;
		private Panel bottomPanel;
		private AALabel schemeLabel;
		private AARadioButton ldapRadio;
		private AALabel radioLabel;
		private AARadioButton ssoRadio;
		private Panel footerPanel;
		private AALabel modeDescLabel;
		private AARadioButton groupRadioButton;
		private AALabel browseLabel;
		private Panel expressionPanel;
		private AALabel hintLabel;
		private AALabel hostNameLabel;
		private AATextBox expressionTextBox;
		private AARadioButton constantRadioButton;
		private AALabel comboLabel;
		private AACombobox encodingCombo;
		private AATextBox encodingTextBox;
		private AALabel encodingLabel;
		private Panel browsePanel;
		private AACommandButton helpButton;
		private AARadioButton anyRadio;
		private AAF2Tip f2Tip;
		private AATextBox commentTextBox;
		private AACommandButton applyButton;
		private ColumnHeader nameColumn;
		private ColumnHeader valueColumn;
		private Panel alternatePanel;
		private AATextBox memberTextBox;
		private AALabel memberLabel;
		private AATextBox ownerTextBox;
		private AALabel ownerLabel;
		private AATextBox descriptionTextBox;
		private AALabel descriptionLabel2;
		private AALabel extraLabel;
		private List<Panel> panels;
		private ICommand command;

		/// <summary>
		/// Creates the editor of an Active Directory command <paramref name="cmd"/>.
		/// </summary>
		public FrmActiveDir(ICommand cmd)
		{
			this.command = cmd;
			this.InitializeComponent();
			this.Icon = Automation.Common.Routines.GetWindowIcon();
		}

    		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.completePanel = new AACompletePanel();
			this.nameRowPanel = new Panel();
			this.aliasLabel = new AALabel();
			this.nameLabel = new AALabel();
			this.pathTextBox = new AATextBox();
			this.credentialsPanel = new Panel();
			this.browseLabel = new AALabel();
			this.commentTextBox = new AATextBox();
			this.applyButton = new AACommandButton();
			this.domainLabel = new AALabel();
			this.userLabel = new AALabel();
			this.userTextBox = new AATextBox();
			this.anonymousCheckBox = new AACheckBox();
			this.credentialsCheckBox = new AACheckBox();
			this.buttonsPanel = new Panel();
			this.entryList = new AAListView();
			this.nameColumn = new ColumnHeader();
			this.valueColumn = new ColumnHeader();
			this.okButton = new AACommandButton();
			this.cancelButton = new AACommandButton();
			this.firstSectionPanel = new Panel();
			this.secondaryLabel = new AALabel();
			this.secondaryTextBox = new AATextBox();
			this.pathInputTextBox = new AATextBox();
			this.checkboxPanel = new Panel();
			this.recursiveCheckBox = new AACheckBox();
			this.includeGroupsCheckBox = new AACheckBox();
			this.advancedPanel = new Panel();
			this.captionLabel = new AALabel();
			this.descriptionLabel = new AALabel();
			this.scopeCombo = new AACombobox();
			this.expressionPanel = new Panel();
			this.hintLabel = new AALabel();
			this.expressionTextBox = new AATextBox();
			this.extraLabel = new AALabel();
			this.hostNameLabel = new AALabel();
			this.constantRadioButton = new AARadioButton();
			this.comboLabel = new AALabel();
			this.encodingCombo = new AACombobox();
			this.encodingLabel = new AALabel();
			this.encodingTextBox = new AATextBox();
			this.footerPanel = new Panel();
			this.groupRadioButton = new AARadioButton();
			this.alternatePanel = new Panel();
			this.filterPanel = new Panel();
			this.bottomPanel = new Panel();
			this.browsePanel = new Panel();
			this.completePanel.SuspendLayout();
			this.SuspendLayout();
			//
			// completePanel
			//
			this.completePanel.Controls.Add(this.nameRowPanel);
			this.completePanel.Controls.Add(this.credentialsPanel);
			this.completePanel.Controls.Add(this.buttonsPanel);
			this.completePanel.Controls.Add(this.firstSectionPanel);
			this.completePanel.Controls.Add(this.checkboxPanel);
			this.completePanel.Controls.Add(this.advancedPanel);
			this.completePanel.Controls.Add(this.expressionPanel);
			this.completePanel.Controls.Add(this.footerPanel);
			this.completePanel.Controls.Add(this.alternatePanel);
			this.completePanel.Controls.Add(this.filterPanel);
			this.completePanel.Controls.Add(this.bottomPanel);
			this.completePanel.Controls.Add(this.browsePanel);
			this.completePanel.Dock = DockStyle.Fill;
			this.completePanel.HeaderText = "Active Directory";
			this.completePanel.Name = "completePanel";
			this.completePanel.OnCancelClick += new System.EventHandler(this.OnCancelClick);
			//
			// nameRowPanel: the directory path
			//
			this.nameRowPanel.Controls.Add(this.aliasLabel);
			this.nameRowPanel.Controls.Add(this.pathTextBox);
			this.nameRowPanel.Controls.Add(this.nameLabel);
			this.nameRowPanel.Location = new Point(12, 50);
			this.nameRowPanel.Name = "nameRowPanel";
			this.nameRowPanel.Size = new Size(526, 50);
			this.aliasLabel.AutoSize = true;
			this.aliasLabel.Location = new Point(6, 6);
			this.aliasLabel.Name = "aliasLabel";
			this.aliasLabel.Text = "Directory path:";
			this.pathTextBox.Location = new Point(130, 3);
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.Size = new Size(383, 20);
			this.pathTextBox.TabIndex = 0;
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new Point(6, 30);
			this.nameLabel.Name = "nameLabel";
			//
			// credentialsPanel: the browsed path, or the user and authentication
			//
			this.credentialsPanel.Controls.Add(this.browseLabel);
			this.credentialsPanel.Controls.Add(this.commentTextBox);
			this.credentialsPanel.Controls.Add(this.applyButton);
			this.credentialsPanel.Controls.Add(this.domainLabel);
			this.credentialsPanel.Controls.Add(this.userLabel);
			this.credentialsPanel.Controls.Add(this.userTextBox);
			this.credentialsPanel.Controls.Add(this.anonymousCheckBox);
			this.credentialsPanel.Controls.Add(this.credentialsCheckBox);
			this.credentialsPanel.Location = new Point(12, 100);
			this.credentialsPanel.Name = "credentialsPanel";
			this.credentialsPanel.Size = new Size(526, 60);
			this.browseLabel.AutoSize = true;
			this.browseLabel.Location = new Point(6, 6);
			this.browseLabel.Name = "browseLabel";
			this.browseLabel.Text = "Browsed path:";
			this.commentTextBox.Location = new Point(130, 3);
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.Size = new Size(300, 20);
			this.commentTextBox.TabIndex = 1;
			this.applyButton.Location = new Point(438, 1);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new Size(75, 23);
			this.applyButton.TabIndex = 2;
			this.applyButton.Text = "Browse...";
			this.applyButton.Click += new System.EventHandler(this.OnBrowseClick);
			this.domainLabel.AutoSize = true;
			this.domainLabel.Location = new Point(6, 34);
			this.domainLabel.Name = "domainLabel";
			this.userLabel.AutoSize = true;
			this.userLabel.Location = new Point(6, 62);
			this.userLabel.Name = "userLabel";
			this.userLabel.Text = "User:";
			this.userLabel.Visible = false;
			this.userTextBox.Location = new Point(130, 59);
			this.userTextBox.Name = "userTextBox";
			this.userTextBox.Size = new Size(200, 20);
			this.userTextBox.Visible = false;
			this.anonymousCheckBox.Location = new Point(130, 86);
			this.anonymousCheckBox.Name = "anonymousCheckBox";
			this.anonymousCheckBox.Size = new Size(180, 20);
			this.anonymousCheckBox.Text = "Anonymous";
			this.anonymousCheckBox.Visible = false;
			this.credentialsCheckBox.Location = new Point(320, 86);
			this.credentialsCheckBox.Name = "credentialsCheckBox";
			this.credentialsCheckBox.Size = new Size(180, 20);
			this.credentialsCheckBox.Text = "Stored credentials";
			this.credentialsCheckBox.Visible = false;
			//
			// buttonsPanel: the groups list with its Add and Remove buttons
			//
			this.buttonsPanel.Controls.Add(this.entryList);
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Location = new Point(12, 160);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new Size(526, 170);
			this.nameColumn.Text = "Name";
			this.nameColumn.Width = 140;
			this.valueColumn.Text = "Path";
			this.valueColumn.Width = 270;
			this.entryList.Columns.AddRange(new ColumnHeader[] { this.nameColumn, this.valueColumn });
			this.entryList.FullRowSelect = true;
			this.entryList.HideSelection = false;
			this.entryList.Location = new Point(6, 3);
			this.entryList.Name = "entryList";
			this.entryList.Size = new Size(424, 160);
			this.entryList.TabIndex = 3;
			this.entryList.View = View.Details;
			this.okButton.Location = new Point(438, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "Add...";
			this.okButton.Click += new System.EventHandler(this.OnAddClick);
			this.cancelButton.Location = new Point(438, 32);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Remove";
			this.cancelButton.Click += new System.EventHandler(this.RemoveSelectedObject);
			//
			// firstSectionPanel
			//
			this.firstSectionPanel.Controls.Add(this.pathInputTextBox);
			this.firstSectionPanel.Controls.Add(this.secondaryLabel);
			this.firstSectionPanel.Controls.Add(this.secondaryTextBox);
			this.firstSectionPanel.Name = "firstSectionPanel";
			this.firstSectionPanel.Size = new Size(526, 30);
			this.firstSectionPanel.Visible = false;
			this.pathInputTextBox.Location = new Point(130, 3);
			this.pathInputTextBox.Name = "pathInputTextBox";
			this.pathInputTextBox.Size = new Size(383, 20);
			this.secondaryLabel.AutoSize = true;
			this.secondaryLabel.Location = new Point(270, 6);
			this.secondaryLabel.Name = "secondaryLabel";
			this.secondaryLabel.Visible = false;
			this.secondaryTextBox.Location = new Point(360, 3);
			this.secondaryTextBox.Name = "secondaryTextBox";
			this.secondaryTextBox.Size = new Size(153, 20);
			this.secondaryTextBox.Visible = false;
			//
			// checkboxPanel
			//
			this.checkboxPanel.Controls.Add(this.recursiveCheckBox);
			this.checkboxPanel.Controls.Add(this.includeGroupsCheckBox);
			this.checkboxPanel.Name = "checkboxPanel";
			this.checkboxPanel.Size = new Size(526, 30);
			this.checkboxPanel.Visible = false;
			this.recursiveCheckBox.Location = new Point(6, 3);
			this.recursiveCheckBox.Name = "recursiveCheckBox";
			this.recursiveCheckBox.Size = new Size(200, 20);
			this.recursiveCheckBox.Text = "Recursive";
			this.includeGroupsCheckBox.Location = new Point(220, 3);
			this.includeGroupsCheckBox.Name = "includeGroupsCheckBox";
			this.includeGroupsCheckBox.Size = new Size(200, 20);
			this.includeGroupsCheckBox.Text = "Include groups";
			//
			// advancedPanel
			//
			this.advancedPanel.Controls.Add(this.captionLabel);
			this.advancedPanel.Controls.Add(this.descriptionLabel);
			this.advancedPanel.Controls.Add(this.scopeCombo);
			this.advancedPanel.Name = "advancedPanel";
			this.advancedPanel.Size = new Size(526, 60);
			this.advancedPanel.Visible = false;
			this.captionLabel.AutoSize = true;
			this.captionLabel.Location = new Point(6, 6);
			this.captionLabel.Name = "captionLabel";
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new Point(6, 34);
			this.descriptionLabel.Name = "descriptionLabel";
			this.scopeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.scopeCombo.Location = new Point(130, 31);
			this.scopeCombo.Name = "scopeCombo";
			this.scopeCombo.Size = new Size(250, 21);
			//
			// expressionPanel
			//
			this.expressionPanel.Controls.Add(this.hintLabel);
			this.expressionPanel.Controls.Add(this.expressionTextBox);
			this.expressionPanel.Controls.Add(this.extraLabel);
			this.expressionPanel.Controls.Add(this.hostNameLabel);
			this.expressionPanel.Controls.Add(this.constantRadioButton);
			this.expressionPanel.Controls.Add(this.comboLabel);
			this.expressionPanel.Controls.Add(this.encodingCombo);
			this.expressionPanel.Controls.Add(this.encodingLabel);
			this.expressionPanel.Controls.Add(this.encodingTextBox);
			this.expressionPanel.Name = "expressionPanel";
			this.expressionPanel.Size = new Size(526, 135);
			this.expressionPanel.Visible = false;
			this.hintLabel.AutoSize = true;
			this.hintLabel.Location = new Point(6, 6);
			this.hintLabel.Name = "hintLabel";
			this.expressionTextBox.Location = new Point(84, 3);
			this.expressionTextBox.Name = "expressionTextBox";
			this.expressionTextBox.Size = new Size(437, 20);
			this.extraLabel.AutoSize = true;
			this.extraLabel.Name = "extraLabel";
			this.extraLabel.Visible = false;
			this.hostNameLabel.AutoSize = true;
			this.hostNameLabel.Location = new Point(6, 43);
			this.hostNameLabel.Name = "hostNameLabel";
			this.constantRadioButton.Location = new Point(84, 40);
			this.constantRadioButton.Name = "constantRadioButton";
			this.constantRadioButton.Size = new Size(300, 21);
			this.comboLabel.AutoSize = true;
			this.comboLabel.Location = new Point(6, 78);
			this.comboLabel.Name = "comboLabel";
			this.encodingCombo.Location = new Point(143, 75);
			this.encodingCombo.Name = "encodingCombo";
			this.encodingCombo.Size = new Size(250, 21);
			this.encodingLabel.AutoSize = true;
			this.encodingLabel.Location = new Point(6, 108);
			this.encodingLabel.Name = "encodingLabel";
			this.encodingTextBox.Location = new Point(143, 105);
			this.encodingTextBox.Name = "encodingTextBox";
			this.encodingTextBox.Size = new Size(250, 20);
			//
			// footerPanel
			//
			this.footerPanel.Controls.Add(this.groupRadioButton);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new Size(526, 25);
			this.footerPanel.Visible = false;
			this.groupRadioButton.Location = new Point(78, 1);
			this.groupRadioButton.Name = "groupRadioButton";
			this.groupRadioButton.Size = new Size(300, 21);
			//
			// alternatePanel, filterPanel, bottomPanel, browsePanel
			//
			this.alternatePanel.Name = "alternatePanel";
			this.alternatePanel.Visible = false;
			this.filterPanel.Name = "filterPanel";
			this.filterPanel.Visible = false;
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Visible = false;
			this.browsePanel.Name = "browsePanel";
			this.browsePanel.Visible = false;
			//
			// FrmActiveDir
			//
			this.ClientSize = new Size(550, 380);
			this.Controls.Add(this.completePanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmActiveDir";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Active Directory";
			this.completePanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.panels = new List<Panel> { this.nameRowPanel, this.credentialsPanel, this.buttonsPanel };
		}

		#endregion
  	}//END CLASS DEFINITION FrmActiveDir
}//END NAMESPACE TA.EditorX.UI
