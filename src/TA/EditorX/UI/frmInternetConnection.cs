/*
 * Edits an Internet connection command, which either connects through a named connection with
 * optional reconnect settings or disconnects. On load the connection combo is filled from
 * WinInetController.Connections, and LoadSettings then copies the command's name and parameters
 * into the controls. Choosing a radio option calls RadioButtonClicked, which shows or hides the
 * connection panel, resizes the form and, for connect, rebinds the tries and delay combos. Save
 * calls ValidateCommand, which writes the controls back into the command and lets the form close
 * with OK only when the command's Validate returns no message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;

using Automation.Common;
using Automation.Core.TaskModel.CommandModel;

namespace TA.EditorX.UI
{
    /// <summary>
    /// Internet Connection command editor window
    /// </summary>
    public partial class frmInternetConnection : Form
    {
        #region Constructor       
        /// <summary>
        /// Constructor
        /// </summary>
        public frmInternetConnection(ICommand command)
        {
            this.InitializeComponent();
            this.command = command;

            this.AcceptButton = this.aaCompletePanel.aaFooterPanel.aabtnSave;
            this.CancelButton = this.aaCompletePanel.aaFooterPanel.aabtnCancel;
        }

        /// <summary>
        /// Calls RasEnumEntries twice on the default phonebook. The first call uses a one-element
        /// array only to learn the entry count in RasEntries, and the second fills an array of that
        /// size. Returns null when no entries are reported, and an empty list if an exception is
        /// logged and shown.
        /// </summary>
        public List<string> GetConnectionsNames()
        {
            List<string> Connections = new List<string>();
            try
            {
                int SizeOfRasNameStruct = Marshal.SizeOf(typeof(RasEntryName));
                int RasEntries = 0;

                RasEntryName[] rasSize = new RasEntryName[1];

                // RAS reads dwSize to check the caller's structure layout, so it is set to the
                // marshalled size here and on every element of the second buffer.
                rasSize[0].dwSize = Marshal.SizeOf(typeof(RasEntryName));
                RasEnumEntries(IntPtr.Zero, IntPtr.Zero, rasSize, ref SizeOfRasNameStruct, ref RasEntries);

                if (RasEntries == 0)
                    return null;

                string[] Names = new string[RasEntries];
                rasSize = new RasEntryName[RasEntries];

                for (int i = 0; i < RasEntries; i++)
                {
                    rasSize[i].dwSize = Marshal.SizeOf(typeof(RasEntryName));
                }

                // SizeOfRasNameStruct is passed by ref, so it still holds the byte count returned
                // by the first call.
                RasEnumEntries(IntPtr.Zero, IntPtr.Zero, rasSize, ref SizeOfRasNameStruct, ref RasEntries);

                for (int i = 0; i < RasEntries; i++)
                {
                    Names[i] = rasSize[i].szEntryName;
                    Console.WriteLine(Names[i]);
                }

                Connections =  (from c in Names select c).ToList();
            }
            catch (System.Exception ex)
            {
                Log.Write(Log.Modules.Common, Log.LogTypes.Error, "Failed in GetConnectionsNames", string.Empty, ex);
                MessageBox.Show(ex.Message.ToString());
            }
            return Connections;
        }
        #endregion

        #region Events

        private void OnLoad(object c, EventArgs e)
        {
            List<string> ConNames = new List<string>();
            // Items are added before LoadSettings runs, so setting Text on this drop-down list
            // there can match an existing entry.
            ConNames = WinInetController.Connections;
            foreach (string Name in ConNames)
            {
                this.aacmbCommand.Items.Add(Name);
            }

            this.Icon = Routines.GetWindowIcon();
            this.LoadSettings();
        }

        void RadioButtonClick(object c, EventArgs e)
        {
            this.RadioButtonClicked(this.aaopbtnMark.SelectedItem);
        }

        void ConnectionCheckedChanged(object c, EventArgs e)
        {
            if (this.aachkSequence.Checked)
            {
                this.aacmbSequence.Enabled = true;
                this.aacmbErrorAction.Enabled = true;
            }
            else
            {
                this.aacmbSequence.Enabled = false;
                this.aacmbErrorAction.Enabled = false;
            }
        }

        void SaveButtonHandler(object c, EventArgs e)
        {
            if (this.ValidateCommand())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        void CancelButtonHandler(object c, EventArgs e)
        { 
            this.DialogResult = DialogResult.Cancel;
            this.Close();       
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Load Settings
        /// </summary>
        void LoadSettings()
        {
            // With no command, the form keeps its designer defaults and the connection panel stays
            // hidden.
            if (command == null) return;

            // Enum.Parse throws if command.Name is not an Internet member name. A parsed value
            // matching neither case changes no controls.
            switch ((Internet)Enum.Parse(typeof(Internet), command.Name))
            {
                case Internet.IntCon:
                    this.aaopbtnMark.SelectedItem = "connect";
                    // RadioButtonClicked must run first because it binds the tries and delay
                    // combos through CommandSpecificLayout. Setting their selection before binding
                    // would be lost.
                    this.RadioButtonClicked(this.aaopbtnMark.SelectedItem);
                    this.aacmbCommand.Text = Convert.ToString(command.GetParameter(IntCon.ConString.ToString()));
                    this.aachkSequence.Checked = Convert.ToBoolean(command.GetParameter(IntCon.Recon.ToString()));
                    if (aachkSequence.Checked)
                    {
                        string ConTries = Convert.ToString(command.GetParameter(IntCon.Try.ToString()));

                        if (string.IsNullOrEmpty(ConTries))
                        {
                            this.aacmbSequence.SelectedIndex = 0;
                        }
                        else
                        {
                            // The stored try count is 1-based and the combo index is 0-based. For
                            // example, a stored "3" selects index 2, and ValidateCommand adds the
                            // 1 back.
                            this.aacmbSequence.SelectedIndex = Convert.ToInt32(ConTries)-1;
                        }

                        ConTries = Convert.ToString(command.GetParameter(IntCon.Time.ToString()));

                        if (string.IsNullOrEmpty(ConTries))
                        {
                            // With no stored delay, the second bound entry becomes the default.
                            this.aacmbErrorAction.SelectedIndex = 1;
                        }
                        else
                        {
                            // The delay is matched by the bound Value member rather than by
                            // position.
                            this.aacmbErrorAction.SelectedValue = ConTries;
                        }

                    }
                    break;

                case Internet.IntDisCon:
                    this.aaopbtnMark.SelectedItem = "disconnect";
                    this.RadioButtonClicked(this.aaopbtnMark.SelectedItem);
                    break;
            }
            // ValidateCommand compares against this to decide whether a disconnect command needs
            // its parameters reinitialized.
            this.previousCommandName = command.Name;
            this.CenterToParent();
        }

        void RadioButtonClicked(string selection)
        {
            this.SuspendLayout();
            if (selection == "connect")
            {
                this.CommandSpecificLayout();
                this.pnlConnection.Visible = true;
                // 327 fits the visible connection panel, and 178 fits the radio row alone.
                this.Height = 327;
            }
            else if (selection == "disconnect")
            {
                this.pnlConnection.Visible = false;
                this.Height = 178;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Command Specific Layout
        /// </summary>
        void CommandSpecificLayout()
        {
            // Each dictionary is bound through a BindingSource over its key/value pairs. The Key
            // is shown to the user, and the Value is what SelectedValue returns when saving.
            Dictionary<String, String> SequenceItems = MyXmlMap.GetParameterEnums("Sequence", "Name", "Value", "", true);
            this.aacmbSequence.DataSource = new System.Windows.Forms.BindingSource(SequenceItems, null);
            this.aacmbSequence.ValueMember = "Value";
            this.aacmbSequence.DisplayMember = "Key";

            Dictionary<String, String> ErrorActionItems = MyXmlMap.GetParameterEnums("Delay In", "Name", "Value", "", true);
            this.aacmbErrorAction.DataSource = new System.Windows.Forms.BindingSource(ErrorActionItems, null);
            this.aacmbErrorAction.ValueMember = "Value";
            this.aacmbErrorAction.DisplayMember = "Key";
        }

        /// <summary>
        /// Validate Command
        /// </summary>
        bool ValidateCommand()
        {
            string message;
            switch (this.aaopbtnMark.SelectedItem)
            {
                case "connect":
                    // For connect, parameters are reinitialized before being rewritten, so Try and
                    // Time are set only when reconnect is checked.
                    command.Name = Internet.IntCon.ToString();
                    command.InitializeParameters();
                    command.SetParameter(IntCon.ConString.ToString(), this.aacmbCommand.Text);                                       
                    command.SetParameter(IntCon.Recon.ToString(), this.aachkSequence.Checked);
                    if (this.aachkSequence.Checked)
                    {
                        // SelectedIndex + 1 turns index 0 into a count of 1, matching the
                        // subtraction in LoadSettings.
                        command.SetParameter(IntCon.Try.ToString(), this.aacmbSequence.SelectedIndex+1);
                        command.SetParameter(IntCon.Time.ToString(), this.aacmbErrorAction.SelectedValue);
                    }
                    break;

                case "disconnect":
                    command.Name = Internet.IntDisCon.ToString();
                    // Parameters are reset only when the command was not already a disconnect
                    // command.
                    if (this.previousCommandName != command.Name)
                    {
                        this.command.InitializeParameters();
                    }
                    break;
            }

            // A non-empty message keeps the form open by returning false to SaveButtonHandler.
            message = this.command.Validate();
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        #endregion
    }
}
