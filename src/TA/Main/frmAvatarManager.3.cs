/*
 * Loads avatars from the local and global repositories into a combo box and a panel of thumbnails,
 * shows the chosen avatar's node details in a properties grid with that node highlighted on a
 * preview, and runs the dialog that creates or updates an avatar. Loading starts in a background
 * worker: OnLoadDoWork marshals LoadAvatars onto the UI thread, which opens LoadingForm, and
 * OnLoadCompleted then calls RefreshAvatarList to pick a selection and closes that form. Methods
 * that touch controls from another thread check InvokeRequired and call themselves again through
 * Invoke. The methods share selectedAvatar, LoadingForm, DefaultSelectedAvatarKey and the display
 * lists, and most of them log and swallow their exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TA.EditorX.UI.AvatarRepository;

using TA.CustomControls;
using Automation.Common;
using System.Drawing;
using Automation.ObjectModel;
using Automation.Common.Configuration;
using AAAvatarAccessBridge;
using Automation.Core.CommonFiles.Avatar;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using TA.EditorX.UI;
using TA.EditorX.UI.Shared;
using Automation.ObjectAccessibility;

namespace TA.Main
{
    /// <summary>
    /// Form that manages object accessibility avatars
    /// </summary>
    public partial class frmAvatarManager : Form
    {
        #region Methods
        /// <summary>
        /// This Method is use to select the avatar node in Avatar information short view grid.
        /// </summary>
        private void ShowObjectDetails(AAObjectNode objNode)
        {
            try
            {
                // A null objNode means the selected avatar's first node should be shown. The
                // cached FirstChild is used when present; otherwise the node is looked up by
                // AvatarID. selectedAvatar must be set here, or the exception lands in the catch
                // at the end.
                if (objNode == null)
                {
                    if (selectedAvatar.FirstChild == null)
                    {
                        // The local repository is searched first, and the global one only when the
                        // local lookup returns null.
                        objNode = LocalAvatarRepository.GetFirstChildNodeFromSelectedAvatarID(selectedAvatar.AvatarID)
                            ?? GlobalAvatarRepository.GetFirstChildNodeFromSelectedAvatarID(selectedAvatar.AvatarID);
                    }
                    else
                    {
                        objNode = selectedAvatar.FirstChild;
                    }

                    // With no node from either source the method returns before touching the grid
                    // or the panes, so whatever details were shown before stay on screen.
                    if (objNode == null)
                    {
                        return;
                    }
                }

                if (AvatarGrid.Columns.Contains("Name"))
                {
                    // This matches rows whose Name cell holds the name of objNode. The query is
                    // deferred, so Count() and each First() enumerate the rows again.
                    IEnumerable<int> rowindex = from r in AvatarGrid.Rows.Cast<DataGridViewRow>()
                                                where r.Cells["Name"].Value.ToString().Equals(objNode.objNode.Name)
                                                select r.Index;

                    // Only the first matching row is selected and scrolled to. With no match, the
                    // selection and the scroll position are left as they were.
                    if (rowindex.Count() > 0)
                    {
                        AvatarGrid.Rows[rowindex.First()].Selected = true;
                        // Setting FirstDisplayedScrollingRowIndex scrolls the grid so that the
                        // matched row becomes the top visible row.
                        AvatarGrid.FirstDisplayedScrollingRowIndex = rowindex.First();
                    }

                    GridPanel.Visible = true;

                }
                else if (AvatarGrid.DataSource == null)
                {
                    // The panel is hidden only when the grid has no Name column and no data
                    // source. If a source is bound without that column, the panel keeps its
                    // current visibility.
                    GridPanel.Visible = false;
                }

                //for avatar information pane
                DetailsLayout.Visible = true;
                objNode.objNode.GetAttributeList();
                NodeAttributes = objNode.objNode.Attributes;
                emxAibm4ti = objNode.objNode.Properties;


                // Both display lists are replaced on every call, so entries from a previously
                // shown node never carry over.
                AttributeItems = new List<AAOABObjectProperty>();
                PropertyItems = new List<AAOABObjectProperty>();
                // Each attribute name is parsed as an AAOABObjectPropertyName and shown by its
                // StringEnum text. This loop has no fallback, so one unknown name throws into the
                // outer catch and leaves the grid unbound for this node.
                foreach (AAOABObjectProperty item in objNode.objNode.GetAttributeList())
                {
                    AAOABObjectProperty propItem = new AAOABObjectProperty(
                        StringEnum.GetStringValue((AAOABObjectPropertyName)Enum.Parse(typeof(AAOABObjectPropertyName), item.Name)),
                        item.Value);

                    AttributeItems.Add(propItem);
                }

                foreach (AAOABObjectProperty item in objNode.objNode.Properties)
                {
                    AAOABObjectProperty propItem;
                    // A property whose name does not parse is still added under its raw name, so
                    // every property reaches the grid, either by its display text or by its own
                    // name.
                    try
                    {
                        propItem = new AAOABObjectProperty(
                            StringEnum.GetStringValue((AAOABObjectPropertyName)Enum.Parse(typeof(AAOABObjectPropertyName), item.Name)),
                            item.Value);

                        PropertyItems.Add(propItem);
                    }
                    catch
                    {
                        propItem = new AAOABObjectProperty(
                            item.Name,
                            item.Value);

                        PropertyItems.Add(propItem);
                    }
                }

                // Attributes come first and properties after them, in a new list, so the grid
                // shows them in that order.
                List<AAOABObjectProperty> allAttributes = new List<AAOABObjectProperty>(AttributeItems);
                allAttributes.AddRange(PropertyItems);
                propertiesGrid.DataSource = allAttributes;
                // The column setup and row rules run only when the bound grid has an Editable
                // column.
                if (propertiesGrid.Columns.Contains("Editable"))
                {
                    // A frozen column stays in place during horizontal scrolling, together with
                    // every column to its left.
                    propertiesGrid.Columns["Value"].Frozen = true;
                    propertiesGrid.Columns["Editable"].HeaderText = "";
                    propertiesGrid.Columns["Editable"].Width = 80;
                    propertiesGrid.Columns["Name"].ReadOnly = true;
                    // Clearing CurrentCell after binding leaves no cell focused, so no row looks
                    // selected.
                    propertiesGrid.CurrentCell = null;

                    // Each row gets at most one rule, tried in order. Rows named in
                    // HiddenAvatarIds are hidden. Attribute rows of a Metro travel navigation node
                    // whose first cell is in TechnologyExcludedNames are hidden. Rows whose
                    // Editable value is in eK8Anerox0 become read-only with a gray Editable cell.
                    foreach (DataGridViewRow gridItem in propertiesGrid.Rows)
                    {
                        // A hidden row comes back only when its Value is "TrueType" and the node's
                        // technology is none of the five listed. If reading the value throws, for
                        // example on a null Value, the empty catch leaves the row hidden.
                        if (HiddenAvatarIds.Contains(gridItem.Cells["Name"].Value))
                        {
                            gridItem.Visible = false;
                            try
                            {
                                if (gridItem.Cells["Value"].Value.Equals("TrueType"))
                                {
                                    if (objNode.objNode.Technology.techType != AAOABTechnologyType.AAOABMSAccessibility
                                        && objNode.objNode.Technology.techType != AAOABTechnologyType.AAOABMetroAccessibility
                                        && objNode.objNode.Technology.techType != AAOABTechnologyType.AAOABFormsAccessibility
                                        && objNode.objNode.Technology.techType != AAOABTechnologyType.AAOABDotNetAccessibility
                                        && objNode.objNode.Technology.techType != AAOABTechnologyType.AAOABMetroTravelNavigation)
                                    {
                                        //allow
                                        gridItem.Visible = true;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (objNode.objNode.Technology.techType == AAOABTechnologyType.AAOABMetroTravelNavigation &&
                            TechnologyExcludedNames.Contains(gridItem.Cells[0].Value.ToString()))
                        {
                            // Hide Attributes for Metro travel node
                            gridItem.Visible = false;
                        }
                        else if (eK8Anerox0.Contains(gridItem.Cells["Editable"].Value))
                        {
                            //disable
                            gridItem.ReadOnly = true;

                            // The style is cloned so that changing ForeColor alters only this row
                            // and not a style object it may share with other rows.
                            DataGridViewCellStyle dgrStyle = gridItem.DefaultCellStyle.Clone();
                            dgrStyle.ForeColor = Color.DarkGray;
                            if (propertiesGrid.Columns.Contains("Editable"))
                            {
                                gridItem.Cells["Editable"].Style = dgrStyle;
                            }
                            else
                            {
                                gridItem.DefaultCellStyle = dgrStyle;
                            }
                        }
                    }
                }

                // A browser avatar is highlighted from the preview's origin with the node's size,
                // and any other avatar at the node's own position. For example, Left 40, Top 25,
                // Width 100 and Height 20 give (0,0,100,20) for a browser avatar and
                // (40,25,100,20) otherwise.
                if (this.selectedAvatar != null && this.selectedAvatar.AvatarType == Avatar.AvatarTypes.Browser)
                {
                    //highlight browser avatar
                    this.AvatarPreview.HighlightedRectangle = new Rectangle(0, 0, objNode.objNode.Width, objNode.objNode.Height);
                }
                else
                {
                    //highlight regular avatar
                    this.AvatarPreview.HighlightedRectangle = new Rectangle(
                        objNode.objNode.Left,
                        objNode.objNode.Top,
                        objNode.objNode.Width,
                        objNode.objNode.Height);
                }


                // Update repaints the preview right away, so the new highlight rectangle is drawn
                // without waiting for the message loop.
                this.AvatarPreview.Update();
            }
            catch (Exception ex)
            {
                // Any failure ends here, is logged and leaves the pane partly filled.
                Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while showing the object details.", string.Empty, ex);
            }
        }


        /// <summary>
        /// The fixed preview settings are applied on every call. The image and the window title are
        /// loaded only while an avatar is selected, so with none selected the previous image stays.
        /// </summary>
        private void SetPreviewVisible(bool isVisible)
        {
            this.AvatarPreview.Visible = isVisible;
            this.AvatarPreview.AutoSize = true;
            this.AvatarPreview.DrawBorder = false;
            this.AvatarPreview.HighLighObject = true;
            if (this.selectedAvatar != null)
            {
                this.AvatarPreview.BackgroundImage = null;//need to remove otherwise display as double click the avatar
                this.AvatarPreview.BackgroundImage = this.selectedAvatar.AvatarImage;
                // The flag is true only while the title text is written from the selected avatar,
                // and it is reset right after.
                IsUpdatingWindowTitle = true;
                this.WindowTitleCombo.aaCombobox1.Text = this.selectedAvatar.WindowTitle;
                IsUpdatingWindowTitle = false;
            }
            this.AvatarPreview.Update();
        }

        /// <summary>
        /// Runs when the background load completes, after LoadAvatars has rebuilt the combo and the
        /// thumbnails. It picks the initial selection and then closes the loading form.
        /// </summary>
        private void OnLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            try
            {
                if (!string.IsNullOrEmpty(DefaultSelectedAvatarKey))
                {
                    RefreshAvatarList(DefaultSelectedAvatarKey);
                    // The pending key is cleared after one use, so later completions select the
                    // first avatar instead.
                    DefaultSelectedAvatarKey = string.Empty;
                }
                else
                    RefreshAvatarList(null);


                // When the form has not been initialized, its controls are disabled after the
                // refresh.
                if (!IsInitialized)
                    SetControlsEnabled(false);
            }
            finally
            {
                // The loading form is closed and disposed in finally, so it goes away even if the
                // refresh throws. The IsDisposed check skips a form that is already gone.
                if (LoadingForm != null && !LoadingForm.IsDisposed)
                {
                    LoadingForm.Close();
                    LoadingForm.Dispose();
                }
            }
        }

        /// <summary>
        /// The object parameter lets this method fit ParameterizedThreadStart for the re-invoke.
        /// Panel visibility depends on the number of thumbnails, while the count label uses the
        /// number of combo items.
        /// </summary>
        private void RefreshAvatarList(object avatarKey = null)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ParameterizedThreadStart d = new ParameterizedThreadStart(RefreshAvatarList);
                    this.Invoke(d, new object[] { avatarKey });
                }
                else
                {
                    AvatarFlowPanel.UseWaitCursor = false;
                    // The header shows the form's Tag in lower case, so Tag must be set, or the
                    // call throws and the error is logged.
                    AvatarsHeaderLabel.Text = string.Format("{0}", this.Tag.ToString().ToLower());
                    // With 0 thumbnails, the empty label and the header are shown and the count,
                    // search, header and content panels are hidden. With 3 thumbnails it is the
                    // other way round, and hasAvatars is true.
                    EmptyLabel.Visible = AvatarsHeaderLabel.Visible = AvatarFlowPanel.Controls.Count <= 0;
                    bool hasAvatars = AvatarCountLabel.Visible = searchPanel.Visible = PanelHeader.Visible = ContentPanel.Visible = AvatarFlowPanel.Controls.Count > 0;
                    SetMenuEnabled(ButtonNew.ButtonEnabled, hasAvatars, hasAvatars, OkButton.ButtonEnabled, hasAvatars, true, !EmptyLabel.Visible);
                    // The count label's Tag is used as a format string. A Tag of "{0} avatars"
                    // with 5 combo items gives "5 avatars".
                    AvatarCountLabel.Text = string.Format(AvatarCountLabel.Tag.ToString(), AvatarComboBox.Items.Count);
                    if (!hasAvatars)
                    {
                        // With no avatars the details pane is hidden as well, so no stale node
                        // details remain.
                        DetailsLayout.Visible = false;
                    }

                    SetPreviewVisible(hasAvatars);
                    // string.Concat turns a null key into "", so a null key and an empty key both
                    // select the first item. Any other key is matched against AvatarID, the
                    // ValueMember set in LoadAvatars.
                    if (AvatarComboBox.Items.Count > 0 && string.IsNullOrEmpty(string.Concat(avatarKey)))
                    {
                        AvatarComboBox.SelectedIndex = 0;
                    }
                    else if (AvatarComboBox.Items.Count > 0)
                    {
                        AvatarComboBox.SelectedValue = avatarKey;
                    }

                    Activate();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while refreshing the avatar list.", string.Empty, ex);
            }
        }

        /// <summary>
        /// DoWork runs on a worker thread, so LoadAvatars normally goes through Invoke and the
        /// worker blocks until it finishes on the UI thread. The three true flags rebind the combo,
        /// rebuild the thumbnails and show the loading form that OnLoadCompleted later closes.
        /// </summary>
        private void OnLoadDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                LoadAvatarsDelegate d = new LoadAvatarsDelegate(LoadAvatars);
                if (this.InvokeRequired)
                {
                    this.Invoke(d, new object[] { true, true, true });
                }
                else
                {
                    LoadAvatars(true, true, true);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while loading avatars.", string.Empty, ex);
            }
        }

        #region Avatar create, update and delete operation

        /// <summary>
        /// This must run on the UI thread, and it re-invokes itself when needed. A clear_Combo of
        /// true rebinds the combo to the arranged avatars and leaves nothing selected.
        /// clear_FlowLayout_After_Load rebuilds every thumbnail. Any exception is logged, and a
        /// failed load shows the old list or an empty one.
        /// </summary>
        private void LoadAvatars(bool clear_Combo, bool clear_FlowLayout_After_Load, bool showLoading = false)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    LoadAvatarsDelegate d = new LoadAvatarsDelegate(LoadAvatars);
                    this.Invoke(d, new object[] { clear_Combo, clear_FlowLayout_After_Load, showLoading });
                }
                else
                {
                    // The loading form is owned by this form and kept in LoadingForm for
                    // OnLoadCompleted. DoEvents lets it paint before the repository call below
                    // blocks the UI thread.
                    if (showLoading)
                    {
                        LoadingForm = new FrmLoading(true, "Loading avatars. This may take some time...!");
                        LoadingForm.Show(this);
                        Application.DoEvents();
                        Thread.Sleep(1);
                    }

                    // The local repository returns the avatar collection, given the global
                    // repository and the thumbnail size. Its Values feed both the combo and the
                    // thumbnails in the same order.
                    var avatarFiles = this.LocalAvatarRepository.GetArrangedAvatarFile(
                        GlobalAvatarRepository,
                        ThumbnailWidth,
                        ThumbnailHeight);
                    if (clear_Combo)
                    {
                        // DataSource is cleared first, because a bound combo's Items cannot be
                        // changed. Assigning the array as DataSource afterwards makes the combo
                        // show the bound list.
                        AvatarComboBox.DataSource = null;
                        AvatarComboBox.Items.Clear();
                        AvatarComboBox.Items.AddRange(avatarFiles.Values.ToArray());
                        AvatarComboBox.DataSource = avatarFiles.Values.ToArray();
                        // Items show their window title and carry their AvatarID as the value.
                        // This is why RefreshAvatarList can select by avatar key.
                        AvatarComboBox.DisplayMember = "WindowTitle";
                        AvatarComboBox.ValueMember = "AvatarID";
                        // Nothing is selected here; RefreshAvatarList chooses the item later.
                        AvatarComboBox.SelectedIndex = -1;
                    }

                    // The count is read before any rebuild. If the thumbnails are cleared and no
                    // avatars come back, the panel keeps the visibility computed from the old
                    // count.
                    ThumbnailsPanel.Visible = !(AvatarFlowPanel.Controls.Count == 0);
                    if (clear_FlowLayout_After_Load) // need to refresh thumbnail images of avatars, if there is any modification
                    {
                        AvatarFlowPanel.Controls.Clear();
                        foreach (AAAvatarAccessBridge.AvatarInfo avatarObj in avatarFiles.Values)
                        {
                            // One thumbnail control is built for each avatar, from its ID and
                            // image, in the order of the collection.
                            AddAvatarThumToFlwPanel(ref AvatarFlowPanel, this.CreateAvatarControl(avatarObj.AvatarID, avatarObj.AvatarImage));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while loading avatars.", string.Empty, ex);
            }
        }


        /// <summary>
        /// Add each panel of avatar into flow layout panel
        /// </summary>
        /// <param name="flwPanel">flow layout panel which holds avatar picture box</param>
        /// <param name="objAvatarCnt">picturebox of avatar</param>
        public void AddAvatarThumToFlwPanel(ref FlowLayoutPanel flwPanel, TA.CustomControls.AvatarControl objAvatarCnt)
        {
            try
            {
                // Off the UI thread the call is sent through the panel's Invoke. The ref panel is
                // passed inside the argument array.
                if (flwPanel.InvokeRequired)
                {
                    AddAvatarThumbDelegate d = new AddAvatarThumbDelegate(AddAvatarThumToFlwPanel);
                    flwPanel.Invoke(d, new object[] { flwPanel, objAvatarCnt });
                }
                else
                {
                    flwPanel.Controls.Add(objAvatarCnt);
                    // Visibility is recomputed after each add, so the panel appears as soon as the
                    // first thumbnail is in it.
                    ThumbnailsPanel.Visible = flwPanel.Controls.Count > 0;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while adding an avatar thumbnail.", string.Empty, ex);
            }
        }
        /// <summary>
        /// Update eacha vatr thum nail image on every change of avatar components name update/project save
        /// </summary>
        /// <param name="flowLayoutPanel">flow layout panel which holds avatar picture box</param>
        /// <param name="updatedAvatar">the modified avatar object</param>
        public void UpdateAvatarThumToFlwPanel(ref FlowLayoutPanel flowLayoutPanel, Avatar updatedAvatar)
        {
            try
            {
                if (flowLayoutPanel.InvokeRequired)
                {
                    // Thumbnails are found by control name equal to the avatar ID. The Controls
                    // indexer matches keys without regard to case, while Equals compares with
                    // case, so this check can still return early.
                    if (updatedAvatar == null || !flowLayoutPanel.Controls[updatedAvatar.ID].Name.Equals(updatedAvatar.ID))
                    {
                        return;
                    }

                    UpdateAvatarThumbDelegate d = new UpdateAvatarThumbDelegate(UpdateAvatarThumToFlwPanel);
                    flowLayoutPanel.Invoke(d, new object[] { flowLayoutPanel, updatedAvatar });
                }
                else
                {
                    // On the UI thread the checks above are not made. A null avatar, or no control
                    // with that name, ends in the catch and is logged.
                    int width = flowLayoutPanel.Controls[updatedAvatar.ID].Width;
                    int height = flowLayoutPanel.Controls[updatedAvatar.ID].Height;
                    (flowLayoutPanel.Controls[updatedAvatar.ID]).BackgroundImage = F2Support.GetThumbnailImg(new Size(width, height), updatedAvatar.Image);
                    flowLayoutPanel.Controls[updatedAvatar.ID].Select();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while updating an avatar thumbnail.", string.Empty, ex);
            }
        }
        #endregion UI updation 

        #region Event Functions
        /// <summary>
        /// ButtonSelect starts an update of the selected avatar, and any other button starts a new
        /// one. Both paths open the dialog, run AvatarCreationTask.CreateAvatarWork on a new thread
        /// and pump messages until it sets isDone. They then refresh the list and set the info
        /// label.
        /// </summary>
        private void OperateAvatar_Click(object sender, EventArgs e)
        {
            try
            {
                AvatarCreationContext creationContext = new AvatarCreationContext();

                try
                {
                    // When the global repository refuses the operation, the method returns before
                    // any dialog. finally still re-enables the form.
                    if (!GlobalAvatarRepository.AllowOperationOnGlobal())
                    {
                        return;
                    }

                    // Only a Button sender is handled, and any other sender is ignored.
                    Button objButton = sender as Button;
                    if (objButton == null)
                    {
                        return;
                    }

                    string x;

                    if (objButton.Name.Equals(this.ButtonSelect.Name))
                    {
                        creationContext.objOperationType = FrmCreateAvatar.AvatarOperationType.Update;
                        FrmCreateAvatar frmCreateAvatar;
                        if (this.selectedAvatar != null)
                        {
                            // The dialog's constructor assigns the context's avatar structure
                            // through out, and that same context object is later given to the
                            // creation task.
                            frmCreateAvatar = new FrmCreateAvatar(out creationContext.objAvatarStructure, creationContext.objOperationType, this.selectedAvatar.AvatarID, this.GlobalAvatarRepository, this.LocalAvatarRepository, this.selectedAvatar.AvatarType);
                        }
                        else
                        {
                            // With no avatar selected the dialog opens on no avatar, with an
                            // empty ID, as for a new one.
                            frmCreateAvatar = new FrmCreateAvatar(out creationContext.objAvatarStructure, creationContext.objOperationType, string.Empty, this.GlobalAvatarRepository, this.LocalAvatarRepository);
                        }
                        frmCreateAvatar.StartPosition = FormStartPosition.CenterParent;

                        if (this.selectedAvatar != null)
                        {
                            // An update keeps the selected avatar's version, while a new avatar
                            // takes its version from configuration further down.
                            frmCreateAvatar.AvatarVersion = this.selectedAvatar.AvatarVersion;
                        }

                        if (frmCreateAvatar.ShowDialog(this) == DialogResult.OK)
                        {
                            AvatarCreationTask userprovs = new AvatarCreationTask();
                            userprovs.context = creationContext;
                            userprovs.owner = this;
                            userprovs.newAvatar = null;
                            userprovs.isDone = false;

                            // The task runs on its own thread while this loop sleeps about 2 ms
                            // per pass and calls DoEvents, so the UI still paints and handles
                            // input. The wait has no timeout and ends only when the task sets
                            // isDone.
                            Thread t = new Thread(new ThreadStart(userprovs.CreateAvatarWork));
                            t.Start();
                            while (!userprovs.isDone)
                            {
                                Thread.Sleep(1);
                                Application.DoEvents();
                                Thread.Sleep(1);
                            }

                            // Closing LoadAvatarForm, activating and enabling happen whether or
                            // not an avatar came back.
                            LoadAvatarForm.Close();
                            Activate();
                            this.Enabled = true;

                            // A non-null newAvatar marks success. This branch reads
                            // selectedAvatar.AvatarID with no null check, so when nothing is
                            // selected the exception goes to the catch and the info label is not
                            // updated.
                            if (userprovs.newAvatar != null)
                            {
                                SetMenuEnabled(true, this.ApplyButton.ButtonEnabled,
                                    this.ButtonSelect.ButtonEnabled, this.OkButton.ButtonEnabled, true, true, true);
                                RefreshAvatarList(this.selectedAvatar.AvatarID);

                                // The label shows the root node's Name property when present.
                                // Otherwise the Technology string must parse as an
                                // AAOABTechnologyType member, and its display name is shown; a
                                // string that does not parse throws into the catch.
                                if (!userprovs.newAvatar.RootNode.Properties.ContainsKey("Name"))
                                {
                                    LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(),
                                                    (GetTechnologyName((AAOABTechnologyType)Enum.Parse(typeof(AAOABTechnologyType), userprovs.newAvatar.Technology))));
                                }
                                else
                                {
                                    LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(),
                                                   (userprovs.newAvatar.RootNode.Properties["Name"]));
                                }

                            }
                            else
                            {
                                if (userprovs.newAvatar == null)
                                {
                                    // With no avatar back, the no-changes message is shown, the
                                    // current selection (or the first item) is refreshed and the
                                    // info label is cleared.
                                    MessageBox.Show(Constants.nochangesavetosave, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                SetMenuEnabled(ButtonNew.ButtonEnabled, this.ApplyButton.ButtonEnabled,
                                    this.ButtonSelect.ButtonEnabled, this.OkButton.ButtonEnabled, true, true, true);
                                if (this.selectedAvatar != null)
                                {
                                    RefreshAvatarList(this.selectedAvatar.AvatarID);
                                }
                                else
                                {
                                    RefreshAvatarList(null);
                                }
                                LabelAvatarInfo.Text = string.Empty;
                            }
                        }
                        frmCreateAvatar.Dispose();
                    }
                    else
                    {
                        // A new avatar uses an empty ID and the dialog constructor without an
                        // avatar type. Apart from that the flow matches the update branch.
                        creationContext.objOperationType = FrmCreateAvatar.AvatarOperationType.New;
                        FrmCreateAvatar frmCreateAvatar = new FrmCreateAvatar(out creationContext.objAvatarStructure, creationContext.objOperationType, "", this.GlobalAvatarRepository, this.LocalAvatarRepository);
                        frmCreateAvatar.StartPosition = FormStartPosition.CenterParent;

                        x = ProductConfiguration.GetValue(ProductComponents.AADesignerConfiguration
                                                                         , Constants.WHITESPACE_PROCESSING
                                                                         , Constants.DEFAULT.ToString()
                                                                         , Constants.TRUE);
                        // When the configuration value equals Constants.TRUE, the new avatar gets
                        // the running product version; any other value leaves the version empty.
                        frmCreateAvatar.AvatarVersion = x == Constants.TRUE ? Automation.Core.Shared.Common.ProductVersion : String.Empty;
                        if (frmCreateAvatar.ShowDialog(this) == DialogResult.OK)
                        {
                            AvatarCreationTask userprovs = new AvatarCreationTask();
                            userprovs.context = creationContext;
                            userprovs.owner = this;
                            userprovs.newAvatar = null;
                            userprovs.isDone = false;

                            Thread t = new Thread(new ThreadStart(userprovs.CreateAvatarWork));
                            t.Start();
                            while (!userprovs.isDone)
                            {
                                Thread.Sleep(1);
                                Application.DoEvents();
                                Thread.Sleep(1);
                            }

                            LoadAvatarForm.Close();
                            Activate();
                            this.Enabled = true;

                            if (userprovs.newAvatar != null)
                            {
                                SetMenuEnabled(true, this.ApplyButton.ButtonEnabled,
                                    this.ButtonSelect.ButtonEnabled, this.OkButton.ButtonEnabled, true, true, true);
                                // As in the update branch, this line relies on selectedAvatar
                                // being set once the list has been reloaded.
                                RefreshAvatarList(this.selectedAvatar.AvatarID);

                                if (!userprovs.newAvatar.RootNode.Properties.ContainsKey("Name"))
                                {
                                    LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(),
                                                    (GetTechnologyName((AAOABTechnologyType)Enum.Parse(typeof(AAOABTechnologyType), userprovs.newAvatar.Technology))));
                                }
                                else
                                {
                                    LabelAvatarInfo.Text = string.Format(LabelAvatarInfo.Tag.ToString(),
                                                   (userprovs.newAvatar.RootNode.Properties["Name"]));
                                }

                            }
                            else
                            {
                                if (userprovs.newAvatar == null)
                                {
                                    MessageBox.Show(Constants.nochangesavetosave, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                SetMenuEnabled(ButtonNew.ButtonEnabled, this.ApplyButton.ButtonEnabled,
                                    this.ButtonSelect.ButtonEnabled, this.OkButton.ButtonEnabled, true, true, true);
                                if (this.selectedAvatar != null)
                                {
                                    RefreshAvatarList(this.selectedAvatar.AvatarID);
                                }
                                else
                                {
                                    RefreshAvatarList(null);
                                }
                                LabelAvatarInfo.Text = string.Empty;
                            }
                        }
                        frmCreateAvatar.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.Avatar_Manager, Log.LogTypes.Error, "Error while creating or updating an avatar.", string.Empty, ex);
                }
            }
            finally
            {
                // The form is re-enabled on every exit path, including the early returns, a
                // cancelled dialog and a logged exception.
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Shows a Yes/No question owned by LoadAvatarForm and returns the user's choice. The Yes
        /// set first is always replaced by the box's result.
        /// </summary>
        private DialogResult ConfirmAction(string message)
        {
            DialogResult result = DialogResult.Yes;
            result = MessageBox.Show(LoadAvatarForm, message, UIConstants.msg_TitleElveRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result;
        }

        #endregion Event Functions
        #endregion
    }
}
