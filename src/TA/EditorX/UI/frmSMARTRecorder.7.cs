/*
 * Handles the recorder form's avatar, play-mode and object-capture events. LoadAvatarsAsync gets
 * the arranged avatar dictionary from the repository. It then runs BindAvatarCombo and
 * RefreshAfterLoad on the UI thread, and those two fill the avatar list and thumbnail panel
 * through CreateAvatarControl and AddAvatarThumToFlwPanel. Focusing a thumbnail sets the list's
 * selected value, and a list selection change reloads avatarInfo and selects the thumbnail at the
 * same index. The shared postValue flag stays set while an existing command's avatar is restored,
 * which keeps selection changes from writing to recorderCommand. RefreshAfterLoad clears it once
 * the restore is done. The capture handlers hide this form, let the user pick an object or point
 * in another window, and always show the form again.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Drawing;

using TA.CustomControls;

using Automation.Common;
using Automation.Common.Configuration;

using TA.EditorX.UI.Shared;
using AAAvatarAccessBridge;
using Automation.ObjectAccessibility;
using Automation.Core.CommonFiles.Avatar;
using Automation.Core.CommonFiles;

using Automation.ObjectModel;

#endregion

namespace TA.EditorX.UI
{

    public partial class frmSMARTRecorder : Form
    {

        private void ShowActionButton(object sender, EventArgs e)
        {
            try
            {
                // Switches the view to the avatar layout, then puts the browse button on top so
                // that layout's controls don't cover it.
                ApplyViewMode(PlayMode.Avatar.ToString());
                BrowseButton.Visible = true;
                BrowseButton.BringToFront();
            }
            catch { }
        }

        private void HighlightAvatarArea(object sender, EventArgs e)
        {
            try
            {
                // Sets a fixed highlight rectangle on the avatar preview, whatever avatar is
                // shown.
                AvatarView.HighlightedRectangle = new Rectangle(8, 30, 1350, 690);
            }
            catch { }
        }

        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The panels are laid out again in every case but one: a non-avatar command while
                // the avatar radio button is checked.
                if (commandType == TypeOfCommad.Avatar)
                {
                    LayoutAvatarPanels();
                }
                else if (!AvatarRadio.Checked)
                {
                    LayoutAvatarPanels();
                }
            }

            catch { }
        }

        /// <summary>
        /// Creates a thumbnail control for the given avatar image.
        /// </summary>
        /// <param name="strImageName"></param>
        /// <param name="ActualImage"></param>
        /// <returns></returns>
        private AvatarControl CreateAvatarControl(string strImageName, Image ActualImage)
        {
            try
            {
                // Each thumbnail is named after the avatar ID passed in. RefreshAfterLoad finds
                // the thumbnail by that name, and OnAvatarControlGotFocus reads it back as the
                // list value. Its width comes from mouseYValue and its height from heightAvtCtrl,
                // and the thumbnail image is scaled to that same size.
                AvatarControl picBox = new AvatarControl()
                {
                    Name = strImageName,
                    Height = heightAvtCtrl,
                    Width = mouseYValue,
                    BackgroundImage = F2Support.GetThumbnailImg(new Size(mouseYValue, heightAvtCtrl), ActualImage),
                    DrawBorder = true
                };
                picBox.BackgroundImageLayout = ImageLayout.Center;
                picBox.Margin = new Padding(0, 0, 0, 10);
                // Clicking, focusing and key presses on a thumbnail all lead to selecting it.
                // Focus then drives the preview through OnAvatarControlGotFocus.
                picBox.MouseClick += new MouseEventHandler(OnAvatarControlMouseClick);
                picBox.GotFocus += new EventHandler(OnAvatarControlGotFocus);
                picBox.PreviewKeyDown += new PreviewKeyDownEventHandler(StartKeyRepeat);
                picBox.Select();
                return picBox;
            }
            catch
            {
                // Any failure while building the control returns null, so callers can receive null
                // instead of a thumbnail.
                return null;
            }
        }

        private void OnAvatarControlMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Control obj = (Control)sender;
                // Clicking a thumbnail only gives it focus; the preview update happens in the
                // GotFocus handler.
                obj.Select();
            }
            catch { }
        }

        /// <summary>
        /// Gets the image OnFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAvatarControlGotFocus(object sender, EventArgs e)
        {
            try
            {
                var obj = sender as AvatarControl;
                if (obj == null)
                {
                    return;
                }
                // When the panel itself holds focus, the panel is repainted so the thumbnails'
                // border drawing can update.
                if (AvatarRepository.AvatarRepository.FindFocusedControl(this).GetType().Equals(typeof(FlowLayoutPanel)))
                {
                    obj.Parent.Refresh();
                }
                // The thumbnail's name is an avatar ID, so this selects the matching entry in the
                // avatar list by its AvatarID value.
                avatarCombo.SelectedValue = obj.Name;


                // The preview image is taken from the avatarImages cache when it holds this ID.
                // Otherwise it falls back to the current avatarInfo image, but only if avatarInfo
                // is the same avatar; in any other case the preview keeps its old image.
                if (avatarImages.ContainsKey(avatarCombo.SelectedValue.ToString()))
                {
                    Image outAvtImg = null;
                    avatarImages.TryGetValue(avatarCombo.SelectedValue.ToString(), out outAvtImg);
                    AvatarView.BackgroundImage = outAvtImg;
                }
                else if (avatarInfo.AvatarID.Equals(avatarCombo.SelectedValue.ToString()))
                {

                    AvatarView.BackgroundImage = avatarInfo.AvatarImage;

                }
            }
            catch { }
        }

        private void ResetPreviewAvatar()
        {
            try
            {
               
                AvatarView.AutoSize = true;
                AvatarView.DrawBorder = false;
                AvatarView.HighLighObject = true;
                
                // An index of -1 clears the list selection so that no avatar is preselected.
                avatarCombo.SelectedIndex = -1;
            }
            catch { }
        }

        private void PopulateAvatarThumbs(object objFileValue)
        {
            try
            {
                // Work is done only when already on the UI thread; a call from another thread does
                // nothing.
                if (!ButtonFlow.InvokeRequired)
                {
                    ButtonFlow.Controls.Clear();

                    Avatar objAvatarImg;

                    // If the argument is not an AvatarFile, the cast gives null and the loop
                    // throws, which the catch swallows, leaving the panel cleared.
                    foreach (AbstractEntry objAbastractImg in (objFileValue as AvatarFile).Avatars)
                    {
                        objAvatarImg = (Avatar)objAbastractImg;

                        // The list gets the avatar's name, but the thumbnail is created under the
                        // avatar's ID.
                        this.avatarCombo.Items.Add(objAvatarImg.Name);

                        ButtonFlow.Controls.Add(CreateAvatarControl(objAvatarImg.ID, objAvatarImg.Image));
                    }
                }

            }
            catch
            { }
        }

        private void RefreshAvatarControl(object sender, EventArgs e)
        {
            try
            {
                AvatarControl objPic = (AvatarControl)sender;
                objPic.Refresh();
            }
            catch { }
        }

        private void OnPlaceholderEvent(object sender, EventArgs e)
        {

        }


        #region PlayModeChanges
        private void OnPreviewMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                SelectPlayMode(e.Location);
            }
            catch { }
        }
        void OnPlayModeChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is matched against string constants, so only a selected string item
                // equal to one of these three selects a mode.
                switch (playModeCombo.SelectedItem)
                {
                    case "Object":
                        playMode = PlayMode.Object;
                        this.tblPlayModeTab.BackgroundImage = Routines.GetImage("Object-cap-");
                        break;
                    case "Coordinate":
                        playMode = PlayMode.Coordinate;
                        this.tblPlayModeTab.BackgroundImage = Routines.GetImage("Coord-cap-");
                        break;
                    case "Image":
                        playMode = PlayMode.Image;
                        this.tblPlayModeTab.BackgroundImage = Routines.GetImage("Image-cap-");
                        break;
                }
                // An unrecognised item leaves playMode unchanged, and that previous mode is
                // applied again.
                ApplyPlayMode(playMode, true);
                // The action list is reloaded after the mode is applied, so it reflects the new
                // mode.
                LoadActionItems();
            }
            catch { }
        }

        private void OnSelectObjectClick(object sender, MouseEventArgs e)
        {
            // Only a left click starts object selection.
            if (e.Button == MouseButtons.Left)
            {
                VisibleWindowList objVisWindow = new VisibleWindowList();
                try
                {
                    // A window must be chosen first; an empty selection or the placeholder text
                    // shows a message and moves focus to the window list.
                    if (WindowCombo.SelectedText.Trim() == string.Empty || WindowCombo.SelectedText == "<Select a Window>")
                    {
                        MessageBox.Show(UIConstants.Msg_SelectCorrectWin, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        WindowCombo.aaCombobox1.Focus();
                        // This return still runs the finally block, which shows this form and the
                        // main window again.
                        return;
                    }
                    else
                    {
                        // An empty argument makes ResolveWindowTitle work from the window list's
                        // selection. If the result is empty, nothing is captured.
                        string SelWinHand = ResolveWindowTitle("");
                        if (!string.IsNullOrEmpty(SelWinHand))
                        {
                            // This form is hidden and the target window brought forward so the
                            // user can pick an object in it.
                            this.Visible = false;
                            objVisWindow.BringToFront(null, SelWinHand);
                            objectAccessibility = new AAObjectAccessibility() { AccessibilityMode = AAOABTechnologyMode.HwndMode };
                            
                            
                            frmSMARTFocus frmFoc = new frmSMARTFocus(objectAccessibility.AccessibilityTechnology);
                            // The avatar version is passed to the focus form only when this
                            // configuration value is exactly "YES"; otherwise it gets an empty
                            // string.
                            string avatarVersion = Automation.Common.Configuration.ProductConfiguration.GetValue(ProductComponents.EDITORX, "SMCICD_ENABLE_AVATARSAVEAS", ProductConfiguration.SMC_ENABLE_AVATARSAVEAS, string.Empty);
                            frmFoc.AvatarVersion = avatarVersion == "YES" ? Automation.Core.Shared.Common.ProductVersion : string.Empty;
                            // The focus form is modal, so execution waits here until the user has
                            // picked an object or closed it.
                            frmFoc.ShowDialog();
                            // The selected node and its image are read before the focus form is
                            // closed and disposed.
                            AAObjectNode objNode = frmFoc.iObjectNode;
                            Bitmap imgObj = frmFoc.imgObject;
                            frmFoc.Close();
                            frmFoc.Dispose();

                            if (objNode != null)
                            {
                                // The picked node is stamped with the chosen window, and the same
                                // captured bitmap is stored as both the command's indicator image
                                // and its image file.
                                objNode.objNode.WindowTitle = SelWinHand;
                                recorderCommand.ImageIndicator = imgObj;
                                recorderCommand.ImageFile = imgObj;
                                recorderCommand.AAObjNode = objNode;
                                RefreshDetails();
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs on success, on failure and on the early return, so this form always
                    // becomes visible and active again.
                    objVisWindow.ShowHideMainWindow(true);
                    this.Visible = true;
                    this.Activate();
                }
            }

        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewTextBoxEditingControl textBoxEditor = e.Control as DataGridViewTextBoxEditingControl;

                if (textBoxEditor != null)
                {
                    // The grid can reuse its editing control for each edit. Removing the handler
                    // before adding it keeps exactly one subscription, so F2 isn't handled twice.
                    textBoxEditor.KeyDown -= new KeyEventHandler(OnCellKeyDown);
                    textBoxEditor.KeyDown += new KeyEventHandler(OnCellKeyDown);
                }
            }
            catch { }
        }

        private void OnCellKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                TextBox txtBox = sender as TextBox;
                if (txtBox == null)
                {
                    return;
                }
                // F2 is acted on only while the first selected cell is in edit mode; with no
                // selected cell the index throws and the catch ignores the key.
                if (e.KeyCode == Keys.F2 && propertyGrid.SelectedCells[0].IsInEditMode)
                {
                    // A grid text editor is a plain TextBox, so HandleF2Support takes its TextBox
                    // branch and appends the chosen variable to the cell text.
                    HandleF2Support(txtBox, e);
                }

            }
            catch
            { }
        }

        void OnBackgroundWork(object sender, DoWorkEventArgs e)
        {
        }

        void OnBackgroundWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Fetches the avatar repository and displays it on the recorder.
        /// </summary>
        private void LoadAvatarsAsync()
        {
            try
            {
                // The repository is read on the calling thread. Only the control updates below are
                // moved to the UI thread.
                Dictionary<string, AvatarInfo> DFList = avatarRepository.GetArrangedAvatarFile(avatarRepository, mouseYValue, heightAvtCtrl);

                // Invoke waits for the delegate to finish, so the list and thumbnails are bound
                // before RefreshAfterLoad runs. RefreshAfterLoad needs that order because it looks
                // the thumbnails up.
                if (InvokeRequired)
                {
                    MethodInvoker minvoke = delegate { BindAvatarCombo(DFList); };
                    this.Invoke(minvoke);
                }
                else
                {
                    BindAvatarCombo(DFList);
                }
                if (InvokeRequired)
                {
                    MethodInvoker minvoke = delegate { RefreshAfterLoad(); };
                    this.Invoke(minvoke);
                }
                else
                {
                    RefreshAfterLoad();
                }


            }
            catch
            {

            }
        }

        private void RefreshAfterLoad()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Resetting the preview clears the list selection before the command's own
                    // avatar, if any, is restored below.
                    this.Invoke(new delegagteSetMainImageProperties(ResetPreviewAvatar));
                }
                else
                {
                    ResetPreviewAvatar();
                }
                ButtonFlow.Enabled = true;
                // postValue marks a load that restores a command's existing avatar and object,
                // rather than a fresh load that just selects the first avatar.
                if (postValue)
                {
                    if (ButtonFlow.Controls.Count > 0 && ButtonFlow.Controls.ContainsKey(recorderCommand.AvatarId))
                    {
                        // This looks the thumbnail up by name, and it works only because
                        // CreateAvatarControl names each thumbnail after its avatar ID. If no
                        // thumbnail has that name, none is selected.
                        ButtonFlow.Controls[recorderCommand.AvatarId].Select();
                    }
                    // For a modified command that has both an avatar and an object ID, the stored
                    // object is looked up and the message label shows a not-found text naming it.
                    // The object image is then loaded, and the window title is checked against the
                    // avatar's.
                    if (recorderCommand.MyCommand.IsModified &&
                        !string.IsNullOrEmpty(recorderCommand.AvatarId) &&
                        !string.IsNullOrEmpty(recorderCommand.ObjectId))
                    {
                        selectedObjectNode = avatarRepository.GetObjectNodeFromObjectId(recorderCommand.AvatarId, recorderCommand.ObjectId);
                        string str1 = GetObjectDisplayName();
                        if (!string.IsNullOrEmpty(str1))
                        {
                            MessageLabel.Text = " '" + str1 + "' " + ".png doesn't exists";
                        }
                        else
                        {
                            MessageLabel.Text = str1;
                        }

                        // The object and its image are looked up under the command's own avatar
                        // ID; avatarInfo takes that avatar next, or keeps the listed one when the
                        // repository no longer holds it.
                        PreviewPicture.BackgroundImage = (Bitmap)avatarRepository.GetObjectImageFromObjectID(recorderCommand.AvatarId, recorderCommand.ObjectId);
                        avatarInfo = avatarRepository.GetAvatarInfoFromAvatarId(recorderCommand.AvatarId) ?? avatarInfo;
                        // A command window title that differs from the avatar's is shown in red
                        // and the viewer is opened; in either case the command's title is put in
                        // the window list.
                        if (recorderCommand.WindowTitle != avatarInfo.WindowTitle)
                        {
                            windowTitleCombo.aaCombobox1.ForeColor = Color.Red;
                            SetViewerState(true, AvatarViewer);
                        }
                        windowTitleCombo.aaCombobox1.Text = recorderCommand.WindowTitle;
                        HighlightObjectRectangle(selectedObjectNode);

                    }
                    else if (!string.IsNullOrEmpty(recorderCommand.AvatarId) &&
                        !recorderCommand.MyCommand.IsModified)
                    {
                        // An unmodified command with an avatar shows the current avatarInfo's
                        // first object.
                        selectedObjectNode = avatarInfo.FirstChild;
                        ShowSelectedObject(selectedObjectNode);
                    }

                    if (string.IsNullOrEmpty(recorderCommand.UpdateId))
                    {
                        
                        // A null UpdateId is made empty so the Equals call below can't throw.
                        recorderCommand.UpdateId = string.Empty;
                    }
                    // When the command's update ID is not the repository's unique ID for this
                    // avatar, the viewer rows are shown and the changed properties are marked.
                    if (!recorderCommand.UpdateId.Equals(avatarRepository.GetObjectAvtUniqueIdFromID(avatarInfo.AvatarID)))
                    {
                        IsViewerShown = true;
                        SetRowVisibility(true, true);
                        MarkChangedProperties();
                    }

                    // If the first object, its node or its technology is missing, the lookup
                    // throws and BrowserUsed is set to empty instead.
                    try
                    {
                        recorderCommand.BrowserUsed = Convert.ToString(avatarInfo.FirstChild.objNode.Technology.applicationType);
                    }
                    catch
                    {
                        recorderCommand.BrowserUsed = string.Empty;
                    }
                    if (commandSource == CommandFrom.SMARTRecorder)
                    {
                        if (recorderCommand.MyCommand.IsModified)
                            MarkChangedProperties();
                    }
                }
                else if (avatarCombo.Items.Count > 0)
                {
                    // Without a command to restore, the first avatar in the list is selected.
                    avatarCombo.SelectedIndex = 0;
                }

                StatusLabel.Text = "Select Object";
                StatusLabel.ForeColor = Color.Black;
                MessageLabel.Visible = true;
                // Clearing postValue here means later list selections write the chosen avatar into
                // recorderCommand.
                postValue = false;
                AvatarView.Enabled = true;
                avatarCombo.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Binds the avatars to the avatar list and adds their thumbnails to the panel.
        /// </summary>
        /// <param name="avatarList">Dictionary of avatars keyed by avatar id.</param>
        private void BindAvatarCombo(object avatarList)
        {
            try
            {
                Dictionary<string, AvatarInfo> dicAvatars = avatarList as Dictionary<string, AvatarInfo>;
                // The thumbnail panel is cleared on its own UI thread when this runs from another
                // thread.
                ThreadStart clearThumbs = new ThreadStart(ButtonFlow.Controls.Clear);
                if (ButtonFlow.InvokeRequired)
                {
                    ButtonFlow.Invoke(clearThumbs);
                }
                else
                {
                    ButtonFlow.Controls.Clear();
                }
                // DataSource is cleared first because Items can't be changed while a data source
                // is bound.
                avatarCombo.DataSource = null;
                avatarCombo.Items.Clear();
                avatarCombo.Items.AddRange(dicAvatars.Values.ToArray());
                // The list and the thumbnails below both follow the dictionary's value order. So
                // list index i matches ButtonFlow control i, and OnAvatarSelectionChanged depends
                // on that.
                avatarCombo.DataSource = dicAvatars.Values.ToArray();
                avatarCombo.DisplayMember = "AvatarName";
                avatarCombo.ValueMember = "AvatarID";
                foreach (AvatarInfo avatar in dicAvatars.Values)
                {
                    // A thumbnail whose creation failed arrives here as null.
                    AddAvatarThumToFlwPanel(ref ButtonFlow, CreateAvatarControl(avatar.AvatarID, avatar.AvatarImage));
                }
            }
            catch { }
        }


        /// <summary>
        /// Adds controls of type AvatarControl on FlowLyoutPanel 
        /// AvatarControl contains the Thumbnail images of Avatar.
        /// </summary>
        /// <param name="flwPanel">Passes the current FLowLayoutPanel on which AvatarControl needs to be added.</param>
        /// <param name="objAvatarCnt">Objects of Type AvatarCOntrol which contains Avatar Thumbnail Images. </param>
        public void AddAvatarThumToFlwPanel(ref FlowLayoutPanel flwPanel, AvatarControl objAvatarCnt)
        {
            try
            {
                // From a non-UI thread the method calls itself again through Invoke with the same
                // arguments, so the add always happens on the panel's thread.
                if (flwPanel.InvokeRequired)
                {
                    AddAvatarThumbHandler objDel = AddAvatarThumToFlwPanel;
                    flwPanel.Invoke(objDel, new object[] { flwPanel, objAvatarCnt });
                }
                else
                {
                    flwPanel.Controls.Add(objAvatarCnt);
                    // DoEvents lets the panel paint each thumbnail as it is added, rather than
                    // after the whole list.
                    Application.DoEvents();
                }
            }
            
            catch (Exception ex)
            {
                // A failed add is logged and the remaining thumbnails are still added by the
                // caller's loop.
                Log.Write(Log.Modules.EditorX, Log.LogTypes.Error, "Avatar control", string.Empty, ex);
            }

        }

        private void OnAvatarSelectionChanged(object sender, EventArgs e)
        {
            try
            {

                AACombobox comboBox = sender as AACombobox;
                // The ValueMember is empty until BindAvatarCombo sets it, so selection changes
                // raised while binding are ignored.
                if (comboBox == null || string.IsNullOrEmpty(comboBox.ValueMember))
                {
                    return;
                }

                avatarInfo = new AvatarInfo();
                // avatarInfo is replaced by the repository's entry for the selected avatar ID.
                avatarInfo = avatarRepository.GetAvatarInfoFromAvatarId(comboBox.SelectedValue.ToString());
                // The thumbnail is picked by the list index, which only works while the panel
                // holds one control per list entry in the same order.
                if (avatarCombo.SelectedIndex >= 0 && ButtonFlow.Controls.Count > 0 &&
                    ButtonFlow.Controls.Count > avatarCombo.SelectedIndex)
                {
                    ButtonFlow.Controls[avatarCombo.SelectedIndex].Select();  // Recognized selected Avatar  
                   
                    // While postValue is set, a command is being restored, so its avatar, window
                    // title and technology are not overwritten.
                    if (!postValue)
                    {
                        recorderCommand.AvatarId = avatarCombo.SelectedValue.ToString();
                        recorderCommand.WindowTitle = avatarInfo.WindowTitle;
                        try
                        {
                            // The avatar's technology text must name an AAOABTechnologyType
                            // member. If it doesn't, the command keeps its previous technology.
                            recorderCommand.Technology = (AAOABTechnologyType)Enum.Parse(typeof(AAOABTechnologyType), avatarInfo.AvatarTechnology);
                        }
                        catch { }

                        if (avatarInfo != null && avatarRepository != null)
                        {
                            AAObjectNode pObjNode = avatarInfo.FirstChild;
                            // A newly chosen avatar starts with its first object selected.
                            SelectMatchingRow(pObjNode);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            try
            {
                FillWindowCombos();
            }
            catch { }
        }

        private void OnObjectGridSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until a row is selected.
                if (objectGrid.SelectedRows.Count <= 0)
                {
                    return;
                }
                // The row's ObjectId cell is resolved within the current avatarInfo avatar, so the
                // grid must list that avatar's objects.
                AAObjectNode _objNode = avatarRepository.GetObjectNodeFromObjectId(avatarInfo.AvatarID, objectGrid.SelectedRows[0].Cells["ObjectId"].Value.ToString());
                SelectMatchingRow(_objNode);
            }
            catch
            { }
        }

        /// <summary>
        /// Shows the variable selector when F2 is pressed in a supported control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void HandleF2Support(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                Control objSnder = (Control)sender;
                if (objSnder is AATextBox)
                {

                    AATextBox objCOB = (AATextBox)objSnder;
                    if (objCOB.EnableF2Support)
                    {

                        // Most F2-enabled text boxes open the selector with its first option on
                        // and leave the result to the selector. The four named element and
                        // criteria boxes turn that option off, and the chosen variable replaces
                        // their whole text.
                        if (objSnder.Name != "txtElementTagValue" &&
                            objSnder.Name != "txtElementClass" &&
                                objSnder.Name != "tbXPath" && objSnder.Name != "txtObjCriteria")
                        {
                            F2Support.ShowVaribleSelector(objSnder, recorderCommand.MyCommand, true, true, true, true, false, false, true);
                        }
                        else
                        {
                            F2Support.ShowVaribleSelector(objSnder, recorderCommand.MyCommand, false, true, true, true, false, false, true);
                            if (F2Support.SelectedVariable != string.Empty)
                            {
                                objCOB.Text = F2Support.SelectedVariable;
                            }
                        }
                    }

                }


                else if (objSnder is AACombobox)
                {
                    AACombobox objCOB = (AACombobox)objSnder;
                    if (objCOB.EnableF2Support)
                    {
                        // Combo boxes open the selector with their own set of options, and the
                        // control's Tag is cleared afterward even when F2 support is off.
                        F2Support.ShowVaribleSelector(objSnder, recorderCommand.MyCommand, false, false, true, false, true, false, false);
                    }
                    objSnder.Tag = null;


                }
                else if (objSnder is System.Windows.Forms.TextBox)
                {
                    // For a plain text box no control is passed to the selector, and the chosen
                    // variable is appended to the existing text instead of replacing it.
                    F2Support.ShowVaribleSelector(null, recorderCommand.MyCommand, true, true, true, true, false, false, true);
                    if (F2Support.SelectedVariable != string.Empty)
                    {
                        objSnder.Text = objSnder.Text + F2Support.SelectedVariable;
                    }
                }
            }
        }

        private void OnCaptureMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                VisibleWindowList objVisWindow = new VisibleWindowList();
                try
                {
                    string strSelectedWindow = string.Empty;
                    string echObj = string.Empty;
                    // The checked radio button sets a prompt string that serves only as the case
                    // key below. With none checked, no case matches and no capture takes place.
                    if (AvatarRadio.Checked)
                    {
                        echObj = "Select Object for coordinate definition";
                    }
                    else if (LocalAvatarRadio.Checked)
                    {
                        echObj = "Select Object for 'No Image Definition'";
                    }
                    else if (GlobalAvatarRadio.Checked)
                    {
                        echObj = "Select Object for Image match";
                    }

                    switch (echObj)
                    {
                        case "Select Object for coordinate definition":
                            {
                                // Coordinate definition needs a window chosen in the window list,
                                // just as object selection does.
                                if (WindowCombo.SelectedText.Trim() == string.Empty || WindowCombo.SelectedText == "<Select a Window>")
                                {
                                    MessageBox.Show(UIConstants.Msg_SelectCorrectWin, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    WindowCombo.aaCombobox1.Focus();
                                    return;
                                }
                                else
                                {

                                    strSelectedWindow = ResolveWindowTitle("");
                                    break;
                                }
                            }
                        case "Select Object for 'No Image Definition'":
                        case "Select Object for Image match":
                            {
                                // Image and no-image definitions use the selected avatar's window
                                // title, and stop quietly if no window is resolved.
                                strSelectedWindow = ResolveWindowTitle(avatarInfo.WindowTitle);
                                if (string.IsNullOrEmpty(strSelectedWindow))
                                {
                                    return;
                                }
                                break;
                            }
                    }

                    if (!string.IsNullOrEmpty(strSelectedWindow))
                    {
                        string strErrorMessage = string.Empty;
                        this.Visible = false;
                        // The capture fills the X and Y text boxes with the clicked point and
                        // returns the captured image, stored in tempImg. Any error text comes back
                        // through strErrorMessage.
                        tempImg = Shared.Capture.MouseClickCommand(strSelectedWindow, MouseXTextBox, MouseYTextBox, this.Text, ref strErrorMessage);

                        Rectangle winRect = Shared.Capture.GetWindowRectangle(strSelectedWindow);
                        // The point is made relative to the target window by subtracting its
                        // top-left corner. For example, a click at X 500 in a window whose left
                        // edge is at 120 stores 380.
                        MouseXTextBox.Text = Convert.ToString(Convert.ToInt32(MouseXTextBox.Text) - winRect.X);
                        MouseYTextBox.Text = Convert.ToString(Convert.ToInt32(MouseYTextBox.Text) - winRect.Y);

                        objVisWindow.ShowHideMainWindow(true);
                        this.Visible = true;
                        this.Activate();
                    }
                    this.Activate();
                    
                }
                catch (Exception objException)
                {
                    // A failure, such as non-numeric coordinate text, is logged, and this form and
                    // the main window are shown again.
                    Log.Write(Log.Modules.EditorX, Log.LogTypes.Error, "Error Occured", string.Empty, objException);
                    objVisWindow.ShowHideMainWindow(true);
                    this.Visible = true;
                }
            }

        }
        #endregion
    }
}
