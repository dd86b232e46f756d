using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.WindowModel;

namespace TA.EditorX.UI
{
    /// <summary>
    /// Lets the user pick one of the open windows, for a window title that only a variable
    /// resolves at run time.
    /// </summary>
    public class frmWindowList : Form
    {
        #region Fields
        private readonly ListBox windowListBox;
        private readonly Button okButton;
        private readonly Button cancelButton;
        #endregion

        #region Constructor
        /// <summary>Lists the open windows less the excluded ones.</summary>
        public frmWindowList(ICommand command, List<string> excludedTitles)
        {
            Text = UIConstants.msg_TitleElveRo;
            Icon = Routines.GetWindowIcon();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 260);

            // With IntegralHeight off, the list keeps the given size instead of shrinking to whole
            // rows.
            windowListBox = new ListBox { Location = new Point(8, 8), Size = new Size(344, 210), IntegralHeight = false };
            // Items are window titles, with the excluded titles left out; OnOkClick casts the
            // selection back to string.
            windowListBox.Items.AddRange(new Window().FillWindows(command, false, excludedTitles).ToArray());
            // Double-clicking goes through the same check as OK.
            windowListBox.DoubleClick += OnOkClick;
            okButton = new Button { Text = "&OK", Location = new Point(196, 226), Size = new Size(75, 25) };
            okButton.Click += OnOkClick;
            // Cancel closes through its DialogResult alone, and SelectedWindowStruct stays null.
            cancelButton = new Button { Text = "&Cancel", Location = new Point(277, 226), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { windowListBox, okButton, cancelButton });
            // Enter runs OnOkClick and Escape cancels. OK has no DialogResult of its own, so the
            // dialog closes only after a selection passes the check.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }
        #endregion

        #region Properties
        /// <summary>The chosen window; null until OK.</summary>
        public WindowStructure SelectedWindowStruct { get; private set; }
        #endregion

        #region Events
        private void OnOkClick(object sender, EventArgs e)
        {
            if (windowListBox.SelectedItem == null)
            {
                // Without a selection the dialog stays open.
                MessageBox.Show(UIConstants.Msg_SelectCorrectWin, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only the title is filled in.
            SelectedWindowStruct = new WindowStructure { Title = (string)windowListBox.SelectedItem };
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
