/*
 * Part of the avatar manager form that edits avatar window titles, saves edited attribute and
 * property values, and drives the avatar combo from the keyboard with single or Ctrl
 * multi-selection. RefreshWindowList fills the title combo from stored avatars and live windows.
 * Titles typed in the combo or chosen in the change-title dialog all end in ApplyWindowTitle,
 * which writes them to the local repository and first moves an avatar in from the global
 * repository when the local update fails. Shared form state links the handlers: selectedAvatarIds,
 * isMultiSelecting, keyThread and IsUpdatingWindowTitle. AttributeItems and PropertyItems hold
 * edits that SaveAvatarChanges copies by index into NodeAttributes and emxAibm4ti.
 */
using AAAvatarAccessBridge;
using System;
using System.Linq;
using System.Data;
using System.Web.Services;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;
using System.Threading;
using Automation.Common;
using Automation.Core;
using Automation.ObjectModel;
using Automation.ObjectAccessibility;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.CommonFiles.Avatar;
using TA.CustomControls;
using TA.EditorX.UI;
using TA.EditorX.UI.AvatarRepository;
using UIC = TA.EditorX.UI.UIConstants;
namespace TA.Main
{
    partial class frmAvatarManager
    {
        #region Private Helper Methods

        /// <summary>
        /// Rebuilds the title combo. Distinct titles of the avatars from GetArrangedAvatarFile come
        /// first, then the titles FillWindows returns, which exclude the four special entries. The
        /// combo ends with no item selected. Errors are logged, and a failure before ClearCombo
        /// leaves the old items in place.
        /// </summary>
        private void RefreshWindowList()
        {
            try
            {
                // A fresh task, and a command with empty strings, are created only to pass to
                // FillWindows.
                ITask objTsk = new Task();
                ICommand objCmd = new Command(objTsk, "", "");
                List<string> lstHandle = new List<string>();
                List<string> lstWindowTitle = new List<string>();
                Dictionary<string, AvatarInfo> dicAvatarColl = null;
                dicAvatarColl = LocalAvatarRepository.GetArrangedAvatarFile(GlobalAvatarRepository, ThumbnailWidth, ThumbnailHeight);
                // Contains keeps one entry per title when several avatars share a window, and a
                // null collection leaves the list empty.
                if (dicAvatarColl != null) foreach (var objAvatarInfo in dicAvatarColl)
                    {
                        if (!lstWindowTitle.Contains(objAvatarInfo.Value.WindowTitle))
                        {
                            lstWindowTitle.Add(objAvatarInfo.Value.WindowTitle);
                        }
                    }
                // The excluded list is a field, so it is cleared first to keep repeated refreshes
                // from stacking duplicate entries.
                excludedWindowTitles.Clear();
                excludedWindowTitles.Add(UIC.Wnd_CloseAllWindow);
                excludedWindowTitles.Add(UIC.Wnd_Desktop);
                excludedWindowTitles.Add(UIC.Wnd_Wallpaper);
                excludedWindowTitles.Add(UIC.Wnd_DontWriteInAnyWindow);
                lstHandle = windowList.FillWindows(objCmd, false, excludedWindowTitles);
                WindowTitleCombo.ClearCombo();
                // AddRange does no duplicate check, so a title that is both stored and open as a
                // live window appears twice.
                lstWindowTitle.AddRange(lstHandle);
                WindowTitleCombo.FillCombo(lstWindowTitle);
                WindowTitleCombo.SelectedIndex = -1;
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Messages.Err_WindowList, string.Empty, e);
            }
        }

        /// <summary>
        /// With no ids, the combo text goes to every id in selectedAvatarIds, taken as an array
        /// snapshot. Otherwise it goes only to the given ids. Errors are logged.
        /// </summary>
        private void UpdateWindowTitles(string[] avatarIds = null)
        {
            try
            {
                if (avatarIds == null)
                {
                    ApplyWindowTitle(selectedAvatarIds.ToArray(), WindowTitleCombo.aaCombobox1.Text);
                }
                else
                {
                    ApplyWindowTitle(avatarIds, WindowTitleCombo.aaCombobox1.Text);
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Messages.Err_AllWindow, string.Empty, e);
            }
        }

