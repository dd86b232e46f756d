/*
 * Fills and lays out the element edit panel of the recorder form. LoadPropertyGrid rebinds
 * propertyGrid to a five-column table that BuildPropertyTable builds from the command's property
 * rows, turning each boolean flag into a checkbox or checkpoint image whose Tag holds that
 * boolean. After binding, MarkSearchCriteriaRows ticks the rows whose property belongs to the
 * object's search criteria, and ApplyRowVisibility then hides or locks rows from those Tags, the
 * hide lists and the technology. RefreshDetails runs the whole refresh in order, and other helpers
 * fill the window combos, set up the avatar repositories and shrink the form to its compact
 * layout. Most methods swallow exceptions, so a failing step leaves controls partly updated
 * without any message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Automation.Common;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using Automation.Core.CommonFiles;
using Automation.Core.CommonFiles.Avatar;

using TA.CustomControls;
using TA.EditorX.UI.AvatarRepository;
using TA.SMARTRecording;

namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : Form
    {
        #region Filling Element Edit Panel

        private void LoadPropertyGrid(DataTable dataTable, bool applyFilter = true)
        {
            try
            {
                propertyGrid.Font = new System.Drawing.Font("Calibri", 8.0f);

                {
                    // The handlers are detached before rebinding and attached again only when a
                    // table is bound, so repeated calls never stack duplicate handlers; for any
                    // other command source the grid stays unbound.
                    this.propertyGrid.DataSource = null;
                    propertyGrid.CellPainting -= new DataGridViewCellPaintingEventHandler(OnHeaderCellPaint);
                    propertyGrid.CellMouseEnter -= new DataGridViewCellEventHandler(dgv_Preview_CellMouseEnter);
                    if ((this.commandSource == CommandFrom.SMARTRecorder) || (this.commandSource == CommandFrom.Undefined))
                    {
                        this.propertyGrid.DataSource = BuildPropertyTable(dataTable);
                        propertyGrid.CellPainting += new DataGridViewCellPaintingEventHandler(OnHeaderCellPaint);
                        propertyGrid.CellMouseEnter += new DataGridViewCellEventHandler(dgv_Preview_CellMouseEnter);
                    }

                    // The indexes follow the column order of BuildPropertyTable: 0 include image,
                    // 1 property name, 2 value, 3 property type (hidden), 4 checkpoint image,
                    // which display index 1 places right beside the include checkbox.
                    this.propertyGrid.Columns[0].Width = 20;
                    this.propertyGrid.Columns[0].HeaderText = string.Empty;
                    this.propertyGrid.Columns[1].Width = 80;
                    propertyGrid.Columns[1].ReadOnly = true;
                    this.propertyGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    this.propertyGrid.Columns[3].Visible = false;
                    propertyGrid.Columns[0].SortMode = propertyGrid.Columns[1].SortMode = propertyGrid.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.propertyGrid.Columns[4].DisplayIndex = 1;
                    this.propertyGrid.Columns[4].HeaderText = string.Empty;
                    this.propertyGrid.Columns[4].Width = 20;
                    // In recorder mode only the include checkbox is shown; the checkpoint column
                    // stays visible for Undefined, until the group check below can hide it again.
                    if (this.commandSource == CommandFrom.SMARTRecorder)
                    {
                        this.propertyGrid.Columns[4].Visible = false;
                    }

                    if ((commandSource == CommandFrom.SMARTRecorder) || (this.commandSource == CommandFrom.Undefined))
                    {
                        // Search criteria are marked before ApplyRowVisibility runs, because in
                        // recorder mode that method hides every row whose include image Tag is
                        // false; a row ticked here therefore stays visible.
                        if (applyFilter)
                        {
                            if (this.recorderCommand.AAObjNode != null)
                            {
                                MarkSearchCriteriaRows();
                            }
                        }
                    }

                    ApplyRowVisibility();

                    // The group is lower-cased before the prefix test, so "BuildModel..." and
                    // "buildmodel..." both keep the checkpoint column.
                    if (!this.recorderCommand.MyCommand.Group.ToLower().StartsWith("buildmodel"))
                    {
                        // The column is looked up by name, which works because the grid columns
                        // take the DataTable column names set in BuildPropertyTable.
                        propertyGrid.Columns[SMARTRecorderBase.TableColumn.CheckpointStatus.ToString()].Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tooltips are set when the mouse enters a cell, and only for the two image columns; a
        /// RowIndex of -1 is the header row and gets none.
        /// </summary>
        void dgv_Preview_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                    propertyGrid.Rows[e.RowIndex].Cells[0].ToolTipText = "Select to include property.";
                else if (e.ColumnIndex == 4)
                    propertyGrid.Rows[e.RowIndex].Cells[4].ToolTipText = "Select property for Checkpoint";
            }
        }

        /// <summary>
        /// Expects pInfo columns in the order 0 include flag, 1 name, 2 value, 3 type, 4 checkpoint
        /// flag; for example the row (true, "Name", "OK", "string", false) becomes (checked image
        /// with Tag true, "Name", "OK", "string", unchecked checkpoint image with Tag false). If a
        /// row throws, the rows already added are still returned.
        /// </summary>
        private DataTable BuildPropertyTable(DataTable pInfo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (this.recorderCommand.MyCommand.Group.ToLower().StartsWith(StringCollection.BuildModel))
                {
                    // Build-model tables go through UpgradeBackwardObjectPropertiesTable first, so
                    // the loop below reads the upgraded column layout.
                    pInfo = this.recorderCommand.UpgradeBackwardObjectPropertiesTable(pInfo);
                }
                // Add Columns

                dt.Columns.Add(SMARTRecorderBase.TableColumn.CheckedStatus.ToString(), typeof(Image));
                dt.Columns.Add(SMARTRecorderBase.TableColumn.Property.ToString(), typeof(string));
                dt.Columns.Add(SMARTRecorderBase.TableColumn.Value.ToString(), typeof(string));
                dt.Columns.Add(SMARTRecorderBase.TableColumn.PropType.ToString(), typeof(string));
                dt.Columns.Add(SMARTRecorderBase.TableColumn.CheckpointStatus.ToString(), typeof(Image));

                for (int iCount = 0; iCount < pInfo.Rows.Count; iCount++)
                {
                    List<object> rowInfo = new List<object>();

                    // The Tag carries the boolean so that ApplyRowVisibility and other readers get
                    // the state from the cell without comparing images; each row gets a fresh
                    // image from Routines.GetImage and its own Tag.
                    Image position;
                    if (!Convert.ToBoolean(pInfo.Rows[iCount][0]))
                    {
                        position = Routines.GetImage(TACons.CheckUnChk_Img);
                        position.Tag = false;
                    }
                    else
                    {
                        position = Routines.GetImage(TACons.CheckChk_Img);
                        position.Tag = true;
                    }
                    rowInfo.Add(position);
                    rowInfo.Add(pInfo.Rows[iCount][1]);
                    rowInfo.Add(pInfo.Rows[iCount][2]);
                    rowInfo.Add(pInfo.Rows[iCount][3]);

                    // The checkpoint flag in column 4 becomes the second image the same way, using
                    // the checkpoint image pair.
                    if (!Convert.ToBoolean(pInfo.Rows[iCount][4]))
                    {
                        position = Routines.GetImage(TACons.CheckpointUnchecked);
                        position.Tag = false;
                    }
                    else
                    {
                        position = Routines.GetImage(TACons.CheckpointImage);
                        position.Tag = true;
                    }
                    rowInfo.Add(position);

                    dt.Rows.Add(rowInfo.ToArray());
                }
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Walks the grid rows once and decides per row: rows named in hideRowName, and in recorder
        /// mode any row whose include image Tag is false, are hidden; the remaining rows may be
        /// locked or hidden by technology rules.
        /// </summary>
        private void ApplyRowVisibility()
        {
            try
            {
                for (int iCount = 0; iCount < propertyGrid.Rows.Count; iCount++)
                {
                    if (this.recorderCommand.hideRowName.Contains(Convert.ToString(propertyGrid.Rows[iCount].Cells[1].Value)) || (!Convert.ToBoolean((propertyGrid.Rows[iCount].Cells[0].Value as Image).Tag) && (this.commandSource == CommandFrom.SMARTRecorder)))
                    {
                        // Binding is suspended while the row is hidden because the grid refuses to
                        // hide the current row of a bound table while the currency manager is active.
                        CurrencyManager cm = (CurrencyManager)this.BindingContext[propertyGrid.DataSource];
                        cm.SuspendBinding();
                        propertyGrid.Rows[iCount].Visible = false;
                        cm.ResumeBinding();
                        // An ObjectID row hidden above is shown again when it is ticked and the
                        // command's technology is not in ObejctIdExcludeTech; for example a ticked
                        // ObjectID that sits in hideRowName still appears for a technology missing
                        // from that list.
                        if (Convert.ToString(propertyGrid.Rows[iCount].Cells[1].Value).Equals(StringEnum.GetStringValue(AAOABObjectPropertyName.ObjectID)) && !recorderCommand.ObejctIdExcludeTech.Contains(recorderCommand.Technology) && Convert.ToBoolean((propertyGrid.Rows[iCount].Cells[0].Value as Image).Tag))
                        {
                            propertyGrid.Rows[iCount].Visible = true;
                        }
                    }
                    else
                    {
                        // For any technology other than HTML, FileURI and FilePath stay visible
                        // but become read-only, and continue skips the HTML rule below, which
                        // could not match such a row anyway.
                        if ((recorderCommand.Technology != AAOABTechnologyType.HTML) && (Convert.ToString(propertyGrid.Rows[iCount].Cells[1].Value).Equals(StringEnum.GetStringValue(AAOABObjectPropertyName.FileURI)) || Convert.ToString(propertyGrid.Rows[iCount].Cells[1].Value).Equals(StringEnum.GetStringValue(AAOABObjectPropertyName.FilePath))))
                        {
                            propertyGrid.Rows[iCount].ReadOnly = true;
                            continue;
                        }

                        // For HTML, rows listed in HtmlExcludedRows are hidden even when ticked.
                        if (recorderCommand != null && recorderCommand.Technology == AAOABTechnologyType.HTML && recorderCommand.HtmlExcludedRows.Contains(Convert.ToString(propertyGrid.Rows[iCount].Cells[1].Value)))
                        {
                            propertyGrid.Rows[iCount].Visible = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ticks the include image of every row whose property is in the node's search criteria and
        /// whose flag in PropertyInfoTable is still false. Grid row i, DataTable row i and
        /// PropertyInfoTable row i are taken to be the same property, which holds here because it
        /// runs right after binding, before rows are hidden, and with sorting turned off.
        /// </summary>
        private void MarkSearchCriteriaRows()
        {
            try
            {
                // Empty criteria are filled first from an AAObjectAccessibility object set to the
                // node's technology, so the loop has something to compare against.
                if (this.recorderCommand.AAObjNode.SearchCriteria.Count <= 0)
                {
                    AAObjectAccessibility accObj = new AAObjectAccessibility();
                    accObj.AccessibilityTechnology = this.recorderCommand.AAObjNode.objNode.Technology;
                    accObj.UpdateSearchCriteria(this.recorderCommand.AAObjNode);
                }

                for (int i = 0; i < propertyGrid.Rows.Count; i++)
                {
                    try
                    {
                        // The name is first turned into an AAOABObjectPropertyName value; if that
                        // lookup throws, the catch block repeats the test using the name text
                        // itself.
                        if (this.recorderCommand.AAObjNode.SearchCriteria.Contains((AAOABObjectPropertyName)StringEnum.GetEnumByStringvalue(propertyGrid.Rows[i].Cells[1].Value.ToString(), typeof(AAOABObjectPropertyName))) && !Convert.ToBoolean(this.recorderCommand.PropertyInfoTable.Rows[i][0]))
                        {
                            // The new image is written into the bound DataTable rather than into
                            // the cell, so the grid updates through binding and the Tag true is
                            // what ApplyRowVisibility later reads.
                            Image unchck = Routines.GetImage(TACons.CheckChk_Img);
                            unchck.Tag = true;
                            (propertyGrid.DataSource as DataTable).Rows[i][0] = unchck;
                        }
                    }
                    catch
                    {
                        if (this.recorderCommand.AAObjNode.SearchCriteria.Contains(propertyGrid.Rows[i].Cells[1].Value.ToString()) && !Convert.ToBoolean(this.recorderCommand.PropertyInfoTable.Rows[i][0]))
                        {
                            Image unchck = Routines.GetImage(TACons.CheckChk_Img);
                            unchck.Tag = true;
                            (propertyGrid.DataSource as DataTable).Rows[i][0] = unchck;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the same criteria matching as MarkSearchCriteriaRows, but reads the current flag
        /// from grid cell 0 instead of PropertyInfoTable and writes the value true straight into
        /// that cell instead of an image into the data source.
        /// </summary>
        private void CheckSearchCriteriaRows()
        {
            try
            {
                if (this.recorderCommand.AAObjNode.SearchCriteria.Count <= 0)
                {
                    AAObjectAccessibility accObj = new AAObjectAccessibility();
                    accObj.AccessibilityTechnology = this.recorderCommand.AAObjNode.objNode.Technology;
                    accObj.UpdateSearchCriteria(this.recorderCommand.AAObjNode);
                }

                for (int i = 0; i < propertyGrid.Rows.Count; i++)
                {
                    try
                    {
                        if (this.recorderCommand.AAObjNode.SearchCriteria.Contains((AAOABObjectPropertyName)StringEnum.GetEnumByStringvalue(propertyGrid.Rows[i].Cells[1].Value.ToString(), typeof(AAOABObjectPropertyName))) && !Convert.ToBoolean(propertyGrid.Rows[i].Cells[0].Value))
                        {
                            propertyGrid.Rows[i].Cells[0].Value = true;
                        }
                    }
                    catch
                    {
                        if (this.recorderCommand.AAObjNode.SearchCriteria.Contains(propertyGrid.Rows[i].Cells[1].Value.ToString()) && !Convert.ToBoolean(propertyGrid.Rows[i].Cells[0].Value))
                        {
                            propertyGrid.Rows[i].Cells[0].Value = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Miscallenous Function
        /// <summary>
        /// Rebuilds the window lists: the excluded titles are cleared and added again on each call
        /// so they never pile up, then both combos get the same list from WindowSource.
        /// </summary>
        private void FillWindowCombos()
        {
            try
            {
                List<string> lstAllWindow = new List<string>();

                this.ExcludedWindowTitles.Clear();
                this.ExcludedWindowTitles.Add(UIConstants.Wnd_CloseAllWindow);
                this.ExcludedWindowTitles.Add(UIConstants.Wnd_Desktop);
                this.ExcludedWindowTitles.Add(UIConstants.Wnd_Wallpaper);
                this.ExcludedWindowTitles.Add(UIConstants.Wnd_DontWriteInAnyWindow);

                lstAllWindow = this.WindowSource.FillWindows(this.recorderCommand.MyCommand, false, this.ExcludedWindowTitles);

                WindowCombo.ClearCombo();
                WindowCombo.FillCombo(lstAllWindow);
                // An index of -1 leaves the combo with no window selected after it is filled.
                WindowCombo.SelectedIndex = -1;

                this.windowTitleCombo.ClearCombo();
                this.windowTitleCombo.FillCombo(lstAllWindow);
                this.windowTitleCombo.SelectedIndex = -1;
            }
            catch
            {
            }
        }
        #endregion

        #region Protected Function

        /// <summary>
        /// Sets the button and background images, then builds the local avatar repository from the
        /// parent task and, when possible, a manager for the global avatar file, and enables or
        /// disables the avatar radios from what was loaded.
        /// </summary>
        private void InitMyControls()
        {
            try
            {
                BrowseButton.ButtonBackGroundImage = Routines.GetImage(TACons.No_Icon);
                tblPlayModeTab.BackgroundImage = Routines.GetImage(TACons.TableLayout_Img);
                FourthCommandButton.ButtonBackGroundImage = Routines.GetImage(TACons.Yes_Icon);
                this.BackgroundPicture.BackgroundImage = Routines.GetImage(TACons.Dom);
                this.AvatarView.Size = new Size(this.AvatarHostPanel.Width - 5, this.AvatarHostPanel.Height - 5);

                // The inner try lets the radio checks below still run when loading the global
                // avatar file throws.
                try
                {
                    GlobalRepository = new AvatarRepositoryManager(recorderCommand.MyCommand.ParentTask.LocalAvatar);
                    this.GlobalRepository.ParentWindow = this;
                    // The global manager is reset to null first, so a manager left over from an
                    // earlier call is never reused when the file is now missing or inaccessible.
                    this.GlobalAvatarManager = null;

                    if ((File.Exists(Routines.GetGlobalAvatarFilePath()) ) && AvatarRepositoryManager.IsGlobalAvatarFileAccessible(false, true, this, false))
                    {
                        GlobalAvatarManager = new AvatarRepositoryManager(new AvatarFile(Routines.GetGlobalAvatarFilePath()));
                        this.GlobalAvatarManager.ParentWindow = this;
                    }
                }
                catch
                {
                }

                if (GlobalRepository.GetTotalAvatar() <= 0)
                {
                    LocalAvatarRadio.Enabled = false;
                }

                // Access to the global file is checked again at this point, and the global radio
                // is disabled when there is no manager, no access or no avatars in it.
                if (GlobalAvatarManager == null || (!AvatarRepositoryManager.IsGlobalAvatarFileAccessible(false, true, this, false)) || GlobalAvatarManager.GetTotalAvatar() <= 0)
                {
                    GlobalAvatarRadio.Enabled = false;

                    // In LOOKUP mode with no usable global avatars, CreateAvatar is switched to
                    // UseExistingAvatar.
                    if ((recorderCommand.MyCommand.GetParameter(PropertyNames.Action)).Equals(ActionMode.LOOKUP))
                    {
                        recorderCommand.MyCommand.SetParameter(PropertyNames.CreateAvatar, AvatarLoading.UseExistingAvatar);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Modifies the form control layout for the compact mode
        /// </summary>
        private void ApplyCompactLayout()
        {
            try
            {
                // Layout is suspended for the many size and position changes and resumed in the
                // finally block, so it resumes even when a step throws.
                this.SuspendLayout();

                this.ObjectPanel.Size = new Size(228, 187);

                this.OuterPanel.Size = new Size(456, 270);
                // FramePanel moves into OuterPanel at x 234, just right of the 228-wide
                // ObjectPanel, and DetailPanel takes the same spot with the same 217 width.
                this.FramePanel.Parent = OuterPanel;
                this.FramePanel.Location = new Point(234, 8);
                this.FramePanel.Width = 217;
                this.MainPanel2.Width = 217;
                this.CoordinatePanel.Visible = false;
                this.CoordinateButton.Visible = false;
                this.DetailPanel.Location = new Point(234, 8);
                this.DetailPanel.Width = 217;
                this.SecondaryPanel.Visible = false;

                this.recordingCaptionLabel.Visible = false;
                this.playModeCombo.Visible = false;
                this.tblPlayModeTab.Visible = false;

                this.OuterPanel.Top = this.playModeCombo.Top;
                this.OuterPanel.OuterBorderColor = Color.FromArgb(238, 238, 230);
                this.OuterPanel.Left = this.ContentPanel.Left - 7;
                this.BackgroundViewer.Visible = false;
                this.ObjectViewer.Visible = false;
                this.CaptionLabel.Text = @"You can drag and drop this object from DOM tree to test item tree or to Object Reference area in right panel.";
                this.SeparatorLine.Visible = true;
                // The name label sits 7 pixels below ObjectPanel, and the text box sits 135 pixels
                // to its right and 2 pixels higher to line up with the label text.
                this.NameLabel.Location = new Point(this.ObjectPanel.Location.X, this.ObjectPanel.Location.Y + this.ObjectPanel.Height + 7);
                this.NameLabel.BringToFront();
                this.NameTextBox.Location = new Point(this.NameLabel.Location.X + 135, this.NameLabel.Location.Y - 2);
                this.NameTextBox.BringToFront();
                this.BrowseButton.Visible = false;
                this.FourthCommandButton.Visible = false;

                // Heights are reduced by bottomLefControls so the panel, the help tip, the caption and
                // the form all move up by the same amount.
                this.MainPanel2.Size = new Size(465, 318 - this.bottomLefControls);
                this.ImageButton.Visible = false;
                this.CoordinateButton.Visible = false;
                this.HelpTip.Top = this.HelpTip.Top - this.bottomLefControls;
                this.HelpTip.Visible = true;
                this.HelpTip.BringToFront();

                this.ModeCaption.Top = this.ModeCaption.Top - this.bottomLefControls;

                // The title and help indexes come from the group prefix: build model is tested
                // first, then verify model, and any other group gets the Object Utilities title.
                if (recorderCommand.MyCommand.Group.ToLower().StartsWith(StringCollection.BuildModel))
                {
                    this.headerPanel.HeaderText = this.Text = "Smart Property Viewer";
                    this.headerPanel.HelpIndexHowToUse = 5170;
                    this.headerPanel.HelpIndexExample = 5175;
                }
                else if (recorderCommand.MyCommand.Group.ToLower().StartsWith(StringCollection.VerifyModel))
                {
                    this.Text = this.headerPanel.HeaderText = "Verify Smart Object Model";
                    this.headerPanel.HelpIndexHowToUse = 5210;
                    this.headerPanel.HelpIndexExample = 5215;
                }
                else
                {
                    this.Text = this.headerPanel.HeaderText = "Object Utilities";
                    this.headerPanel.HelpIndexHowToUse = 36;
                    this.headerPanel.HelpIndexExample = 509;
                }

                this.FooterLabel.Text = "DOM Publishing information";
                this.FramePanel.Visible = false;
                // The form height shrinks by the same bottomLefControls amount as MainPanel2; for
                // example a value of 40 gives a 500 by 521 form.
                Size = new Size(500, 561 - this.bottomLefControls);
            }
            catch
            {
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Refreshes the panel in order: technology labels, action items, then the property grid
        /// with search criteria marking on, and only after that the recorder-only fields, preview
        /// image and window title.
        /// </summary>
        private void RefreshDetails()
        {
            try
            {
                UpdateTechnologyLabels();
                LoadActionItems();
                LoadPropertyGrid(this.recorderCommand.GetPropertyDetails(), true);

                if (this.commandSource == CommandFrom.SMARTRecorder)
                {
                    MouseXTextBox.Text = this.recorderCommand.MouseX.ToString();
                    MouseYTextBox.Text = this.recorderCommand.MouseY.ToString();
                    ObjectNameTextBox.Text = this.recorderCommand.ObjectName.ToString();
                    // An empty or null Percentage is shown as "100".
                    this.PercentageTextBox.Text = string.IsNullOrEmpty(this.recorderCommand.Percentage) ? "100" : this.recorderCommand.Percentage;
                }
                else
                {
                    // Outside the recorder the coordinate fields are not filled and the image
                    // preview is hidden.
                    this.ImagePreview.Visible = false;
                }

                this.PreviewPicture.BackgroundImage = this.recorderCommand.ImageFile;
                this.windowTitleCombo.aaCombobox1.Text = this.recorderCommand.WindowTitle;
            }
            catch
            {
            }
        }

        private void UpdateTechnologyLabels()
        {
            try
            {
                // The technology enum is turned into text and then into a display name; a
                // technology with no match below shows as empty text.
                string technology = GetTechnologyDisplayName(Convert.ToString(this.recorderCommand.AASmartObject.Technology));

                TechnologyLabel.SendToBack();
                TechnologyValueLabel.Text = technology;
                TechnologyValueLabel.SendToBack();
                this.SectionLabel.SendToBack();
                this.ObjectTypeValueLabel.Text = recorderCommand.ObjectType;
                this.TechnologyValueLabel.SendToBack();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Matches without regard to case because the input is lower-cased; for example
        /// "UIAutomation" gives "UI Automation", while "HTML" falls to the default and gives an
        /// empty string.
        /// </summary>
        private string GetTechnologyDisplayName(string pTechnolgyTpe)
        {
            switch (pTechnolgyTpe.ToLower())
            {
                case "dotnet":
                    return "DotNet";
                case "uiautomation":
                    return "UI Automation";
                case "java":
                    return "Java";
                case "apppilot":
                    return "AppPilot";
                case "sap":
                    return "SAP";
                case "iereference":
                    return "IE Reference";
                default:
                    return string.Empty;
            }
        }

        #endregion
    }
}
