/*
 * Switches one editor form between layouts, each shown by placing a set of panels, choosing which
 * labels, boxes and check boxes show, and, in some layouts, filling scopeCombo with options. Every
 * layout method builds its panel list through MoveX or resizeControlShiftY and ends in
 * resizeControls. resizeControls keeps the current list in the panels field, so the next layout
 * can hide whatever the last one showed and it no longer needs. Two buttons open an ADBrowse
 * dialog through SetPath and, on OK, hand the dialog to ApplyBrowsedPath or AddBrowsedObject,
 * which read its ObjectPath. Some label and item texts come from
 * ProcessMemoryPatcher.DecryptStringResource with numeric ids.
 */
namespace TA.EditorX.UI
{
    using ProcessMemory;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmActiveDir : Form
    {
        /// <summary>
        /// Runs when the browse dialog closes with OK. It adds a list entry only when the chosen object's
        /// schema class name is "group"; any other choice shows a message and leaves the
        /// list unchanged. The same group can be added more than once, since nothing checks for
        /// duplicates.
        /// </summary>
        private void AddBrowsedObject(object sender, FormClosedEventArgs e)
        {
            // string.Equals is ordinal and case-sensitive, so only the exact lowercase class name
            // passes.
            if (((ADBrowse) sender).ObjectPath.SchemaClassName.Equals("group"))
            {
                ListViewItem item = null;
                // Remove(0, 3) drops the first three characters of the entry's relative name, so
                // "CN=Admins" becomes "Admins"; a name shorter than three characters makes Remove
                // throw ArgumentOutOfRangeException.
                item = new ListViewItem(((ADBrowse) sender).ObjectPath.Name.Remove(0, 3));
                // The second column keeps the group's full path, while the first shows only the
                // shortened name.
                item.SubItems.Add(((ADBrowse) sender).ObjectPath.Path);
                this.entryList.Items.Add(item);
            }
            else
            {
                MessageBox.Show("AD_ErrorGroupSelection", UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void RemoveSelectedObject(object sender, EventArgs e)
        {
            // Only the first selected item is removed; if several are selected, the others stay.
            // With nothing selected the list is left unchanged.
            if ((this.entryList.SelectedItems != null) && (this.entryList.SelectedItems.Count > 0))
            {
                this.entryList.Items.Remove(this.entryList.SelectedItems[0]);
            }
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (ADBrowse form = new ADBrowse())
            {
                // The browser starts at the text in commentTextBox when it has any, and otherwise
                // at the directory path in pathTextBox; with both empty, no start path is set.
                if (!string.IsNullOrEmpty(this.commentTextBox.Text))
                {
                    this.SetPath(form, this.commentTextBox.Text);
                }
                else if (!string.IsNullOrEmpty(this.pathTextBox.Text))
                {
                    this.SetPath(form, this.pathTextBox.Text);
                }
                // The dialog is modal, so the result is read only after it closes, and the dialog
                // is disposed after that. On cancel the path box keeps its text.
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    this.ApplyBrowsedPath(form, null);
                }
            }
        }

        /// <summary>
        /// The event argument is ignored, which is why OnBrowseClick can pass null. The chosen
        /// object's full path overwrites whatever commentTextBox held.
        /// </summary>
        private void ApplyBrowsedPath(object sender, FormClosedEventArgs e)
        {
            this.commentTextBox.Text = ((ADBrowse) sender).ObjectPath.Path;
        }

        /// <summary>
        /// Shows the secondary input and narrows pathInputTextBox to 129 pixels (0x81) to make room
        /// for it; ShowVariableOptions undoes this with a width of 383 pixels.
        /// </summary>
        private void ShowPathInput()
        {
            this.secondaryTextBox.Visible = true;
            this.secondaryLabel.Visible = true;
            this.pathInputTextBox.Size = new Size(0x81, 20);
            // Both check boxes are switched on each time this layout is shown, so earlier choices
            // in them are lost.
            this.includeGroupsCheckBox.Checked = true;
            this.recursiveCheckBox.Checked = true;
            List<Panel> panelArray3 = new List<Panel>();
            // firstSectionPanel goes to (12, 310) and checkboxPanel to (16, 454); browsePanel
            // keeps wherever it already is.
            panelArray3.Add(this.MoveX(this.firstSectionPanel, new Point(12, 0x136)));
            panelArray3.Add(this.MoveX(this.checkboxPanel, new Point(0x10, 0x1c6)));
            panelArray3.Add(this.browsePanel);
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Replaces every item in scopeCombo with the eight binding names, so items from an earlier
        /// fill never remain.
        /// </summary>
        private void ShowObjectTypeOptions()
        {
            this.scopeCombo.Items.Clear();
            this.scopeCombo.Items.Add("AnonymousBinding");
            this.scopeCombo.Items.Add("NTLMAuthentication");
            this.scopeCombo.Items.Add("SimpleAuthentication");
            this.scopeCombo.Items.Add("SicilyAuthentication");
            this.scopeCombo.Items.Add("SicilyAuthenticationNegotiate");
            this.scopeCombo.Items.Add("SicilyAuthenticationResponse");
            this.scopeCombo.Items.Add("SicilyAuthenticationWithKerberos");
            this.scopeCombo.Items.Add("SicilyAuthenticationDelegation");
            // The selected value has to equal one of the strings added above for the combo to show
            // it as chosen.
            this.scopeCombo.SelectedItem = "AnonymousBinding";
            this.descriptionLabel.Text = "CreateActiveDir_Label_Authentication";
            this.captionLabel.Text = "CreateActiveDir_Label_Connection";
            this.domainLabel.Text = "CreateActiveDir_Label_Username";
            // Hides the browse row, which only ShowLiteralLayout makes visible.
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            List<Panel> panelArray3 = new List<Panel>();
            // advancedPanel goes to (18, 279), and credentialsPanel to (12, 384) at 526 by 115
            // pixels (0x20e by 0x73). Its bottom is 499, so the form's client height becomes 549
            // unless advancedPanel reaches lower.
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 0x73)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Shows the user field and both check boxes and widens pathInputTextBox back to 383 pixels
        /// (0x17f), hiding the secondary input that ShowPathInput shows.
        /// </summary>
        private void ShowVariableOptions()
        {
            this.userLabel.Visible = true;
            this.userTextBox.Visible = true;
            this.anonymousCheckBox.Visible = true;
            this.credentialsCheckBox.Visible = true;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            this.secondaryTextBox.Visible = false;
            this.secondaryLabel.Visible = false;
            this.pathInputTextBox.Size = new Size(0x17f, 20);
            this.anonymousCheckBox.Checked = true;
            List<Panel> panelArray3 = new List<Panel>();
            // advancedPanel is left where it is, while credentialsPanel gets the same place and
            // size as in ShowObjectTypeOptions.
            panelArray3.Add(this.advancedPanel);
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 0x73)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Hides the user field, both check boxes and the browse row, with the same panel
        /// arrangement as ShowVariableOptions.
        /// </summary>
        private void HideValueInputs()
        {
            this.userLabel.Visible = false;
            this.userTextBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.anonymousCheckBox.Visible = false;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.advancedPanel);
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 0x73)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Matches HideValueInputs, except that alternatePanel takes credentialsPanel's place and
        /// size. If credentialsPanel was in the previous list, resizeControls hides it here.
        /// </summary>
        private void ShowAlternateLayout()
        {
            this.userLabel.Visible = false;
            this.userTextBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.anonymousCheckBox.Visible = false;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.advancedPanel);
            panelArray3.Add(this.resizeControlShiftY(this.alternatePanel, new Point(12, 0x180), new Size(0x20e, 0x73)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Places firstSectionPanel at (18, 384), six pixels further right than ShowPathInput puts
        /// it, and hides any panel of the last layout that is not in this list.
        /// </summary>
        private void ShowSimpleLayout()
        {
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.advancedPanel);
            panelArray3.Add(this.MoveX(this.firstSectionPanel, new Point(0x12, 0x180)));
            this.resizeControls(panelArray3);
        }

        private void ShowCheckboxLayout()
        {
            // HideValueInputs sets the control visibility; the panel layout it applies is replaced
            // by the resizeControls call below.
            this.HideValueInputs();
            this.includeGroupsCheckBox.Checked = true;
            this.recursiveCheckBox.Checked = true;
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.advancedPanel);
            // credentialsPanel shrinks to 30 pixels high, spanning 384 to 414, and checkboxPanel
            // starts just below it at y 419 (0x1a3).
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 0x1e)));
            panelArray3.Add(this.MoveX(this.checkboxPanel, new Point(0x10, 0x1a3)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Shows filterPanel at (12, 384) below advancedPanel, which stays where it is.
        /// </summary>
        private void ShowFilterLayout()
        {
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.advancedPanel);
            panelArray3.Add(this.MoveX(this.filterPanel, new Point(12, 0x180)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// nameRowPanel goes to (12, 279) and bottomPanel to (12, 371), after both label texts are
        /// set.
        /// </summary>
        private void SetNameLabels()
        {
            this.aliasLabel.Text = ProcessMemoryPatcher.DecryptStringResource(105512);
            this.nameLabel.Text = ProcessMemoryPatcher.DecryptStringResource(105564);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.nameRowPanel, new Point(12, 0x117)));
            panelArray3.Add(this.MoveX(this.bottomPanel, new Point(12, 0x173)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Fills scopeCombo with five items and sets the labels, but moves no panel, so the current
        /// layout and form height stay as they are.
        /// </summary>
        private void ShowDataTypeOptions()
        {
            this.scopeCombo.Items.Clear();
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(105590));
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(105618));
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(105646));
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(105686));
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(105736));
            this.descriptionLabel.Text = ProcessMemoryPatcher.DecryptStringResource(105764);
            this.captionLabel.Text = ProcessMemoryPatcher.DecryptStringResource(105808);
            // The selection takes effect only if this value equals one of the five items just
            // added.
            this.scopeCombo.SelectedItem = ProcessMemoryPatcher.DecryptStringResource(105866);
        }

        /// <summary>
        /// Shows the user field and hides both check boxes and the browse row, with the same panel
        /// places and sizes as ShowObjectTypeOptions.
        /// </summary>
        private void ShowValueLayout()
        {
            this.domainLabel.Text = "ADSearchDirectory_Label_Authentication";
            this.userLabel.Visible = true;
            this.userTextBox.Visible = true;
            this.anonymousCheckBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 0x73)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Like ShowValueLayout, with a different domain label text and the user field hidden too.
        /// </summary>
        private void HideValueLayout()
        {
            this.domainLabel.Text = ProcessMemoryPatcher.DecryptStringResource(105920);
            this.userLabel.Visible = false;
            this.userTextBox.Visible = false;
            this.anonymousCheckBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 0x73)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Shows buttonsPanel at (12, 384) below advancedPanel at (18, 279).
        /// </summary>
        private void ShowListLayout()
        {
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.MoveX(this.buttonsPanel, new Point(12, 0x180)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Moves groupRadioButton to x 123 (0x7b); the three detail layouts put it back at x 78.
        /// </summary>
        private void ShowGroupLayout()
        {
            this.aliasLabel.Text = "CreateActiveDir_Label_DirectoryPath";
            this.nameLabel.Text = "ADSearchDirectory_Label_Search";
            this.groupRadioButton.Location = new Point(0x7b, 1);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.nameRowPanel, new Point(12, 0x117)));
            // footerPanel starts at y 376 (0x178) here, but at y 448 in the detail layouts, where
            // credentialsPanel sits above it.
            panelArray3.Add(this.MoveX(this.footerPanel, new Point(12, 0x178)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Replaces the scopeCombo items with four option keys and selects the first.
        /// </summary>
        private void FillTypeOptions()
        {
            this.scopeCombo.Items.Clear();
            this.scopeCombo.Items.Add("ADAuthentication_StandardAuthentication");
            this.scopeCombo.Items.Add("ADAutheticationGenericLabel");
            this.scopeCombo.Items.Add("ADAuthenticationStoredCredential");
            this.scopeCombo.Items.Add("ADAuthentication_UseDefaultCredential");
            this.descriptionLabel.Text = "CreateActiveDir_Label_Authentication";
            this.captionLabel.Text = "CreateActiveDir_Label_Username";
            this.scopeCombo.SelectedItem = "ADAuthentication_StandardAuthentication";
        }

        private void ShowDetailsLayout()
        {
            // credentialsPanel is made visible here as well as by resizeControls, which shows
            // every panel in its list.
            this.credentialsPanel.Visible = true;
            this.domainLabel.Text = ProcessMemoryPatcher.DecryptStringResource(106278);
            this.userLabel.Visible = true;
            this.userTextBox.Visible = true;
            this.anonymousCheckBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            this.groupRadioButton.Location = new Point(0x4e, 1);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            // credentialsPanel is 60 pixels high, spanning 384 to 444, and footerPanel starts at y
            // 448 (0x1c0), four pixels below it.
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 60)));
            panelArray3.Add(this.MoveX(this.footerPanel, new Point(12, 0x1c0)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Same panel places as ShowDetailsLayout, with a different domain label and the user field
        /// hidden.
        /// </summary>
        private void ShowReadonlyDetails()
        {
            this.domainLabel.Text = ProcessMemoryPatcher.DecryptStringResource(106306);
            this.userLabel.Visible = false;
            this.userTextBox.Visible = false;
            this.anonymousCheckBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.browseLabel.Visible = false;
            this.commentTextBox.Visible = false;
            this.applyButton.Visible = false;
            this.groupRadioButton.Location = new Point(0x4e, 1);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 60)));
            panelArray3.Add(this.MoveX(this.footerPanel, new Point(12, 0x1c0)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// The only method here that shows the browse row (browseLabel, commentTextBox and
        /// applyButton), so OnBrowseClick's start path from commentTextBox can only come from text
        /// entered in this layout.
        /// </summary>
        private void ShowLiteralLayout()
        {
            this.domainLabel.Text = ProcessMemoryPatcher.DecryptStringResource(106334);
            this.userLabel.Visible = false;
            this.userTextBox.Visible = false;
            this.anonymousCheckBox.Visible = false;
            this.credentialsCheckBox.Visible = false;
            this.browseLabel.Visible = true;
            this.commentTextBox.Visible = true;
            this.applyButton.Visible = true;
            this.groupRadioButton.Location = new Point(0x4e, 1);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.resizeControlShiftY(this.credentialsPanel, new Point(12, 0x180), new Size(0x20e, 60)));
            panelArray3.Add(this.MoveX(this.footerPanel, new Point(12, 0x1c0)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Fills scopeCombo with two items and encodingCombo through F2Support.FillVariableCombo.
        /// </summary>
        private void FillVariableOptions()
        {
            this.scopeCombo.Items.Clear();
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(106362));
            this.scopeCombo.Items.Add(ProcessMemoryPatcher.DecryptStringResource(106414));
            this.descriptionLabel.Text = ProcessMemoryPatcher.DecryptStringResource(106436);
            this.captionLabel.Text = ProcessMemoryPatcher.DecryptStringResource(106482);
            F2Support.FillVariableCombo(this.command, this.encodingCombo, ProcessMemoryPatcher.DecryptStringResource(106528), true, false, false, false, false, true);
            // Setting SelectedIndex to 0 assumes the fill above left at least one item in
            // encodingCombo; an empty combo would throw ArgumentOutOfRangeException.
            this.encodingCombo.SelectedIndex = 0;
            this.scopeCombo.SelectedItem = ProcessMemoryPatcher.DecryptStringResource(106562);
        }

        /// <summary>
        /// Sets the single-line form of the expression row: hostNameLabel at y 43,
        /// constantRadioButton at (84, 40), comboLabel at y 78 and encodingCombo at (143, 75), with
        /// extraLabel hidden.
        /// </summary>
        private void ShowExpressionLayout()
        {
            this.hostNameLabel.Location = new Point(6, 0x2b);
            this.constantRadioButton.Location = new Point(0x54, 40);
            this.comboLabel.Location = new Point(6, 0x4e);
            this.encodingCombo.Location = new Point(0x8f, 0x4b);
            this.hostNameLabel.Visible = true;
            this.constantRadioButton.Visible = true;
            this.extraLabel.Visible = false;
            this.encodingLabel.Visible = false;
            this.encodingTextBox.Visible = false;
            // Refills encodingCombo and selects its first item; the multiline layout below keeps
            // whatever items the combo already has.
            F2Support.FillVariableCombo(this.command, this.encodingCombo, "ADOpenConnection_InputResult_Define", true, false, false, false, false, true);
            this.encodingCombo.SelectedIndex = 0;
            this.hintLabel.Text = "SearchActiveDir_Label_SearchFilter";
            this.expressionTextBox.Multiline = false;
            // A one-line box 437 pixels wide (0x1b5) and 20 high.
            this.expressionTextBox.Size = new Size(0x1b5, 20);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.MoveX(this.expressionPanel, new Point(12, 0x180)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Doubles the expression box to 40 pixels high and shows extraLabel at (84, 50). The rows
        /// below move down: hostNameLabel to y 78, constantRadioButton to y 75, comboLabel to y 108
        /// and encodingCombo to y 105.
        /// </summary>
        private void ShowMultilineExpressionLayout()
        {
            this.hintLabel.Text = "SearchActiveDir_Label_SearchFilter";
            this.expressionTextBox.Multiline = true;
            this.extraLabel.Visible = true;
            this.extraLabel.Location = new Point(0x54, 0x32);
            this.hostNameLabel.Location = new Point(6, 0x4e);
            this.constantRadioButton.Location = new Point(0x54, 0x4b);
            this.comboLabel.Location = new Point(6, 0x6c);
            this.encodingCombo.Location = new Point(0x8f, 0x69);
            this.hostNameLabel.Visible = true;
            this.constantRadioButton.Visible = true;
            this.encodingLabel.Visible = false;
            this.encodingTextBox.Visible = false;
            this.expressionTextBox.Size = new Size(0x1b5, 40);
            List<Panel> panelArray3 = new List<Panel>();
            panelArray3.Add(this.MoveX(this.advancedPanel, new Point(0x12, 0x117)));
            panelArray3.Add(this.MoveX(this.expressionPanel, new Point(12, 0x180)));
            this.resizeControls(panelArray3);
        }

        /// <summary>
        /// Opens the directory browser at the directory path; when it closes, the chosen group is
        /// added to the list (AddBrowsedObject).
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            using (ADBrowse form = new ADBrowse())
            {
                // Unlike OnBrowseClick, only the directory path seeds the browser here;
                // commentTextBox is not consulted.
                if (!string.IsNullOrEmpty(this.pathTextBox.Text))
                {
                    this.SetPath(form, this.pathTextBox.Text);
                }
                form.ShowDialog();
                // A group is added only when the dialog closes with OK; cancelling leaves the list
                // unchanged.
                if (form.DialogResult == DialogResult.OK)
                {
                    this.AddBrowsedObject(form, null);
                }
            }
        }

        /// <summary>
        /// Cancel closes the editor and leaves the command as it was.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            // DialogResult is set before closing so that code reading the form's result afterwards
            // sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Points the directory browser at the entry with the LDAP path <paramref name="path"/>.
        /// </summary>
        private void SetPath(ADBrowse form, string path)
        {
            // A DirectoryEntry does not bind when it is constructed, so a bad path shows up only
            // when a property such as SchemaClassName or Path is first read.
            form.ObjectPath = new System.DirectoryServices.DirectoryEntry(path);
        }

        /// <summary>
        /// Moves <paramref name="panel"/> to <paramref name="location"/> and returns it, for the
        /// list of panels that a layout shows.
        /// </summary>
        private Panel MoveX(Panel panel, Point location)
        {
            // Sets both coordinates and leaves the size unchanged. Returning the same panel lets
            // resizeControls find it again by reference in the next list.
            panel.Location = location;
            return panel;
        }

        /// <summary>
        /// Moves <paramref name="panel"/> to <paramref name="location"/>, gives it
        /// <paramref name="size"/> and returns it, for the list of panels that a layout shows.
        /// </summary>
        private Panel resizeControlShiftY(Panel panel, Point location, Size size)
        {
            // Unlike MoveX, this also replaces the panel's size, so a layout can make
            // credentialsPanel 115, 60 or 30 pixels high.
            panel.Location = location;
            panel.Size = size;
            return panel;
        }

        /// <summary>
        /// Shows the panels of a layout, given top to bottom, hides the panels of the layout shown
        /// before that are not among them, and fits the form's height to the lowest panel.
        /// </summary>
        private void resizeControls(List<Panel> panelList)
        {
            // On the first call panels is null and nothing is hidden; afterwards, any panel of the
            // previous layout that is missing from the new list is hidden.
            if (this.panels != null)
            {
                foreach (Panel panel in this.panels)
                {
                    panel.Visible = panelList.Contains(panel);
                }
            }
            // Starting at 0 means an empty list gives a client height of 50.
            int bottom = 0;
            foreach (Panel panel in panelList)
            {
                panel.Visible = true;
                // Panel.Bottom is Top plus Height, so credentialsPanel at y 384 with height 115
                // gives 499.
                bottom = Math.Max(bottom, panel.Bottom);
            }
            // The stored list is the one the next call compares against to decide what to hide.
            this.panels = panelList;
            // 50 pixels below the lowest panel hold the footer with the Save and Cancel buttons.
            this.ClientSize = new Size(this.ClientSize.Width, bottom + 50);
        }
    }
}
