/*
 * Runs the dialog that edits a PDF command's settings: a radio list offers seven actions, and the
 * form shows only the panel of inputs for the chosen one. The constructor builds the controls and
 * a PDF library object. Load widens the form. Shown then applies the default mode, narrows the
 * form and loads the command's stored "Mode" parameter, which may switch the panel again.
 * changeMode hides every mode panel, shows the chosen one and resizes pnlSubView, pnlMain and the
 * form to fit it. Text boxes and lists in the panels send F2 to a variable picker tied to the same
 * command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TA.CustomControls;
using Automation.Common;
using Automation.Core.TaskModel.CommandModel;
using ProcessMemory;

namespace TA.EditorX.UI
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class FrmPDFIntegration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filter for a file dialog in the usual Windows Forms shape: a description, a bar, then
        /// the file pattern.
        /// </summary>
        private const string FILTER_SPEC = "Pdf files (*.pdf)|*.pdf";
        private const string INVALID_FILE_TYPE_PDF_EXTENSION = "Invalid file type. Please enter file name with a .pdf extension.";
        private const string INVALID_FILE_TYPE_TXT_EXTENSION = "Invalid file type. Please enter file name with a .txt extension.";
        private const string ENCRYPTED_FILE = "Selected file is encrypted. Continue without password?";
        private const string SELECT_IMAGE_TYPE = "Please select image type from the list.";
        private const string SELECT_COLOR_FORMAT = "Please select color format from the list.";
        private const string NO_FIELD_ADDED = "No field added. Please add at least one field.";
        private const string MERGE_FILE_COUNT = "Please select at least two files to merge.";
        private const string ENCRYPTED_FILE_PASSWORD_REQUIRED = "Selected file is encrypted. Please enter password.";
        private const string PAGE_RANGE_INVALID = "Please enter a valid page range.";
        private const string PER_PAGE_INVALID = "Please enter a valid 'per page(s)' value.";
        private const string NOT_AN_ENCRYPTED_FILE = "Selected PDF file is not encrypted. Please select an encrypted file. ";
        private const string BOOKMARK_LEVEL = "Plaese select a bookmark level.";
        private const string SAME_FILE_NAMES = "File names are same. Please re-enter.";
        private const string DELETE_CONFIRMATION = "Are you sure you want to delete selected item(s)?";
        private const string JPEG_COMPRESSION_BLANK = "'JPEG Quality' can not be blank.Please re-enter.";
        private const string X_RESOLUTION_BLANK = "'X Resolution' can not be blank.Please re-enter.";
        private const string Y_RESOLUTION_BLANK = "'Y Resolution' can not be blank.Please re-enter.";
        private const string RESOLUTION_RANGE = "Resolution should > 0 and < 1200.Please re-enter";
        private const string NO_BATCH = "No records selected to delete. Please select record.";
        private const string SAME_USER_OWNER_PASS = "User and Owner password should not be same. Please re-enter";

        /// <summary>
        /// PDF library object created and unlocked in the constructor, so it exists for the whole
        /// life of the form.
        /// </summary>
        QuickPDFDLL0816.PDFLibrary m_PdfLib;

        List<Dictionary<int, int>> pdfRange = null;
        /// <summary>
        /// True from construction until the Shown handler has applied the first mode and loaded the
        /// command's values.
        /// </summary>
        bool shouldRepaint = false;
        /// <summary>
        /// Command whose "Mode" parameter fills the controls and which is passed to the F2 variable
        /// picker.
        /// </summary>
        Automation.Core.TaskModel.CommandModel.ICommand refCmd;
        bool _languageCheck = false;
        bool _allowCallsToPageSelection = false;

        private System.ComponentModel.IContainer components;
        private AAHeaderPanel headerPanel;
        private AAFooterPanel footerPanel;
        private AAPanel pnlMain;
        private System.Windows.Forms.Panel pnlModes;
        private AARadioButton rbModes;
        private AALabel lblSelectMode;
        private AALineControl lineMode;
        private AAPanel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private AAF2Tip f2TipMain;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlSubView;
        private System.Windows.Forms.Panel pnlNormalViews;
        private System.Windows.Forms.NumericUpDown nudNormalValue;
        private AALabel lblNormalValue;
        private AAF2Tip f2TipNormal1;
        private AAF2Tip f2TipNormal2;
        private AATextBox txtNormal1;
        private AALabel lblNormal1;
        private AATextBox txtNormal2;
        private AALabel lblNormal2;
        private AAF2Tip f2TipNormal3;
        private AATextBox txtNormal3;
        private AALabel lblNormal3;
        private AACombobox cmbNormal1;
        private AALabel lblNormalCombo1;
        private AAF2Tip f2TipNormalFile;
        private AABrowseControl browseNormalFile;
        private AALabel lblNormalFile;
        private AALabel lblNormal4;
        private AALabel lblNormal5;
        private System.Windows.Forms.NumericUpDown nudNormal1;
        private System.Windows.Forms.NumericUpDown nudNormal2;
        private AALabel lblNormal6;
        private AALabel lblNormalCombo2;
        private AACombobox cmbNormal2;
        private AARadioButton rbNormal;
        private AAF2Tip f2TipNormalOutput;
        private AABrowseControl browseNormalOutput;
        protected internal AACommandButton BtnNormalView;
        private AALabel lbMode;
        private AALineControl lineSubView;
        private System.Windows.Forms.Panel pnlMerge;
        private AACommandButton btnMergeAdd;
        private AACommandButton btnMergeRemove;
        private System.Windows.Forms.DataGridView dgvMergeFiles;
        private AAF2Tip f2TipMergeOutput;
        private AABrowseControl browseMergeOutput;
        private AALabel lblMergeOutput;
        private AALabel lblMergeFiles;
        private AARadioButton rbMerge;
        private AATextBox txtMerge;
        private System.Windows.Forms.Panel pnlBottom;
        protected internal AACommandButton btnAdvancedView;
        private AAF2Tip f2TipMerge;
        private System.Windows.Forms.Panel pnlConvertImage;
        private AAF2Tip f2TipImageInput;
        private AABrowseControl browseImageInput;
        private AAF2Tip f2TipImagePassword;
        private AATextBox txtImagePassword;
        private AALabel lblImagePassword;
        private AAF2Tip f2TipImageOutput;
        private AABrowseControl browseImageOutput;
        private AALabel lblImageOutput;
        private AALabel lblImageInput;
        private System.Windows.Forms.Panel pnlExtract;
        private AACombobox cmbExtract;
        private AATextBox txtExtract1;
        private AATextBox txtExtract2;
        private AAF2Tip f2TipExtractInput;
        private AABrowseControl browseExtractInput;
        private AAF2Tip f2TipExtract1;
        private AAF2Tip f2TipExtract2;
        private AATextBox txtExtract3;
        private AALabel lblExtract3;
        private AATextBox txtExtract4;
        private AALabel lblExtract4;
        private AAF2Tip f2TipExtract5;
        private AATextBox txtExtract5;
        private AALabel lblExtract5;
        private AAF2Tip f2TipExtractOutput;
        private AABrowseControl browseExtractOutput;
        private AALabel lblExtractOutput;
        private AALabel lblExtractInput;
        private System.Windows.Forms.Panel pnlDecrypt;
        private AATextBox txtDecryptPassword;
        private AAF2Tip f2TipDecryptInput;
        private AABrowseControl browseDecryptInput;
        private AAF2Tip f2TipDecryptPassword;
        private AATextBox txtDecrypt2;
        private AALabel lblDecryptPassword;
        private AAF2Tip f2TipDecryptOutput;
        private AABrowseControl browseDecryptOutput;
        private AALabel lblDecryptOutput;
        private AALabel lblDecryptInput;
        private System.Windows.Forms.Panel pnlEncrypt;
        private AARadioButton rbEncryptLevel;
        private AAF2Tip f2TipUserPassword;
        private AAF2Tip f2TipOwnerPassword;
        private AATextBox txtUserPassword;
        private AALabel lblUserPassword;
        private AATextBox txtOwnerPassword;
        private AALabel lblOwnerPassword;
        private AAF2Tip f2TipEncryptOutput;
        private AABrowseControl browseEncryptOutput;
        private AAF2Tip f2TipEncryptInput;
        private AABrowseControl browseEncryptInput;
        private AALabel lblEncryptOutput;
        private AALabel lblEncryptInput;
        private System.Windows.Forms.Panel pnlAddForm;
        private AAF2Tip f2TipFormInput;
        private AABrowseControl browseFormInput;
        private AALabel lblFormInput;
        private AACommandButton btnFieldAdd;
        private AACommandButton btnFieldDelete;
        private AALabel lblFormFields;
        protected internal System.Windows.Forms.DataGridView dgvFormFields;
        private AACommandButton btnFieldUpdate;
        private AAF2Tip f2TipFieldName;
        private AAF2Tip f2TipFieldValue;
        private AATextBox txtFieldName;
        private AALabel lblFieldName;
        private AATextBox txtFieldValue;
        private AALabel lblFieldValue;
        private AAF2Tip f2TipFormOutput;
        private AATextBox txtFormOutput;
        private AALabel lblFormOutput;
        private AARadioButton rbFieldType1;
        private AARadioButton rbFieldType2;
        private AARadioButton rbFieldType3;
        private AACommandButton btnFieldMoveUp;
        private AACommandButton btnFieldMoveDown;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFieldSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField01;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField02;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField03;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField04;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField05;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField06;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField07;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField08;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField09;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField11;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField12;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField13;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField14;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField15;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField16;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField17;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField18;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField19;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField20;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField21;
        private AACheckBox chkFormOption;
        private AARadioButton rbFormOption;
        private AALabel lblFormOption;
        private AATextBox txtFormOption;
        private AACheckBox chkOption1;
        private AACheckBox chkOption2;
        private AACheckBox chkOption3;
        private AACheckBox chkOption4;
        private AACheckBox chkOption5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMergeSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMerge1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMerge2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMerge3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMerge4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMerge5;
        private System.Windows.Forms.Panel pnlPermissions;
        private AALabel lblPermissions;
        private AACheckBox chkPermission1;
        private AACheckBox chkPermission2;
        private AACheckBox chkPermission3;
        private AACheckBox chkPermission4;
        private AACheckBox chkPermission5;
        private AACheckBox chkPermission6;
        private AACheckBox chkPermission7;
        private AALabel lblInfo1;
        private AALabel lblInfo2;
        private AALabel lblInfo3;
        private AALabel lblInfo4;
        private AALabel lblInfo5;
        private AALabel lblInfo6;
        private AALabel lblInfo7;
        private AALabel lblInfo8;
        private AALabel lblInfo9;
        private AALabel lblInfo10;
        private AALabel lblInfo11;
        private AALabel lblInfo12;
        private AALabel lblInfo13;
        private AALabel lblInfo14;
        private AALabel lblInfo15;
        private AALabel lblInfo16;
        private AALabel lblInfo17;
        private AALabel lblInfo18;
        private AALabel lblInfo19;
        private System.Windows.Forms.Panel pnlColorMode;
        private System.Windows.Forms.RadioButton rbColor1;
        private System.Windows.Forms.RadioButton rbColor2;

        public FrmPDFIntegration(Automation.Core.TaskModel.CommandModel.ICommand cmd)
        {
            shouldRepaint = true;
            refCmd = cmd;
            // Must run before the Accept and Cancel buttons are assigned, because footerPanel and
            // its buttons are created inside InitializeComponent.
            InitializeComponent();
            this.Icon = Routines.GetWindowIcon();

            // Enter presses the footer's save button and Esc its cancel button.
            this.AcceptButton = this.footerPanel.aabtnSave;
            this.CancelButton = this.footerPanel.aabtnCancel;

            // F2 on the form itself shows help; each input built by InitRow also gets its own
            // handler, callF2.
            this.KeyDown += new KeyEventHandler(F2Support.ShowHelpOnKeyDown);

            // The library object is built from one stored resource string and unlocked with
            // another before anything else can call it.
            m_PdfLib = new QuickPDFDLL0816.PDFLibrary(ProcessMemoryPatcher.DecryptStringResource(20036));
            m_PdfLib.UnlockKey(ProcessMemoryPatcher.DecryptStringResource(20078));
        }

        /// <summary>
        /// Handles KeyDown for every input added by InitRow and ignores every key but F2. The
        /// sender's full type name is compared with two stored names to pick the cast. The picker
        /// opens only when that control's EnableF2Support is true; InitRow sets it for text boxes,
        /// while lists keep whatever value their class gives them.
        /// </summary>
        private void callF2(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                Control ctrl = (Control)c;
                if (ctrl.GetType().ToString().Equals(ProcessMemoryPatcher.DecryptStringResource(20132)))
                {
                    if (((TA.CustomControls.AATextBox)ctrl).EnableF2Support)
                    {
                        // Both branches pass the control, refCmd and the same flags, so text boxes
                        // and lists get the same picker options.
                        F2Support.ShowVaribleSelector(ctrl, refCmd, true, true, true, true, false, false, true);
                    }
                }
                else if (ctrl.GetType().ToString().Equals(ProcessMemoryPatcher.DecryptStringResource(20190)))
                {
                    if (((TA.CustomControls.AACombobox)ctrl).EnableF2Support)
                    {
                        F2Support.ShowVaribleSelector(ctrl, refCmd, true, true, true, true, false, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the mode radio list on a click. It reads the list's current item rather than
        /// the sender, so clicking the mode that is already chosen rebuilds the same layout.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeMode(this.rbModes.SelectedItem);
        }

        private void changeMode(string value)
        {
            // Narrowing comes first and hiding second. shrinkForm makes btnAdvancedView visible
            // and hideAllSubforms hides it again, so the button ends hidden for every mode except
            // the first branch, which turns it back on.
            shrinkForm();
            hideAllSubforms();
            // Layout is suspended while sizes and positions change together and resumed at the
            // end, so the form lays itself out once.
            this.SuspendLayout();
            // The heading text comes from the radio list's SelectedValue, not from the value
            // argument.
            this.lbMode.Text = this.rbModes.SelectedValue;
            // Each branch compares against the same resource ids used for the radio captions in
            // InitializeComponent, so a mode matches only when its string is identical. A value
            // that matches none leaves every panel hidden, yet the form height is still recomputed
            // from pnlMain's current height.
            if (value == ProcessMemoryPatcher.DecryptStringResource(20250))
            {
                this.btnAdvancedView.Visible = true;
                this.pnlNormalViews.Visible = true;
                this.pnlNormalViews.BringToFront();
                // Sub-view height is the panel plus the bottom strip plus 20 for the heading above
                // the panel at y 20. With the designer sizes that is 90 + 30 + 20 = 140. This
                // branch alone adds 5 to the strip's top: 140 - 30 + 5 = 115.
                this.pnlSubView.Height = this.pnlNormalViews.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height + 5;
                // pnlMain is sized to hold the radio list and the sub-view plus one more strip
                // height: 26 + 92 + 140 + 30 = 288.
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;

                // A list with nothing chosen is set to its first entry, so the page layout and
                // page mode lists show a value once this mode has been shown.
                if (this.cmbNormal1.SelectedIndex == -1) this.cmbNormal1.SelectedIndex = 0;
                if (this.cmbNormal2.SelectedIndex == -1) this.cmbNormal2.SelectedIndex = 0;
            }
            else if (value == ProcessMemoryPatcher.DecryptStringResource(20278))
            {
                // With the 120-pixel field panel, the sub-view is 170 and the strip's top is 140
                // (no extra 5), giving pnlMain 26 + 92 + 170 + 30 = 318.
                this.pnlSubView.Height = this.pnlAddForm.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height + 5;
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;
                this.pnlAddForm.Visible = true;
                this.pnlAddForm.BringToFront();
            }
            else if (value == ProcessMemoryPatcher.DecryptStringResource(20306))
            {
                this.pnlSubView.Height = this.pnlDecrypt.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height;
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;
                this.pnlDecrypt.Visible = true;
                this.pnlDecrypt.BringToFront();
            }
            else if (value == ProcessMemoryPatcher.DecryptStringResource(20334))
            {
                this.pnlSubView.Height = this.pnlMerge.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height;
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;
                this.pnlMerge.Visible = true;
                this.pnlMerge.BringToFront();
            }
            else if (value == ProcessMemoryPatcher.DecryptStringResource(20362))
            {
                this.pnlSubView.Height = this.pnlExtract.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height;
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;
                this.pnlExtract.Visible = true;
                this.pnlExtract.BringToFront();
                // An unset split list starts on its first entry, "Page range".
                if (this.cmbExtract.SelectedIndex == -1) this.cmbExtract.SelectedIndex = 0;
            }
            else if (value == ProcessMemoryPatcher.DecryptStringResource(20390))
            {
                this.pnlSubView.Height = this.pnlEncrypt.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height;
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;
                this.pnlEncrypt.Visible = true;
                this.pnlEncrypt.BringToFront();
            }
            else if (value == ProcessMemoryPatcher.DecryptStringResource(20418))
            {
                this.pnlSubView.Height = this.pnlConvertImage.Height + this.pnlBottom.Height + 20;
                this.pnlBottom.Top = this.pnlSubView.Height - this.pnlBottom.Height;
                this.pnlMain.Height = this.rbModes.Top + this.rbModes.Height + this.pnlSubView.Height + this.pnlBottom.Height;
                this.pnlConvertImage.Visible = true;
                this.pnlConvertImage.BringToFront();
            }

            // Form height adds pnlMain's top, the footer and 25 more. For the first mode that is
            // 288 + 56 + 37 + 25 = 406.
            this.Height = this.pnlMain.Height + this.pnlMain.Top + this.footerPanel.Height + 25; //Form size

            // pnlBottom is raised within pnlSubView above the mode panels that share its space.
            // footerPanel and pnlMain are then raised within the form, and pnlMain goes last so it
            // ends on top.
            pnlBottom.BringToFront();
            footerPanel.BringToFront();
            pnlMain.BringToFront();

            this.ResumeLayout();
        }

        /// <summary>
        /// Hides all seven mode panels and the Advanced button; pnlBottom and the heading stay
        /// visible.
        /// </summary>
        private void hideAllSubforms()
        {
            pnlNormalViews.Visible = false;
            btnAdvancedView.Visible = false;
            pnlMerge.Visible = false;
            pnlExtract.Visible = false;
            pnlEncrypt.Visible = false;
            pnlConvertImage.Visible = false;
            pnlDecrypt.Visible = false;
            pnlAddForm.Visible = false;
        }

        /// <summary>
        /// Runs on Load and also when btnAdvancedView is clicked, because that button's Click uses
        /// this handler. It matches pnlLeft's height to pnlMain and widens the form to 691 so
        /// pnlLeft, placed at x 424, comes into view, then hides the Advanced button.
        /// </summary>
        private void FrmPDFIntegration_Load(object sender, EventArgs e)
        {
            this.pnlLeft.Height = this.pnlMain.Height;
            this.pnlLeft.BringToFront();
            this.Width = 691;
            this.btnAdvancedView.Visible = false;
        }

        /// <summary>
        /// The Normal button on pnlLeft returns the form to its narrow layout.
        /// </summary>
        private void cmdNormalView_Click(object sender, EventArgs e)
        {
            shrinkForm();
        }

        /// <summary>
        /// A width of 422 cuts the form off just before pnlLeft at x 424, leaving pnlMain, which
        /// ends at x 400. The Advanced button is shown so the wide layout can be opened again.
        /// </summary>
        private void shrinkForm()
        {
            this.Width = 422;
            this.btnAdvancedView.Visible = true;
            this.pnlMain.BringToFront();
        }

        /// <summary>
        /// Shown runs after Load, so the wide layout set there is replaced here. The default mode
        /// is applied, the form is narrowed, and then the stored mode, if any, is loaded.
        /// shouldRepaint turns false only after all of this.
        /// </summary>
        private void FrmInsertPDF_Show(object sender, EventArgs e)
        {
            changeMode(ProcessMemoryPatcher.DecryptStringResource(20446));
            shrinkForm();
            fillControls();
            shouldRepaint = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Loads the values stored in the command into the controls: the stored mode is selected
        /// and its panel shown.
        /// </summary>
        private void fillControls()
        {
            // `as string` yields null for a missing or non-string parameter, and a null or empty
            // mode keeps the default applied in Shown.
            string mode = refCmd.GetParameter("Mode") as string;
            if (!string.IsNullOrEmpty(mode))
            {
                // Selecting the item keeps the radio list in step with the panel that changeMode
                // shows.
                this.rbModes.SelectedItem = mode;
                changeMode(mode);
            }
        }

        private void footerPanel_OnCancelClick(object sender, EventArgs e)
        {
            // The result is set before Close so that Cancel is what the caller receives.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Builds and wires every control. All seven mode panels are added to pnlSubView at the
        /// same spot, (0, 20), and start hidden, so changeMode decides which one shows. The radio
        /// list's seven captions come from the same resource ids that changeMode compares against.
        /// Layout is suspended on the form and its three containers until everything is placed. The
        /// Advanced button reuses the Load handler, and Shown is hooked here so the first mode is
        /// set once the form appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerPanel = new AAHeaderPanel();
            this.footerPanel = new AAFooterPanel();
            this.pnlMain = new AAPanel();
            this.lblSelectMode = new AALabel();
            this.rbModes = new AARadioButton();
            this.pnlSubView = new System.Windows.Forms.Panel();
            this.lbMode = new AALabel();
            this.pnlNormalViews = new System.Windows.Forms.Panel();
            this.lblNormalCombo1 = new AALabel();
            this.cmbNormal1 = new AACombobox();
            this.lblNormalCombo2 = new AALabel();
            this.cmbNormal2 = new AACombobox();
            this.pnlAddForm = new System.Windows.Forms.Panel();
            this.lblFieldName = new AALabel();
            this.txtFieldName = new AATextBox();
            this.lblFieldValue = new AALabel();
            this.txtFieldValue = new AATextBox();
            this.pnlDecrypt = new System.Windows.Forms.Panel();
            this.lblDecryptPassword = new AALabel();
            this.txtDecryptPassword = new AATextBox();
            this.pnlMerge = new System.Windows.Forms.Panel();
            this.lblMergeOutput = new AALabel();
            this.txtMerge = new AATextBox();
            this.pnlExtract = new System.Windows.Forms.Panel();
            this.lblExtract3 = new AALabel();
            this.cmbExtract = new AACombobox();
            this.lblExtract4 = new AALabel();
            this.txtExtract1 = new AATextBox();
            this.pnlEncrypt = new System.Windows.Forms.Panel();
            this.lblUserPassword = new AALabel();
            this.txtUserPassword = new AATextBox();
            this.lblOwnerPassword = new AALabel();
            this.txtOwnerPassword = new AATextBox();
            this.pnlConvertImage = new System.Windows.Forms.Panel();
            this.lblImagePassword = new AALabel();
            this.txtImagePassword = new AATextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnAdvancedView = new AACommandButton();
            this.pnlLeft = new AAPanel();
            this.BtnNormalView = new AACommandButton();
            this.pnlMain.SuspendLayout();
            this.pnlSubView.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            //
            // headerPanel
            //
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.HeaderText = "PDF Integration";
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(675, 50);
            //
            // footerPanel
            //
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(675, 37);
            this.footerPanel.OnCancelClick += new System.EventHandler(this.footerPanel_OnCancelClick);
            //
            // pnlMain: the mode selector above the panel of the chosen mode
            //
            this.pnlMain.Controls.Add(this.lblSelectMode);
            this.pnlMain.Controls.Add(this.rbModes);
            this.pnlMain.Controls.Add(this.pnlSubView);
            this.pnlMain.Location = new System.Drawing.Point(8, 56);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(392, 300);
            this.lblSelectMode.AutoSize = true;
            this.lblSelectMode.Location = new System.Drawing.Point(10, 8);
            this.lblSelectMode.Name = "lblSelectMode";
            this.lblSelectMode.Text = "Select the action:";
            this.rbModes.Location = new System.Drawing.Point(10, 26);
            this.rbModes.Name = "rbModes";
            this.rbModes.SetRadioCaption = new string[] {
                ProcessMemoryPatcher.DecryptStringResource(20250),
                ProcessMemoryPatcher.DecryptStringResource(20278),
                ProcessMemoryPatcher.DecryptStringResource(20306),
                ProcessMemoryPatcher.DecryptStringResource(20334),
                ProcessMemoryPatcher.DecryptStringResource(20362),
                ProcessMemoryPatcher.DecryptStringResource(20390),
                ProcessMemoryPatcher.DecryptStringResource(20418)};
            this.rbModes.SetTotalColumns = 2;
            this.rbModes.TotalRadioButtons = 7;
            this.rbModes.SelectedItem = ProcessMemoryPatcher.DecryptStringResource(20446);
            this.rbModes.SelectedValue = ProcessMemoryPatcher.DecryptStringResource(20446);
            this.rbModes.Size = new System.Drawing.Size(370, 92);
            this.rbModes.TabIndex = 0;
            this.rbModes.OnRadioButtonClick += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // pnlSubView: the mode's name, its panel and the bottom strip
            //
            this.pnlSubView.Controls.Add(this.lbMode);
            this.pnlSubView.Controls.Add(this.pnlNormalViews);
            this.pnlSubView.Controls.Add(this.pnlAddForm);
            this.pnlSubView.Controls.Add(this.pnlDecrypt);
            this.pnlSubView.Controls.Add(this.pnlMerge);
            this.pnlSubView.Controls.Add(this.pnlExtract);
            this.pnlSubView.Controls.Add(this.pnlEncrypt);
            this.pnlSubView.Controls.Add(this.pnlConvertImage);
            this.pnlSubView.Controls.Add(this.pnlBottom);
            this.pnlSubView.Location = new System.Drawing.Point(4, 120);
            this.pnlSubView.Name = "pnlSubView";
            this.pnlSubView.Size = new System.Drawing.Size(382, 160);
            this.lbMode.AutoSize = true;
            this.lbMode.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbMode.Location = new System.Drawing.Point(6, 2);
            this.lbMode.Name = "lbMode";
            //
            // pnlNormalViews: how the document opens
            //
            InitModePanel(this.pnlNormalViews, "pnlNormalViews", 90);
            InitRow(this.pnlNormalViews, this.lblNormalCombo1, "Page layout:", this.cmbNormal1, 8);
            InitRow(this.pnlNormalViews, this.lblNormalCombo2, "Page mode:", this.cmbNormal2, 38);
            this.cmbNormal1.Items.AddRange(new object[] { "SinglePage", "OneColumn", "TwoColumnLeft", "TwoColumnRight" });
            this.cmbNormal2.Items.AddRange(new object[] { "UseNone", "UseOutlines", "UseThumbs", "FullScreen" });
            //
            // pnlAddForm: a form field to add
            //
            InitModePanel(this.pnlAddForm, "pnlAddForm", 120);
            InitRow(this.pnlAddForm, this.lblFieldName, "Field name:", this.txtFieldName, 8);
            InitRow(this.pnlAddForm, this.lblFieldValue, "Field value:", this.txtFieldValue, 38);
            //
            // pnlDecrypt
            //
            InitModePanel(this.pnlDecrypt, "pnlDecrypt", 60);
            InitRow(this.pnlDecrypt, this.lblDecryptPassword, "Password:", this.txtDecryptPassword, 8);
            //
            // pnlMerge
            //
            InitModePanel(this.pnlMerge, "pnlMerge", 75);
            InitRow(this.pnlMerge, this.lblMergeOutput, "Output file:", this.txtMerge, 8);
            //
            // pnlExtract: how the document is split
            //
            InitModePanel(this.pnlExtract, "pnlExtract", 105);
            InitRow(this.pnlExtract, this.lblExtract3, "Split by:", this.cmbExtract, 8);
            InitRow(this.pnlExtract, this.lblExtract4, "Pages:", this.txtExtract1, 38);
            this.cmbExtract.Items.AddRange(new object[] { "Page range", "Pages per file", "Bookmark level" });
            //
            // pnlEncrypt
            //
            InitModePanel(this.pnlEncrypt, "pnlEncrypt", 135);
            InitRow(this.pnlEncrypt, this.lblUserPassword, "User password:", this.txtUserPassword, 8);
            InitRow(this.pnlEncrypt, this.lblOwnerPassword, "Owner password:", this.txtOwnerPassword, 38);
            //
            // pnlConvertImage
            //
            InitModePanel(this.pnlConvertImage, "pnlConvertImage", 150);
            InitRow(this.pnlConvertImage, this.lblImagePassword, "Password:", this.txtImagePassword, 8);
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.btnAdvancedView);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(382, 30);
            this.btnAdvancedView.Location = new System.Drawing.Point(262, 3);
            this.btnAdvancedView.Name = "btnAdvancedView";
            this.btnAdvancedView.Size = new System.Drawing.Size(110, 23);
            this.btnAdvancedView.Text = "Advanced >>";
            this.btnAdvancedView.Click += new System.EventHandler(this.FrmPDFIntegration_Load);
            //
            // pnlLeft: the side of the wide layout
            //
            this.pnlLeft.Controls.Add(this.BtnNormalView);
            this.pnlLeft.Location = new System.Drawing.Point(424, 56);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(250, 300);
            this.BtnNormalView.Location = new System.Drawing.Point(130, 8);
            this.BtnNormalView.Name = "BtnNormalView";
            this.BtnNormalView.Size = new System.Drawing.Size(110, 23);
            this.BtnNormalView.Text = "<< Normal";
            this.BtnNormalView.Click += new System.EventHandler(this.cmdNormalView_Click);
            //
            // FrmPDFIntegration
            //
            this.ClientSize = new System.Drawing.Size(675, 450);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.footerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPDFIntegration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDF Integration";
            this.Load += new System.EventHandler(this.FrmPDFIntegration_Load);
            this.Shown += new System.EventHandler(this.FrmInsertPDF_Show);
            this.pnlLeft.ResumeLayout(false);
            this.pnlSubView.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>A mode panel of <paramref name="height"/> pixels below the mode's name, hidden until its mode is chosen.</summary>
        private void InitModePanel(System.Windows.Forms.Panel panel, string name, int height)
        {
            // Every panel sits in the same place just under the mode heading at y 2, so only
            // visibility and z-order decide which one is seen.
            panel.Location = new System.Drawing.Point(0, 20);
            panel.Name = name;
            // The width matches pnlSubView's 382; the height is what changeMode adds to the strip
            // and the 20-pixel margin when it sizes the sub-view.
            panel.Size = new System.Drawing.Size(382, height);
            panel.Visible = false;
        }

        /// <summary>A row of a mode panel: a caption and its text box or list, which takes F2.</summary>
        private void InitRow(System.Windows.Forms.Panel panel, AALabel label, string caption, Control input, int top)
        {
            // Labels sit 3 pixels lower than their input so the caption lines up with the input's
            // text; callers place rows 30 pixels apart, at 8 and 38.
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(6, top + 3);
            label.Text = caption;
            // Inputs start at x 126 and are 250 wide, so they end at 376, inside the 382-wide
            // panel.
            input.Location = new System.Drawing.Point(126, top);
            input.Size = new System.Drawing.Size(250, 21);
            // Every input gets the F2 handler, whatever its type.
            input.KeyDown += new KeyEventHandler(this.callF2);
            // Inputs must be AATextBox or AACombobox: any other control falls to the else branch,
            // where the cast throws InvalidCastException. Lists become DropDownList so only their
            // listed entries can be picked.
            if (input is AATextBox)
            {
                ((AATextBox)input).EnableF2Support = true;
            }
            else
            {
                ((AACombobox)input).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // Adding both to panel.Controls makes the panel their parent, so the row moves and
            // hides with its mode panel.
            panel.Controls.Add(label);
            panel.Controls.Add(input);
        }

        #endregion
    }
}
