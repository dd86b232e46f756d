/*
 * Switches a recorder form between a window-selection layout and an avatar-browsing layout, and
 * switches its property panel between object, coordinate and image play modes. ApplyCommand is the
 * entry point. It offers to save pending avatar image edits through ConfirmAvatarUpdates and stops
 * any running avatar-loading thread. It then hides the previous panels, calls ShowWindowMode or
 * ShowAvatarMode, and starts a new loader thread against the repository chosen for the command.
 * The layout helpers set fixed pixel sizes that differ by a few pixels when the command comes from
 * the recorder, and they subtract bottomLefControls from heights. LayoutAvatarPanels and
 * KeepWindowOnScreen run after a resize so the inner panels fill the form and the form stays on
 * the primary screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Automation.ObjectModel;
using Automation.Common;
using TA.SMARTRecording;
using Automation.Core.CommonFiles.Avatar;

namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : Form
    {
        /// <summary>
        /// Create left panel in  controls visibility on Bassis of Commad to create (avatar or properties)
        /// for SMART Recorder.
        /// </summary>
        /// <param name="TypeOfCommadToCreate">Type of command passed to create left Command Section.</param>
        private void ApplyCommand(string TypeOfCommadToCreate)
        {
            try
            {
                // Layout is suspended here and resumed in the finally block, so the many
                // visibility and size changes below apply in one pass, including on the early
                // return inside the accessibility check.
                this.SuspendLayout();
                IsViewerShown = false;
                // Viewer rows are collapsed before any mode change, so a viewer from the previous
                // command is not left visible over the new panels.
                SetRowVisibility(false, true);
                // Pending image edits are offered for saving while avatarRepository still points
                // at the old repository, before it is reassigned below; the result is ignored
                // because avatarImages is cleared on every path.
                ConfirmAvatarUpdates(false);
                // A loader still running from an earlier command is stopped and the field cleared,
                // so the branch below always builds a fresh thread instead of reusing a finished
                // one.
                if (workerThread != null && workerThread.IsAlive)
                {
                    workerThread.Abort();
                    workerThread = null;
                }
                // For a Control command whose global avatar file is not accessible, the radio
                // selection is restored and the method returns without touching PreviousCommand,
                // so the next call still sees the last successful command.
                if (TypeOfCommadToCreate == StaticStrings.Control && !AvatarRepository.AvatarRepositoryManager.IsGlobalAvatarFileAccessible(true, true, this, false))
                {
                    // Coming back from property validation restores the local-avatar radio; any
                    // other previous command restores the avatar radio. The handlers are called
                    // directly with null event arguments so the panels follow the restored radio.
                    if (PreviousCommand != null && PreviousCommand == UIConstants.AddPropertyValidationCommand)
                    {
                        LocalAvatarRadio.Checked = true;
                        OnWindowRadioChanged(LocalAvatarRadio, null);
                    }
                    else
                    {
                        AvatarRadio.Checked = true;
                        OnRegionRadioChanged(AvatarRadio, null);
                    }
                    return;
                }
                // Which panels get hidden depends on the avatar radio state at this moment, so
                // this must run before the new mode's Show method makes its own panels visible.
                HideAvatarControls();
                string CommandToCreate;
                // A null command type skips both modes but still records null as PreviousCommand
                // below.
                if ((CommandToCreate = TypeOfCommadToCreate) != null)
                {
                    if (CommandToCreate == StaticStrings.Window)
                    {
                        // Pending window messages are processed first so earlier visibility
                        // changes paint before the form is resized.
                        System.Windows.Forms.Application.DoEvents();
                        ShowWindowMode();
                        // commandType is set only after ShowWindowMode, because ShowWindowMode
                        // reads the old value to decide whether the form must be resized.
                        commandType = TypeOfCommad.Window;
                    }
                    else if (CommandToCreate == StaticStrings.Control || CommandToCreate == StaticStrings.Browser)
                    {
                        // The avatar tree, flow panel and combo stay disabled while the worker
                        // thread builds the new tree.
                        AvatarView.Enabled = ButtonFlow.Enabled = avatarCombo.Enabled = false;
                        MessageLabel.Text = string.Empty;
                        ShowAvatarMode();
                        System.Windows.Forms.Application.DoEvents();
                        // The thread is created here but started only after AvatarScope and
                        // avatarRepository are assigned, so both are already set when
                        // LoadAvatarsAsync begins.
                        workerThread = new Thread(LoadAvatarsAsync)
                        {
                            Priority = ThreadPriority.Highest
                        };
                        StatusLabel.Text = StaticStrings.TreeCreationMsg;
                        StatusLabel.ForeColor = Color.Red;
                        MessageLabel.Visible = false;
                        if (CommandToCreate == StaticStrings.Control)
                        {
                            // Control works on the task's own avatars with Local scope. Browser
                            // works on GlobalAvatarManager with Global scope.
                            AvatarScope = Avatar.Scopes.Local;
                            avatarRepository = GlobalRepository;
                            // The chosen repository is reset to the New state before loading
                            // starts on it.
                            avatarRepository.ResetRepository(AvatarRepository.AvatarState.New);
                            workerThread.Start();
                        }
                        else if (CommandToCreate == StaticStrings.Browser)
                        {
                            // For Browser, a failure while resetting or starting falls back to
                            // showing the avatar layout. The thread is then never started, so
                            // IsAlive stays false and the next call will not try to abort it.
                            try
                            {
                                AvatarScope = Avatar.Scopes.Global;
                                avatarRepository = GlobalAvatarManager;
                                avatarRepository.ResetRepository(AvatarRepository.AvatarState.New);
                                workerThread.Start();
                            }
                            catch
                            {
                                ShowAvatarMode();
                            }
                        }
                        ButtonFlow.VerticalScroll.Visible = true;
                    }
                }
                // PreviousCommand is recorded on success and in the catch block alike, and it
                // drives the radio restore on the next call.
                PreviousCommand = TypeOfCommadToCreate;
            }
            catch
            {
                
                PreviousCommand = TypeOfCommadToCreate;
            }
            finally { this.ResumeLayout(); }
        }

        /// <summary>
        /// Save pending avatar image changes to the avatar repository after the user confirms.
        /// </summary>
        /// <returns>Avatar Repository updated successfully. or not.</returns>
        /// 
        /// <param name="res" type="bool">Pass true to show the reset message.</param>
        private bool ConfirmAvatarUpdates(bool res = false)
        {
            // Returns false only when the global avatar file is inaccessible or an exception
            // occurs. It returns true when nothing is pending, and also after the user answers
            // either Yes or No. Answering No discards the edits. Every path empties avatarImages.
            try
            {
                if (avatarImages.Count > 0)
                {
                    string str;


                    // Accessibility is checked before prompting, so edits that cannot be written
                    // are dropped without asking the user.
                    if (!AvatarRepository.AvatarRepositoryManager.IsGlobalAvatarFileAccessible(true, false, this, false))
                    {
                        avatarImages.Clear();
                        return false;
                    }
                    // res selects the message: false builds a scope-specific prompt from
                    // AvatarScope (for example, one naming Local), and true uses the fixed reset
                    // message.
                    if (!res)
                    {
                        str = StaticStrings.AvatarChangeMsg + AvatarScope.ToString() + StaticStrings.Avtr_DoYouWanttoContinue;
                    }
                    else
                    {
                        str = StaticStrings.AvatarChangeResetMsg;
                    }
                    if (MessageBox.Show(str, UIConstants.msg_TitleElveRo, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // Each pending image is written under its key to whatever repository
                        // avatarRepository refers to at the time of the call.
                        foreach (KeyValuePair<string, Image> data in avatarImages)
                        {
                            avatarRepository.UpdateAvatarImage(data.Key, data.Value);
                        }
                    }
                }
                avatarImages.Clear();
                return true;
            }
            catch
            {
                avatarImages.Clear();
                return false;
            }
        }

        /// <summary>
        /// Remove the left side panel from Form. On the basis of which command is selected
        /// to reuse left side panel.
        /// </summary>
        private void HideAvatarControls()
        {
            try
            {
                // An unchecked avatar radio means the window-mode content panel is showing, so
                // only that panel is hidden. Otherwise the avatar-mode content and combo panels
                // are hidden. The browse, fourth-command and side controls are hidden in both
                // cases.
                if (!AvatarRadio.Checked)
                {
                    if (ContentPanel.Visible)
                    {
                        ContentPanel.Visible = false;
                    }
                }
                else
                {
                    if (ContentPanel2.Visible)
                    {
                        ContentPanel2.Visible = false;
                    }
                    if (ComboPanel.Visible)
                    {
                        ComboPanel.Visible = false;
                    }
                }
                BrowseButton.Visible = false;
                FourthCommandButton.Visible = false;
                SidePanel.Visible = false;
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fix the Form size and left panel size  for New mode (Window command selected)
        /// or for Edit Mode( other command selected)
        /// </summary>
        private void ShowWindowMode()
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();
                this.SuspendLayout();
                // The form is resized only when arriving from a non-window mode. Minimum and
                // maximum sizes are first cleared to 0,0 so Size can change freely, then both are
                // pinned to the new Size to lock the form. For example, if bottomLefControls is
                // 40, a non-recorder source gets a fixed 500x521 form.
                if (commandType != TypeOfCommad.Window)
                {
                    this.MinimumSize = this.MaximumSize = new System.Drawing.Size(0, 0);
                    // A maximized form is restored to normal first so the fixed size below takes
                    // effect.
                    if (WindowState == FormWindowState.Maximized)
                    {
                        WindowState = FormWindowState.Normal;
                    }
                    FormBorderStyle = FormBorderStyle.FixedSingle;
                    if (commandSource != CommandFrom.SMARTRecorder)
                    {
                        Size = new System.Drawing.Size(500, 561 - bottomLefControls);
                    }
                    else
                    {
                        Size = new System.Drawing.Size(505, 561 - bottomLefControls);
                    }
                    this.MinimumSize = this.MaximumSize = Size;
                    MaximizeBox = false;
                }
                // MainPanel is resized on every call, not only when the form size changes, so its
                // height always reflects bottomLefControls.
                if (commandSource != CommandFrom.SMARTRecorder)
                {
                    MainPanel.Size = new Size(483, 421 - bottomLefControls);
                }
                else
                {
                    MainPanel.Size = new Size(488, 421 - bottomLefControls);
                }
                // MainPanel2 is placed 1 pixel below the bottom edge of ContentPanel.
                MainPanel2.Location = new Point(7, ContentPanel.Height + ContentPanel.Top + 1);
                SetViewerState(false, BackgroundViewer);
                ObjectViewer.Visible = false;
                SetViewerState(false, BackgroundViewer);
                // Only the Editor source shows the detail panel and hides the frame panel in
                // window mode.
                if (commandSource == CommandFrom.Editor)
                {
                    DetailPanel.Visible = true;
                    FramePanel.Visible = false;
                }
                if (!ContentPanel.Visible)
                {
                    ContentPanel.Visible = true;
                }
                MainPanel.BringToFront();
                // The window combo is pre-filled with the recorded command's window title and
                // given focus.
                WindowCombo.SelectedText = recorderCommand.WindowTitle;
                WindowCombo.Select();
            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }

        /// <summary>
        /// Show hide controls visibility in terms of table column and row
        /// number because this is table layout control.
        /// </summary>
        /// <param name="bVisible" type="bool">If it is true then show Visible controls.</param>
        private void SetRowVisibility(bool bVisible, bool res1 = true)
        {
            // For the recorder source, table row 2 always stays collapsed and only the viewers
            // toggle. When res1 is set, the window viewer also toggles, and the avatar viewer
            // toggles only if the title combo's selected text equals the recorded window title.
            if (commandSource == CommandFrom.SMARTRecorder)
            {
                LayoutTable.RowStyles[2].Height = 0;
                ObjectViewer.Visible = bVisible;
                SetViewerState(bVisible, BackgroundViewer);
                if (res1)
                {
                    WindowViewer.Visible = bVisible;
                    if (windowTitleCombo.SelectedText == recorderCommand.WindowTitle)
                    {
                        windowTitleCombo.aaCombobox1.ForeColor = Color.Black;
                        SetViewerState(bVisible, AvatarViewer);
                    }
                }
            }
            else
            {
                // For other sources, row 2 is 20 pixels tall when shown and 0 when hidden, and the
                // avatar panel follows the same flag.
                if (bVisible)
                {
                    LayoutTable.RowStyles[2].Height = 20;
                }
                else
                {
                    LayoutTable.RowStyles[2].Height = 0;
                }
                AvatarPanel.Visible = bVisible;
            }

        }

        /// <summary>
        /// Tag always holds the same bool as Visible. Only showing assigns the expand icon and hand
        /// cursor; hiding leaves the background image as it was.
        /// </summary>
        private void SetViewerState(bool bIsSet, ImageViewer ivImageViewer)
        {
            if (bIsSet)
            {
                ivImageViewer.BackgroundImage = Automation.Common.Routines.GetImage(UIConstants.msg_expandBtnIconActive);
                ivImageViewer.Cursor = Cursors.Hand;
            }
            ivImageViewer.Visible = bIsSet;
            ivImageViewer.Tag = bIsSet;
        }

        /// <summary>
        /// Fix the Form size and left panel size  for Modify Mode
        /// (if the window command was selected, then we set height of form to 741
        /// and width to 796).
        /// </summary>
        private void ShowAvatarMode()
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();
                this.SuspendLayout();
                // The form is resized only when leaving window mode. It becomes sizable and
                // maximizable with a minimum size and no maximum. For example, if
                // bottomLefControls is 40, a recorder source gets 801x701.
                if (commandType == TypeOfCommad.Window)
                {
                    this.MinimumSize = this.MaximumSize = new System.Drawing.Size(0, 0);
                    MaximizeBox = true;
                    FormBorderStyle = FormBorderStyle.Sizable;

                    if (commandSource != CommandFrom.SMARTRecorder)
                    {
                        Size = new System.Drawing.Size(796, 741 - bottomLefControls);
                    }
                    else
                    {
                        Size = new System.Drawing.Size(801, 741 - bottomLefControls);
                    }
                    this.MinimumSize = Size;
                    if (commandSource != CommandFrom.SMARTRecorder)
                    {
                        MainPanel.Size = new Size(709, 591 - bottomLefControls);
                        ContentPanel2.Size = new Size(464, 254);
                    }
                    else
                    {
                        MainPanel.Size = new Size(719, 591 - bottomLefControls);
                        ContentPanel2.Size = new Size(469, 254);
                    }
                    MainPanel2.Location = new Point(239, 267);
                    if (commandSource == CommandFrom.Editor)
                    {
                        DetailPanel.Visible = false;
                    }
                }
                // The inner avatar panels are sized from the form width just set, before they are
                // made visible.
                LayoutAvatarPanels();
                if (!ComboPanel.Visible)
                {
                    ComboPanel.Visible = true;
                }
                if (!ContentPanel2.Visible)
                {
                    ContentPanel2.Visible = true;
                }
                avatarCombo.BringToFront();
                // Recording Avatar here makes the next ShowWindowMode call resize the form back.
                commandType = TypeOfCommad.Avatar;
                KeepWindowOnScreen();
            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }

        /// <summary>
        /// The primary screen's working-area width and height are compared with the form's right
        /// and bottom edges. For example, with a 1920-wide area, an 801-wide form at X 1500 ends at
        /// 2301, so Left becomes 1920-801-10=1109. A form wider than the area is moved to Left 0.
        /// The vertical check works the same way but without the 10-pixel margin.
        /// </summary>
        private void KeepWindowOnScreen()
        {
            try
            {
                System.Drawing.Point p = this.Location;
                if ((p.X + this.Width) > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                {
                    if ((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) < 0)
                        this.Left = 0;
                    else
                        this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - (this.Width) - 10;
                }
                if ((this.Location.Y + this.Height) > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                {
                    if ((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) < 0)
                        this.Top = 0;
                    else
                        this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - (this.Height);
                }
            }
            catch { }
        }
         //Set form Width and Hieght as per Avatar name pannel
        private void LayoutAvatarPanels()
        {
            try
            {
                this.SuspendLayout();
                //Dynamically set form width while right panel is visible or not
                int newFormWidth = this.Width;
                // With the side panel showing, MainPanel ends 7 pixels before the side panel's
                // left edge; otherwise it is 27 pixels narrower than the form. For example, a
                // 1078-wide form with no side panel gives a 1051-wide MainPanel.
                if (SidePanel.Visible)
                {
                    newFormWidth = SidePanel.Left - 7;
                }
                else
                {
                    newFormWidth -= 27;
                }
                MainPanel.Width = newFormWidth;
                // MainPanel2 is bottom-aligned 6 pixels above MainPanel's bottom edge.
                // ContentPanel2 then fills the space from its own top down to 2 pixels above
                // MainPanel2, and from ComboPanel's right edge to 6 pixels short of MainPanel's
                // right edge. MainPanel.Height is not changed here, so this vertical layout
                // depends on the height set elsewhere.
                MainPanel2.Top = MainPanel.Height - MainPanel2.Height - 6;
                ContentPanel2.Height = MainPanel2.Top - ContentPanel2.Location.Y -2;
                ContentPanel2.Width = MainPanel.Width - ComboPanel.Location.X - ComboPanel.Width - 6;
                ContentPanel2.BringToFront();
            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }

        private void ApplyViewMode(string text)
        {
            try
            {
                // The side panel is shown only when text equals "avatar" in any letter case. A
                // null text throws before any change and is caught.
                if (text.ToLower().Equals("avatar"))
                {
                    SidePanel.Visible = true;
                }
                else
                {
                    SidePanel.Visible = false;
                }

                int width = 0;
                if (commandSource == CommandFrom.SMARTRecorder)
                {
                    width = 15;
                }
                // The minimum is 1063x741, or 1078x741 for the recorder source. Size is assigned
                // only when the width is at most that minimum and the height is below 741. For
                // example, a recorder-source form at 1000x700 becomes 1078x741.
                this.MinimumSize = new Size(1063 + width, 741);
                if (this.Width <= (1063+ width) && this.Height < 741)
                {
                    Size = new Size(1063 + width, 741);
                }
               
                LayoutAvatarPanels();
                MainPanel.BringToFront();
                SidePanel.BringToFront();
                KeepWindowOnScreen();
            }
            catch
            {
            }
        }
        private void ApplyPlayMode(PlayMode setPlayMode, bool bRefPara = false)
        {
            try
            {
                this.SuspendLayout();
                // All mode controls are hidden first so only the selected mode's set becomes
                // visible. A play mode other than the three cases leaves them all hidden.
                HideModeControls(bRefPara);
                switch (setPlayMode)//set property panel visibility
                {
                    case PlayMode.Object:
                        ShowObjectMode();
                        break;
                    case PlayMode.Coordinate:
                        ShowCoordinateMode();
                        break;
                    case PlayMode.Image:
                        ShowImageMode(bRefPara);
                        break;
                }

            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }
        private void HideModeControls(bool bRefPara = false)
        {
            try
            {
                this.SuspendLayout();
                ObjectPanel.Visible = false;
                BackgroundViewer.Visible = false;
                ObjectViewer.Visible = false;
                DetailPanel.Visible = false;
                ImageButton.Visible = false;
                CoordinatePanel.Visible = false;
                CoordinateButton.Visible = false;
                NameLabel.Visible = false;
                NameTextBox.Visible = false;
                // bRefPara moves the action type label and combo back to the top and hides the
                // percentage controls, undoing the shifts that ShowImageMode makes.
                if (bRefPara)
                {
                    actionTypeLabel.Location = new Point(7, 8);
                    actionTypeCombo.Location = new Point(10, 28);
                    SecondaryCaption.Visible = false;
                    SecondaryLabel.Visible = false;
                    PercentageTextBox.Visible = false;
                }
            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }

        private void ShowObjectMode()
        {
            try
            {
                this.SuspendLayout();
                ObjectPanel.Visible = true;
                // For the recorder source, the background viewer is left as HideModeControls set
                // it, which is hidden.
                if (commandSource != CommandFrom.SMARTRecorder)
                {
                    BackgroundViewer.Visible = false;
                }
                // The object viewer follows IsViewerShown, which ApplyCommand resets to false.
                if (IsViewerShown)
                {
                    ObjectViewer.Visible = true;
                }
                else
                {
                    ObjectViewer.Visible = false;
                }
                NameLabel.Visible = true;
                NameTextBox.Visible = true;
                ModeCaption.Text = UIConstants.Msg_AttachObject;
                NameTextBox.BringToFront();
            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }

        private void ShowCoordinateMode()
        {
            try
            {
                CoordinatePanel.Visible = true;
                CoordinateButton.Visible = true;
                ModeCaption.Text = UIConstants.Msg_AttachCoordinate;
            }
            catch
            {
            }
        }

        private void ShowImageMode(bool bRefPara = false)
        {
            try
            {
                DetailPanel.Visible = true;
                ImageButton.Visible = true;
                // With bRefPara, the percentage controls appear and SecondaryCaption takes the
                // action label's former position. The label moves 8 pixels below the text box and
                // the combo 6 pixels below the label. For example, a text box at Y 50 with height
                // 20 puts the label at 78, and a label of height 15 then puts the combo at 99.
                if (bRefPara)
                {
                    SecondaryCaption.Visible = true;
                    SecondaryLabel.Visible = true;
                    PercentageTextBox.Visible = true;
                    SecondaryCaption.Location = actionTypeLabel.Location;
                    actionTypeLabel.Top = PercentageTextBox.Location.Y + PercentageTextBox.Height + 8;
                    actionTypeCombo.Top = actionTypeLabel.Location.Y + actionTypeLabel.Height + 6;
                }
                ModeCaption.Text = UIConstants.Msg_AttachImage;
            }
            catch
            {
            }
        }

        private void SelectPlayMode(Point p)
        {
            try
            {
                this.SuspendLayout();
                // Each cell rectangle is built by accumulating the row heights and column widths,
                // so p must be in the table's own client coordinates. The first cell containing p
                // decides the result, and only the column index k matters: 0 is Object, 1
                // Coordinate, 2 Image. Any further column returns without a change. For example,
                // with three 80-pixel columns, p.X of 100 fails 0–80, matches 80–160, and selects
                // Coordinate. Rectangle.Contains excludes the right edge, so p.X of 80 falls in
                // column 1.
                int i = 0, j = 0;
                foreach (int rowIndex in tblPlayModeTab.GetRowHeights())
                {
                    int k = 0, tempWidth = 0;
                    foreach (int columnIndex in tblPlayModeTab.GetColumnWidths())
                    {
                        Rectangle newpnlBottomSize = new Rectangle(tempWidth, j, columnIndex, rowIndex);
                        if (newpnlBottomSize.Contains(p))
                        {
                            if (k == 0)
                            {
                                playMode = PlayMode.Object;
                                tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(UIConstants.msg_SelecteActiveButton);
                                ApplyPlayMode(playMode);
                            }
                            else if (k == 1)
                            {
                                playMode = PlayMode.Coordinate;
                                tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(UIConstants.imgPlayModeSelControl);
                                ApplyPlayMode(playMode);
                            }
                            else if (k == 2)
                            {
                                playMode = PlayMode.Image;
                                tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(UIConstants.imgPlayModeSelImage);
                                ApplyPlayMode(playMode);
                            }
                            return;
                        }
                        tempWidth = tempWidth + columnIndex;
                        k++;
                    }
                    j = j + rowIndex;
                    i++;
                }
            }
            catch
            {
            }
            finally { this.ResumeLayout(); }
        }

        private void OnActionChanged(object sender, EventArgs e)
        {
            try
            {
                // The first entry of the action combo resets the panel layout instead of applying
                // an action.
                if (actionTypeCombo.SelectedIndex == 0)
                {
                    ResetPanelLayout();
                    return;
                }
                // When a play mode is chosen and the action text is IconVerify, the command stores
                // IconVerify, but the panels are laid out as for ShowWindow. Any other action is
                // parsed from the combo text and applied as-is.
                if (playModeCombo.SelectedItem != UIConstants.msg_SelectOne && actionTypeCombo.Text.Equals(StringEnum.GetStringValue(AAOABObjectAction.IconVerify)))
                {
                    recorderCommand.SelectedAction = (AAOABObjectAction)StringEnum.GetEnumByStringvalue(StringEnum.GetStringValue(AAOABObjectAction.IconVerify), typeof(AAOABObjectAction));
                    ApplyObjectAction(StringEnum.GetStringValue(AAOABObjectAction.ShowWindow));
                }
                else
                {
                    recorderCommand.SelectedAction = (AAOABObjectAction)StringEnum.GetEnumByStringvalue(actionTypeCombo.Text, typeof(AAOABObjectAction));
                    ApplyObjectAction(actionTypeCombo.Text);
                }
            }
            catch
            {
            }
        }
    }
}