        /// <summary>
        /// Function to update windowstitle
        /// </summary>
        /// <param name="avatarIds">Selected avatarids</param>
        /// <param name="title">New window title</param>
        private void ApplyWindowTitle(string[] avatarIds, string title)
        {
            try
            {
                // Does nothing while a title update is already in progress, for an empty id list,
                // or for a blank or whitespace-only title. A null avatarIds or title throws here
                // and is logged.
                if (!IsUpdatingWindowTitle && avatarIds.Length > 0 && title.Trim() != "")
                {
                    // UpdateAvatarTitle is tried on the local repository first. On a false result
                    // the avatar is moved in from the global repository and the update is
                    // repeated, and that second result is not checked.
                    foreach (string strAvatarId in avatarIds)
                    {
                        if (!LocalAvatarRepository.UpdateAvatarTitle(strAvatarId, title))
                        {
                            LocalAvatarRepository.MoveAvatar(GlobalAvatarRepository, strAvatarId);
                            LocalAvatarRepository.UpdateAvatarTitle(strAvatarId, title);
                        }
                        // Object avatars also keep the title in their node's attribute list, so it
                        // is written there and saved. Other types only get AvatarName rebuilt in
                        // memory as the node's Parent, an underscore and the title. For example, a
                        // Parent that renders as "Form1" with title "Login" gives "Form1_Login".
                        if (LocalAvatarRepository.GetAvatarFromId(strAvatarId).Type == Avatar.AvatarTypes.ObjectAvatar)
                        {
                            string strObjID = LocalAvatarRepository.GetAvatarInfoFromAvatarId(strAvatarId).FirstChild.objNode.UniqueID;
                            List<AAOABObjectProperty> lstOABTechnology = LocalAvatarRepository.GetAvatarInfoFromAvatarId(strAvatarId).FirstChild.objNode.GetAttributeList();
                            // Attribute slot 2 is overwritten with the new title; this depends on
                            // GetAttributeList returning the window-title attribute at that
                            // position, and a shorter list throws and the outer catch logs it.
                            lstOABTechnology[2].Value = title;
                            // SaveObject receives the edited attribute list together with the
                            // node's current Properties, which stay unchanged.
                            LocalAvatarRepository.SaveObject(strAvatarId, strObjID, lstOABTechnology, LocalAvatarRepository.GetAvatarInfoFromAvatarId(strAvatarId).FirstChild.objNode.Properties);
                        }
                        else
                        {
                            AvatarInfo objInfo = LocalAvatarRepository.GetAvatarInfoFromAvatarId(strAvatarId);
                            if (objInfo != null)
                            {
                                objInfo.AvatarName = objInfo.FirstChild.objNode.Parent + "_" + title;
                            }
                        }
                    }
                    // This runs once after the loop. It passes the current enabled states of
                    // ApplyButton, ButtonSelect and OkButton, the same call every edit path in
                    // this class makes.
                    SetMenuEnabled(true, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Messages.Err_AllWindow, string.Empty, e);
            }
        }

        #endregion

        #region Event Handler Methods

        /// <summary>
        /// Event to save the changed attributes and properties of the selected avatar
        /// </summary>
        /// <param name="sender">AACommandButton</param>
        /// <param name="e">CommandAction Arguement</param>
        private void SaveAvatarChanges(object sender, System.EventArgs e)
        {
            // Returns silently when global operations are not allowed, when no avatar is selected,
            // or when the grid has data but no selected row. MoveAvatar runs before the row check,
            // so the avatar can be moved into the local repository even when nothing is saved.
            try
            {
                if (!GlobalAvatarRepository.AllowOperationOnGlobal())
                {
                    return;
                }
                if (selectedAvatar == null)
                {
                    return;
                }
                LocalAvatarRepository.MoveAvatar(GlobalAvatarRepository, selectedAvatar.AvatarID);
                string strObjID;
                // Without grid data the object id comes from the avatar's first child node.
                // Otherwise it comes from the ObjectId column of the first selected row.
                if (AvatarGrid.DataSource == null)
                {
                    strObjID = selectedAvatar.FirstChild.objNode.UniqueID;
                }
                else if (AvatarGrid.SelectedRows.Count > 0)
                {
                    strObjID = AvatarGrid.SelectedRows[0].Cells[UIC.DgwAvatar_ObjectIdColumn].Value.ToString();
                }
                else
                {
                    return;
                }
                // Edits are copied by position, so each source list must match its target's order,
                // and each target must be at least as long. Otherwise the index error is logged
                // and nothing is saved.
                for (int i = 0; i < AttributeItems.Count; i++)
                {
                    NodeAttributes[i].Value = AttributeItems[i].Value;
                }
                for (int j = 0; j < PropertyItems.Count; j++)
                {
                    emxAibm4ti[j].Value = PropertyItems[j].Value;
                }
                LocalAvatarRepository.SaveObject(selectedAvatar.AvatarID, strObjID, NodeAttributes, emxAibm4ti);
                // selectedAvatar is reloaded so later edits start from the saved repository state.
                selectedAvatar = LocalAvatarRepository.GetAvatarInfoFromAvatarId(selectedAvatar.AvatarID);
                SetMenuEnabled(true, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Messages.Err_SaveAvatar, string.Empty, ex);
            }
        }

        /// <summary>
        /// Event for the ok action
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">CommandAction arguements</param>
        private void OnOkClick(object sender, System.EventArgs e)
        {
            // OK and Cancel both go through OperateAvatar_Click, told apart only by the button
            // passed as sender.
            OperateAvatar_Click(OkButton, null);
        }

        /// <summary>
        /// Event for closing the form on cancel action
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">CommandAction arguements</param>
        private void OnCancelClick(object sender, System.EventArgs e)
        {
            OperateAvatar_Click(ButtonSelect, null);
        }

        /// <summary>
        /// Event to check whether the given New Title is valid
        /// </summary>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">DataGridViewCellValidatingEventArgs</param>
        private void OnPropertyCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Exits when no cell is selected, when no items are loaded, or when the grid has
                // neither OAB column.
                if (propertiesGrid.SelectedCells.Count <= 0)
                {
                    return;
                }
                // If nothing is added to the attribute and property items
                if (!((AttributeItems.Count > 0) || (PropertyItems.Count > 0)))
                {
                    return;
                }
                if (!(propertiesGrid.Columns.Contains(UIC.NonVirtualOABTechnologies) || propertiesGrid.Columns.Contains(UIC.NonVirtualOABMappingInfo)))
                {
                    return;
                }
                // The row's name and its value from before the edit form the key.
                // FindIndexFromList needs both to match, and the new e.FormattedValue goes into
                // the attribute list first, else into the property list. For example, a row with
                // Title and "Old", edited to "New", sets the matching item to "New". A null cell
                // throws, and the empty catch swallows it.
                AAOABObjectProperty objProperty = new AAOABObjectProperty(propertiesGrid.Rows[e.RowIndex].Cells[UIC.DgwOABProperties_NameColumn].Value.ToString(), propertiesGrid.Rows[e.RowIndex].Cells[UIC.DgwOABProperties_ValueColumn].Value.ToString());
                int Index = FindIndexFromList(AttributeItems, objProperty);
                int MapIndex = FindIndexFromList(PropertyItems, objProperty);
                if (Index != -1)
                {
                    AttributeItems[Index].Value = e.FormattedValue.ToString();
                }
                else if (MapIndex != -1)
                {
                    PropertyItems[MapIndex].Value = e.FormattedValue.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Find the Index value in the given list for the searchitem
        /// </summary>
        /// <param name="lst">Object List</param>
        /// <param name="searchItem">SearchItem</param>
        /// <returns>Index value of the itemif found</returns>
        public int FindIndexFromList(List<AAOABObjectProperty> lst, AAOABObjectProperty searchItem)
        {
            // Linear scan that returns the first index whose Name and Value both equal the search
            // item's, or -1. A null Name or Value in the list throws.
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Name.Equals(searchItem.Name) && lst[i].Value.Equals(searchItem.Value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Event to preserve the row selection in  a Datagrid
        /// </summary>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">CommandAction Arguement</param>
        private void OnGridCellStateChanged(object sender, System.Windows.Forms.DataGridViewCellStateChangedEventArgs e)
        {
            // Only grids carrying an OAB column are affected. A name-column cell that becomes
            // selected is deselected at once, so selection can rest only on other columns.
            DataGridView objGrid = sender as DataGridView;
            if (objGrid == null)
            {
                return;
            }
            if (!objGrid.Columns.Contains(UIC.NonVirtualOABTechnologies) && !objGrid.Columns.Contains(UIC.NonVirtualOABMappingInfo))
            {
                return;
            }
            if (e.Cell.ColumnIndex == objGrid.Columns.IndexOf(objGrid.Columns[UIC.DgwOABProperties_NameColumn]) && e.StateChanged == DataGridViewElementStates.Selected)
            {
                objGrid.Rows[e.Cell.RowIndex].Cells[e.Cell.ColumnIndex].Selected = false;
            }
        }

        /// <summary>
        /// Event to navigate to the help site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenHelpLink(object sender, EventArgs e)
        {
            // Process.Start opens the help address with the system's default handler.
            System.Diagnostics.Process.Start(AAAvatarAccessBridge.AvatarManagerConstants.URL_Help);
        }

        /// <summary>
        /// Event to reload the list of windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWindowListRefresh(object sender, EventArgs e)
        {
            RefreshWindowList();
        }

        /// <summary>
        /// Event to change the title of the Selected ID
        /// </summary>
        /// <param name="sender">AACommandButton</param>
        /// <param name="e">CommandAction Arguement</param>
        private void ShowChangeWindowTitleDialog(object sender, EventArgs e)
        {
            try
            {
                //create dagta table for grid
                DataTable dt = new DataTable();
                // The columns hold id, title, class and executable path for each listed avatar,
                // and the dialog receives this table.
                dt.Columns.Add("AvatarID", typeof(string));
                dt.Columns.Add("AvatarWindowTitle", typeof(string));
                dt.Columns.Add("AvatarWindowClass", typeof(string));
                dt.Columns.Add("AvatarExe", typeof(string));
                // Distinct keeps an id that was selected twice from adding two rows.
                List<String> uniqueAvatars = selectedAvatarIds.Distinct().ToList();
                List<String> duplicateWindowCount = new List<string>();
                foreach (string a_Id in uniqueAvatars)
                {
                    Avatar avatar = LocalAvatarRepository.GetAvatarFromId(a_Id);
                    // An id is looked up locally first, then globally, and one found in neither
                    // place is skipped.
                    if (avatar == null)
                    {
                        avatar = GlobalAvatarRepository.GetAvatarFromId(a_Id);
                        if (avatar == null)
                            continue;
                    }
                    // Avatars with an empty window title get no row.
                    if (avatar.WindowTitle != string.Empty)
                    {
                        // Single quotes are doubled to suit DataTable filter syntax, and a null
                        // class or path compares as empty. A title enters duplicateWindowCount
                        // only when no earlier row has the same title, class and path. For
                        // example, two avatars on one window add two rows but only one list entry.
                        DataRow[] dr = dt.Select("[AvatarWindowTitle]='" + avatar.WindowTitle.Replace("'", "''") + "' and [AvatarWindowClass]='" + (avatar.WindowClass ?? string.Empty).Replace("'", "''") + "' and [AvatarExe]='" + (avatar.ApplicationPath ?? string.Empty).Replace("'", "''") + "'");
                        if (dr.Length == 0)
                        {
                            duplicateWindowCount.Add(avatar.WindowTitle);
                        }
                        dt.Rows.Add(new object[] { a_Id, avatar.WindowTitle, avatar.WindowClass, avatar.ApplicationPath });
                    }
                }
                List<String> custom_Windows = new List<string>();
                // Combo items are collected until the first item whose text is "String", which is
                // itself left out. If no such item exists, every item is kept.
                foreach (var item in WindowTitleCombo.aaCombobox1.Items)
                {
                    if (item.ToString().Equals("String"))
                        break;
                    custom_Windows.Add(item.ToString());
                }
                frmChangeWindowTitle dlgwinTitle = new frmChangeWindowTitle(dt, duplicateWindowCount, IsGlobalFileObject, custom_Windows);
                // Both dialog events are wired before ShowDialog, which blocks until the dialog
                // closes, and Dispose then runs.
                dlgwinTitle.TopMost = true;
                dlgwinTitle.Icmd = new Command(new Task(), string.Empty, string.Empty);
                dlgwinTitle.OnReplaceWindowTitle += new frmChangeWindowTitle.ReplaceWindowTitle(OnReplaceWindowTitle);
                dlgwinTitle.OnRefreshWindowTitle += new frmChangeWindowTitle.RefreshWindowTitle(OnRefreshWindowTitles);
                dlgwinTitle.ShowDialog();
                dlgwinTitle.Dispose();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Messages.Err_ChangeWindowTitle, string.Empty, ex);
            }
        }

        private void OnRefreshWindowTitles()
        {

        }

        /// <summary>
        /// Implements the event Replacing the window title with the new one by passing new title and avatars to change title.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="avatarId"></param>
        /// <param name="title"></param>
        private void OnReplaceWindowTitle(object sender, string[] avatarId, string title)
        {
            try
            {
                // Applies the title, closes the dialog that raised the event, and refills the
                // combo. When only one avatar changed, the new title is also put in the combo
                // text. Errors are shown in a message box rather than logged.
                ApplyWindowTitle(avatarId, title);
                (sender as frmChangeWindowTitle).Close();
                RefreshWindowList();
                if (avatarId.Length == 1)
                    WindowTitleCombo.SelectedText = title;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Event to update the window title of the selected avatar
        /// </summary>
        /// <param name="sender">AAComboRefresh</param>
        /// <param name="e">CommandAction Arguement</param>
        private void UpdateSelectedWindowTitle(object sender, EventArgs e)
        {
            try
            {
                // Acts only while the combo is visible and enabled. An avatar missing locally is
                // moved in from the global repository and read again. The title is applied only
                // when the stored title differs from the combo's SelectedText. All errors are
                // swallowed.
                if (WindowTitleCombo.Visible && WindowTitleCombo.Enabled)
                {
                    AvatarInfo objTestObjectAvatar = LocalAvatarRepository.GetAvatarInfoFromAvatarId(AvatarComboBox.SelectedValue.ToString());
                    if (objTestObjectAvatar == null) LocalAvatarRepository.MoveAvatar(GlobalAvatarRepository, AvatarComboBox.SelectedValue.ToString());
                    objTestObjectAvatar = LocalAvatarRepository.GetAvatarInfoFromAvatarId(AvatarComboBox.SelectedValue.ToString());
                    if (objTestObjectAvatar != null && objTestObjectAvatar.WindowTitle != WindowTitleCombo.SelectedText)
                    {
                        UpdateWindowTitles(new string[] { AvatarComboBox.SelectedValue.ToString() });
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Applies the window title from the combobox to the selected avatars
        /// </summary>
        /// <param name="sender">AACombobox</param>
        /// <param name="e">EventArgument</param>
        private void OnComboLeave(object sender, EventArgs e)
        {
            // Leaving the combo applies its text to every selected avatar, unless a title update
            // is already in progress.
            if (WindowTitleCombo.Visible && WindowTitleCombo.Enabled && !IsUpdatingWindowTitle)
            {
                UpdateWindowTitles(null);
            }
        }

        /// <summary>
        /// Starts the keyboard navigation of the avatar combobox on a separate thread
        /// </summary>
        /// <param name="sender">AACombobox</param>
        /// <param name="e">KeyEventArguement</param>
        private void HandleComboKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key presses on the excluded control are ignored. A navigation thread that is
                // still running or sleeping is aborted, so only the latest key moves the
                // selection.
                if (this.ActiveControl.Name != UIC.AvatarManager_KeyNavigationExcludedControl)
                {
                    if (keyThread != null)
                    {
                        if (keyThread.ThreadState == System.Threading.ThreadState.Running || keyThread.ThreadState == System.Threading.ThreadState.Background || keyThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                        {
                            keyThread.Abort();
                        }
                    }
                    // The key data is passed to the new thread as an object and cast back to Keys
                    // in NavigateComboByKey.
                    keyThread = new Thread(new ParameterizedThreadStart(NavigateComboByKey));
                    keyThread.Priority = ThreadPriority.AboveNormal;
                    keyThread.Start(e.KeyData);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves the selection of the avatar combobox up or down for the given key
        /// </summary>
        /// <param name="keyData">Pressed keys</param>
        private void NavigateComboByKey(object keyData)
        {
            // Called first on the worker thread, this re-enters itself on the UI thread through
            // Invoke, which waits for it to finish. The 300 ms pauses below therefore run inside
            // that UI-thread call.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterizedThreadStart(NavigateComboByKey), new object[] { keyData });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Keys key = (Keys)keyData;
                    // Ctrl pressed alone turns on multi-select mode, which SelectAvatar reads.
                    // OnComboKeyUp and ResetMultiSelect turn it off.
                    if (key == (Keys.ControlKey | Keys.Control))
                    {
                        isMultiSelecting = true;
                    }
                    // Navigation needs a selected index that also exists among the flow panel
                    // controls. Up stops at index 0 and Down at the last item, and Ctrl with an
                    // arrow acts the same. For example, Up at index 3 pauses 300 ms and then
                    // selects 2.
                    if (AvatarComboBox.SelectedIndex > -1 && AvatarFlowPanel.Controls.Count > AvatarComboBox.SelectedIndex)
                    {
                        if (key == Keys.Up || key == (Keys.Up | Keys.Control))
                        {
                            if (AvatarComboBox.SelectedIndex < 1)
                            {
                                return;
                            }
                            Thread.Sleep(300);
                            AvatarComboBox.SelectedIndex -= 1;
                        }
                        else if (key == Keys.Down || key == (Keys.Down | Keys.Control))
                        {
                            if (AvatarComboBox.SelectedIndex >= AvatarComboBox.Items.Count - 1)
                            {
                                return;
                            }
                            Thread.Sleep(300);
                            AvatarComboBox.SelectedIndex += 1;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Ends the multi selection when the control key is released
        /// </summary>
        /// <param name="sender">AACombobox</param>
        /// <param name="e">KeyEventArguement</param>
        private void OnComboKeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Ctrl can report ControlKey with or without the Control modifier flag, and
            // both forms end multi-select.
            if (e.KeyData == (Keys.ControlKey | Keys.Control) || e.KeyData == Keys.ControlKey)
            {
                isMultiSelecting = false;
            }
        }

        private void ResetMultiSelect(object sender, EventArgs e)
        {
            isMultiSelecting = false;
        }

        #endregion

        private void OnComboSelectionChanged(object sender, EventArgs e)
        {
            RefreshAvatarList();
        }

        private static int GetRowIndex(DataGridViewRow row)
        {
            return row.Index;
        }

        /// <summary>
        /// True only for entries in AvatarState.Old.
        /// </summary>
        private static bool IsOldAvatar(KeyValuePair<string, AvatarState> keyval)
        {
            return keyval.Value == AvatarState.Old;
        }

        /// <summary>
        /// Handles the keyup event for benchmark area,when F2 is clicked.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgument</param>
        private void OnComboKeyDownF2(object sender, KeyEventArgs e)
        {
            // Only AACombobox senders are handled. F2 outside global mode opens the variable
            // selector, and the menu is re-enabled only if the combo text changed. Otherwise
            // Backspace, or a key whose KeyValue cast to char is a letter or digit, re-enables it;
            // for example, A has code 65, which is 'A'.
            try
            {
                Control Obj = (Control)sender;
                if (Obj is AACombobox)
                {
                    if (!this.IsGlobalFileObject && e.KeyCode == Keys.F2)
                    {

                        string curText = WindowTitleCombo.aaCombobox1.Text;
                        F2Support.ShowVaribleSelector(Obj, new Command(new Task(), string.Empty, string.Empty), true, true, true, true, false, false, true);
                        if (curText != WindowTitleCombo.aaCombobox1.Text)
                        {
                            SetMenuEnabled(true, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);
                        }
                    }
                    else if (e.KeyCode == Keys.Back || char.IsLetterOrDigit((char)e.KeyValue))
                    {

                        SetMenuEnabled(true, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler for multi select of the element from the tree view
        /// </summary>
        /// <param name="avatarId">Selected avatarid</param>
        private void SelectAvatar(object avatarId)
        {
            // Ctrl mode toggles this id in or out of the selection. Without Ctrl the selection
            // becomes just this id, and when more than one id was selected, SetAvatarSelection is
            // called first. The count shown uses distinct ids.
            if (isMultiSelecting)
            {
                if (selectedAvatarIds.Contains(avatarId.ToString()))
                {
                    //unselect the avatar
                    SetAvatarSelection(avatarId.ToString(), false, false);
                    selectedAvatarIds.Remove(avatarId.ToString());
                }
                else
                {
                    //select the avatar
                    SetAvatarSelection(avatarId.ToString(), true, false);
                    selectedAvatarIds.Add(avatarId.ToString());
                }
            }
            else
            {
                if (selectedAvatarIds.Count > 1)
                {
                    //unselect all the other avatar if control is not pressed when new element is mass selected
                    SetAvatarSelection(avatarId.ToString(), false, true);
                }
                selectedAvatarIds.Clear(); /* Clear the selection grid ids */
                selectedAvatarIds.Add(avatarId.ToString()); /* Add the selected id in the selection grid ids */
            }
            UpdateAvatarCount(MenuLoadAvatars, WindowTitleCombo, selectedAvatarIds.Distinct().Count());
        }

        private static string GetAvatarKey(KeyValuePair<string, AvatarState> x)
        {
            return x.Key;
        }

        private static AvatarState GetAvatarState(KeyValuePair<string, AvatarState> x)
        {
            return x.Value;
        }

        /// <summary>
        /// CaptureTechnologyName always returns true. It sets techname to the property's Value when
        /// its Name is the technology property name, otherwise to empty, so techname reflects only
        /// the last property passed.
        /// </summary>
        private sealed class TechnologyLookup
        {
            public string techname;

            public bool CaptureTechnologyName(AAOABObjectProperty objProperty)
            {
                techname = objProperty.Name == UIC.OABTechnologyPropertyName ? objProperty.Value : string.Empty;
                return true;
            }
        }

        /// <summary>
        /// MatchesNodeRow compares the row's UniqueId cell with the UniqueID of objNode.objNode
        /// using Equals. A null cell value throws.
        /// </summary>
        private sealed class AvatarNodeFilter
        {
            public AAObjectNode objNode;

            public bool MatchesNodeRow(DataGridViewRow objRow)
            {
                return objRow.Cells[UIC.DgwAvatar_UniqueIdColumn].Value.Equals(objNode.objNode.UniqueID);
            }
        }

        /// <summary>
        /// Pairs the avatar structure with the operation type that SaveAvatar needs.
        /// </summary>
        private sealed class AvatarCreationContext
        {
            public AvatarStructure objAvatarStructure;
            public FrmCreateAvatar.AvatarOperationType objOperationType;
        }

        /// <summary>
        /// owner and context must be set before CreateAvatarWork runs. isDone turns true only after
        /// SaveAvatar returns, so newAvatar is already assigned by then. An exception in either
        /// call leaves isDone false.
        /// </summary>
        private sealed class AvatarCreationTask
        {
            public AvatarCreationContext context;
            public Avatar newAvatar;
            public bool isDone;
            public frmAvatarManager owner;

            public void CreateAvatarWork()
            {
                owner.ShowLoadAvatarForm();
                newAvatar = owner.SaveAvatar(context.objAvatarStructure, context.objOperationType);
                isDone = true;
            }
        }
    }
}
