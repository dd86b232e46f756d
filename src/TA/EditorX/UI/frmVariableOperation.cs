/*
 * Hosts a modal dialog that edits one automation command as either a user-variable assignment or a
 * system-variable reset. The constructor keeps the command, and the Load handler fills and prunes
 * the system-variable list by product and certificate type, then copies the command's parameters
 * into the controls. A radio choice between the literal captions "Variable" and "SystemVariable"
 * decides which panel shows and which branch the save code takes. Saving checks the entries,
 * rewrites the command's name and parameters, runs its own validation, and closes with OK only if
 * every check passes.
 */
namespace TA.EditorX.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Automation.Common;
    using Automation.Core.TaskModel.CommandModel;
    using TA.CustomControls;

    public class frmVariableOperation : Form
    {
        /// <summary>
        /// The command being edited, shared by every handler; it is written in place, so the caller
        /// sees the changes once the dialog returns OK.
        /// </summary>
        internal ICommand command;
        /// <summary>
        /// The command name as it was on load, so SaveCommand can tell whether the operation kind
        /// was switched and its parameters need re-initialising.
        /// </summary>
        internal string originalCommandName;
        private TA.CustomControls.AACombobox cboSystemVariable;
        private IContainer components;
        private AALabel lblVariableHeading;
        private TA.CustomControls.AAPanel pnlTypes;
        private TA.CustomControls.AARadioButton rdoVarType;
        private TA.CustomControls.AAF2Tip f2Math;
        private TA.CustomControls.AAF2Tip f2If;
        private TA.CustomControls.AALabel lblEqualSign;
        private TA.CustomControls.AALabel lblValue;
        private TA.CustomControls.AALabel lblVariableNote;
        private TA.CustomControls.AALabel lblResult;
        private TA.CustomControls.AALabel lblAlertDivide;
        private TA.CustomControls.AALabel lblMode;
        private AALabel lblSystemVariableHeading;
        private TA.CustomControls.AALabel lblOperationTypes;
        private TA.CustomControls.AALineControl lineVariables;
        private TA.CustomControls.AALineControl lineUpper;
        private TA.CustomControls.AALineControl lineSystemVariables;
        private Panel pnlVariables;
        private TA.CustomControls.AAFooterPanel pnlFooter;
        private TA.CustomControls.AAHeaderPanel pnlHeader;
        private TA.CustomControls.AAPanel pnlVariablesOuter;
        private Panel pnlSystemVariables;
        private Routines.ProductTypes productType;
        private Routines.CertificateTypes certificateType;
        private int optionLevel;
        private TA.CustomControls.AATextBox txtValue;
        private TA.CustomControls.AATextBox txtVariableName;

        /// <summary>
        /// Save and Cancel in the footer are made the Accept and Cancel buttons, so Enter and Esc
        /// go through the same handlers as the mouse clicks.
        /// </summary>
        public frmVariableOperation(ICommand cmd)
        {
            this.command = cmd;
            this.InitializeComponent();
            this.AcceptButton = this.pnlFooter.aabtnSave;
            this.CancelButton = this.pnlFooter.aabtnCancel;
        }

        /// <summary>
        /// Strips system-variable entries from the list by exact string match; an entry that is not
        /// in the list is simply not found, so the same call is safe for every product branch.
        /// </summary>
        private void RemoveUnsupportedItems()
        {
            this.cboSystemVariable.Items.Remove((object)"PortExists");
            this.cboSystemVariable.Items.Remove((object)"FileExists");
            this.cboSystemVariable.Items.Remove((object)"SpecialFolderExists");
            this.cboSystemVariable.Items.Remove((object)"PathExists");
            this.cboSystemVariable.Items.Remove((object)"FileMatch");
            this.cboSystemVariable.Items.Remove((object)"IsFileFolder");
            this.cboSystemVariable.Items.Remove((object)"FileDateGreaterThan");
            this.cboSystemVariable.Items.Remove((object)"FileDateLessThan");
            this.cboSystemVariable.Items.Remove((object)"FileExtensionMatch");

            this.cboSystemVariable.Items.Remove((object)"IsArray");
            this.cboSystemVariable.Items.Remove((object)"DtContains");
            this.cboSystemVariable.Items.Remove((object)"IsEmptyRow");
            this.cboSystemVariable.Items.Remove((object)"Count");
            this.cboSystemVariable.Items.Remove((object)"IsEmptyCol");
            this.cboSystemVariable.Items.Remove((object)"DictionaryContains");
            this.cboSystemVariable.Items.Remove((object)"TypeOf");
            this.cboSystemVariable.Items.Remove((object)"IndexOf");
            this.cboSystemVariable.Items.Remove((object)"ArrayContains");
            this.cboSystemVariable.Items.Remove((object)"IsEmptyDirectory");


            this.cboSystemVariable.Items.Remove((object)"HTMLElementExists");
            this.cboSystemVariable.Items.Remove((object)"JavascriptExists");


            this.cboSystemVariable.Items.Remove((object)"SignalIsSet");
            this.cboSystemVariable.Items.Remove((object)"SignalIsSignaled");
            this.cboSystemVariable.Items.Remove((object)"IsWindowTop");

            this.cboSystemVariable.Items.Remove((object)"LengthOfList");
            this.cboSystemVariable.Items.Remove((object)"IndexOfList");

            this.cboSystemVariable.Items.Remove((object)"CrmListContains");
            this.cboSystemVariable.Items.Remove((object)"CrmListDoesNotContain");
            this.cboSystemVariable.Items.Remove((object)"CrmListDoesNotExist");
            this.cboSystemVariable.Items.Remove((object)"CrmListExists");

            this.cboSystemVariable.Items.Remove((object)"HttpResponse1xx");
        }

        /// <summary>
        /// The command name picks the editor: the plain variable-operation name fills both text
        /// boxes, and any other name is treated as a system-variable reset.
        /// </summary>
        private void LoadCommand()
        {
            if (this.command.Name == VariableOperation.VariableOperation.ToString())
            {
                this.ShowPanel("Variable");
                this.txtVariableName.Text = Convert.ToString(this.command.GetParameter(VariableOperationPara.Variable.ToString()));
                this.txtValue.Text = Convert.ToString(this.command.GetParameter(VariableOperationPara.Value.ToString()));
            }
            else
            {
                this.ShowPanel("SystemVariable");
                // System variables are stored wrapped in dollar signs and shown without them, e.g.
                // "$Date$" becomes "Date".
                this.cboSystemVariable.Text = Convert.ToString(this.command.GetParameter(VariableOperationPara.Variable.ToString())).Trim(new char[] { '$' });
            }
            this.originalCommandName = this.command.Name;
        }

        /// <summary>
        /// Any value other than "Variable" shows the system-variable panel; both panels share one
        /// spot inside the outer panel, so BringToFront keeps the chosen one on top.
        /// </summary>
        private void ShowPanel(string c)
        {
            if (c == "Variable")
            {
                this.rdoVarType.SelectedItem = "Variable";
                this.pnlVariables.Visible = true;
                this.pnlSystemVariables.Visible = false;
                this.pnlVariables.BringToFront();
            }
            else
            {
                this.rdoVarType.SelectedItem = "SystemVariable";
                this.pnlVariables.Visible = false;
                this.pnlSystemVariables.Visible = true;
                this.pnlSystemVariables.BringToFront();
            }
        }

        private void rdoVarType_OnRadioButtonClick(object c, EventArgs e)
        {
            this.ShowPanel(this.rdoVarType.SelectedItem);
        }

        /// <summary>
        /// Only F2 is handled, and the sender is matched by its exact runtime type name, so a
        /// subclass of these controls would fall through unhandled.
        /// </summary>
        private void Control_KeyDown(object c, KeyEventArgs e)
        {
            if (!(e.KeyCode == Keys.F2))
                return;

            var src = (Control)c;
            if (src.GetType().ToString().Equals("TA.CustomControls.AATextBox"))
            {
                var textBox = (AATextBox)c;
                if (!textBox.EnableF2Support) return;

                // The name box gets the selector without a source control, and the result is
                // copied into it only when a variable was picked; the text-file flag is cleared
                // only for the length of that call.
                if (textBox.Name == "itxtVariableName")
                {
                    F2Support.isReadFromTextFile = false;
                    F2Support.ShowVaribleSelector(null, this.command, false, false, true, false, true, false, true);
                    if (F2Support.SelectedVariable != string.Empty)
                        this.txtVariableName.Text = F2Support.SelectedVariable;
                    F2Support.isReadFromTextFile = true;
                    return;
                }

                // Any other F2-enabled text box, which here is the value box, is passed to the
                // selector as its source control.
                F2Support.ShowVaribleSelector(src, this.command, true, true, true, true, false, false, true);
                return;
            }

            if (src.GetType().ToString().Equals("TA.CustomControls.AACombobox"))
            {
                var comboBox = (AACombobox)c;
                if (!comboBox.EnableF2Support) return;

                // For the combo box, F2 appends a clipboard entry and every SystemVariable enum
                // value to its items.
                comboBox.Items.Add("CLIPBOARD");

                foreach (SystemVariable variable in Enum.GetValues(typeof(SystemVariable)))
                {
                    comboBox.Items.Add(variable);
                }
            }
        }

        /// <summary>
        /// The command name is set first, so a switch between variable and system-variable mode
        /// resets the parameters before the new ones are written; parameters from the other mode
        /// are never carried over.
        /// </summary>
        private bool SaveCommand(string c)
        {
            if (c == "Variable")
            {
                this.command.Name = VariableOperation.VariableOperation.ToString();
                if (this.command.Name != this.originalCommandName)
                {
                    this.command.InitializeParameters();
                }
                this.command.SetParameter(VariableOperationPara.Variable.ToString(), (object)this.txtVariableName.Text);
                this.command.SetParameter(VariableOperationPara.Value.ToString(), (object)this.txtValue.Text);
            }
            else
            {
                this.command.Name = VariableOperation.ResetSysVariable.ToString();

                if (this.command.Name != this.originalCommandName)
                {
                    this.command.InitializeParameters();
                }

                // The selected name is wrapped back in dollar signs, e.g. "Date" is stored as
                // "$Date$", matching the trim in LoadCommand.
                this.command.SetParameter(VariableOperationPara.Variable.ToString(), (object)("$" + this.cboSystemVariable.Text + "$"));
            }

            // Validate reports problems as text; null or empty means valid, and any text is shown
            // to the user while the dialog stays open.
            string error = this.command.Validate();
            if (string.IsNullOrEmpty(error)) return true;

            MessageBox.Show((string) error, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>
        /// Checks run in order and each failure returns early with focus on the bad control, so
        /// SaveCommand only runs once every check has passed.
        /// </summary>
        private void pnlFooter_OnSaveClick(object c, EventArgs e)
        {
            if (this.command == null)
            {
                this.pnlFooter_OnCancelClick(c, e);
                return;
            }

            if (this.rdoVarType.SelectedItem == "Variable")
            {
                if (string.IsNullOrEmpty(this.txtVariableName.Text) || this.txtVariableName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show((string) " No instructions in the variable name. Provide $variable name$", UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtVariableName.Focus();
                    return;
                }
            }

            if (this.rdoVarType.SelectedItem == "Variable")
            {
                // The name must refer to a known variable, and that variable must be the clipboard
                // one, a value-type variable or an array-type variable; any other case clears the
                // box.
                if (F2Support.IsContainVariable(this.txtVariableName.Text, this.command))
                {
                    if ((!this.txtVariableName.Text.Equals("$" + F2Support.varClipboard + "$")) && (!F2Support.IsValueTypeVar(this.txtVariableName.Text, this.command.ParentTask.Variables)) && (!F2Support.IsArrayTypeVar(this.txtVariableName.Text, this.command.ParentTask.Variables)))
                    {

                        MessageBox.Show(UIConstants.Msg_ExistingVariable, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtVariableName.Text = string.Empty;
                        this.txtVariableName.Focus();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(UIConstants.Msg_ExistingVariable, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtVariableName.Text = string.Empty;
                    this.txtVariableName.Focus();
                    return;
                }
            }

            // The first entry in the list, which Load selects by default, is not accepted as a
            // choice.
            if (this.rdoVarType.SelectedItem == "SystemVariable" && this.cboSystemVariable.SelectedIndex == 0)
            {
                MessageBox.Show(UIConstants.Msg_DottedLineInVar, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboSystemVariable.Focus();
                return;
            }

            if (this.SaveCommand(this.rdoVarType.SelectedItem))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void pnlFooter_OnCancelClick(object c, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Every printable character is swallowed, so the name can only arrive through the F2
        /// selector and not by typing.
        /// </summary>
        private void txtVariableName_KeyPress(object c, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// optionLevel is set before the null check; everything else needs a command, because the
        /// combo fill and LoadCommand both read from it.
        /// </summary>
        private void frmVariableOperation_Load(object c, EventArgs e)
        {
            this.Icon = Automation.Common.Routines.GetWindowIcon();
            this.productType = Automation.Common.Routines.GetProductType();
            this.optionLevel = 3;
            if (this.command != null)
            {
                this.cboSystemVariable.Items.Clear();
                // The list is cleared first, so the fill does not add to the entries defined at
                // design time.
                TA.EditorX.UI.F2Support.FillVariableCombo(this.command, this.cboSystemVariable, "SystemVariables", false, false, false, true, false, true);
                switch (this.productType)
                {
                    case Routines.ProductTypes.ARI:
                        // Under this product type, the certificate type decides the pruning:
                        // Credential only disables the radio option, while the two editions trim
                        // the list, with the free edition trimming more.
                        switch (this.certificateType)
                        {
                            case Routines.CertificateTypes.Credential:
                                this.rdoVarType.EnableDisable(2, false);
                                break;

                            case Routines.CertificateTypes.FreeEdition:
                                this.RemoveUnsupportedItems();
                                this.cboSystemVariable.Items.Remove("Page");
                                this.cboSystemVariable.Items.Remove("Special");
                                this.cboSystemVariable.Items.Remove("IECount");
                                this.cboSystemVariable.Items.Remove("Window");
                                this.cboSystemVariable.Items.Remove("Letters");
                                this.rdoVarType.EnableDisable(2, true);
                                break;

                            case Routines.CertificateTypes.OfficialEdition:
                                this.RemoveUnsupportedItems();
                                this.rdoVarType.EnableDisable(2, true);
                                break;
                        }
                        break;

                    case Routines.ProductTypes.Web:
                    case Routines.ProductTypes.Native:
                        this.RemoveUnsupportedItems();
                        this.cboSystemVariable.Items.Remove("Page");
                        this.cboSystemVariable.Items.Remove("Special");
                        this.cboSystemVariable.Items.Remove("IECount");
                        this.cboSystemVariable.Items.Remove("Window");
                        this.rdoVarType.EnableDisable(2, true);
                        break;
                }

                // These two entries are removed for every product type, including any type the
                // switch does not name.
                this.cboSystemVariable.Items.Remove("DirectoryExists");
                this.cboSystemVariable.Items.Remove("ABSHKIYSR");
                // A default selection is made before LoadCommand, which then sets the combo text
                // for system-variable commands.
                this.cboSystemVariable.SelectedIndex = 0;
                this.LoadCommand();
            }
        }

        /// <summary>
        /// Releases the designer container's components, if any, before the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the two variable panels sit at the same offset inside the outer
        /// panel, and the radio captions are exactly the strings that ShowPanel and the save code
        /// compare against. KeyPreview is on, so the form sees key presses before the controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new TA.CustomControls.AAHeaderPanel();
            this.pnlFooter = new TA.CustomControls.AAFooterPanel();
            this.lblVariableNote = new TA.CustomControls.AALabel();
            this.lblResult = new TA.CustomControls.AALabel();
            this.lblAlertDivide = new TA.CustomControls.AALabel();
            this.f2Math = new TA.CustomControls.AAF2Tip();
            this.lblEqualSign = new TA.CustomControls.AALabel();
            this.f2If = new TA.CustomControls.AAF2Tip();
            this.txtValue = new TA.CustomControls.AATextBox();
            this.lblValue = new TA.CustomControls.AALabel();
            this.txtVariableName = new TA.CustomControls.AATextBox();
            this.pnlTypes = new TA.CustomControls.AAPanel();
            this.rdoVarType = new TA.CustomControls.AARadioButton();
            this.lineUpper = new TA.CustomControls.AALineControl();
            this.lblOperationTypes = new TA.CustomControls.AALabel();
            this.lblMode = new TA.CustomControls.AALabel();
            this.lineVariables = new TA.CustomControls.AALineControl();
            this.pnlVariablesOuter = new TA.CustomControls.AAPanel();
            this.pnlSystemVariables = new Panel();
            this.cboSystemVariable = new TA.CustomControls.AACombobox();
            this.lineSystemVariables = new TA.CustomControls.AALineControl();
            this.lblSystemVariableHeading = new TA.CustomControls.AALabel();
            this.pnlVariables = new Panel();
            this.lblVariableHeading = new TA.CustomControls.AALabel();
            this.pnlTypes.SuspendLayout();
            this.pnlVariablesOuter.SuspendLayout();
            this.pnlSystemVariables.SuspendLayout();
            this.pnlVariables.SuspendLayout();
            base.SuspendLayout();

            this.pnlHeader.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.ExampleVisible = true;
            this.pnlHeader.HeaderText = "Set Variable";
            this.pnlHeader.HelpIndexExample = 3013;
            this.pnlHeader.HelpIndexHowToUse = 3012;
            this.pnlHeader.HelpIndexRounded = 0;
            this.pnlHeader.HowToUseVisible = true;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "itpHeader";
            this.pnlHeader.RoundedHelp = false;
            this.pnlHeader.Size = new Size(554, 0x2c);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.TabStop = false;
            this.pnlHeader.VersionText = null;
            this.pnlHeader.VersionTextVisible = false;
            this.pnlFooter.CancelTabIndex = 2;
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 0x112);
            this.pnlFooter.MousePointer = TA.CustomControls.AAFooterPanel.MouseSymbol.HandPoint;
            this.pnlFooter.Name = "itpFooter";
            this.pnlFooter.SaveTabIndex = 1;
            this.pnlFooter.Size = new Size(554, 0x25);
            this.pnlFooter.TabIndex = 3;
            this.pnlFooter.OnSaveClick += new EventHandler(this.pnlFooter_OnSaveClick);
            this.pnlFooter.OnCancelClick += new EventHandler(this.pnlFooter_OnCancelClick);
            this.lblVariableNote.AutoSize = true;
            this.lblVariableNote.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblVariableNote.DoNotChangeFont = false;
            this.lblVariableNote.Font = new Font("Microsoft Sans Serif", 8f);
            this.lblVariableNote.ForeColor = Color.Black;
            this.lblVariableNote.Location = new Point(0xd5, 0x8e);
            this.lblVariableNote.Name = "itlblVariableNote";
            this.lblVariableNote.Size = new Size(0xbf, 0x0e);
            this.lblVariableNote.TabIndex = 50;
            this.lblVariableNote.Text = "Prefixed $ & Postfixed $ i.e $ABC$";
            this.lblResult.AutoSize = true;
            this.lblResult.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblResult.DoNotChangeFont = false;
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8f);
            this.lblResult.ForeColor = Color.Black;
            this.lblResult.Location = new Point(0xd5, 0x7f);
            this.lblResult.Name = "itlblResult";
            this.lblResult.Size = new Size(0x88, 0x0e);
            this.lblResult.TabIndex = 0x31;
            this.lblResult.Text = "If除以 = 0, 結果 = Invalid";
            this.lblAlertDivide.AutoSize = true;
            this.lblAlertDivide.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblAlertDivide.DoNotChangeFont = false;
            this.lblAlertDivide.Font = new Font("Microsoft Sans Serif", 8f);
            this.lblAlertDivide.ForeColor = Color.Black;
            this.lblAlertDivide.Location = new Point(0xd5, 0x70);
            this.lblAlertDivide.Name = "itlblAlertDivide";
            this.lblAlertDivide.Size = new Size(0x4e, 0x0e);
            this.lblAlertDivide.TabIndex = 0x30;
            this.lblAlertDivide.Text = "變數 1 / 變數 2";
            this.f2Math.AutoSize = true;
            this.f2Math.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.f2Math.Location = new Point(4, 0x43);
            this.f2Math.Name = "itf2Math";
            this.f2Math.Size = new Size(0xac, 0x13);
            this.f2Math.TabIndex = 0x2f;
            this.f2Math.TabStop = false;
            this.lblEqualSign.AutoSize = true;
            this.lblEqualSign.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblEqualSign.DoNotChangeFont = false;
            this.lblEqualSign.Font = new Font("Microsoft Sans Serif", 8f);
            this.lblEqualSign.ForeColor = Color.Black;
            this.lblEqualSign.Location = new Point(0xc0, 0x33);
            this.lblEqualSign.Name = "itlblEqualSign";
            this.lblEqualSign.Size = new Size(13, 14);
            this.lblEqualSign.TabIndex = 0x2e;
            this.lblEqualSign.Text = "=";
            this.f2If.AutoSize = true;
            this.f2If.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.f2If.Location = new Point(0x162, 0x6d);
            this.f2If.Name = "itf2If";
            this.f2If.Size = new Size(0xac, 0x13);
            this.f2If.TabIndex = 0x2d;
            this.f2If.TabStop = false;
            this.txtValue.AcceptsReturn = true;
            this.txtValue.BackColor = Color.White;
            this.txtValue.BorderStyle = BorderStyle.FixedSingle;
            this.txtValue.DoNotChangeFont = false;
            this.txtValue.EnableF2Support = true;
            this.txtValue.F2Form = null;
            this.txtValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtValue.ForeColor = Color.Black;
            this.txtValue.Location = new Point(0xd8, 0x2f);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "itxtValue2";
            this.txtValue.ScrollBars = ScrollBars.Both;
            this.txtValue.Size = new Size(310, 0x3d);
            this.txtValue.TabIndex = 1;
            this.txtValue.ToolTip = "";
            this.txtValue.WordWrap = false;
            this.txtValue.KeyDown += new KeyEventHandler(this.Control_KeyDown);
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblValue.DoNotChangeFont = false;
            this.lblValue.Font = new Font("Microsoft Sans Serif", 8f);
            this.lblValue.ForeColor = Color.Black;
            this.lblValue.Location = new Point(0xd5, 30);
            this.lblValue.Name = "itlblValue1";
            this.lblValue.Size = new Size(80, 14);
            this.lblValue.TabIndex = 0x2b;
            this.lblValue.Text = "Set Value To";
            this.txtVariableName.BackColor = Color.White;
            this.txtVariableName.BorderStyle = BorderStyle.FixedSingle;
            this.txtVariableName.DoNotChangeFont = false;
            this.txtVariableName.EnableF2Support = true;
            this.txtVariableName.F2Form = null;
            this.txtVariableName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtVariableName.ForeColor = Color.Black;
            this.txtVariableName.Location = new Point(9, 0x2f);
            this.txtVariableName.Name = "itxtVariableName";
            this.txtVariableName.ShortcutsEnabled = false;
            this.txtVariableName.Size = new Size(0xac, 20);
            this.txtVariableName.TabIndex = 0;
            this.txtVariableName.ToolTip = "";
            this.txtVariableName.KeyDown += new KeyEventHandler(this.Control_KeyDown);
            this.txtVariableName.KeyPress += new KeyPressEventHandler(this.txtVariableName_KeyPress);
            this.pnlTypes.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlTypes.Controls.Add(this.lblOperationTypes);
            this.pnlTypes.Controls.Add(this.lineUpper);
            this.pnlTypes.Controls.Add(this.rdoVarType);
            this.pnlTypes.InnerPanelColor = Color.FromArgb(0xee, 0xee, 230);
            this.pnlTypes.IsRoundedPanel = true;
            this.pnlTypes.Location = new Point(5, 0x26);
            this.pnlTypes.Name = "itpnlTypes";
            this.pnlTypes.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlTypes.Size = new Size(0x220, 0x43);
            this.pnlTypes.TabIndex = 0;
            this.pnlTypes.XPosition = 3;
            this.pnlTypes.YPosition = 3;
            this.rdoVarType.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.rdoVarType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rdoVarType.Location = new Point(0x24, 0x25);
            this.rdoVarType.Name = "itoVarType";
            this.rdoVarType.RadioButtonFont = null;
            this.rdoVarType.SelectedItem = "Variable";
            this.rdoVarType.SelectedItemIndex = 1;
            this.rdoVarType.SelectedValue = "0";
            this.rdoVarType.SetRadioCaption = new string[] { "Variable", "SystemVariable" };
            this.rdoVarType.SetTotalColumns = 2;
            this.rdoVarType.Size = new Size(0x1f2, 0x17);
            this.rdoVarType.TabIndex = 1;
            this.rdoVarType.TotalRadioButtons = 2;
            this.rdoVarType.OnRadioButtonClick += new EventHandler(this.rdoVarType_OnRadioButtonClick);
            this.lineUpper.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lineUpper.Location = new Point(12, 0x20);
            this.lineUpper.Name = "itlblHLineUpper";
            this.lineUpper.Size = new Size(0x204, 2);
            this.lineUpper.TabIndex = 0x26;
            this.lineUpper.TabStop = false;
            this.lblOperationTypes.AutoSize = true;
            this.lblOperationTypes.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblOperationTypes.DoNotChangeFont = true;
            this.lblOperationTypes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblOperationTypes.ForeColor = Color.Black;
            this.lblOperationTypes.Location = new Point(10, 13);
            this.lblOperationTypes.Name = "itlblMode";
            this.lblOperationTypes.Size = new Size(120, 14);
            this.lblOperationTypes.TabIndex = 0x25;
            this.lblOperationTypes.Text = "Operation Types";
            this.lblMode.AutoSize = true;
            this.lblMode.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblMode.DoNotChangeFont = false;
            this.lblMode.Font = new Font("Microsoft Sans Serif", 8f);
            this.lblMode.ForeColor = Color.Black;
            this.lblMode.Location = new Point(6, 0x1e);
            this.lblMode.Name = "itlblMode";
            this.lblMode.Size = new Size(0x5c, 14);
            this.lblMode.TabIndex = 0x29;
            this.lblMode.Text = "Modification";
            this.lineVariables.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lineVariables.Location = new Point(11, 0x15);
            this.lineVariables.Name = "itlblHLine";
            this.lineVariables.Size = new Size(0x204, 2);
            this.lineVariables.TabIndex = 40;
            this.pnlVariablesOuter.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlVariablesOuter.Controls.Add(this.pnlVariables);
            this.pnlVariablesOuter.Controls.Add(this.pnlSystemVariables);
            this.pnlVariablesOuter.InnerPanelColor = Color.FromArgb(0xee, 0xee, 230);
            this.pnlVariablesOuter.IsRoundedPanel = true;
            this.pnlVariablesOuter.Location = new Point(5, 0x67);
            this.pnlVariablesOuter.Name = "itpnlVariables";
            this.pnlVariablesOuter.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlVariablesOuter.Size = new Size(0x220, 0xb0);
            this.pnlVariablesOuter.TabIndex = 1;
            this.pnlVariablesOuter.XPosition = 3;
            this.pnlVariablesOuter.YPosition = 3;
            this.pnlSystemVariables.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.pnlSystemVariables.Controls.Add(this.cboSystemVariable);
            this.pnlSystemVariables.Controls.Add(this.lineSystemVariables);
            this.pnlSystemVariables.Controls.Add(this.lblSystemVariableHeading);
            this.pnlSystemVariables.Location = new Point(5, 9);
            this.pnlSystemVariables.Name = "itpnlSystemVariables";
            this.pnlSystemVariables.Size = new Size(0x215, 0x74);
            this.pnlSystemVariables.TabIndex = 1;
            this.cboSystemVariable.DoNotChangeFont = false;
            this.cboSystemVariable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSystemVariable.EnableF2Support = true;
            this.cboSystemVariable.F2Form = null;
            this.cboSystemVariable.FormattingEnabled = true;
            this.cboSystemVariable.IntegralHeight = false;
            this.cboSystemVariable.Location = new Point(9, 0x30);
            this.cboSystemVariable.Name = "itcboOperation";
            this.cboSystemVariable.Size = new Size(0xc1, 0x15);
            this.cboSystemVariable.TabIndex = 0;
            this.cboSystemVariable.Tag = "itcboSection";
            this.cboSystemVariable.ToolTip = "";
            this.lineSystemVariables.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lineSystemVariables.Location = new Point(9, 0x19);
            this.lineSystemVariables.Name = "itlblHLine";
            this.lineSystemVariables.Size = new Size(0x204, 2);
            this.lineSystemVariables.TabIndex = 40;
            this.lineSystemVariables.TabStop = false;
            this.lblSystemVariableHeading.AutoSize = true;
            this.lblSystemVariableHeading.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblSystemVariableHeading.DoNotChangeFont = true;
            this.lblSystemVariableHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSystemVariableHeading.ForeColor = Color.Black;
            this.lblSystemVariableHeading.Location = new Point(9, 6);
            this.lblSystemVariableHeading.Name = "itlblHeading";
            this.lblSystemVariableHeading.Size = new Size(0x70, 14);
            this.lblSystemVariableHeading.TabIndex = 0x27;
            this.lblSystemVariableHeading.Text = "Select a variable";
            this.pnlVariables.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.pnlVariables.Controls.Add(this.lblVariableNote);
            this.pnlVariables.Controls.Add(this.lblResult);
            this.pnlVariables.Controls.Add(this.lblAlertDivide);
            this.pnlVariables.Controls.Add(this.f2Math);
            this.pnlVariables.Controls.Add(this.lblEqualSign);
            this.pnlVariables.Controls.Add(this.f2If);
            this.pnlVariables.Controls.Add(this.txtValue);
            this.pnlVariables.Controls.Add(this.lblValue);
            this.pnlVariables.Controls.Add(this.txtVariableName);
            this.pnlVariables.Controls.Add(this.lblMode);
            this.pnlVariables.Controls.Add(this.lineVariables);
            this.pnlVariables.Controls.Add(this.lblVariableHeading);
            this.pnlVariables.Location = new Point(5, 9);
            this.pnlVariables.Name = "itpnlVariables";
            this.pnlVariables.Size = new Size(0x213, 160);
            this.pnlVariables.TabIndex = 0;
            this.lblVariableHeading.AutoSize = true;
            this.lblVariableHeading.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lblVariableHeading.DoNotChangeFont = true;
            this.lblVariableHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblVariableHeading.ForeColor = Color.Black;
            this.lblVariableHeading.Location = new Point(9, 2);
            this.lblVariableHeading.Name = "itlblHeading";
            this.lblVariableHeading.Size = new Size(120, 14);
            this.lblVariableHeading.TabIndex = 0x27;
            this.lblVariableHeading.Text = "Select a variable";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(210, 210, 190);
            base.ClientSize = new Size(554, 0x137);
            base.Controls.Add(this.pnlVariablesOuter);
            base.Controls.Add(this.pnlTypes);
            base.Controls.Add(this.pnlFooter);
            base.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmVariableOperation";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Variable";
            base.Load += new EventHandler(this.frmVariableOperation_Load);
            this.pnlTypes.ResumeLayout(false);
            this.pnlTypes.PerformLayout();
            this.pnlVariablesOuter.ResumeLayout(false);
            this.pnlSystemVariables.ResumeLayout(false);
            this.pnlSystemVariables.PerformLayout();
            this.pnlVariables.ResumeLayout(false);
            this.pnlVariables.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Tab in the multi-line value box jumps straight to Save. Delete and Backspace are
        /// swallowed while the name box has focus, which together with the KeyPress filter and
        /// disabled shortcuts leaves that box editable only through F2.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Tab) && this.txtValue.ContainsFocus)
            {
                this.pnlFooter.aabtnSave.Focus();
                return true;
            }

            if (((keyData == Keys.Delete) || (keyData == Keys.Back)) && this.txtVariableName.ContainsFocus)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
