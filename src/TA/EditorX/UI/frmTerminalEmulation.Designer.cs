namespace TA.EditorX.UI
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using TA.CustomControls;

    using Automation.Core;
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class frmTerminalEmulation:global::System.Windows.Forms.Form
    {
        private const string StartRowInvalidMessage = "Please enter a valid 'Start Row'(>0).";
        private const string EndRowInvalidMessage = "Please enter a valid 'End Row'(>0).";
        private const string StartRowGreaterThanEndRowMessage = "'Start Row' cannot be greater than 'End Row'";
        private const string StartColumnInvalidMessage = "Please enter a valid 'Start Column'(>0).";
        private const string EndColumnInvalidMessage = "Please enter a valid 'End Column'(>0).";
        private const string StartColumnGreaterThanEndColumnMessage = "'Start Column' cannot be greater than 'End Column'";
        private const string FirstTagInvalidMessage = "Please enter a valid '<Tag>'(>0).";
        private const string SecondTagInvalidMessage = "Please enter a valid '<Tag>'(>0).";
        private const string SetRowInvalidMessage = "Please enter a valid 'Set Row'(>0).";
        private const string SetColumnInvalidMessage = "Please enter a valid 'Set Column'(>0).";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlHeader;
        private AALabel lblHeader;
        private AALineControl lineHeader;
        private System.Windows.Forms.Panel pnlArea;
        private AARadioButton rdoArea;
        private AATextBox txtStartRow;
        private AALabel lblStartRow;
        private AATextBox txtEndRow;
        private AALabel lblEndRow;
        private AATextBox txtStartColumn;
        private AALabel lblStartColumn;
        private AALabel lblAreaTitle;
        private AALineControl lineArea;
        private AALabel lblSession;
        private AACombobox cmbSession;
        private System.Windows.Forms.Panel pnlSetText;
        private AATextBox txtSetText;
        private AALabel lblSetText;
        private AALabel lblSetTextTitle;
        private AALineControl lineSetText;
        private AAF2Tip tipSetText;
        private System.Windows.Forms.Panel pnlSendKeys;
        private AATextBox txtSendKeys;
        private AALabel lblSendKeys;
        private AALabel lblSendKeysTitle;
        private AALineControl lineSendKeys;
        private AACheckBox chkSendKeysWait;
        private AALabel lblSendKeysWait;
        private AACheckBox chkSendKeysTimeout;
        private AATextBox txtSendKeysTimeout;
        private AACombobox cmbSendKeysKey;
        private AACombobox cmbSendKeysModifier;
        private AALabel lblSendKeysKey;
        private AAF2Tip tipSendKeys;
        private System.Windows.Forms.Panel pnlGetText;
        private AAF2Tip tipGetText;
        private AACombobox cmbGetTextVariable;
        private AALabel lblGetTextVariable;
        private AATextBox txtGetTextEndColumn;
        private AALabel lblGetTextEndColumn;
        private AALabel lblGetTextTitle;
        private AALineControl lineGetText;
        private AALabel lblGetTextStartRow;
        private AATextBox txtGetTextStartRow;
        private AALabel lblGetTextEndRow;
        private AATextBox txtGetTextEndRow;
        private AATextBox txtGetTextStartColumn;
        private AALabel lblGetTextStartColumn;
        private AATextBox txtGetTextTag;
        private AALabel lblGetTextTag;
        private AALabel lblGetTextWait;
        private AATextBox txtGetTextWait;
        private AACombobox cmbGetTextSource;
        private AALabel lblGetTextSource;
        private AACheckBox chkGetTextTrim;
        private System.Windows.Forms.Panel pnlGetField;
        private AATextBox txtFieldRow;
        private AALabel lblFieldRow;
        private AATextBox txtFieldColumn;
        private AATextBox txtFieldLength;
        private AALabel lblFieldColumn;
        private AALabel lblFieldLength;
        private AAF2Tip tipGetField;
        private AACombobox cmbFieldVariable;
        private AALabel lblFieldVariable;
        private AATextBox txtFieldIndex;
        private AALabel lblFieldIndex;
        private AALabel lblGetFieldTitle;
        private AALineControl lineGetField;
        private System.Windows.Forms.Panel pnlSearchText;
        private AATextBox txtSearchRow;
        private AATextBox txtSearchColumn;
        private AALabel lblSearchRow;
        private AALabel lblSearchColumn;
        private AAF2Tip tipSearchText;
        private AACombobox cmbSearchVariable;
        private AALabel lblSearchVariable;
        private AATextBox txtSearchText;
        private AALabel lblSearchText;
        private AALabel lblSearchTextTitle;
        private AALineControl lineSearchText;
        private AALabel lblSearchTimeout;
        private AATextBox txtSearchTimeout;
        private System.Windows.Forms.Panel pnlWait;
        private AATextBox txtWaitText;
        private AALabel lblWaitText;
        private AACheckBox chkWaitCaseSensitive;
        private AATextBox txtWaitTimeout;
        private AALabel lblWaitTimeout;
        private AACheckBox chkWaitForText;
        private AAF2Tip tipWait;
        private AATextBox txtWaitSeconds;
        private AALabel lblWaitSeconds;
        private AAPanel pnlMain;
        private AAHeaderPanel headerPanel;
        private AAFooterPanel footerPanel;
        private AACommandButton btnHelp;
        private AAPanel pnlContent;
        private AALabel lblAction;
        private AACombobox cmbAction;
        private AALineControl lineAction;
        private System.Windows.Forms.Panel pnlScreen;
        private AALineControl lineScreen;
        private AARadioButton rdoAllScreen;
        private AALabel lblScreenTitle;
        private System.Windows.Forms.Panel pnlCursor;
        private AALineControl lineCursor;
        private AALabel lblCursorTitle;
        private AALabel lblSetRow;
        private AATextBox txtSetRow;
        private AATextBox txtSetColumn;
        private AALabel lblSetColumn;
        private System.Windows.Forms.Panel pnlConnect;
        private AALineControl lineConnect;
        private AALabel lblConnectTitle;
        private AALabel lblHost;
        private AATextBox txtHost;
        private AACommandButton btnSave;
        private AACommandButton btnCancel;
        private AAF2Tip tipMain;

        private global::Automation.Core.TaskModel.CommandModel.ICommand command;

        private int screenRows;
        private int screenColumns;
        private string[] actionNames;
        private string[] keyNames;
        private string[] terminalTypes;
        private string[] variableNames;
        private string[] sessionNames;
        private AdvanceNormalMode advanceNormalMode;

        private string sessionName;
        private string terminalType;
        private string hostName;
        private string port;
        private string connectionTimeout;

        private string startRow;
        private string endRow;
        private string startColumn;
        private string endColumn;
        private string textValue;
        private string variableName;
        private string keystrokes;

        private bool isEditMode;
        private bool isLoaded;
        private bool isAdvancedMode;
        private bool isChanged;
        private string selectedAction;

        private string cursorRow;
        private string cursorColumn;
        private string searchText;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
