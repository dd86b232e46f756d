/*
 * Runs the avatar manager window. It creates a temporary local avatar repository and shows avatars
 * as named thumbnail controls in a flow panel. It keeps the thumbnails, the avatar combo box, the
 * window-title combo and the property grid in step with the current selection. Choosing an avatar
 * by click, focus or combo change starts a new thread running SelectAvatar, and methods that may
 * run off the UI thread re-invoke themselves through Invoke before touching controls. The shared
 * fields selectedAvatar (last loaded avatar), isUpdatingGrid and isMultiSelecting (flags set
 * around programmatic grid rebinding and bulk selection) let handlers tell user actions from
 * internal updates. Many methods log exceptions instead of letting them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AAAvatarAccessBridge;
using Automation.Common;
using Automation.Core.CommonFiles.Avatar;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using TA.CustomControls;
using TA.EditorX.UI.AvatarRepository;
using System.Data;
using Automation.Core.CommonFiles;
using ProcessMemory;
namespace TA.Main
{
    public partial class frmAvatarManager : Form
    {
        #region Fields
        /// <summary>
        /// The custom add and remove accessors update refreshRequestedHandlers with a
        /// compare-and-swap loop. A subscribe or unsubscribe racing on another thread therefore
        /// cannot overwrite the other's change.
        /// </summary>
        private event ParameterizedThreadStart RepositoryChanged
        {
            add
            {
                ParameterizedThreadStart current = refreshRequestedHandlers;
                ParameterizedThreadStart previous;
                do
                {
                    previous = current;
                    ParameterizedThreadStart combined = (ParameterizedThreadStart)Delegate.Combine(previous, value);
                    // CompareExchange stores combined only if the field still holds previous, and
                    // it returns the value it found. A mismatch means another thread changed the
                    // field first, so the loop retries against that newer delegate.
                    current = Interlocked.CompareExchange(ref refreshRequestedHandlers, combined, previous);
                } while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ParameterizedThreadStart current = refreshRequestedHandlers;
                ParameterizedThreadStart previous;
                do
                {
                    previous = current;
                    // Delegate.Remove returns null when the last handler goes, which leaves
                    // refreshRequestedHandlers null.
                    ParameterizedThreadStart remaining = (ParameterizedThreadStart)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref refreshRequestedHandlers, remaining, previous);
                } while (!ReferenceEquals(current, previous));
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Each call makes a new, empty temporary file through Path.GetTempFileName and a new
        /// manager over it.
        /// </summary>
        void CreateLocalRepository()
        {
            // Clearing first means that if creating the file or the manager throws, the field is
            // left null rather than holding the earlier repository.
            LocalAvatarRepository = null;
            AvatarFile avtarFile = new AvatarFile();
            avtarFile.FilePath = Path.GetTempFileName();
            LocalAvatarRepository = new AvatarRepositoryManager(avtarFile);
            LocalAvatarRepository.ParentWindow = this;
            LocalAvatarRepository.IsSingleInstance = true;
        }
        /// <summary>
        /// The object parameter gives this method the ParameterizedThreadStart shape, so it can be
        /// subscribed to RepositoryChanged. rManager must be an AvatarRepositoryManager; any other
        /// object makes the cast throw, and the catch below logs it.
        /// </summary>
        void LoadSelectedAvatar(object rManager)
        {
            try
            {

                // A SelectedIndex of -1 means nothing is chosen, so the cached avatar, label and
                // grid are left as they are.
                if (this.AvatarComboBox.SelectedIndex <= -1)
                {
                    return;
                }
                // The repository is only queried when nothing is cached or the combo value differs
                // from the cached AvatarID, so reselecting the same avatar reuses the cached
                // object.
                if (selectedAvatar == null)
                {
                    selectedAvatar = ((AvatarRepositoryManager)rManager).GetSelectedAvatar(this.AvatarComboBox.SelectedValue.ToString());
                }
                else if (!this.AvatarComboBox.SelectedValue.Equals(selectedAvatar.AvatarID))
                {
                    selectedAvatar = ((AvatarRepositoryManager)rManager).GetSelectedAvatar(this.AvatarComboBox.SelectedValue.ToString());
                }
                // An unknown id yields null, which clears the info label and leaves the preview
                // hidden.
                if (selectedAvatar == null)
                {
                    this.LabelAvatarInfo.Text = string.Empty;
                    return;
                }
                SetPreviewVisible(true);
                // The label's Tag text serves as the format string, and the technology display
                // name is inserted into it.
                if (selectedAvatar.FirstChild == null)
                {
                    {
                        // AvatarTechnology must hold the name of an AAOABTechnologyType member;
                        // Enum.Parse throws otherwise and the outer catch logs it and drops the
                        // rest of the load.
                        LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(), GetTechnologyName((AAOABTechnologyType)Enum.Parse(typeof(AAOABTechnologyType), selectedAvatar.AvatarTechnology)));
                    }
                }
                else
                {
                    string techname = string.Empty;
                    // Find is used only for its side effect: the predicate sets techname at the
                    // first property whose name starts with "Class Name" and whose value starts
                    // with "Oracle" (case-insensitive). For example, Name "Class Name" with Value
                    // "OracleWindow" gives "Oracle Forms". A property with a null Value throws
                    // here, and the outer catch logs it.
                    selectedAvatar.FirstChild.objNode.Properties.Find(delegate(AAOABObjectProperty prop)
                    {
                        if (prop.Name.StartsWith("Class Name", StringComparison.InvariantCultureIgnoreCase) && prop.Value.ToString().StartsWith("Oracle", StringComparison.InvariantCultureIgnoreCase))
                        {
                            techname = "Oracle Forms";
                            return true;
                        }
                        return false;
                    });
                    // With no such property, the label falls back to the name mapped from
                    // AvatarTechnology.
                    if (string.IsNullOrEmpty(techname))
                    {
                        LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(), GetTechnologyName((AAOABTechnologyType)Enum.Parse(typeof(AAOABTechnologyType), selectedAvatar.AvatarTechnology)));
                    }
                    else
                    {
                        LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(), techname);
                    }
                }
                // Loading continues on a separate thread, while this thread goes on to clear the
                // grid.
                StartBackgroundLoad(selectedAvatar.AvatarID);
                // isUpdatingGrid makes ComboAvatars_SelectedIndexChanged return early while the
                // grid is being unbound.
                isUpdatingGrid = true;
                AvatarGrid.DataSource = null;
                isUpdatingGrid = false;
                // Null is passed because no object inside the newly selected avatar has been
                // picked yet.
                ShowObjectDetails(null);                
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, Localize.UI_LogMessage_ErrorOccured_ViewAvatar, string.Empty, ex);
            }
        }
        /// <summary>
        /// Puts every thumbnail into multi-selection. It collects all control names into
        /// selectedAvatarIds, redraws them with selection rectangles, then updates the
        /// count-dependent menus. isMultiSelecting is held true during the redraw so each control
        /// receives IsMultipleSelection = true.
        /// </summary>
        void RefreshAvatarList()
        {
            try
            {
                isMultiSelecting = true;
                selectedAvatarIds.Clear();
                foreach (AvatarControl c in AvatarFlowPanel.Controls)
                {
                    selectedAvatarIds.Add(c.Name);
                }
                SetAvatarSelection(string.Empty, true, true);
                // Distinct keeps repeated names from inflating the count. For example, 3
                // thumbnails enable MenuLoadAvatars but disable ButtonSelect and the title combo,
                // because those need exactly one.
                UpdateAvatarCount(MenuLoadAvatars, WindowTitleCombo, selectedAvatarIds.Distinct().Count());
                isMultiSelecting = false;
            }
            catch { }
        }
        /// <summary>
        /// Each call starts a fresh thread running SelectAvatar with the id, and earlier threads
        /// keep running. Rapid clicks can therefore overlap several loads. IsBackground is not set,
        /// so these threads are foreground threads.
        /// </summary>
        void StartBackgroundLoad(string avatarID)
        {
            ParameterizedThreadStart thread = null;
            try
            {
                if (thread == null)
                {
                    thread = new ParameterizedThreadStart(SelectAvatar);
                }
                Thread th = new Thread(thread);
                th.Priority = ThreadPriority.AboveNormal;
                th.Start(avatarID);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(532588), string.Empty, ex);
            }
        }
        /// <summary>
        /// When called off the UI thread, it re-runs itself synchronously on the UI thread with the
        /// same three arguments. Only the UI-thread branch touches controls.
        /// </summary>
        void UpdateAvatarCount(ToolStripMenuItem parentMenu, AAComboRefresh avatarSelectorCombo, int avatarCount)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateAvatarCountHandler d = new UpdateAvatarCountHandler(UpdateAvatarCount);
                    this.Invoke(d, new object[] { parentMenu, avatarSelectorCombo, avatarCount });
                }
                else
                {
                    // Any avatar enables the menu, while the select button and title combo need
                    // exactly one. A count of 0 or 2 disables them and clears the combo text; a
                    // count of 1 shows the window title looked up in LocalAvatarRepository.
                    parentMenu.Enabled = avatarCount > 0;
                    ButtonSelect.ButtonEnabled = avatarSelectorCombo.Enabled = (avatarCount == 1);
                    
                    if (avatarSelectorCombo.Enabled)
                    {
                        if (this.AvatarComboBox.SelectedValue != null)
                        {
                            
                            AvatarInfo aInfo = LocalAvatarRepository.GetAvatarInfoFromAvatarId(this.AvatarComboBox.SelectedValue.ToString());
                            if (aInfo != null)
                            {
                                avatarSelectorCombo.SelectedText = aInfo.WindowTitle;
                            }
                        }
                    }
                    else
                    {
                        avatarSelectorCombo.SelectedText = string.Empty;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// With bAllAvatar set, every name in selectedAvatarIds is updated and avatarID is ignored;
        /// RefreshAvatarList passes an empty id for that reason. Otherwise only the control named
        /// avatarID is updated. A name with no matching control makes the indexer return null, and
        /// the resulting exception is logged.
        /// </summary>
        void SetAvatarSelection(string avatarID, bool bDrawRect, bool bAllAvatar = false)
        {
            try
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        SetAvatarSelectionHandler c = new SetAvatarSelectionHandler(SetAvatarSelection);
                        // The invoked call resets the wait cursor on the UI thread.
                        this.Invoke(c, new object[] { avatarID, bDrawRect, bAllAvatar});
                    }
                    else
                    {
                        if (bAllAvatar)
                        {
                            AvatarFlowPanel.UseWaitCursor = true;
                            foreach (string item in selectedAvatarIds)
                            {
                                ((AvatarControl)AvatarFlowPanel.Controls[item]).IsMultipleSelection = isMultiSelecting;
                                ((AvatarControl)AvatarFlowPanel.Controls[item]).NeedToDrawnRect = bDrawRect;
                                (((AvatarControl)AvatarFlowPanel.Controls[item])).Refresh();
                                // Update after Refresh forces the repaint now instead of waiting
                                // for the message loop, while the wait cursor is showing.
                                AvatarFlowPanel.Controls[item].Update();
                            }
                        }
                        else
                        {
                            AvatarFlowPanel.UseWaitCursor = true;
                            ((AvatarControl)AvatarFlowPanel.Controls[avatarID]).IsMultipleSelection = isMultiSelecting;
                            ((AvatarControl)AvatarFlowPanel.Controls[avatarID]).NeedToDrawnRect = bDrawRect;
                            (((AvatarControl)AvatarFlowPanel.Controls[avatarID])).Refresh();
                            AvatarFlowPanel.Controls[avatarID].Update();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(532636), string.Empty, ex);
                }
            }
            finally
            {
                // On a worker thread, controls must not be touched here, and the cursor was
                // already handled by the marshalled call's own finally.
                if (!this.InvokeRequired)
                {
                    AvatarFlowPanel.UseWaitCursor = false;
                }
            }
        }
        /// <summary>
        /// Each call creates a new FrmLoadAvatar in LoadAvatarForm and shows it modeless, centred
        /// and owned by this form. This form is disabled first and is not re-enabled within this
        /// method.
        /// </summary>
        void ShowLoadAvatarForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ShowLoadAvatarFormHandler d = new ShowLoadAvatarFormHandler(ShowLoadAvatarForm);
                    this.Invoke(d);
                }
                else
                {
                    LoadAvatarForm = new FrmLoadAvatar();
                    LoadAvatarForm.StartPosition = FormStartPosition.CenterScreen;
                    LoadAvatarForm.ShowInTaskbar = false;
                    Enabled = false;
                    LoadAvatarForm.Owner = (Form)this;
                    LoadAvatarForm.Show(this);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(532684), string.Empty, ex);
            }
        }
        /// <summary>
        /// The control's Name is the key that AvatarFlowPanel.Controls[...] lookups and combo
        /// SelectedValue comparisons use, so controlName must be the avatar id. A null return on
        /// failure means callers have to check the result before adding it.
        /// </summary>
        private AvatarControl CreateAvatarControl(string controlName, Image avatarImage)
        {
            try
            {
                AvatarControl control = new AvatarControl()
                {
                    Name = controlName,
                    Height = ThumbnailHeight,
                    Width = ThumbnailWidth,
                    BackgroundImage = TA.EditorX.UI.F2Support.GetThumbnailImg(new Size(ThumbnailWidth, ThumbnailHeight), avatarImage),
                    DrawBorder = true
                };
                control.BackgroundImageLayout = ImageLayout.Center;
                // A 10-pixel bottom margin spaces the stacked thumbnails.
                control.Margin = new Padding(0, 0, 0, 10);
                control.MouseClick += new MouseEventHandler(AvatarControl_MouseClick);
                control.GotFocus += new EventHandler(AvatarControl_GotFocus);
                control.LostFocus += new EventHandler(AvatarControl_LostFocus);
                return control;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(532714), string.Empty, ex);
                return null;
            }
        }

        /// <summary>
        /// On losing focus, a thumbnail reverts to whatever mode isMultiSelecting currently states.
        /// </summary>
        private void AvatarControl_LostFocus(object sender, EventArgs e)
        {            
            AvatarControl control = sender as AvatarControl;
            if (control != null)
                control.IsMultipleSelection = isMultiSelecting;            
        }

        /// <summary>
        /// If focus sits in a ListBox and no bulk selection is running, the thumbnail is drawn as a
        /// single selection and its parent repaints. Otherwise the thumbnail takes focus and is
        /// marked multi-selected. A null from FindFocusedControl or from the combo's SelectedValue
        /// throws, and the catch logs it.
        /// </summary>
        private void AvatarControl_GotFocus(object sender, EventArgs e)
        {
            try
            {
                AvatarControl eventControl = sender as AvatarControl;
                if (eventControl == null)
                    return;

                if (TA.EditorX.UI.AvatarRepository.AvatarRepository.FindFocusedControl(this).GetType().Equals(typeof(ListBox)) && !isMultiSelecting)
                {
                    eventControl.IsMultipleSelection = false;
                    eventControl.Parent.Refresh();
                }
                else
                {
                    eventControl.Select();
                    eventControl.IsMultipleSelection = true;
                }
                // The combo and window-title text are only rewritten when they point at a
                // different avatar. Setting SelectedValue can in turn raise the combo's
                // selection-changed handling.
                if (!this.AvatarComboBox.SelectedValue.ToString().Equals(eventControl.Name))
                {
                    this.AvatarComboBox.SelectedValue = eventControl.Name;
                    AvatarInfo aInfo = LocalAvatarRepository.GetAvatarInfoFromAvatarId(eventControl.Name);
                    if (aInfo != null)
                    {
                        WindowTitleCombo.aaCombobox1.Text = aInfo.WindowTitle;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(532748), string.Empty, ex);
            }
        }

        /// <summary>
        /// The load starts before focus moves. Selecting an unfocused thumbnail then runs
        /// AvatarControl_GotFocus, which syncs the combo; an already focused one skips that.
        /// </summary>
        private void AvatarControl_MouseClick(object sender, MouseEventArgs e)
        {
            AvatarControl control = sender as AvatarControl;
            if (control == null)
                return;
            StartBackgroundLoad(control.Name);
            if (!control.ContainsFocus)
                control.Select();
        }

        /// <summary>
        /// The handler does nothing for non-AACombobox senders, before ValueMember is set (combo
        /// not yet bound), and while isUpdatingGrid is set during grid rebinding.
        /// </summary>
        private void ComboAvatars_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AACombobox aaCombobox = sender as AACombobox;
                if (aaCombobox == null || string.IsNullOrEmpty(aaCombobox.ValueMember) 
                    || isUpdatingGrid == true)
                {
                    return;
                }
                Control selectedControl = null;
                if (AvatarFlowPanel.Controls.Count > 0 && aaCombobox.SelectedIndex != -1)
                {
                    // The combo's value is the thumbnail's control name, so the matching thumbnail
                    // is found by that key.
                    selectedControl = AvatarFlowPanel.Controls[aaCombobox.SelectedValue.ToString()];
                }
                if (selectedControl != null && !selectedControl.ContainsFocus)
                {
                    selectedControl.Select();
                }
                // Invoked without a null check, so at least one handler must be subscribed; a
                // NullReferenceException here is logged and the refresh does not happen.
                refreshRequestedHandlers.Invoke(GlobalAvatarRepository);
                // The handlers run synchronously, first with the global repository. Only if
                // selectedAvatar is still null afterwards are they run again with the local
                // repository.
                if (selectedAvatar == null)
                {
                    refreshRequestedHandlers.Invoke(LocalAvatarRepository);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, Localize.UI_LogMessage_ErrorOccured_ViewAvatar, string.Empty, ex);
            }
        }

        /// <summary>
        /// Each flag drives a menu item, and the first four also drive a button: isEnable sets New;
        /// cmdListRep sets Edit and Apply; cmdApplyProp sets Select; cmdApplyNam sets Export and
        /// OK; cmdCopyAppnd sets Rename; cmdCopyRepl sets Remove; cmdCopyIndx sets Load. All
        /// optional flags default to true, so SetMenuEnabled(false) disables only New.
        /// </summary>
        void SetMenuEnabled(bool isEnable, bool cmdListRep = true, bool cmdApplyProp = true
            , bool cmdApplyNam = true, bool cmdCopyAppnd = true , bool cmdCopyRepl = true
            , bool cmdCopyIndx = true )
        {
            MenuNewAvatar.Enabled = ButtonNew.ButtonEnabled = isEnable;
            MenuEdit.Enabled  = ApplyButton.ButtonEnabled = cmdListRep;
            MenuSelect.Enabled  = ButtonSelect.ButtonEnabled = cmdApplyProp;
            MenuExport.Enabled  = OkButton.ButtonEnabled = cmdApplyNam;
            MenuRename.Enabled  = cmdCopyAppnd;
            MenuRemoveAvatar.Enabled  = cmdCopyRepl;
            MenuLoadAvatars.Enabled  = cmdCopyIndx;    
        }

        /// <summary>
        /// One flag drives everything here, except that MenuRename and MenuLoadAvatars are left
        /// untouched. ButtonBrowse is hidden rather than disabled.
        /// </summary>
        void SetControlsEnabled(bool isEnable)
        {
            MenuNewAvatar.Enabled = ButtonNew.ButtonEnabled = isEnable;
            MenuEdit.Enabled = ApplyButton.ButtonEnabled = isEnable;
            MenuSelect.Enabled = ButtonSelect.ButtonEnabled = isEnable;
            MenuExport.Enabled = OkButton.ButtonEnabled = isEnable;
            MenuRemoveAvatar.Enabled = isEnable;
            ButtonBrowse.Visible = isEnable;
        }

        /// <summary>
        /// Maps each listed technology to a display string from
        /// ProcessMemoryPatcher.DecryptStringResource. Unlisted values return an empty string, so
        /// the info label is then formatted with an empty name.
        /// </summary>
        string GetTechnologyName(AAOABTechnologyType oabType)
        {
            AAOABTechnologyType type = oabType;
            switch (type)
            {
                case AAOABTechnologyType.AADotNet:
                    return ProcessMemoryPatcher.DecryptStringResource(532792);
                case AAOABTechnologyType.AAHtmlBrowser:
                    return ProcessMemoryPatcher.DecryptStringResource(532812);
                case AAOABTechnologyType.AAQtJambi:
                    return ProcessMemoryPatcher.DecryptStringResource(532832);
                case AAOABTechnologyType.AAWin32:
                    return ProcessMemoryPatcher.DecryptStringResource(532872);
                case AAOABTechnologyType.AAJava:
                    return ProcessMemoryPatcher.DecryptStringResource(532898);
                case AAOABTechnologyType.AAWpf:
                    return ProcessMemoryPatcher.DecryptStringResource(532910);
                default:
                    return string.Empty;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                #region Avatar Manager
                // The form's Tag is inserted into the title and the lowercased header. A null Tag
                // makes ToString throw, which logs the error and skips the rest of the setup.
                this.Text = string.Format(ProcessMemoryPatcher.DecryptStringResource(532922), this.Tag);
                AvatarsHeaderLabel.Text = string.Format(ProcessMemoryPatcher.DecryptStringResource(532972), this.Tag.ToString().ToLower());

                // The detail, header, content and search panels start hidden.
                DetailsLayout.Visible = false;
                PanelHeader.Visible = false;
                ContentPanel.Visible = false;
                searchPanel.Visible = AvatarCountLabel.Visible = false;
                LoadButtonImages();
                RefreshWindowList();

                WindowTitleCombo.IsToProvideF2 = !IsGlobalFileObject;
                WindowTitleCombo.aaCombobox1.DropDownStyle = ComboBoxStyle.DropDown;
                // The background load starts last, after the images and window list are in place.
                // RunWorkerAsync throws if the worker is already busy.
                LoadWorker.RunWorkerAsync();
                #endregion
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(533168), string.Empty, ex);
            }
        }

        /// <summary>
        /// Sets the normal and disabled images for four buttons. The first failure stops the
        /// remaining assignments and is logged.
        /// </summary>
        private void LoadButtonImages()
        {
            try
            {
                OkButton.ButtonBackGroundImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533214));
                OkButton.ButtonDisableImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533246));
                ButtonSelect.ButtonBackGroundImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533282));
                ButtonSelect.ButtonDisableImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533324));
                ButtonNew.ButtonBackGroundImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533366));
                ButtonNew.ButtonDisableImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533404));
                ApplyButton.ButtonBackGroundImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533442));
                ApplyButton.ButtonDisableImage = Routines.GetImage(ProcessMemoryPatcher.DecryptStringResource(533484));
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(533526), string.Empty, ex);
            }
        }

        /// <summary>
        /// Finds the UI object under the mouse in the selected avatar, checking the global
        /// repository before the local one. selectedAvatar must be set; when it is null, the
        /// exception is logged.
        /// </summary>
        private void ShowSearchResultsAtPoint(object sender, MouseEventArgs e)
        {
            try
            {
                Dictionary<string, string> searchedProps = null;

                AAObjectNode uiobject = null;

                if (GlobalAvatarRepository.IsAvatarExistsInList(selectedAvatar.AvatarID))
                {
                    uiobject = GlobalAvatarRepository.GetSearchedObjectFromXY(selectedAvatar.AvatarID, e.X, e.Y, out searchedProps);
                }
                else if (LocalAvatarRepository.IsAvatarExistsInList(selectedAvatar.AvatarID))
                {
                    uiobject = LocalAvatarRepository.GetSearchedObjectFromXY(selectedAvatar.AvatarID, e.X, e.Y, out searchedProps);
                }

                // The grid is hidden only when properties came back and the list is empty. If
                // neither repository holds the avatar, searchedProps stays null and the else
                // branch runs.
                if (searchedProps != null && searchedProps.Count <= 0)
                {
                    AvatarGrid.DataSource = null;
                    GridPanel.Visible = false;
                }
                else
                {
                    GridPanel.Visible = true;
                    // isUpdatingGrid brackets the rebinding so the combo handler ignores any
                    // selection events it raises.
                    isUpdatingGrid = true;
                    AvatarGrid.DataSource = new BindingSource(searchedProps, null);
                    isUpdatingGrid = false;
                    // One column is hidden by name, and only when the binding produced it.
                    if (AvatarGrid.Columns.Contains(ProcessMemoryPatcher.DecryptStringResource(533562)))
                    {
                        AvatarGrid.Columns[ProcessMemoryPatcher.DecryptStringResource(533572)].Visible = false;
                    }
                }
                // The details area is shown even when no object was found, and ShowObjectDetails
                // then receives null.
                DetailsLayout.Visible = true;
                ShowObjectDetails(uiobject);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AvatarDesigner, Log.LogTypes.Err, ProcessMemoryPatcher.DecryptStringResource(533582), string.Empty, ex);
            }
        }
        #endregion
    }
}
