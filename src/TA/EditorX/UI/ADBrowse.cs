using System;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using TA.CustomControls;

namespace TA.EditorX.UI
{
    /// <summary>
    /// Modal browser of a directory (Active Directory or any LDAP server): shows the entries under
    /// an LDAP path as a tree and, on OK, leaves the chosen entry in <see cref="ObjectPath"/>.
    /// </summary>
    public partial class ADBrowse : Form
    {
        #region Fields

        /// <summary>Text of the placeholder node that marks a node whose children are not read yet.</summary>
        private const string NotLoaded = "...";

        private AALabel pathLabel;
        private AATextBox pathTextBox;
        private AACommandButton showButton;
        private TreeView directoryTree;
        private AACommandButton okButton;
        private AACommandButton cancelButton;

        #endregion

        #region Constructor

        /// <summary>Creates the browser; the path to show is set through <see cref="ObjectPath"/> or typed by the user.</summary>
        public ADBrowse()
        {
            // The window icon is set after InitializeComponent, which does not set one.
            InitializeComponent();
            this.Icon = Automation.Common.Routines.GetWindowIcon();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The directory entry: before the browser is shown, the entry whose subtree it shows;
        /// after OK, the entry the user chose.
        /// </summary>
        public DirectoryEntry ObjectPath { get; set; }

        #endregion

        #region Handlers

        private void ADBrowse_Load(object sender, EventArgs e)
        {
            // The tree is filled at load only when an entry with a path was given. Otherwise it
            // stays empty until the user types a path.
            if (this.ObjectPath != null && !string.IsNullOrEmpty(this.ObjectPath.Path))
            {
                this.pathTextBox.Text = this.ObjectPath.Path;
                ShowDirectory();
            }
        }

        private void showButton_Click(object sender, EventArgs e)
        {
            ShowDirectory();
        }

        private void pathTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ShowDirectory();
                // Suppressing the key stops the Enter from going on to the text box once the tree
                // is shown.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>Reads a node's children from the directory the first time it is expanded.</summary>
        private void directoryTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only the placeholder node has no Tag, because real child nodes carry their
            // DirectoryEntry. A node with exactly one untagged child is therefore unread, so each
            // node is read from the directory only once.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                // If reading fails partway, the children read so far stay and the node is not read
                // again.
                e.Node.Nodes.Clear();
                try
                {
                    foreach (DirectoryEntry child in ((DirectoryEntry)e.Node.Tag).Children)
                    {
                        e.Node.Nodes.Add(CreateNode(child));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void directoryTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // OK is enabled only once a node is selected, which the OK handler relies on.
            this.okButton.Enabled = e.Node != null;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This replaces the entry given before the browser was shown.
            this.ObjectPath = (DirectoryEntry)this.directoryTree.SelectedNode.Tag;
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Private methods

        /// <summary>Shows the entry at the typed path as the root of the tree, its children not yet read.</summary>
        private void ShowDirectory()
        {
            this.directoryTree.Nodes.Clear();
            // Clearing the tree leaves no selection, so OK is disabled until a node of the new
            // tree is chosen.
            this.okButton.Enabled = false;
            try
            {
                // DirectoryEntry binds only when a property is read. A bad path therefore fails in
                // CreateNode, when the entry's Name is read, and is reported below.
                TreeNode root = CreateNode(new DirectoryEntry(this.pathTextBox.Text.Trim()));
                this.directoryTree.Nodes.Add(root);
                // Expanding raises BeforeExpand, so the root's children are read at once.
                root.Expand();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>A tree node for <paramref name="entry"/>, named as the directory names it.</summary>
        private static TreeNode CreateNode(DirectoryEntry entry)
        {
            TreeNode node = new TreeNode(entry.Name);
            node.Tag = entry;
            // The placeholder makes the node expandable before its children are read.
            node.Nodes.Add(NotLoaded);
            return node;
        }

        private void InitializeComponent()
        {
            this.pathLabel = new AALabel();
            this.pathTextBox = new AATextBox();
            this.showButton = new AACommandButton();
            this.directoryTree = new TreeView();
            this.okButton = new AACommandButton();
            this.cancelButton = new AACommandButton();
            this.SuspendLayout();
            //
            // pathLabel
            //
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new Point(12, 15);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Text = "LDAP path:";
            //
            // pathTextBox
            //
            this.pathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pathTextBox.Location = new Point(84, 12);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new Size(300, 20);
            this.pathTextBox.TabIndex = 0;
            this.pathTextBox.KeyDown += new KeyEventHandler(this.pathTextBox_KeyDown);
            //
            // showButton
            //
            this.showButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.showButton.Location = new Point(390, 10);
            this.showButton.Name = "showButton";
            this.showButton.Size = new Size(60, 23);
            this.showButton.TabIndex = 1;
            this.showButton.Text = "Show";
            this.showButton.Click += new EventHandler(this.showButton_Click);
            //
            // directoryTree
            //
            this.directoryTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.directoryTree.HideSelection = false;
            this.directoryTree.Location = new Point(12, 40);
            this.directoryTree.Name = "directoryTree";
            this.directoryTree.Size = new Size(438, 280);
            this.directoryTree.TabIndex = 2;
            this.directoryTree.BeforeExpand += new TreeViewCancelEventHandler(this.directoryTree_BeforeExpand);
            this.directoryTree.AfterSelect += new TreeViewEventHandler(this.directoryTree_AfterSelect);
            //
            // okButton
            //
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Enabled = false;
            this.okButton.Location = new Point(294, 330);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(375, 330);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            //
            // ADBrowse
            //
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(462, 365);
            this.Controls.Add(this.pathLabel);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.showButton);
            this.Controls.Add(this.directoryTree);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ADBrowse";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Browse Directory";
            this.Load += new EventHandler(this.ADBrowse_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
