namespace TA.EditorX.UI
{
    using Licensing;
	using TA.CustomControls;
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

    		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

  	}//END CLASS DEFINITION FrmActiveDir
}//END NAMESPACE TA.EditorX.UI
