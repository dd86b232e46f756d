/*
 * Saves, deletes, imports, exports and recaptures avatars in the avatar manager form, and pushes
 * local edits back to the global store. Two repositories are involved. Edits land in
 * LocalAvatarRepository, and an avatar is moved there from GlobalAvatarRepository before an update
 * or recapture. ApplyChanges syncs the local files into the global repository, then rebuilds the
 * local one. After most changes the grid is reloaded with isUpdatingGrid raised, so
 * OnAvatarSelectionChanged clears the row instead of showing details. Longer steps show
 * statusLabel, pump messages with DoEvents, and reload the list through LoadWorker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AAAvatarAccessBridge;
using Automation.Common;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using DataFormats = System.Windows.Forms.DataFormats;
using TA.EditorX.UI;
using TA.CustomControls;
using TA.EditorX.UI.AvatarRepository;
using TA.EditorX.UI.Shared;
using Screen = System.Windows.Forms.Screen;
using ProcessMemory;

#pragma warning disable 612, 618
namespace TA.Main
{
    public partial class frmAvatarManager : Form
    {
        #region private helper method

        /// <summary>
        /// Creates or updates an avatar in the local repository from avatarStructure, then
        /// refreshes the grid and the thumbnail panel. It returns the saved avatar. It returns null
        /// when the user answers No, when an update has no selected avatar, or when any exception
        /// is thrown; exceptions are logged. For Update, the selected avatar is first moved from
        /// the global into the local repository so that UpdateAvatar finds it there.
        /// </summary>
        Automation.Core.CommonFiles.Avatar.Avatar SaveAvatar(AvatarStructure avatarStructure, FrmCreateAvatar.AvatarOperationType operationType)
        {
            try
            {
                string avatarId = "";
                string objectId = "";
                Automation.Core.CommonFiles.Avatar.Avatar avatar = null;
                bool cancel = false;
                AvatarCmdSaveInfo info;
                info.avatarId = string.Empty;
                info.objectId = string.Empty;

                if (operationType == FrmCreateAvatar.AvatarOperationType.Update)
                {
                    LocalAvatarRepository.MoveAvatar(GlobalAvatarRepository, selectedAvatar.AvatarID);
                }
                // Window avatars skip the duplicate-target question and are saved straight away.
                if (avatarStructure.TypeOfAvatar.Equals(AvatarType.Window))
                {
                    if (operationType == FrmCreateAvatar.AvatarOperationType.New)
                    {
                        // The out ids identify the new avatar; avatarId later becomes the key of
                        // its thumbnail.
                        avatar = LocalAvatarRepository.CreateNewAvatar(avatarStructure, AvatarFlowPanel.Controls.Count, out avatarId, out objectId);
                    }
                    else
                    {
                        avatar = LocalAvatarRepository.UpdateAvatar(avatarStructure, selectedAvatar.AvatarID);
                    }
                }
                else
                {
                    // A new avatar has no id yet, so an empty id is given to the duplicate check.
                    var avatarId1 = operationType == FrmCreateAvatar.AvatarOperationType.New ? "" : selectedAvatar.AvatarID;
                    var result = DialogResult.Yes;

                    // The duplicate check runs only when an avatar is selected. It is given the
                    // keys of global avatars matched by IsOldAvatar. ToDictionary throws if two of
                    // them share a key, and that exception ends in the catch with a null result.
                    if (selectedAvatar != null
                        && GlobalAvatarRepository.IsAvatarPresent(LocalAvatarRepository, avatarStructure, avatarId1, out info, GlobalAvatarRepository.AvatarList.Where(IsOldAvatar).ToDictionary(GetAvatarKey, GetAvatarState).Keys.ToList()))
                    {
                        // Controls must be touched from the thread that created them. Off that
                        // thread, the question is marshalled onto LoadAvatarForm with Invoke.
                        // Without LoadAvatarForm, a plain Yes/No MessageBox is shown instead.
                        if (LoadAvatarForm != null)
                        {
                            if (LoadAvatarForm.InvokeRequired)
                            {
                                string s = string.Format(Automation.Common.MessageConstants.MessageBox_AvatarTargetAlreadyExists, avatarStructure.SourceStructure.Title, avatarStructure.ObjectNode.objNode.Name);
                                result = (DialogResult)LoadAvatarForm.Invoke(new Func<string, DialogResult>(ConfirmAction), s);
                            }
                            else
                            {
                                result = ConfirmAction(string.Format(Automation.Common.MessageConstants.MessageBox_AvatarTargetAlreadyExists, avatarStructure.SourceStructure.Title, avatarStructure.ObjectNode.objNode.Name));
                            }
                        }
                        else
                        {
                            result = MessageBox.Show(string.Format(Automation.Common.MessageConstants.MessageBox_AvatarTargetAlreadyExists, avatarStructure.SourceStructure.Title, avatarStructure.ObjectNode.objNode.Name), UIConstants.msg_TitleElveRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                    }

                    // These are the ids reported by IsAvatarPresent, or empty strings. For a new
                    // avatar, CreateNewAvatar overwrites them through its out parameters.
                    avatarId = info.avatarId;
                    objectId = info.objectId;

                    // result starts as Yes, so when no duplicate is found the save goes ahead
                    // without asking.
                    if (result == DialogResult.Yes)
                    {
                        if (operationType == FrmCreateAvatar.AvatarOperationType.New)
                        {
                            avatar = LocalAvatarRepository.CreateNewAvatar(avatarStructure, AvatarFlowPanel.Controls.Count, out avatarId, out objectId);
                        }
                        else
                        {
                            if (selectedAvatar == null)
                            {
                                return null;
                            }

                            avatar = LocalAvatarRepository.UpdateAvatar(avatarStructure, selectedAvatar.AvatarID);
                        }
                    }
                    else
                    {
                        cancel = true;
                    }
                }

                // selectedAvatar is replaced by the saved avatar's info before the reload.
                // isUpdatingGrid is true only for the reload, so selection events raised by
                // LoadAvatars clear the row instead of loading object details.
                if (!cancel && avatar != null)
                {
                    selectedAvatar = LocalAvatarRepository.GetAvatarInfoFromAvatar(avatar);
                    isUpdatingGrid = true;
                    LoadAvatars(true, false, false);
                    isUpdatingGrid = false;

                    // A new avatar gets a new thumbnail built from its image, while an update
                    // refreshes the existing thumbnail from the saved avatar.
                    if (operationType == FrmCreateAvatar.AvatarOperationType.New)
                    {
                        AddAvatarThumToFlwPanel(ref AvatarFlowPanel, CreateAvatarControl(avatarId, avatarStructure.AvatarImage));
                    }
                    else
                    {
                        UpdateAvatarThumToFlwPanel(ref AvatarFlowPanel, avatar);
                    }
                }
                else
                {
                    avatar = null;
                }

                return avatar;
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Localize.UI_LogMessage_ErrorOccured_SaveAvatar, string.Empty, ex);
                return null;
            }
        }

        /// <summary>
        /// Shows details of the object in the selected grid row. The object is looked up by the
        /// row's TargetId cell, in the local repository when the selected avatar is there,
        /// otherwise in the global one. Any exception is logged, for example from a null
        /// selectedAvatar or an empty cell.
        /// </summary>
        private void OnAvatarSelectionChanged(object sender, EventArgs e)
        {
            if (AvatarGrid.SelectedRows.Count > 0)
            {
                try
                {
                    // During a programmatic reload the row is deselected and nothing is shown.
                    if (isUpdatingGrid)
                    {
                        AvatarGrid.SelectedRows[0].Selected = false;
                        return;
                    }

                    AAObjectNode objNode;

                    if (LocalAvatarRepository.IsAvatarExistsInList(selectedAvatar.AvatarID))
                    {
                        objNode = LocalAvatarRepository.GetObjectNodeFromObjectId(selectedAvatar.AvatarID, AvatarGrid.SelectedRows[0].Cells["TargetId"].Value.ToString());
                    }
                    else
                    {
                        objNode = GlobalAvatarRepository.GetObjectNodeFromObjectId(selectedAvatar.AvatarID, AvatarGrid.SelectedRows[0].Cells["TargetId"].Value.ToString());
                    }

                    ShowObjectDetails(objNode);
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Localize.UI_LogMessage_ErrorOccured_ViewObject, string.Empty, ex);
                }
            }
        }
        private void OnOkClicked(object sender, EventArgs e)
        {
            // && binds tighter than ||, so the message appears in two cases. One is when an avatar
            // is selected and the enabled title combo's selected text is blank. The other is when
            // the enabled combo's selected text equals the placeholder title, whatever the avatar
            // selection.
            if (AvatarComboBox.SelectedIndex > -1
                && WindowTitleCombo.Enabled && WindowTitleCombo.SelectedText.Trim() == string.Empty
                || WindowTitleCombo.Enabled && WindowTitleCombo.SelectedText.Trim() == TranslationConstants.ui_CmbAvatarManager_WindowTitle)
            {
                MessageBox.Show(MessageConstants.MessageBox_NoWindow, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The OK button is passed as sender, so ApplyChanges also takes its UI reload path.
            this.ApplyChanges(sender);
        }
        /// <summary>
        /// Commits local edits to the global repository, and does nothing if AllowOperationOnGlobal
        /// refuses. When sender is this form, as from the closing handler, it stops after the
        /// repositories are rebuilt. Otherwise it also refreshes the window list, restarts
        /// LoadWorker and updates the menu. Exceptions are logged, and the status label is hidden
        /// in every case.
        /// </summary>
        private void ApplyChanges(object sender)
        {
            try
            {
                if (!GlobalAvatarRepository.AllowOperationOnGlobal())
                {
                    return;
                }

                statusLabel.Text = UIConstants.msg_AvatarRefreshAvatarList;
                statusLabel.Visible = true;
                // DoEvents lets the status label paint before the sync blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();

                // The sync reads the local repository before its file is deleted and
                // CreateLocalRepository builds a new one. Global avatar states are reset to None
                // after the sync.
                GlobalAvatarRepository.SyncAvatarFiles(LocalAvatarRepository);
                GlobalAvatarRepository.ResetRepository(AvatarState.None);
                LocalAvatarRepository.DeleteAvatarFile();

                CreateLocalRepository();

                // The closing path passes the form itself. No window list or avatar reload is done
                // for a form that is closing.
                if (sender != null && sender.GetType().Equals(this.GetType()))
                {
                    return;
                }

                // IsUpdatingWindowTitle is raised only while RefreshWindowList runs.
                this.IsUpdatingWindowTitle = true;
                RefreshWindowList();
                this.IsUpdatingWindowTitle = false;

                //If the worker is busy, do not start it again
                if (!LoadWorker.IsBusy)
                {
                    // The selection is cleared before the background reload. A reload already in
                    // progress is not started a second time.
                    statusLabel.Visible = false;
                    selectedAvatar = null;
                    LoadWorker.RunWorkerAsync();
                }

                // The local repository is marked changed only when the current file object is not
                // global.
                if (!IsGlobalFileObject)
                {
                    this.IsLocalRepositoryChanged = true;
                }

                // The first flag is false here, whereas delete and recapture pass true. The button
                // flags keep their current enabled states.
                this.SetMenuEnabled(false, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Localize.UI_LogMessage_ErrorOccured_ReloadingAvatar, string.Empty, ex);
            }
            finally
            {
                statusLabel.Visible = false;
            }
        }

        #endregion

        #region button events

        /// <summary>
        /// Asks for confirmation, then handles each selected id by where it lives. Global avatars
        /// are only marked Old in the global dictionary. Local avatars are removed from the local
        /// file together. Thumbnails and local dictionary entries go only if that file delete
        /// succeeds, followed by a grid reload and a new selection. Errors are logged.
        /// </summary>
        private void OnDeleteClicked(object sender, EventArgs e)
        {
            try
            {
                if (!GlobalAvatarRepository.AllowOperationOnGlobal())
                {
                    return;
                }

                DialogResult result;
                // Several selected ids get one message. A single id gets a message formatted with
                // the combo box text.
                if (selectedAvatarIds.Count > 1)
                {
                    result = MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(535726), UIConstants.msg_TitleElveRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    result = MessageBox.Show(string.Format(ProcessMemoryPatcher.DecryptStringResource(535836), AvatarComboBox.Text), UIConstants.msg_TitleElveRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (result == DialogResult.Yes)
                {
                    List<string> localAvatarIds = new List<string>();
                    // Distinct makes an id that was selected twice be processed once.
                    selectedAvatarIds = selectedAvatarIds.Distinct().ToList();

                    foreach (string avatarId in selectedAvatarIds)
                    {
                        // The global repository is checked first, so an id found there is marked
                        // Old and never sent to the local delete. An id found in neither
                        // repository is skipped here.
                        if (GlobalAvatarRepository.IsAvatarExistsInList(avatarId))
                        {
                            GlobalAvatarRepository.UpdateAvatarInfoToDictionary(avatarId, AvatarState.Old);
                        }
                        else if (LocalAvatarRepository.IsAvatarExistsInList(avatarId))
                        {
                            localAvatarIds.Add(avatarId);
                        }
                    }

                    // When this returns false, nothing is removed from the panel or the local
                    // dictionary. The global avatars have already been marked Old by then.
                    if (LocalAvatarRepository.DeleteAvatarFromFile(localAvatarIds.ToArray()))
                    {
                        foreach (string avatarId in selectedAvatarIds)
                        {
                            // RemoveByKey matches a control's Name, so this relies on each
                            // thumbnail being named with its avatar id. A key with no matching
                            // control is ignored.
                            AvatarFlowPanel.Controls.RemoveByKey(avatarId);
                            LocalAvatarRepository.DeleteAvatarInfoToDictionary(avatarId);
                        }

                        isUpdatingGrid = true;
                        LoadAvatars(true, false, false);
                        isUpdatingGrid = false;

                        this.SetMenuEnabled(true, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);

                        // After deletion the last remaining thumbnail becomes current, or nothing
                        // if the panel is empty.
                        if (AvatarFlowPanel.Controls.Count > 0)
                        {
                            RefreshAvatarList(AvatarFlowPanel.Controls[AvatarFlowPanel.Controls.Count - 1].Name);
                        }
                        else
                        {
                            RefreshAvatarList(null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, ProcessMemoryPatcher.DecryptStringResource(535938), string.Empty, ex);
            }
        }

        /// <summary>
        /// Imports avatars from one existing file picked by the user into the local repository. It
        /// passes along a map of the global avatars listed in the combo box, from id to name. The
        /// ids reported as imported are marked Old in the global repository. The local repository
        /// is reset to New and the list is reloaded. Exceptions are not caught here; finally only
        /// hides the status label.
        /// </summary>
        private void OnImportClicked(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = ProcessMemoryPatcher.DecryptStringResource(536000);
                openDialog.Multiselect = false;
                openDialog.CheckFileExists = true;
                openDialog.DefaultExt = ProcessMemoryPatcher.DecryptStringResource(536058);

                DialogResult result = openDialog.ShowDialog(this);
                // Every result other than Cancel continues.
                if (result != DialogResult.Cancel)
                {
                    statusLabel.Text = ProcessMemoryPatcher.DecryptStringResource(536070);
                    statusLabel.Visible = true;
                    System.Windows.Forms.Application.DoEvents();

                    Dictionary<string, string> globalAvatars = new Dictionary<string, string>();
                    // The combo's data source is expected to be an AvatarInfo array. ContainsKey
                    // keeps Add from throwing when an id appears twice.
                    if (AvatarComboBox.DataSource != null)
                    {
                        foreach (AvatarInfo avatarInfo in (AvatarInfo[])AvatarComboBox.DataSource)
                        {
                            if (GlobalAvatarRepository.IsAvatarExistsInList(avatarInfo.AvatarID) && !globalAvatars.ContainsKey(avatarInfo.AvatarID))
                            {
                                globalAvatars.Add(avatarInfo.AvatarID, avatarInfo.AvatarName);
                            }
                        }
                    }

                    List<string> importedAvatarIds;
                    bool imported = LocalAvatarRepository.ImportAvatarToFile(openDialog.FileName, globalAvatars, out importedAvatarIds);

                    // These ids are marked Old whatever the import returned.
                    for (int i = 0; i < importedAvatarIds.Count; i++)
                    {
                        GlobalAvatarRepository.UpdateAvatarInfoToDictionary(importedAvatarIds[i], AvatarState.Old);
                    }

                    LocalAvatarRepository.ResetRepository(AvatarState.New);

                    // A run that is already busy is not restarted; the loop below waits for it
                    // instead.
                    if (!LoadWorker.IsBusy)
                    {
                        statusLabel.Visible = false;
                        LoadWorker.RunWorkerAsync();
                    }

                    // Pumping messages while waiting keeps the window responsive. It also makes
                    // the success message appear only after the reload has finished.
                    while (LoadWorker.IsBusy)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // Buttons are enabled and the success message is shown only when the import
                    // reports success.
                    if (imported)
                    {
                        this.SetMenuEnabled(true, true, true, true, true, true, true);
                        MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(536142), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            finally
            {
                statusLabel.Visible = false;
            }
        }

        /// <summary>
        /// Exports the selected avatars to a file chosen by the user. The file is asked for before
        /// the selection is checked, and an empty selection only shows a message. Ids are split by
        /// repository. The global ones are written first and the local ones next, to the same path.
        /// Because of &amp;&amp;, the local export is skipped if the global one fails, and the
        /// success message needs both to succeed.
        /// </summary>
        private void OnExportClicked(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = ProcessMemoryPatcher.DecryptStringResource(536226);
                saveDialog.DefaultExt = ProcessMemoryPatcher.DecryptStringResource(536284);
                saveDialog.AddExtension = true;
                saveDialog.ValidateNames = true;

                DialogResult result = saveDialog.ShowDialog(this);
                if (result != DialogResult.Cancel)
                {
                    if (selectedAvatarIds.Count <= 0)
                    {
                        MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(536296), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    statusLabel.Text = ProcessMemoryPatcher.DecryptStringResource(536392);
                    statusLabel.Visible = true;
                    System.Windows.Forms.Application.DoEvents();

                    List<string> globalAvatarIds = new List<string>();
                    List<string> localAvatarIds = new List<string>();
                    selectedAvatarIds = selectedAvatarIds.Distinct().ToList();

                    // An id is treated as local whenever the global repository does not list it.
                    for (int i = 0; i < selectedAvatarIds.Count; i++)
                    {
                        if (GlobalAvatarRepository.IsAvatarExistsInList(selectedAvatarIds[i]))
                        {
                            globalAvatarIds.Add(selectedAvatarIds[i]);
                        }
                        else
                        {
                            localAvatarIds.Add(selectedAvatarIds[i]);
                        }
                    }

                    // An existing file at the chosen path is deleted before either export writes
                    // to it.
                    if (File.Exists(saveDialog.FileName))
                    {
                        File.Delete(saveDialog.FileName);
                    }

                    // The extension is lowercased before comparing, so a name that differs only in
                    // case does not get a second extension.
                    if (Path.GetExtension(saveDialog.FileName).ToLower() != ProcessMemoryPatcher.DecryptStringResource(536464))
                    {
                        saveDialog.FileName = saveDialog.FileName + ProcessMemoryPatcher.DecryptStringResource(536478);
                    }

                    if (GlobalAvatarRepository.ExportAvatarToFile(saveDialog.FileName, globalAvatarIds.ToArray()) && LocalAvatarRepository.ExportAvatarToFile(saveDialog.FileName, localAvatarIds.ToArray()))
                    {
                        MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(536492), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            finally
            {
                statusLabel.Visible = false;
            }
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            Routines.ShowHelp(5140, false);
        }

        /// <summary>
        /// Starts whatever target Process.Start is given by the resource string. A failure is
        /// logged rather than shown.
        /// </summary>
        private void OnOpenLinkClicked(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ProcessMemoryPatcher.DecryptStringResource(536576));
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, ProcessMemoryPatcher.DecryptStringResource(536738), string.Empty, ex);
            }
        }

        /// <summary>
        /// Asks a question on closing only when ButtonNew is enabled. On Yes, it blocks the close
        /// if the window title is blank or the placeholder. It then applies the typed title when
        /// the active control matches a named control, and commits with ApplyChanges(this), which
        /// skips the UI reload. On Yes or No the local file is deleted. CloseRepository runs from
        /// the finally block.
        /// </summary>
        private void OnAvatarManagerClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ButtonNew.ButtonEnabled)
                {
                    DialogResult result = MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(536772), UIConstants.msg_TitleElveRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // This is the same title check as in OnOkClicked, without the
                        // avatar-selection condition.
                        if (WindowTitleCombo.Enabled && WindowTitleCombo.SelectedText.Trim() == string.Empty
                            || WindowTitleCombo.Enabled && WindowTitleCombo.SelectedText.Trim() == ProcessMemoryPatcher.DecryptStringResource(536920))
                        {
                            MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(537062), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Setting Cancel keeps the form open so the user can pick a window
                            // title.
                            e.Cancel = true;
                            return;
                        }

                        if (this.ActiveControl.Name == ProcessMemoryPatcher.DecryptStringResource(537212))
                        {
                            ApplyWindowTitle(selectedAvatarIds.ToArray(), WindowTitleCombo.aaCombobox1.Text);
                        }

                        ApplyChanges(this);
                    }

                    LocalAvatarRepository.DeleteAvatarFile();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, ProcessMemoryPatcher.DecryptStringResource(537244), string.Empty, ex);
            }
            finally
            {
                GlobalAvatarRepository.CloseRepository();
            }
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the save prompt in OnAvatarManagerClosing also runs for
            // Cancel.
            Close();
        }

        /// <summary>
        /// Replaces the selected avatar's image with a fresh capture of the live window that has
        /// its title. It requires global permission, a selected avatar and a matching window. The
        /// avatar is moved into the local repository before capture, and the thumbnail, preview and
        /// title combo are refreshed afterwards. Errors are logged, and hasOwner is reset in
        /// finally.
        /// </summary>
        private void OnRecaptureClicked(object sender, EventArgs e)
        {
            if (!GlobalAvatarRepository.AllowOperationOnGlobal())
            {
                return;
            }

            IntPtr hwnd = IntPtr.Zero;
           
            try
            {
                if (selectedAvatar == null)
                {
                    return;
                }

                VisibleWindowList.hasOwner = true;

                // A return of 0 is treated as no window with that title.
                if (VisibleWindowList.FindWindow(null, selectedAvatar.WindowTitle)==0)
                {
                    MessageBox.Show(string.Format(Automation.Common.MessageConstants.MessageBox_WindowNotFound, selectedAvatar.WindowTitle), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This move happens before the capture. The deny path below returns with the
                // avatar already in the local repository.
                LocalAvatarRepository.MoveAvatar(GlobalAvatarRepository, selectedAvatar.AvatarID);

                if (selectedAvatar.AvatarType == Automation.Core.CommonFiles.Avatar.Avatar.AvatarTypes.Mozilla)
                {
                    Bitmap bmp = null;
                    // The manager and its owner are hidden so they do not appear in the capture.
                    // The returned handle is given back to restore them.
                    hwnd = HideMainWindow(true,IntPtr.Zero);
                    Rectangle imgRectangle = TA.EditorX.UI.Shared.Capture.CaptureArea(selectedAvatar.WindowTitle, IntPtr.Zero, true, ref bmp);
                    HideMainWindow(false, hwnd);

                    // An empty rectangle means nothing was captured, and the stored image stays
                    // unchanged.
                    if (!imgRectangle.IsEmpty)
                        LocalAvatarRepository.UpdateAvatarImage(selectedAvatar.AvatarID, TA.EditorX.UI.Shared.Capture.cropImage(bmp, imgRectangle));
                    
                }
                else
                {
                    RECT wndRect;
                    // The size passed to AllowToRecapture is the window rectangle's extent. For
                    // example, Left 100 and Right 900 give a width of 800.
                    TA.EditorX.UI.Shared.Capture.GetWindowRect((IntPtr)VisibleWindowList.FindWindow(null, selectedAvatar.WindowTitle), out wndRect);
                    if (LocalAvatarRepository.AllowToRecapture(selectedAvatar.AvatarID, new Size((wndRect.Right - wndRect.Left), (wndRect.Bottom - wndRect.Top)), this))
                    {
                        LocalAvatarRepository.UpdateAvatarImage(selectedAvatar.AvatarID, TA.EditorX.UI.Shared.Capture.CaptureWindow(selectedAvatar.WindowTitle));
                    }
                    else
                    {
                        return;
                    }

                    LocalAvatarRepository.UpdateAvatarImage(selectedAvatar.AvatarID, TA.EditorX.UI.Shared.Capture.CaptureWindow(selectedAvatar.WindowTitle));
                }

                selectedAvatar = LocalAvatarRepository.GetAvatarInfoFromAvatarId(selectedAvatar.AvatarID);

                // The thumbnail is indexed by the combo's selected index, which relies on the
                // panel order matching the combo order.
                AvatarFlowPanel.Controls[AvatarComboBox.SelectedIndex].BackgroundImage = F2Support.GetThumbnailImg(new Size(ThumbnailWidth, ThumbnailHeight), selectedAvatar.AvatarImage);
                AvatarFlowPanel.Controls[AvatarComboBox.SelectedIndex].Select();
                AvatarPreview.BackgroundImage = selectedAvatar.AvatarImage;
                WindowTitleCombo.aaCombobox1.Text = selectedAvatar.WindowTitle;
                AvatarPreview.RefreshControl();
                ShowObjectDetails(null);
                // Activate brings the manager back to the foreground after the captured window was
                // in focus.
                this.Activate();
                this.SetMenuEnabled(true, ApplyButton.ButtonEnabled, ButtonSelect.ButtonEnabled, OkButton.ButtonEnabled, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarManager, Log.LogTypes.Error, Localize.UI_LogMessage_ErrorOccured_Recapture, string.Empty, ex);
            }
            finally
            {
                VisibleWindowList.hasOwner = false;
            }
        }
        /// <summary>
        /// Hides (hide = true) or shows this window and its owner; wndHWND is passed on to the capture helper.
        /// </summary>
        public IntPtr HideMainWindow(bool hide, IntPtr wndHWND)
        {
            try
            {
                // Hiding order: this form, then its owner, then the hasOwner flag, then the
                // capture helper, whose handle is returned to the caller.
                if (hide)
                {
                    this.Visible = false;
                    if (Owner != null)
                    {
                        Owner.Visible = false;
                    }
                    VisibleWindowList.hasOwner = true;
                    IntPtr hWND= TA.EditorX.UI.Shared.Capture.HideMainForm(hide, wndHWND);
                    return hWND;
                }
                else
                {
                    // Showing runs in reverse. The form reappears first, the helper restores with
                    // the handle it returned earlier, the flag is cleared, and the owner is shown
                    // last.
                    this.Visible = true;
                    TA.EditorX.UI.Shared.Capture.HideMainForm(hide, wndHWND);
                    VisibleWindowList.hasOwner = false;
                    if (Owner != null)
                    {
                        Owner.Visible = true;
                    }
                    return IntPtr.Zero;
                }
            }
            catch
            {
                return IntPtr.Zero;
            }
        }
        #endregion
    }
}
