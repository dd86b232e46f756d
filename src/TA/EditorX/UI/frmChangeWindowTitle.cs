using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.TaskModel.CommandModel;

namespace TA.EditorX.UI
{
  /// <summary>
  /// Changes the window title of avatars: lists them (id, title, class, program), and replaces
  /// the title of the selected ones (all at first) with the title chosen or typed.
  /// </summary>
  public class frmChangeWindowTitle : Form
  {
    #region Delegates and events
    /// <summary>Asks for the title of the avatars to be replaced.</summary>
    public delegate void ReplaceWindowTitle(object sender, string[] avatarIds, string title);

    /// <summary>Asks for the list of windows to be read again.</summary>
    public delegate void RefreshWindowTitle();

    /// <summary>Raised when the user replaces the title.</summary>
    public event ReplaceWindowTitle OnReplaceWindowTitle;

    /// <summary>Raised when the user refreshes the window list.</summary>
    public event RefreshWindowTitle OnRefreshWindowTitle;
    #endregion

    #region Fields
    private DataGridView avatarGrid;
    private Label currentTitleLabel;
    private ComboBox currentTitleCombo;
    private Label newTitleLabel;
    private ComboBox newTitleCombo;
    private Button refreshButton;
    private Button replaceButton;
    private Button cancelButton;
    #endregion

    #region Constructor
    /// <summary>
    /// Opens the dialog on the avatars of the table (AvatarID, AvatarWindowTitle,
    /// AvatarWindowClass, AvatarExe), their distinct titles and the window titles to offer.
    /// </summary>
    public frmChangeWindowTitle(DataTable avatars, List<string> distinctTitles, bool isGlobalFileObject, List<string> windowTitles)
    {
      InitializeComponent();
      // The handlers look up the AvatarID and AvatarWindowTitle columns by name, so the table must
      // have them.
      avatarGrid.DataSource = avatars;
      currentTitleCombo.Items.AddRange(distinctTitles.Cast<object>().ToArray());
      // Duplicate titles are offered once. The comparison is case-sensitive.
      newTitleCombo.Items.AddRange(windowTitles.Distinct().Cast<object>().ToArray());
      // The rows are selected once the form is shown, after the grid has bound them, so every
      // avatar starts out selected.
      Shown += delegate { avatarGrid.SelectAll(); };
    }
    #endregion

    #region Properties
    /// <summary>The command that variables in the title belong to.</summary>
    public ICommand Icmd { get; set; }
    #endregion

    #region Handlers
    private void OnCurrentTitleChanged(object sender, EventArgs e)
    {
      avatarGrid.ClearSelection();
      foreach (DataGridViewRow row in avatarGrid.Rows)
      {
        // Object equality: a DBNull title never matches a chosen item. Rows with other titles end
        // up unselected.
        row.Selected = Equals(row.Cells["AvatarWindowTitle"].Value, currentTitleCombo.SelectedItem);
      }
    }

    private void OnReplaceClick(object sender, EventArgs e)
    {
      string title = newTitleCombo.Text;
      // A blank or whitespace-only title is refused with a message, and nothing is replaced.
      if (title.Trim().Length == 0)
      {
        MessageBox.Show(this, MessageConstants.MessageBox_NoWindow, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // With nothing selected, every avatar is replaced.
      IEnumerable<DataGridViewRow> rows = avatarGrid.SelectedRows.Count > 0 ? avatarGrid.SelectedRows.Cast<DataGridViewRow>() : avatarGrid.Rows.Cast<DataGridViewRow>();
      // Sorting by Index passes the ids in grid order, top to bottom, whatever order they were
      // selected in.
      string[] avatarIds = rows.OrderBy(r => r.Index).Select(r => r.Cells["AvatarID"].Value.ToString()).ToArray();
      // With no subscriber nothing is replaced. The dialog stays open either way.
      if (OnReplaceWindowTitle != null)
      {
        OnReplaceWindowTitle(this, avatarIds, title);
      }
    }

    private void OnRefreshClick(object sender, EventArgs e)
    {
      if (OnRefreshWindowTitle != null)
      {
        OnRefreshWindowTitle();
      }
    }
    #endregion

    private void InitializeComponent()
    {
      avatarGrid = new DataGridView();
      currentTitleLabel = new Label();
      currentTitleCombo = new ComboBox();
      newTitleLabel = new Label();
      newTitleCombo = new ComboBox();
      refreshButton = new Button();
      replaceButton = new Button();
      cancelButton = new Button();
      ((System.ComponentModel.ISupportInitialize)avatarGrid).BeginInit();
      SuspendLayout();
      avatarGrid.AllowUserToAddRows = false;
      avatarGrid.AllowUserToDeleteRows = false;
      avatarGrid.ReadOnly = true;
      avatarGrid.RowHeadersVisible = false;
      avatarGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      avatarGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      avatarGrid.Location = new Point(12, 12);
      avatarGrid.Name = "avatarGrid";
      avatarGrid.Size = new Size(520, 160);
      currentTitleLabel.AutoSize = true;
      currentTitleLabel.Location = new Point(12, 185);
      currentTitleLabel.Name = "currentTitleLabel";
      currentTitleLabel.Text = "Current title:";
      currentTitleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      currentTitleCombo.Location = new Point(100, 182);
      currentTitleCombo.Name = "currentTitleCombo";
      currentTitleCombo.Size = new Size(432, 21);
      currentTitleCombo.SelectedIndexChanged += new EventHandler(OnCurrentTitleChanged);
      newTitleLabel.AutoSize = true;
      newTitleLabel.Location = new Point(12, 215);
      newTitleLabel.Name = "newTitleLabel";
      newTitleLabel.Text = "New title:";
      newTitleCombo.Location = new Point(100, 212);
      newTitleCombo.Name = "newTitleCombo";
      newTitleCombo.Size = new Size(352, 21);
      refreshButton.Location = new Point(457, 211);
      refreshButton.Name = "refreshButton";
      refreshButton.Size = new Size(75, 23);
      refreshButton.Text = "Refresh";
      refreshButton.Click += new EventHandler(OnRefreshClick);
      replaceButton.Location = new Point(376, 246);
      replaceButton.Name = "replaceButton";
      replaceButton.Size = new Size(75, 23);
      replaceButton.Text = "Replace";
      replaceButton.Click += new EventHandler(OnReplaceClick);
      cancelButton.DialogResult = DialogResult.Cancel;
      cancelButton.Location = new Point(457, 246);
      cancelButton.Name = "cancelButton";
      cancelButton.Size = new Size(75, 23);
      cancelButton.Text = "Cancel";
      CancelButton = cancelButton;
      ClientSize = new Size(544, 281);
      Controls.AddRange(new Control[] { avatarGrid, currentTitleLabel, currentTitleCombo, newTitleLabel, newTitleCombo, refreshButton, replaceButton, cancelButton });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Name = "frmChangeWindowTitle";
      Text = "Change Window Title";
      ((System.ComponentModel.ISupportInitialize)avatarGrid).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
