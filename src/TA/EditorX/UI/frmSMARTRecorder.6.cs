/*
 * Drives the recorder form's object-task UI. ApplyObjectAction resets the detail panels, then
 * shows, positions and fills the ones the chosen action needs, based on the action and the
 * recorded object type. A mouse-up over the avatar view looks up the object under the pointer,
 * fills the property grid and passes the found node to ShowSelectedObject. ShowSelectedObject
 * stores the node on recorderCommand with its IDs, images and window title, and highlights it.
 * That stored node later feeds the item list ApplyObjectAction loads for selection actions, so an
 * object must be selected first for that list to have entries. Most methods catch and discard
 * exceptions, so a failure leaves the UI in whatever partial state it had reached.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.CommonFiles;
using Automation.Core.CommonFiles.Avatar;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using TA.CustomControls;

#endregion
namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : Form
    {
        /// <summary>
        /// Updates the panels for the action named by the string value of an AAOABObjectAction; a
        /// null or empty action returns at once and leaves the current layout untouched.
        /// </summary>
        private void ApplyObjectAction(string action)
        {
            try
            {
                if (string.IsNullOrEmpty(action))
                {
                    return;
                }
                // Every action starts from the default layout. This also detaches the digit
                // filter, so the random-length cases below do not stack a second handler when the
                // action is chosen again.
                ResetPanelLayout();

                Automation.ObjectModel.AAOABObjectType type;

                string objType = string.Empty;
                // A missing object type falls back to AALITYPE_BLANK so Enum.Parse has a name to
                // parse. An unknown name throws, and the outer catch then leaves every panel in
                // its reset state.
                if (string.IsNullOrEmpty(recorderCommand.ObjectType))
                {
                    objType = AAOABObjectType.AALITYPE_BLANK.ToString();
                }
                else
                {
                    objType = recorderCommand.ObjectType;
                }

                type = (Automation.ObjectModel.AAOABObjectType)Enum.Parse(typeof(Automation.ObjectModel.AAOABObjectType), objType);

                // Maps the action string back to its enum member through the member's string
                // value, not its member name.
                AAOABObjectAction theAction = (AAOABObjectAction)StringEnum.GetEnumByStringvalue(action, typeof(AAOABObjectAction));
                switch (theAction)
                {
                    // These list-style actions share the action detail panel and its variable
                    // combo. Web page and edit objects then get one extra panel for two of the
                    // radio button actions.
                    case AAOABObjectAction.DATA_FETCH_ROW_IN_SPECIFIC_TABLE:
                    case AAOABObjectAction.SELECT_RADIO_BUTTON_BASED_ON_TEXT:
                    case AAOABObjectAction.SELECT_COMBOBOX_BASED_ON_TEXT:
                    case AAOABObjectAction.SELECT_COMBOBOX_BASED_ON_VALUE:
                    case AAOABObjectAction.DOUBLECLICK_THE_LISTITEM_BASED_ON_TEXT:
                    case AAOABObjectAction.CLICK_THE_LISTITEM_BASED_ON_TEXT:
                    case AAOABObjectAction.DOUBLECLICK_THE_LISTITEM_BASED_ON_VALUE:
                    case AAOABObjectAction.CLICK_THE_LISTITEM_BASED_ON_VALUE:
                    case AAOABObjectAction.DATA_FETCH_ROW_IN_ALL_TABLE:
                    case AAOABObjectAction.SWITCHTOWINDOW:
                    case AAOABObjectAction.SELECT_RADIO_BUTTON_BASED_ON_VALUE:
                    case AAOABObjectAction.SELECT_RADIO_BUTTON_BASED_ON_SELECTED_TEXT:
                        {
                            actionDetailPanel.Visible = true;
                            actionDetailPanel.BringToFront();  // needed when controls are hidden behind a visible panel.
                            // For table and tab page objects, an action whose string contains
                            // "row" gets the variable list built with the "SYSTEM, FILE & INPUT"
                            // argument. Every other object or action gets the same second argument
                            // set.
                            if (type.Equals(AAOABObjectType.AALITYPE_TABPAGE) || type.Equals(AAOABObjectType.AALITYPE_TABLE))
                            {
                                if (action.ToString().ToLower().Contains("row"))
                                {
                                    F2Support.FillVariableCombo(recorderCommand.MyCommand, actionCombo, "SYSTEM, FILE & INPUT", true, false, false, false, false, true);
                                }
                                else
                                {
                                    F2Support.FillVariableCombo(recorderCommand.MyCommand, actionCombo, "", false, false, true, false, true, true);
                                }
                            }
                            else
                            {
                                F2Support.FillVariableCombo(recorderCommand.MyCommand, actionCombo, "", false, false, true, false, true, true);
                            }
                            // Picks the first variable and locks the combo to its list with F2
                            // support off. On an empty list, SelectedIndex 0 throws, which ends
                            // the method through the outer catch.
                            actionCombo.SelectedIndex = 0;
                            actionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                            actionCombo.EnableF2Support = false;
                            // In object analysis or image play mode the detail panel moves to one
                            // pixel below the action type combo.
                            if (playModeCombo.SelectedItem == "OBJECT ANALYSIS" || playMode == PlayMode.Image)
                                actionDetailPanel.Location = new Point(actionDetailPanel.Location.X, actionTypeCombo.Top + actionTypeCombo.Height + 1);
                            if (type.Equals(AAOABObjectType.AALITYPE_WEBPAGE) || type.Equals(AAOABObjectType.AALITYPE_WINEDIT))
                            {
                                // The ID panel shrinks to 51 and loses its Y coordinate box and
                                // history caption, and the detail panel moves 5 pixels below it.
                                // ResetPanelLayout restores all of these on the next call.
                                if (theAction == AAOABObjectAction.SELECT_RADIO_BUTTON_BASED_ON_VALUE)
                                {
                                    idPanel.Visible = true;
                                    ClearPanelInputs(idPanel);
                                    idPanel.BringToFront();
                                    coordinateYTextBox.Visible = false;
                                    historyCaptionLabel.Visible = false;
                                    idPanel.Height = 51;
                                    actionDetailPanel.Location = new Point(actionDetailPanel.Location.X, idPanel.Location.Y + idPanel.Height + 5);

                                    break;
                                }
                                else if (theAction == AAOABObjectAction.SELECT_RADIO_BUTTON_BASED_ON_SELECTED_TEXT)
                                {
                                    // Reuses the percentage panel as a text entry labelled for the
                                    // text to select, and moves the detail panel 5 pixels below
                                    // it.
                                    percentagePanel.Visible = true;
                                    ClearPanelInputs(percentagePanel);
                                    percentagePanel.BringToFront();
                                    delayLabel.Text = "TEXT TO SELECT";
                                    delayTextBox.Text = string.Empty;
                                    actionDetailPanel.Location = new Point(actionDetailPanel.Location.X, percentagePanel.Location.Y + percentagePanel.Height + 5);
                                }
                            }
                        }
                        break;
                    // Reading and assigning a property both use the percentage panel grown to 95
                    // high. This makes room for the path label, value box, caption label and
                    // action button, with the caption set to "ASSIGN AS VARIABLE".
                    case AAOABObjectAction.READ_PROPERTY_VALUE:
                    case AAOABObjectAction.ASSIGN_PROPERTY:
                        percentagePanel.Visible = true;
                        percentagePanel.Height = 95;
                        pathLabel.Visible = true;
                        valueTextBox.Visible = true;
                        pathValueLabel.Visible = true;
                        actionButton.Visible = true;
                        ClearPanelInputs(percentagePanel);
                        pathValueLabel.Text = "ASSIGN AS VARIABLE";
                        if (playModeCombo.SelectedItem == "OBJECT ANALYSIS" || playMode == PlayMode.Image)
                            percentagePanel.Location = new Point(percentagePanel.Location.X, actionTypeCombo.Location.Y + actionTypeCombo.Height + 5);
                        percentagePanel.BringToFront();
                        break;

                    case AAOABObjectAction.INPUT_THE_TEXT_WITH_TIMEOUT:
                    case AAOABObjectAction.INPUT_THE_TEXT_WITHOUT_TIMEOUT:
                        // Both input cases enter this branch when their string value contains
                        // "input"; the select branch below runs only for a string value that lacks
                        // it. The label follows the object type: a combo box gets "WITH ITEM LEVEL
                        // INPUT", and a type in none of the three groups keeps the "TEXT TO INPUT"
                        // set by ResetPanelLayout.
                        if (action.ToLower().Contains("input"))
                        {
                            percentagePanel.Visible = true;
                            ClearPanelInputs(percentagePanel);
                            percentagePanel.BringToFront();
                            if (type.Equals(AAOABObjectType.AALITYPE_BUTTON) || type.Equals(AAOABObjectType.AALITYPE_RADIOBUTTON) || type.Equals(AAOABObjectType.AALITYPE_EDIT))
                            {
                                delayLabel.Text = "WITH EVENT LEVEL INPUT";
                            }
                            else if (type.Equals(AAOABObjectType.AALITYPE_CHECKBOX) || type.Equals(AAOABObjectType.AALITYPE_TREEITEM) || type.Equals(AAOABObjectType.AALITYPE_TREEVIEW) || type.Equals(AAOABObjectType.AALITYPE_XFINPUTFIELD))
                            {
                                delayLabel.Text = "WITHOUT EVENT LEVEL INPUT";
                            }
                            else if (type.Equals(AAOABObjectType.AALITYPE_COMBOBOX) || type.Equals(AAOABObjectType.AALITYPE_XFDROPDOWN) || type.Equals(AAOABObjectType.AALITYPE_TABLE) || type.Equals(AAOABObjectType.AALITYPE_TABPAGE) || type.Equals(AAOABObjectType.AALITYPE_COMBOLISTBOX) || type.Equals(AAOABObjectType.AALITYPE_SPIN))
                            {
                                delayLabel.Text = "WITH ITEM LEVEL INPUT";
                            }
                        }
                        else if (action.ToLower().Contains("select"))
                        {
                            // The caption follows the same three type groups as the input branch;
                            // a type outside them keeps the "OBJECT TASK" caption set by
                            // ResetPanelLayout.
                            actionDetailPanel.Visible = true;
                            ClearPanelInputs(actionDetailPanel);
                            actionDetailPanel.BringToFront();

                            if (type.Equals(AAOABObjectType.AALITYPE_BUTTON) || type.Equals(AAOABObjectType.AALITYPE_RADIOBUTTON) || type.Equals(AAOABObjectType.AALITYPE_EDIT))
                            {
                                actionCaptionLabel.Text = "WITH EVENT LEVEL SELECTION";
                            }
                            else if (type.Equals(AAOABObjectType.AALITYPE_CHECKBOX) || type.Equals(AAOABObjectType.AALITYPE_TREEITEM) || type.Equals(AAOABObjectType.AALITYPE_TREEVIEW) || type.Equals(AAOABObjectType.AALITYPE_XFINPUTFIELD))
                            {
                                actionCaptionLabel.Text = "WITHOUT EVENT LEVEL SELECTION";
                            }
                            else if (type.Equals(AAOABObjectType.AALITYPE_COMBOBOX) || type.Equals(AAOABObjectType.AALITYPE_XFDROPDOWN) || type.Equals(AAOABObjectType.AALITYPE_TABLE) || type.Equals(AAOABObjectType.AALITYPE_TABPAGE) || type.Equals(AAOABObjectType.AALITYPE_COMBOLISTBOX) || type.Equals(AAOABObjectType.AALITYPE_SPIN))
                            {
                                actionCaptionLabel.Text = "WITH ITEM LEVEL SELECTION";
                            }

                            // A failure while emptying the combo is ignored, and the steps below
                            // still run.
                            try
                            {
                                actionCombo.Items.Clear();
                                actionCombo.DataSource = null;
                            }
                            catch
                            {
                            }
                            // Unlike the list cases, this combo is editable with F2 support and
                            // holds the items of the object that ShowSelectedObject stored. With
                            // no object stored it stays empty.
                            actionCombo.DropDownStyle = ComboBoxStyle.DropDown;
                            actionCombo.EnableF2Support = true;
                            if (recorderCommand.AAObjNode != null)
                            {
                                foreach (AAObjectItem item in recorderCommand.AAObjNode.Items)
                                {
                                    actionCombo.Items.Add(item.Item);
                                }
                            }
                        }
                        break;
                    // Clicking specified cell text uses the ID panel at its full reset height of
                    // 93, with the Y box and history caption visible.
                    case AAOABObjectAction.CLICKSPECIFIEDCELLTEXT:
                        idPanel.Visible = true;
                        ClearPanelInputs(idPanel);
                        idPanel.BringToFront();
                        break;
                    // Fetching inner text shows the window name panel with its direct text and
                    // combo inputs cleared.
                    case AAOABObjectAction.FETCH_INNERTEXT:
                        windowNamePanel.Visible = true;
                        ClearPanelInputs(windowNamePanel);
                        windowNamePanel.BringToFront();
                        break;

                    // The percentage panel holds the text to assert, at its reset position.
                    case AAOABObjectAction.ASSERT_INNERTEXT:
                        percentagePanel.Visible = true;
                        ClearPanelInputs(percentagePanel);
                        delayLabel.Text = "TEXT TO ASSERT";
                        break;

                    // Asserting a property shows the thumbnail host panel with the detail panel
                    // one pixel below it. The detail panel holds the variable list, and
                    // folderCombo is filled with property names.
                    case AAOABObjectAction.ASSERT_PROPERTY_VALUE:
                        thumbnailHostPanel.Visible = true;
                        actionDetailPanel.Visible = true;
                        F2Support.FillVariableCombo(recorderCommand.MyCommand, actionCombo, "", false, false, true, false, true, true);
                        actionCombo.SelectedIndex = 0;
                        actionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                        actionCombo.EnableF2Support = false;
                        actionDetailPanel.Location = new Point(actionDetailPanel.Location.X, thumbnailHostPanel.Location.Y + thumbnailHostPanel.Height + 1);
                        PopulatePropertyCombo();
                        break;

                    // Verify actions only show their caption in the cleared percentage panel.
                    case AAOABObjectAction.VERIFY_ENABLED:
                        ShowStatusMessage("VERIFY ENABLED");
                        break;
                    case AAOABObjectAction.VERIFY_DISABLED:
                        ShowStatusMessage("VERIFY DISABLED");
                        break;

                    // A random string length accepts digits only through OnDigitKeyPress and at
                    // most 4 characters, so 9999 is the largest length that can be typed.
                    case AAOABObjectAction.GET_RANDOM_STRING:

                        ShowStatusMessage("Length");

                        delayTextBox.KeyPress += OnDigitKeyPress;
                        delayTextBox.MaxLength = 4;
                        break;
                    // A random number length gets the same digit filter but no extra limit,
                    // because ResetPanelLayout has set MaxLength back to 0.
                    case AAOABObjectAction.GET_RANDOM_NUMBER:
                        ShowStatusMessage("Length");

                        delayTextBox.KeyPress += OnDigitKeyPress;
                        break;
                    // Only shows the folder panel; its contents are not cleared here.
                    case AAOABObjectAction.UPDATE_OR_INSERT_PROPERTIES_FETCHED:
                        folderPanel.Visible = true;
                        break;

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills folderCombo with the sorted names from the PROPERTYNAME column of
        /// recorderCommand.PropertyInfoTable and selects the first one. If no name passes the
        /// filters, SelectedIndex 0 throws and the combo stays empty.
        /// </summary>
        private void PopulatePropertyCombo()
        {
            try
            {
                folderCombo.Items.Clear();
                List<string> listToSort = recorderCommand.PropertyInfoTable.AsEnumerable().Select(myRow => myRow.Field<string>("PROPERTYNAME")).ToList();
                // Sorting before the loop keeps the combo in sorted order, because items are added
                // in list order.
                listToSort.Sort();

                foreach (string propName in listToSort)
                {
                    // Names outside hideRowName are kept unless the technology is web and the name
                    // is in either HTML exclusion list. A hidden name survives only if it is the
                    // name property and the technology is not in ObejctIdExcludeTech. For example,
                    // a name in HtmlExcludedGetProperties is dropped for web but kept for any
                    // other technology.
                    if (!(recorderCommand.hideRowName.Contains(propName)))
                    {
                        if ((recorderCommand.Technology != AAOABTechnologyType.AAOABTECHNOLOGY_WEB) || (!recorderCommand.HtmlExcludedRows.Contains(propName) && !recorderCommand.HtmlExcludedGetProperties.Contains(propName)))
                            folderCombo.Items.Add(propName);
                    }
                    else
                    {
                        if (propName.Equals(AAOABObjectPropertyName.AAOABPROP_NAME.GetStringValue()) && !recorderCommand.ObejctIdExcludeTech.Contains(recorderCommand.Technology))
                            folderCombo.Items.Add(propName);
                    }
                }
                folderCombo.SelectedIndex = 0;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the cleared percentage panel in front of the other controls, with the message as
        /// its label.
        /// </summary>
        private void ShowStatusMessage(string message)
        {
            percentagePanel.Visible = true;
            percentagePanel.Visible = true;
            ClearPanelInputs(percentagePanel);
            percentagePanel.BringToFront();
            delayLabel.Text = message;
        }

        /// <summary>
        /// Empties direct children only: AATextBox text is blanked and AACombobox items are
        /// removed. Controls nested inside child containers, and other control types, keep their
        /// content.
        /// </summary>
        private void ClearPanelInputs(Control panel)
        {
            try
            {
                foreach (Control child in panel.Controls)
                {
                    if (child is AATextBox)
                    {
                        child.Text = string.Empty;
                    }
                    else if (child is AACombobox)
                    {
                        ((AACombobox)child).Items.Clear();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts every optional panel back to hidden at (9, 57), with default heights, captions and
        /// visibility, so each action in ApplyObjectAction starts from the same layout.
        /// </summary>
        private void ResetPanelLayout()
        {
            try
            {
                actionDetailPanel.Visible = false;
                actionCaptionLabel.Text = "OBJECT TASK";
                actionDetailPanel.Location = new Point(9, 57);
                idPanel.Visible = false;
                idPanel.Height = 93;
                // Set after the detail panel's location is reset, so the ID panel also lands at
                // (9, 57).
                idPanel.Location = actionDetailPanel.Location;
                coordinateYTextBox.Visible = true;
                historyCaptionLabel.Visible = true;
                windowNamePanel.Visible = false;
                percentagePanel.Visible = false;
                percentagePanel.Location = new Point(9, 57);
                delayLabel.Visible = true;
                delayLabel.Text = "TEXT TO INPUT";
                delayTextBox.Location = new Point(2, 24);
                percentagePanel.Height = 46;
                pathLabel.Visible = false;
                valueTextBox.Visible = false;
                pathValueLabel.Visible = false;
                pathValueLabel.Text = "SOURCE";
                actionButton.Visible = false;
                // Detaching here pairs with the handler the random-value actions attach. MaxLength
                // 0 lifts the 4-character limit used for random strings.
                delayTextBox.KeyPress -= OnDigitKeyPress;
                delayTextBox.MaxLength = 0;
                thumbnailHostPanel.Visible = false;
                folderPanel.Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks the repository for the object at the click point within the current avatar; the
        /// repository also returns that object's properties as name and value pairs.
        /// </summary>
        private void OnObjectSearchMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictProp = new System.Collections.Generic.Dictionary<string, string>();
                AAObjectNode objectNodeObtained = avatarRepository.GetSearchedObjectFromXY(avatarInfo.AvatarID, e.X, e.Y, out dictProp);

                // Lightweight avatars skip the property grid: the object is shown directly, and
                // both command buttons are hidden before the panels are laid out.
                if (avatarInfo.AvatarType == Avatar.AvatarTypes.LightWeight)
                {
                    ShowSelectedObject(objectNodeObtained);
                    BrowseButton.Visible = false;
                    FourthCommandButton.Visible = false;
                    
                    LayoutAvatarPanels();
                    return;
                }

                if (dictProp.Count > 0)
                {
                    FramePanel.Visible = true;

                    // isLoaded is false only while the grid is rebound. It is true again before
                    // SelectMatchingRow runs, which returns early when it is false.
                    isLoaded = false;
                    objectGrid.DataSource = new System.Windows.Forms.BindingSource(dictProp, null);
                    isLoaded = true;
                    // Hiding the key column shows only the values while the key cells stay
                    // readable for the match in SelectMatchingRow.
                    if (objectGrid.Columns.Contains("key"))
                    {
                        objectGrid.Columns["key"].Visible = false;
                    }

                    SelectMatchingRow(objectNodeObtained);

                    // The browse button shows only for commands from the SMART recorder; in that
                    // case FourthCommandButton keeps its current visibility.
                    if(commandSource == CommandFrom.SMARTRecorder)
                    BrowseButton.Visible = true;
                    else
                    {
                    BrowseButton.Visible = false;
                    FourthCommandButton.Visible = false;
                    }                       
                }
                else
                {
                    // With no properties, the grid is cleared and the buttons are hidden. The
                    // stored object stays as it was, because ShowSelectedObject is not called on
                    // this path.
                    objectGrid.DataSource = null;
                    BrowseButton.Visible = false;
                    FourthCommandButton.Visible = false;
                    LayoutAvatarPanels();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Selects the grid row whose key equals the AAPROP_ID item name, then shows the node. A
        /// null node, or a grid being rebound, returns without showing anything.
        /// </summary>
        private void SelectMatchingRow(AAObjectNode objectNodeObtained)
        {
            try
            {
                if (objectNodeObtained == null)
                {
                    return;
                }

                if (!isLoaded)
                    return;

                if (objectGrid.Columns.Contains("key"))
                {
                    // Only the first matching row is selected; with no match the grid selection
                    // stays as bound.
                    IEnumerable<int> rowIndex = objectGrid.Rows.Cast<DataGridViewRow>().Where(row => { return (row.Cells["key"].Value != null && row.Cells["key"].Value.Equals(AAObjectItem.GlasStoreName.AAPROP_ID.Item)); }).Select(row => row.Index);
                    if (rowIndex.Count() > 0)
                    {
                        objectGrid.Rows[rowIndex.First()].Selected = true;
                    }
                }

                ShowSelectedObject(objectNodeObtained);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the found node as the current object on recorderCommand and on the form, records
        /// its IDs and images, and updates the preview, window title and caption. A null node
        /// changes nothing, and values set before a failure keep their new values.
        /// </summary>
        private void ShowSelectedObject(AAObjectNode objectNodeObtained)
        {
            try
            {
                if (objectNodeObtained == null)
                {
                    return;
                }
                HighlightObjectRectangle(objectNodeObtained);
                recorderCommand.AAObjNode = objectNodeObtained;

                selectedObjectNode = objectNodeObtained;
                recorderCommand.ObjectId = objectNodeObtained.objNode.UniqueID;

                // UpdateId is looked up from the avatar ID, not from the object's ID.
                recorderCommand.UpdateId = avatarRepository.GetObjectAvtUniqueIdFromID(avatarInfo.AvatarID);
                IsViewerShown = false;
                SetRowVisibility(false,true);
                System.Drawing.Image actualImg;
                System.Drawing.Bitmap croppedImg;
                // Cached images are keyed by the selected value of avatarCombo. Traditional
                // avatars store a crop made by CropImage as ImageFile, and other avatars store the
                // full image; ImageIndicator gets the full image in both cases. Without a cache
                // entry, the object image is fetched by avatar and object ID, and the indicator is
                // the avatar's own image.
                if (avatarImages.ContainsKey(avatarCombo.SelectedValue.ToString()))
                {
                    avatarImages.TryGetValue(avatarCombo.SelectedValue.ToString(), out actualImg);

                    if (avatarInfo.AvatarType == Avatar.AvatarTypes.Traditional)
                    {
                        croppedImg = CropImage((System.Drawing.Bitmap)actualImg);
                        recorderCommand.ImageFile = croppedImg;
                    }
                    else
                    {
                        recorderCommand.ImageFile = (System.Drawing.Bitmap)actualImg;
                    }
                    recorderCommand.ImageIndicator = (System.Drawing.Bitmap)actualImg;
                }
                else
                {
                    recorderCommand.ImageFile = (System.Drawing.Bitmap)avatarRepository.GetObjectImageFromObjectID(avatarInfo.AvatarID, recorderCommand.ObjectId);

                    recorderCommand.ImageIndicator = (System.Drawing.Bitmap)avatarInfo.AvatarImage;

                }

               
                PreviewPicture.BackgroundImage = recorderCommand.ImageFile;
                windowTitleCombo.aaCombobox1.Text = recorderCommand.WindowTitle;

                // For a Java avatar the caption reads "SMART : JAVA(ES)". An empty name clears the
                // caption.
                string type = GetObjectDisplayName();
                if (!string.IsNullOrEmpty(type))
                {
                    MessageLabel.Text = "SMART : " + type + "(ES)";
                }
                else
                {
                    MessageLabel.Text = type;
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Maps the avatar technology to a display name by lowercase substring checks in the order
        /// web, win, java, sap, f2s, mobility, and the first match wins. For example, "JavaWeb"
        /// contains "web" and takes the web branch. No match or any exception yields an empty
        /// string.
        /// </summary>
        private string GetObjectDisplayName()
        {
            try
            {
                string objecttype = string.Empty;
                if (avatarInfo.AvatarTechnology.ToLower().Contains("web"))
                {
                    string name = string.Empty;
                    // Find stops at the first property named "applicationname", and the predicate
                    // copies its value into name. A missing property or an empty value gives "WEB
                    // BROWSER".
                    avatarInfo.FirstChild.objNode.Properties.Find((item) => { if (item.Name.Equals("applicationname")) { name = item.Value; return true; } return false; });
                    if (string.IsNullOrEmpty(name))
                    {
                        objecttype ="WEB BROWSER";
                    }
                    else
                    {
                        objecttype = name;
                    }
                }
                else if (avatarInfo.AvatarTechnology.ToLower().Contains("win"))
                {
                    objecttype = "WINDOWS WPF";
                }
                else if (avatarInfo.AvatarTechnology.ToLower().Contains("java"))
                {
                    objecttype = "JAVA";
                }
                else if (avatarInfo.AvatarTechnology.ToLower().Contains("sap"))
                {
                    objecttype = "SAP";
                }
                else if (avatarInfo.AvatarTechnology.ToLower().Contains("f2s"))
                {
                    objecttype = "F2S";
                }
                else if (avatarInfo.AvatarTechnology.ToLower().Contains("mobility"))
                {
                    objecttype = "MOBILITY";
                }
                return objecttype;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Traditional avatars highlight the object's own rectangle inside the view; other avatars
        /// get a rectangle of the object's size placed at the origin.
        /// </summary>
        private void HighlightObjectRectangle(AAObjectNode objectNodeObtained)
        {
            try
            {
                if (avatarInfo.AvatarType == Avatar.AvatarTypes.Traditional)
                {
                    AvatarView.HighlightedRectangle = new Rectangle(objectNodeObtained.objNode.Left, objectNodeObtained.objNode.Top, objectNodeObtained.objNode.Width, objectNodeObtained.objNode.Height);
                }
                else
                {
                    AvatarView.HighlightedRectangle = new Rectangle(0, 0, objectNodeObtained.objNode.Width, objectNodeObtained.objNode.Height);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives focus to the clicked control. A sender that is not a Control throws in the cast,
        /// and the exception is ignored.
        /// </summary>
        private void SelectControlOnClick(object sender, MouseEventArgs e)
        {
            try
            {
                Control sendingControl = (Control)sender;
                sendingControl.Select();
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches the view to search mode, then shows FourthCommandButton in front so other
        /// controls do not cover it.
        /// </summary>
        private void OnShowSearchClick(object sender, EventArgs e)
        {
            try
            {
                ApplyViewMode("SEARCH");
                FourthCommandButton.Visible = true;
                FourthCommandButton.BringToFront();
            }
            catch
            {

            }
        }
    }
}
