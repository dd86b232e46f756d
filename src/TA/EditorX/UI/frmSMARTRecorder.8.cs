/*
 * Captures window or screen-region images for avatars, shows them as previews and button
 * thumbnails, and lets the user review, flag and save object properties in a grid. CaptureClick
 * chooses a capture path from three radio buttons and hides the form. It captures through
 * CaptureRegionImage or CaptureWindowImage, stores the result in avatarImages under the AvatarID,
 * and crops image avatars to the recorded object's bounds with CropImage. Grid handlers toggle
 * image flags in columns 0 and 4 and colour edited rows OrangeRed, and SaveChanges copies the
 * column-0 flags into recorderCommand.PropertyInfoTable by row index. Window-title handlers keep
 * recorderCommand.WindowTitle in step with the title combo and mark a title that differs from the
 * avatar's in red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace TA.EditorX.UI {
    public partial class frmSMARTRecorder : Form {
        /// <summary>
        /// Sets r to a resource string picked by whichever of the three radios is checked, then
        /// captures along the branch that string matches; when no radio is checked r stays
        /// string.Empty.
        /// </summary>
        private void CaptureClick(System.Object c, System.EventArgs e) {
            // This early return comes before the try, so the finally block does not run and the
            // form's visibility is left as it is.
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4456))) {
                return;
            }

            try {
                System.Drawing.Bitmap i = null;
                string k = string.Empty;
                string r = string.Empty;

                if (AvatarRadio.Checked) {
                    r = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((569938));
                }

                else if (LocalAvatarRadio.Checked) {
                    r = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((569966));
                }

                else if (GlobalAvatarRadio.Checked) {
                    r = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((569994));
                }

                if (r == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570022))) {
                    // A blank selection, or one equal to the compared resource string, stops the
                    // capture with a message and puts focus back on the inner combo.
                    if (WindowCombo.SelectedText.Trim() == string.Empty || WindowCombo.SelectedText == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570106))) {
                        System.Windows.Forms.MessageBox.Show(UIConstants.Msg_SelectCorrectWin, UIConstants.msg_TitleElveRo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        WindowCombo.aaCombobox1.Focus();
                        return;
                    }

                    // An empty title from ResolveWindowTitle skips the capture; this branch passes
                    // an empty string, while the avatar branch below passes
                    // avatarInfo.WindowTitle.
                    k = ResolveWindowTitle((""));

                    if (!string.IsNullOrEmpty(k)) {
                        i = CaptureRegionImage(k);
                        // The region image only goes to the preview here; it is not stored in
                        // avatarImages and no thumbnail is made.
                        PreviewPicture.BackgroundImage = i;
                    }
                }

                else if (r == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570050)) || r == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570078))) {
                    k = ResolveWindowTitle(avatarInfo.WindowTitle);

                    if (!string.IsNullOrEmpty(k)) {
                        // For image avatars the live window size is measured first, so
                        // AllowToRecapture can compare it before a new full-window image is taken;
                        // other avatar types let the user pick a region instead.
                        if (avatarInfo.AvatarType == Automation.Core.CommonFiles.Avatar.Avatar.AvatarTypes.Image) {
                            TA.EditorX.UI.Shared.RECT wndRect;
                            var windowHandle = TA.EditorX.UI.Shared.VisibleWindowList.FindWindow(null, k);
                            TA.EditorX.UI.Shared.Capture.GetWindowRect(windowHandle, out wndRect);

                            // The size is Right minus Left by Bottom minus Top, so a window rect
                            // of 100,50 to 900,650 passes 800x600; a false answer abandons the
                            // capture, and the finally block still re-shows the form.
                            if (!avatarRepository.AllowToRecapture(avatarInfo.AvatarID, new System.Drawing.Size(wndRect.Right - wndRect.Left, wndRect.Bottom - wndRect.Top), this)) {
                                return;
                            }

                            i = CaptureWindowImage(k);

                        }

                        else {
                            i = CaptureRegionImage(k);
                        }

                        // A null image, from a failed or empty capture, leaves avatarImages, the
                        // thumbnail and both previews unchanged.
                        if (i != null) {
                            // The old entry for this AvatarID is removed first so the Add below
                            // never meets a key that is already present.
                            if (avatarImages.ContainsKey(avatarInfo.AvatarID)) {
                                avatarImages.Remove(avatarInfo.AvatarID);
                            }

                            avatarImages.Add(avatarInfo.AvatarID, i);

                            // Controls is indexed by name, so this finds the button whose Name
                            // equals the AvatarID; if none exists the null access throws and the
                            // catch below logs it.
                            ButtonFlow.Controls[avatarInfo.AvatarID].BackgroundImage = F2Support.GetThumbnailImg(new System.Drawing.Size(ButtonFlow.Controls[avatarInfo.AvatarID].Width, ButtonFlow.Controls[avatarInfo.AvatarID].Height), i);

                            AvatarView.BackgroundImage = i;

                            if (avatarInfo.AvatarType == Automation.Core.CommonFiles.Avatar.Avatar.AvatarTypes.Image) {
                                // CropImage returns null when the object bounds do not fit the
                                // image, which leaves the preview empty.
                                System.Drawing.Image imgCaptured = this.CropImage(i);
                                PreviewPicture.BackgroundImage = imgCaptured;
                            }

                            else {
                                PreviewPicture.BackgroundImage = i;
                            }
                        }
                    }
                }
            }

            catch (System.Exception ex) {
                // Any failure in the capture is only logged as an error under the AALib module;
                // the user sees no message.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AALib, Automation.Common.Log.LogTypes.Error, ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570248)), System.String.Empty, ex);
            }

            finally {
                // Both capture helpers hide the form, so it is shown and activated again here on
                // every path after the initial check.
                this.Visible = true;
                Activate();
            }
        }

        private void HandlePreviewMouse(System.Object c, System.Windows.Forms.MouseEventArgs e) {
        }

        /// <summary>
        /// Works on a copy of img, so the caller's bitmap is never changed, and returns a new
        /// bitmap of the object's area or null. The area comes from recorderCommand.AAObjNode when
        /// it has a node, otherwise from avatarRepository by AvatarID and ObjectId. The copy is
        /// disposed in the finally block after Clone has produced the result.
        /// </summary>
        public System.Drawing.Bitmap CropImage(System.Drawing.Bitmap img) {
            System.Drawing.Bitmap bmpImage = new System.Drawing.Bitmap(img);

            try {
                System.Drawing.Rectangle cropArea;

                if (recorderCommand.AAObjNode != null && recorderCommand.AAObjNode.objNode != null) {
                    cropArea = new System.Drawing.Rectangle(recorderCommand.AAObjNode.objNode.Left, recorderCommand.AAObjNode.objNode.Top, recorderCommand.AAObjNode.objNode.Width, recorderCommand.AAObjNode.objNode.Height);
                }

                else {
                    Automation.ObjectAccessibility.AAObjectNode aaObjNode = avatarRepository.GetObjectNodeFromObjectId(avatarInfo.AvatarID, recorderCommand.ObjectId);
                    cropArea = new System.Drawing.Rectangle(aaObjNode.objNode.Left, aaObjNode.objNode.Top, aaObjNode.objNode.Width, aaObjNode.objNode.Height);
                }

                // An area taller or wider than the whole image is rejected before any clipping is
                // tried.
                if (bmpImage.Height < cropArea.Height) {
                    return null;
                }

                if (bmpImage.Width < cropArea.Width) {
                    return null;
                }

                // An area that runs past the bottom or right edge is clipped to it: with an
                // 800-wide image, Left 700 and Width 200 becomes Width 100.
                if (bmpImage.Height < cropArea.Top + cropArea.Height) {
                    cropArea.Height = bmpImage.Height - cropArea.Top;
                }

                if (bmpImage.Width < cropArea.Left + cropArea.Width) {
                    cropArea.Width = bmpImage.Width - cropArea.Left;
                }

                // Clipping gives zero or less when the area starts at or beyond the edge, e.g.
                // Left 850 on an 800-wide image gives Width -50, so null is returned.
                if (cropArea.Height <= 0 || cropArea.Width <= 0) {
                    return null;
                }

                System.Drawing.Bitmap bmpCrop = bmpImage.Clone(cropArea, bmpImage.PixelFormat);

                return bmpCrop;
            }

            catch {
                // Any exception, including one from Clone or from the object-node lookup, turns
                // into a null result.
                return null;
            }

            finally {
                bmpImage.Dispose();
            }
        }

        /// <summary>
        /// Hides the form while Capture.CaptureArea lets the user select an area of window c. The
        /// area's position and size go into recorderCommand's Rect fields, and the bitmap is
        /// cropped to it. On success the form stays hidden, and CaptureClick's finally re-shows it;
        /// on an empty selection or an exception it is re-shown here.
        /// </summary>
        private System.Drawing.Bitmap CaptureRegionImage(string c) {
            System.Drawing.Rectangle programWindowRect = new Rectangle();
            // This text box is created locally and never added to the form; the same instance
            // fills all four text-box arguments of CaptureArea.
            System.Windows.Forms.TextBox txtBox = new System.Windows.Forms.TextBox();
            System.Drawing.Bitmap img = null;

            try {
                this.Visible = false;

                // CaptureArea can hand back the bitmap through the ref argument and returns the
                // chosen rectangle.
                programWindowRect = TA.EditorX.UI.Shared.Capture.CaptureArea(c, this.Handle, txtBox, txtBox, txtBox, txtBox, true, ref img);
                // The rectangle is copied into recorderCommand even when it is empty, so an empty
                // selection leaves zeros in the Rect fields.
                recorderCommand.RectLeft = programWindowRect.Left;
                recorderCommand.RectTop = programWindowRect.Top;
                recorderCommand.RectWidth = programWindowRect.Width;
                recorderCommand.RectHeight = programWindowRect.Height;

                // An empty selection brings the form back at once, but cropping still runs on
                // whatever image came back.
                if (programWindowRect.Width == 0 && programWindowRect.Height == 0) {
                    Visible = true;
                    Activate();
                }

                img = TA.EditorX.UI.Shared.Capture.cropImage(img, programWindowRect);

                return img;
            }

            catch {
                Visible = true;
                Activate();
                return null;
            }
        }

        /// <summary>
        /// Hides the form and captures the whole window titled c. The finally block always asks a
        /// new VisibleWindowList to show the main window and makes this form visible again, whether
        /// the capture succeeded or threw and returned null.
        /// </summary>
        private System.Drawing.Bitmap CaptureWindowImage(string c) {
            TA.EditorX.UI.Shared.VisibleWindowList poHideMainWin = new TA.EditorX.UI.Shared.VisibleWindowList();
            System.Drawing.Bitmap img = null;
            System.Drawing.Rectangle programWindowRect;

            try {
                Visible = false;
                img = TA.EditorX.UI.Shared.Capture.CaptureWindow(c);

                if (c.ToLower() == UIConstants.Wnd_CurrentlyActive.ToLower() || c.ToLower() == UIConstants.Wnd_Wallpaper.ToLower()) {
                    programWindowRect = System.Windows.Forms.Screen.GetBounds(System.Windows.Forms.Screen.GetBounds(System.Drawing.Point.Empty));
                }

                else {
                    programWindowRect = TA.EditorX.UI.Shared.Capture.GetWindowRectangle(c);
                }

                return img;
            }

            catch {
                return null;
            }

            finally {
                poHideMainWin.ShowHideMainWindow(true);
                Visible = true;
            }
        }

        /// <summary>
        /// Unlike most handlers here, this one acts only when DecryptAndVerify returns true. Column
        /// 0 toggles unless the row's column-1 text, lowercased, equals a resource string; column 4
        /// always toggles. A click on the header row makes Rows throw, and the empty catch swallows
        /// that.
        /// </summary>
        private void OnPropertyCellClick(System.Object c, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4460))) {
                try {
                    if (e.ColumnIndex == 0) {
                        if (!propertyGrid.Rows[e.RowIndex].Cells[1].Value.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570308)))) {
                            ToggleCellImage(((System.Windows.Forms.DataGridViewImageCell)(propertyGrid.Rows[e.RowIndex].Cells[0])));
                        }
                    }

                    else if (e.ColumnIndex == 4) {
                        ToggleCellImage(((System.Windows.Forms.DataGridViewImageCell)(propertyGrid.Rows[e.RowIndex].Cells[4])));
                    }
                }

                catch {
                }
            }
        }

        /// <summary>
        /// The on or off state of a flag cell is kept as a bool in the Tag of its image, and that
        /// Tag's lowercase text is compared with resource strings.
        /// </summary>
        private void ToggleCellImage(System.Windows.Forms.DataGridViewImageCell c) {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4464))) {
                return;
            }

            if (((System.Drawing.Image)c.Value).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570320)))) {
                // Switching column 0 puts in a new image tagged true, then also switches column 4
                // when that cell's Tag text matches the compared value.
                if (c.ColumnIndex == 0) {
                    c.Value = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570334)));
                    ((System.Drawing.Image)(c.Value)).Tag = true;

                    // This recursion goes only one level deep: the nested call is for column 4,
                    // which takes the else branch and never recurses.
                    if (((System.Drawing.Image)propertyGrid.Rows[c.RowIndex].Cells[4].Value).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570364)))) {
                        ToggleCellImage(((System.Windows.Forms.DataGridViewImageCell)(propertyGrid.Rows[c.RowIndex].Cells[4])));
                    }
                }

                else {
                    // Column 4 can take the true-tagged image only while column 0's Tag text
                    // matches the compared value, so its flag depends on column 0.
                    if ((propertyGrid.Rows[c.RowIndex].Cells[0].Value as System.Drawing.Image).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570376)))) {
                        c.Value = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570390)));
                        ((System.Drawing.Image)(c.Value)).Tag = true;
                    }
                }
            }

            else {
                // The other direction sets a different image tagged false on whichever cell was
                // clicked and leaves the other flag column alone.
                c.Value = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570416)));
                ((System.Drawing.Image)(c.Value)).Tag = false;
            }
        }

        private void IgnoreEvent(System.Object c, System.EventArgs e) {
        }

        /// <summary>
        /// Acts only when DecryptAndVerify returns true. The column-2 value is compared with
        /// objectNameText, which OnCellBeginEdit saved, and a change colours columns 1 and 2
        /// OrangeRed and calls SetViewerState on BackgroundViewer. EndEdit runs after an edit in
        /// any column.
        /// </summary>
        private void OnCellValueEditing(System.Object c, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4468))) {
                try {
                    if (e.ColumnIndex == 2 && !AvatarRadio.Checked && commandSource == CommandFrom.SMARTRecorder) {
                        if (!propertyGrid.CurrentCell.Value.Equals(objectNameText)) {
                            propertyGrid.Rows[propertyGrid.CurrentRow.Index].Cells[1].Style.ForeColor = System.Drawing.Color.OrangeRed;
                            propertyGrid.Rows[propertyGrid.CurrentRow.Index].Cells[2].Style.ForeColor = System.Drawing.Color.OrangeRed;

                            SetViewerState(true, BackgroundViewer);
                        }
                    }

                    propertyGrid.EndEdit();
                }

                catch {
                }
            }
        }

        /// <summary>
        /// Saves the column-2 text before editing so OnCellValueEditing can tell whether it
        /// changed; a null value throws, the catch swallows it, and objectNameText keeps its
        /// previous text.
        /// </summary>
        private void OnCellBeginEdit(System.Object c, System.Windows.Forms.DataGridViewCellCancelEventArgs e) {
            try {
                if (e.ColumnIndex == 2 && !AvatarRadio.Checked) {
                    objectNameText = propertyGrid.Rows[e.RowIndex].Cells[2].Value.ToString();
                }
            }

            catch {
            }
        }

        /// <summary>
        /// Re-reads the property table for selectedObjectNode and compares each row's column-2
        /// value with the PropertyValue of the entry whose PropertyName matches column 1.
        /// Mismatches are coloured OrangeRed; matches get the fresh value written back. First
        /// throws when no name matches, and the catch then ends the whole loop, so later rows are
        /// left unchecked.
        /// </summary>
        private void MarkChangedProperties() {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4472))) {
                return;
            }

            try {
                System.Data.DataTable dtTempPropertyDetails = new System.Data.DataTable();
                dtTempPropertyDetails = recorderCommand.GetPropertyDetails(selectedObjectNode);

                if (!AvatarRadio.Checked) {
                    foreach (System.Windows.Forms.DataGridViewRow row in propertyGrid.Rows) {
                        string sPropertyValue = dtTempPropertyDetails.AsEnumerable().Where(propertyRow => propertyRow["PropertyName"].ToString() == row.Cells[1].Value.ToString()).Select(propertyRow => propertyRow["PropertyValue"].ToString()).First();

                        if (!row.Cells[2].Value.ToString().Equals(sPropertyValue)) {
                            propertyGrid.Rows[row.Index].Cells[1].Style.ForeColor = System.Drawing.Color.OrangeRed;
                            propertyGrid.Rows[row.Index].Cells[2].Style.ForeColor = System.Drawing.Color.OrangeRed;

                            // Convert.ToBoolean treats a null Tag as false, so SetViewerState is
                            // called only until the Tag becomes true, and only for a visible row.
                            if (!System.Convert.ToBoolean(BackgroundViewer.Tag)) {
                                if (row.Visible) {
                                    SetViewerState(true, BackgroundViewer);
                                }
                            }
                        }

                        else {
                            propertyGrid.Rows[row.Index].Cells[2].Value = sPropertyValue;
                        }
                    }
                }
            }

            catch {
            }
        }

        /// <summary>
        /// Stops early when BackgroundViewer's Tag text equals a resource string. Otherwise it
        /// pushes the grid into selectedObjectNode, reloads action items if the node's role no
        /// longer matches ObjectType, and copies each grid row's column-0 flag into the same row
        /// index of PropertyInfoTable. It then reloads the grid and resets the viewer and row
        /// visibility. An exception anywhere ends the method silently, leaving the later steps
        /// undone.
        /// </summary>
        private void SaveChanges(System.Object c, System.EventArgs e) {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4476))) {
                return;
            }

            try {
                if (BackgroundViewer.Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570438)))) {
                    return;
                }

                if (selectedObjectNode != null) {
                    recorderCommand.UpdatePropertyDetails(selectedObjectNode);
                    if (selectedObjectNode.objNode != null) {
                        try {
                            // Failures in the role check or in LoadActionItems are caught here, so
                            // the flag copy below still runs.
                            if (selectedObjectNode != null && selectedObjectNode.objNode != null && !recorderCommand.ObjectType.Equals((selectedObjectNode.objNode.Role).ToString())) {
                                recorderCommand.ObjectType = (selectedObjectNode.objNode.Role).ToString();
                                LoadActionItems();
                            }
                        }

                        catch {
                        }
                    }
                }

                for (int i = 0; i < propertyGrid.RowCount; i++) {
                    // Grid rows and PropertyInfoTable rows are matched by position, so both must
                    // list the properties in the same order; an extra grid row throws, and the
                    // outer catch then skips the reload.
                    recorderCommand.PropertyInfoTable.Rows[i][0] = ((System.Drawing.Image)propertyGrid.Rows[i].Cells[0].Value).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570452)));
                }

                LoadPropertyGrid(recorderCommand.PropertyInfoTable, false);
                IsViewerShown = false;
                SetRowVisibility(false, false);
            }

            catch {
            }
        }


        /// <summary>
        /// A live worker thread is aborted before the form closes, and any exception from that is
        /// swallowed so closing goes ahead; the field is cleared only if Abort returns normally.
        /// </summary>
        private void OnFormClosing(System.Object c, System.Windows.Forms.FormClosingEventArgs e) {
            try {
                if (workerThread != null && workerThread.IsAlive) {
                    workerThread.Abort();
                    workerThread = null;
                }
            }

            catch {
            }
        }

        /// <summary>
        /// Help is shown only while AvatarRadio is checked; in the other modes the click does
        /// nothing.
        /// </summary>
        private void OnHelpClick(System.Object c, System.EventArgs e) {
            if (AvatarRadio.Checked) {
                Automation.Common.Routines.ShowHelp(5110, false);
            }
        }

        /// <summary>
        /// Both the radio being cleared and the one being set run their handlers, so each acts only
        /// when its own radio is checked and ApplyCommand runs once per change.
        /// </summary>
        private void OnRegionRadioChanged(System.Object c, System.EventArgs e) {
            if (AvatarRadio.Checked) {
                ApplyCommand(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570464)));
            }
        }

        private void OnWindowRadioChanged(System.Object c, System.EventArgs e) {
            // Window and desktop modes also hide WindowViewer, which the region mode leaves as it
            // is.
            if (LocalAvatarRadio.Checked) {
                ApplyCommand(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570492)));
                WindowViewer.Visible = false;
            }
        }

        private void OnDesktopRadioChanged(System.Object c, System.EventArgs e) {
            if (GlobalAvatarRadio.Checked) {
                ApplyCommand(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570520)));
                WindowViewer.Visible = false;
            }
        }

        private void OnCancelClick(System.Object c, System.EventArgs e) {
            // Setting DialogResult closes a form that was opened with ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void OnAvatarViewerEnter(System.Object c, System.EventArgs e) {
            // AutoPopDelay is in milliseconds, so the tooltip stays up for 20 seconds; the text is
            // set on ObjectViewer, while the leave handler hides it on the sender.
            avatarToolTip.AutoPopDelay = 20000;
            avatarToolTip.SetToolTip(ObjectViewer, avatarToolTipText);
        }

        private void OnAvatarViewerLeave(System.Object c, System.EventArgs e) {
            avatarToolTip.Hide((System.Windows.Forms.Control)c);
        }

        /// <summary>
        /// After ValidateSmartObject passes, opens frmSearchCriteria on the grid's current table
        /// and node. OK takes that form's Properties as the new grid source, updates ObjectType and
        /// viewer state, and marks changes in SMARTRecorder non-avatar mode. Cancel rebinds the
        /// saved table, and the dialog is disposed on both paths.
        /// </summary>
        private void OnSearchClick(System.Object c, System.EventArgs e) {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4480))) {
                return;
            }

            if (ValidateSmartObject()) {
                // The original table is kept so a cancelled search can put it back as the grid's
                // data source.
                System.Data.DataTable dtTempPropertyInfo = (System.Data.DataTable)propertyGrid.DataSource;

                frmSearchCriteria frmTemp = new frmSearchCriteria(recorderCommand, dtTempPropertyInfo, commandSource, AvatarRadio.Checked);
                frmTemp.AAObjectNode = selectedObjectNode;

                if (IsViewerShown) {
                    frmTemp.IsAvatarChanged = IsViewerShown;
                }

                if (frmTemp.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    if (selectedObjectNode != null) {
                        if (selectedObjectNode.objNode != null) {
                            try {
                                if (selectedObjectNode != null && selectedObjectNode.objNode != null && !recorderCommand.ObjectType.Equals((selectedObjectNode.objNode.Role).ToString())) {
                                    recorderCommand.ObjectType = (selectedObjectNode.objNode.Role).ToString();
                                    LoadActionItems();
                                }
                            }

                            catch {
                            }
                        }
                    }

                    // While the viewer is shown, the dialog's IsAvatarChanged decides whether it
                    // stays shown, and rows are reset when it turns false; otherwise the bool in
                    // helpIcon.Tag goes to SetViewerState.
                    if (IsViewerShown) {
                        IsViewerShown = frmTemp.IsAvatarChanged;
                        if (IsViewerShown == false) {
                            SetRowVisibility(IsViewerShown, true);
                        }
                    }

                    else {
                        SetViewerState((bool)(frmTemp.helpIcon.Tag), BackgroundViewer);
                    }

                    propertyGrid.DataSource = frmTemp.Properties;
                    RefreshPropertyColumns();
                    LoadPropertyGrid(recorderCommand.PropertyInfoTable, false);

                    if (commandSource == CommandFrom.SMARTRecorder && !AvatarRadio.Checked) {
                        // The grid was just reloaded, so changed-property colouring is applied
                        // again here.
                        MarkChangedProperties();
                    }
                }

                else {
                    propertyGrid.DataSource = dtTempPropertyInfo;
                    RefreshPropertyColumns();
                }

                frmTemp.Dispose();
            }
        }

        /// <summary>
        /// Acts only when DecryptAndVerify returns true and paints header cells (RowIndex -1) of
        /// the two flag columns itself. It fills the cell, draws its bottom and right grid lines
        /// and a blue frame, then a 16x16 icon. For a cell at X 100, Y 0 the icon box is
        /// 102,1,16,16. Handled is set so the default header painting is skipped.
        /// </summary>
        private void OnHeaderCellPaint(System.Object c, System.Windows.Forms.DataGridViewCellPaintingEventArgs e) {
            if (!ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4484))) {
                return;
            }

            if (e.RowIndex == -1) {
                if (e.ColumnIndex == 0 || e.ColumnIndex == 4) {
                    System.Drawing.Rectangle ImageRect = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 1, 16, 16);

                    using (System.Drawing.Brush gridBrush = new SolidBrush(this.propertyGrid.GridColor)) {
                        using (System.Drawing.Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor)) {
                            using (System.Drawing.Pen gridLinePen = new Pen(gridBrush)) {
                                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                                // Bottom and Right lie one pixel past the cell, so the minus one
                                // keeps the grid lines inside it.
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                                e.Graphics.DrawRectangle(Pens.Blue, ImageRect);
                                e.Paint(ImageRect, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

                                if (e.ColumnIndex == 0) {
                                    e.Graphics.DrawImage(Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570548))), ImageRect);
                                }

                                else if (e.ColumnIndex == 4) {
                                    e.Graphics.DrawImage(Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570578))), ImageRect);
                                }

                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        private void OnWindowTitleChanged(System.Object c, System.EventArgs e) {
            ApplyWindowTitle();
        }

        /// <summary>
        /// A non-blank SelectedText that differs from recorderCommand.WindowTitle is copied into
        /// it. Outside avatar mode, the title text turns black and SetViewerState gets false when
        /// it equals the avatar's title, and red with true when it does not. When the two already
        /// match, only the black reset is done, and only if the title is the avatar's.
        /// </summary>
        private void ApplyWindowTitle() {
            if (ProcessMemory.ProcessMemoryPatcher.DecryptAndVerify((4488))) {
                return;
            }

            try {
                if (recorderCommand.WindowTitle != windowTitleCombo.SelectedText) {
                    if (windowTitleCombo.SelectedText.Trim() != string.Empty) {
                        recorderCommand.WindowTitle = windowTitleCombo.SelectedText;

                        if (!AvatarRadio.Checked) {
                            if (windowTitleCombo.SelectedText == avatarInfo.WindowTitle) {
                                windowTitleCombo.aaCombobox1.ForeColor = System.Drawing.Color.Black;
                                SetViewerState(false, AvatarViewer);
                            }

                            else {
                                windowTitleCombo.aaCombobox1.ForeColor = System.Drawing.Color.Red;
                                SetViewerState(true, AvatarViewer);
                            }
                        }
                    }
                }

                else {
                    if (recorderCommand.WindowTitle == avatarInfo.WindowTitle) {
                        windowTitleCombo.aaCombobox1.ForeColor = System.Drawing.Color.Black;
                        SetViewerState(false, AvatarViewer);
                    }
                }
            }

            catch {
            }
        }

        /// <summary>
        /// Leaving the combo refills the window lists through FillWindowCombos.
        /// </summary>
        private void OnWindowComboLeave(System.Object c, System.EventArgs e) {
            FillWindowCombos();
        }

        private void OnWindowTitleCommitted(System.Object c, System.EventArgs e) {
            ApplyWindowTitle();
        }

        private void OnWindowPreviewClick(System.Object c, System.EventArgs e) {
            // Resetting needs non-avatar mode, an avatar and an AvatarViewer Tag whose lowercase
            // text equals the compared resource string.
            if (!AvatarRadio.Checked && avatarInfo != null) {
                if (AvatarViewer.Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570604)))) {
                    ResetWindowTitle();
                }
            }
        }

        private void ResetWindowTitle() {
            // The chained assignment gives the avatar's title to both recorderCommand and the
            // combo, then undoes the red text and the viewer state that ApplyWindowTitle sets on a
            // mismatch.
            windowTitleCombo.SelectedText = recorderCommand.WindowTitle = avatarInfo.WindowTitle;
            WindowViewer.Visible = false;
            SetViewerState(false, AvatarViewer);
            windowTitleCombo.aaCombobox1.ForeColor = System.Drawing.Color.Black;
        }

        private void OnWindowComboDrawItem(System.Object c, System.Windows.Forms.DrawItemEventArgs e) {
            System.Drawing.Brush objBrushColor;

            // State is compared with ==, so only the exact edit-area value is red when the title
            // differs from recorderCommand.WindowTitle; an item in the HotLight state alone is
            // white, and every other state is black.
            if (e.State == System.Windows.Forms.DrawItemState.ComboBoxEdit && windowTitleCombo.SelectedText != recorderCommand.WindowTitle) {
                objBrushColor = System.Drawing.Brushes.Red;
            }

            else if (e.State == System.Windows.Forms.DrawItemState.HotLight) {
                objBrushColor = System.Drawing.Brushes.White;
            }

            else {
                objBrushColor = System.Drawing.Brushes.Black;
            }

            e.DrawBackground();
            // e.Index is -1 when there is no item to draw, and then no text is drawn.
            if (e.Index >= 0) {
                e.Graphics.DrawString(windowTitleCombo.aaCombobox1.Items[e.Index].ToString(), windowTitleCombo.aaCombobox1.Font, objBrushColor, e.Bounds);
            }
            e.DrawFocusRectangle();
        }

        private void OnWindowPreviewEnter(System.Object c, System.EventArgs e) {
            toolTipAvatar.AutoPopDelay = 20000;
            toolTipAvatar.SetToolTip(WindowViewer, avatarText);
        }

        private void OnWindowPreviewLeave(System.Object c, System.EventArgs e) {
            toolTipAvatar.Hide((System.Windows.Forms.Control)c);
        }

        /// <summary>
        /// The hint text comes from a resource string and is attached to AvatarViewer; the matching
        /// leave handler hides it on the sender.
        /// </summary>
        private void OnWindowTitleViewerEnter(System.Object c, System.EventArgs e) {
            hintToolTip.SetToolTip(AvatarViewer, ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570616)));
        }

        private void OnWindowTitleViewerLeave(System.Object c, System.EventArgs e) {
            hintToolTip.Hide((System.Windows.Forms.Control)c);
        }

        /// <summary>
        /// The same hintToolTip serves several controls, and each leave handler hides it only on
        /// the control being left.
        /// </summary>
        private void OnBackgroundViewerEnter(System.Object c, System.EventArgs e) {
            hintToolTip.SetToolTip(BackgroundViewer, ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570656)));
        }

        private void OnMainViewerLeave(System.Object c, System.EventArgs e) {
            hintToolTip.Hide((System.Windows.Forms.Control)c);
        }


        /// <summary>
        /// Creates a new balloon tooltip with a warning icon each time this runs and replaces the
        /// one in toolTipCommand; its text is three resource lines joined with Environment.NewLine.
        /// </summary>
        private void OnActionButtonShown(System.Object c, System.EventArgs e) {
            toolTipCommand = new System.Windows.Forms.ToolTip();
            toolTipCommand.IsBalloon = true;
            toolTipCommand.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            toolTipCommand.ToolTipTitle = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570682));
            toolTipCommand.SetToolTip(actionButton, ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570696)) + System.Environment.NewLine + ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570860)) + System.Environment.NewLine + ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((570984)));
        }

        private void OnHelpPictureEnter(System.Object c, System.EventArgs e) {
            // The hand cursor shows the preview can be clicked, and the hint is removed by
            // OnHelpPictureLeave.
            ImagePreview.Cursor = System.Windows.Forms.Cursors.Hand;
            hintToolTip.SetToolTip(ImagePreview, ProcessMemory.ProcessMemoryPatcher.DecryptStringResource((571140)));
        }

        private void OnHelpPictureLeave(System.Object c, System.EventArgs e) {
            hintToolTip.Hide((System.Windows.Forms.Control)c);
        }


        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer, and the base form is always disposed after it.
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
