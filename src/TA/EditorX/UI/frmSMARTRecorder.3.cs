/*
 * Copies the current recorder command into the dialog's controls, checks the form when OK is
 * pressed, and turns a typed window title into one that can be used. OnOkClicked runs the main
 * path. It copies the window title and the property grid into recorderCommand, then runs
 * ValidateInputs, and only if that passes, SaveCommandFromControls. ValidateInputs calls smaller
 * validators in a fixed order and stops at the first failure. Most validators show a message, move
 * focus to the field at fault, and switch the play-mode tab when that field lives on another tab.
 * The methods share recorderCommand, playMode and commandSource, and an exception in most helpers
 * is turned into false or an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Automation.Common;
using Automation.ObjectModel;
using Automation.Core.Shared;
using System.Data;
using TA.SMARTRecording;
using Automation.ObjectAccessibility;
using TA.EditorX.UI.Shared;
using TA.CustomControls;


namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : Form
    {
        /// <summary>
        /// Puts values from recorderCommand into controls according to the action. The same control
        /// can hold different command fields: delayTextBox shows TextValue, Index, CsvPath or
        /// PropertyValue depending on the case. Actions not listed leave every control untouched
        /// and still return true. False is returned only when an assignment throws, for example
        /// when recorderCommand is null.
        /// </summary>
        private bool ApplyActionToControls(AAOABObjectAction action)
        {
            try
            {
                switch (action)
                {
                    case AAOABObjectAction.Exist:
                    case AAOABObjectAction.NotExist:
                    case AAOABObjectAction.ExtractData:
                    case AAOABObjectAction.ExtractText:
                    case AAOABObjectAction.Loop:
                    case AAOABObjectAction.Remove:
                    case AAOABObjectAction.CaptureAChange:
                    case AAOABObjectAction.CaptureAnElement:
                    case AAOABObjectAction.CaptureProperty:
                    case AAOABObjectAction.CaptureAWindow:
                        // The assigned variable is shown without its surrounding dollar signs.
                        actionCombo.Text=(GetAssignedVariable());
                        break;
                    case AAOABObjectAction.GetTableCellData:
                        actionCombo.Text=(GetAssignedVariable());
                        rowBox.Text=(recorderCommand.Row);
                        columnBox.Text=(recorderCommand.Column);
                        break;
                    case AAOABObjectAction.GetSelectedItem:
                        actionCombo.Text=(GetAssignedVariable());
                        delayTextBox.Text=(recorderCommand.TextValue);
                        break;

                    case AAOABObjectAction.Click:
                    case AAOABObjectAction.DoubleClick:
                        delayTextBox.Text=(recorderCommand.TextValue);
                        valueTextBox.Text=(recorderCommand.Delay);
                        break;
                    case AAOABObjectAction.Check:
                    case AAOABObjectAction.UnCheck:
                    case AAOABObjectAction.CheckLocalAnchor:
                        // StatusToSet is shown through its ToString form, not through a variable.
                        actionCombo.Text=(recorderCommand.StatusToSet.ToString());
                        break;
                    case AAOABObjectAction.SelectItemByPosition:
                        delayTextBox.Text=(recorderCommand.Index);
                        break;
                    case AAOABObjectAction.SelectAComboboxItem:
                        actionCombo.Text=(recorderCommand.TextValue);
                        break;
                    case AAOABObjectAction.SelectTableRow:
                        coordinateYTextBox.Text=(recorderCommand.TextValue);
                        rowBox.Text=(recorderCommand.Row);
                        columnBox.Text=(recorderCommand.Column);
                        break;
                    case AAOABObjectAction.SelectTableRowByCellValue:
                        sourceTextBox.Text=(recorderCommand.TextValue);
                        findTextBox.Text=(recorderCommand.FindText);
                        break;
                    case AAOABObjectAction.ImportDataFromCsv:
                        delayTextBox.Text=(recorderCommand.CsvPath);
                        break;
                    case AAOABObjectAction.GetProperty:
                        actionCombo.Text=(GetAssignedVariable());
                        // The property combo is filled before folderCombo.Text is set, so the
                        // stored PropertyName is shown after the list is loaded.
                        PopulatePropertyCombo();
                        folderCombo.Text=(recorderCommand.PropertyName);
                        break;
                    case AAOABObjectAction.SetTextboxValue:
                    case AAOABObjectAction.SetText:
                    case AAOABObjectAction.SendNotificationOrMail:
                    case AAOABObjectAction.CaptureAnEmail:
                        delayTextBox.Text=(recorderCommand.PropertyValue);
                        break;
                    case AAOABObjectAction.ExtractDateRange:
                        fromDateBox.Text=(recorderCommand.FromDate);
                        toDateBox.Text=(recorderCommand.ToDate);
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps the name in dollar signs before storing it, so "total" is stored as "$total$".
        /// GetAssignedVariable strips them again. It returns false only when the assignment throws.
        /// </summary>
        private bool SetAssignedVariable(string variableName)
        {
            try
            {
                recorderCommand.AssignToVariable="$" + variableName + "$";
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Trim removes every leading and trailing '$', so "$total$" gives "total" and "$$x$" gives
        /// "x". A null AssignToVariable makes Trim throw, and the result is then an empty string.
        /// </summary>
        private string GetAssignedVariable()
        {
            try
            {
                return recorderCommand.AssignToVariable.Trim(new char[] { '$'});
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Closes the dialog with DialogResult.OK only after both validation and saving succeed.
        /// Otherwise the dialog stays open with whatever message the failing step showed.
        /// </summary>
        private void OnOkClicked(object sender, EventArgs e)
        {
            // The click is ignored while workerThread is still alive, unless avatar mode is
            // selected.
            if (!AvatarRadio.Checked && (workerThread !=null && workerThread.IsAlive))
            {
                return;
            }
            // The title is written to the command before validation, so it stays changed even if
            // validation then fails.
            recorderCommand.WindowTitle=(windowTitleCombo.aaCombobox1.Text);
            // The grid must be copied into PropertyInfoTable first. On the non-SMARTRecorder path,
            // ValidateCheckedRows queries that table for rows with CheckpointStatus set.
            UpdatePropertyTableFromGrid();
            // The && operator short-circuits, so SaveCommandFromControls runs only when
            // ValidateInputs has returned true.
            if (ValidateInputs() && SaveCommandFromControls())
            {
                DialogResult=(DialogResult.OK);
                Close();
            }
        }

        /// <summary>
        /// Assumes grid row i matches table row i. Cells 0 and 4 hold images whose Tag text,
        /// lowercased and compared with a fixed resource string, becomes the CheckedStatus and
        /// CheckpointStatus booleans. Any exception, such as a null Tag or fewer table rows than
        /// grid rows, ends the loop silently. Rows already copied keep their new values and later
        /// rows keep their old ones.
        /// </summary>
        private void UpdatePropertyTableFromGrid()
        {
            try
            {
                for (int i = 0; i < propertyGrid.RowCount; i++)
                {
                    recorderCommand.PropertyInfoTable.Rows[i][TA.SMARTRecording.SMARTRecorderBase.TableColumn.CheckedStatus.ToString()] = ((Image)propertyGrid.Rows[i].Cells[0].Value).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563568));
                    recorderCommand.PropertyInfoTable.Rows[i][TA.SMARTRecording.SMARTRecorderBase.TableColumn.Value.ToString()] = propertyGrid.Rows[i].Cells[TA.SMARTRecording.SMARTRecorderBase.TableColumn.Value.ToString()].Value.ToString();
                    recorderCommand.PropertyInfoTable.Rows[i][TA.SMARTRecording.SMARTRecorderBase.TableColumn.CheckpointStatus.ToString()] = ((Image)propertyGrid.Rows[i].Cells[4].Value).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563580));
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the handle from VisibleWindowList.FindWindow for the given title, passing null
        /// as the first argument.
        /// </summary>
        private int FindWindowHandle(string windowName)
        {
            return VisibleWindowList.FindWindow(null, windowName);
        }
        /// <summary>
        /// Uses windowName when it is given, otherwise the WindowCombo selection. An existing
        /// window title is returned as is. A title with a variable is rejected with a message. A
        /// wildcard title returns the first matching window, so "Invoice*" matching two windows
        /// returns the title of wildCardWin[0]. Any other case shows a message and returns an empty
        /// string.
        /// </summary>
        private string ResolveWindowTitle(string windowName="")
        {
            string title=string.Empty;
            if(!string.IsNullOrEmpty(windowName))
            {
                title=windowName;
            }
            else
            {
                title=WindowCombo.SelectedText;
            }
            if(WindowExists(title))
            {
                return title;
            }
            bool containsVariable=F2Support.IsContainVariable(title,recorderCommand.MyCommand);
            if(containsVariable)
            {
                MessageBox.Show(UIConstants.Msg_VariableCaptureValidation,UIConstants.msg_TitleElveRo,MessageBoxButtons.OK,MessageBoxIcon.Information);
            // Focus moves to the combo only when the title came from it, not when the caller
            // passed windowName.
            if(string.IsNullOrEmpty(windowName))
            {
                WindowCombo.aaCombobox1.Focus();
            }
                return string.Empty;
            }
            bool isWildCard=WindowSource.IsWildCardwindow(title);
            if(isWildCard)
            {
                // GetWildCardWindows fills the shared WindowSource.wildCardWin list, and that list
                // is read right after the call.
                WindowSource.GetWildCardWindows(recorderCommand.MyCommand,title);
                if(WindowSource.wildCardWin.Count>0)
                {
                    title=WindowSource.wildCardWin[0].Title;
                    return title;
                }
            }
            // The message uses the combo's selected text even when the title being checked came
            // from windowName.
            MessageBox.Show(UIConstants.Msg_WildCard.Replace(UIConstants.WildCardMsgTitleElement,WindowCombo.SelectedText),UIConstants.msg_TitleElveRo,MessageBoxButtons.OK,MessageBoxIcon.Information);
            if(string.IsNullOrEmpty(windowName))
            {
                WindowCombo.aaCombobox1.Focus();
            }
            return string.Empty;
        }
        /// <summary>
        /// Works like ResolveWindowTitle but reads windowTitleCombo. A title containing a variable
        /// is accepted and returned unchanged instead of rejected.
        /// </summary>
        private string ResolveComboWindowTitle(string windowName="")
        {
            string title=string.Empty;
            if(!string.IsNullOrEmpty(windowName))
            {
                title=windowName;
            }
            else
            {
                title=windowTitleCombo.SelectedText;
            }
            if(WindowExists(title))
            {
                return title;
            }
            bool containsVariable=F2Support.IsContainVariable(title,recorderCommand.MyCommand);
            if(containsVariable)
            {
                return title;
            }
            bool isWildCard=WindowSource.IsWildCardwindow(title);
            if(isWildCard)
            {
                WindowSource.GetWildCardWindows(recorderCommand.MyCommand,title);
                if(WindowSource.wildCardWin.Count>0)
                {
                    title=WindowSource.wildCardWin[0].Title;
                    return title;
                }
            }
            MessageBox.Show(UIConstants.Msg_WildCard.Replace(UIConstants.WildCardMsgTitleElement,windowTitleCombo.SelectedText),UIConstants.msg_TitleElveRo,MessageBoxButtons.OK,MessageBoxIcon.Information);
            if(string.IsNullOrEmpty(windowName))
            {
                windowTitleCombo.aaCombobox1.Focus();
            }
            return string.Empty;
        }
        /// <summary>
        /// True when VisibleWindowList.FindWindow finds a window with this exact title, or when the
        /// title equals one of the two names checked in IsDesktopWindowName. A null title makes
        /// IsDesktopWindowName throw, and the catch turns that into false.
        /// </summary>
        private bool WindowExists(string windowName)
        {
            IntPtr handle=IntPtr.Zero;
            try
            {
                handle=(IntPtr) VisibleWindowList.FindWindow(null,windowName);
                if(handle!=IntPtr.Zero)
                {
                    return true;
                }
                if(IsDesktopWindowName(windowName))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lowercases both sides and compares the title with two fixed resource strings, so the
        /// match ignores case. A null windowName throws at ToLower.
        /// </summary>
        private bool IsDesktopWindowName(string windowName)
        {
            if(windowName.ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563592).ToLower())||windowName.ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563642).ToLower()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Stops at the first check that fails, and each check shows its own message. Avatar mode
        /// checks the window combo, the number field and the smart object; the other mode checks
        /// the window-title combo. The IntellipFileEditor source then checks only the grid rows.
        /// Other sources also check the action, the coordinates and the repeat count, in that
        /// order.
        /// </summary>
        private bool ValidateInputs()
        {

            // ConfirmAvatarUpdates runs outside the try, so an exception it throws reaches
            // OnOkClicked instead of becoming false.
            if (commandSource == CommandFrom.SMARTRecorder)
                ConfirmAvatarUpdates(true);

            try
            {
                if (AvatarRadio.Checked)
                {
                    if (!ValidateWindowCombo())
                    {
                        return false;
                    }
                    if (!ValidateNumberField())
                    {
                        return false;
                    }
                    if (!ValidateSmartObject())
                    {
                        return false;
                    }
                }
                else
                {
                    if (!ValidateWindowSelection())
                    {
                        return false;
                    }
                }

                if (commandSource == CommandFrom.IntellipFileEditor)
                {
                    if (!ValidateCheckedRows())
                    {
                        return false;
                    }
                }
                else
                {
                    if (!ValidateCheckedRows())
                    {
                        return false;
                    }
                    if (!ValidateActionSelected())
                    {
                        return false;
                    }
                    if (!ValidateCoordinates())
                    {
                        return false;
                    }
                    if (!ValidateRepeatCount())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rejects an empty selection or one equal to a fixed resource string. A title equal to
        /// avatarInfo.WindowTitle is accepted without a window lookup. Any other title must resolve
        /// through ResolveComboWindowTitle, and the resolved title itself is discarded.
        /// </summary>
        private bool ValidateWindowSelection()
        {
            if (windowTitleCombo.SelectedText == string.Empty || windowTitleCombo.SelectedText == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563660))
            {
                MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563802), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                windowTitleCombo.aaCombobox1.Focus();
                return false;
            }
            if (windowTitleCombo.SelectedText == avatarInfo.WindowTitle)
            {
                return true;
            }
            string windowTitle = ResolveComboWindowTitle();
            if (string.IsNullOrEmpty(windowTitle))
                return false;

            return true;
        }

        /// <summary>
        /// NameTextBox must be non-blank and accepted by F2Support.IsNumber. On failure the Object
        /// play mode is applied first, so the field is shown before it gets focus.
        /// </summary>
        private bool ValidateNumberField()
        {
            try
            {
                if (string.IsNullOrEmpty(NameTextBox.Text) || NameTextBox.Text.Trim() == string.Empty || !F2Support.IsNumber(NameTextBox.Text))
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563952), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Object)
                    {
                        tblPlayModeTab.BackgroundImage= Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564066));
                        ApplyPlayMode(PlayMode.Object, false);
                    }
                    NameTextBox.Focus();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Text without a variable is given a default resource value when blank and accepted;
        /// otherwise it must pass IsNumber. Text with a variable goes to
        /// Validation.isValidVariable, and any non-empty string that call returns is treated as an
        /// error.
        /// </summary>
        private bool ValidateDelay()
        {
            try
            {
                if (!F2Support.IsContainVariable(valueTextBox.Text, recorderCommand.MyCommand))
                {
                    if (string.IsNullOrEmpty(valueTextBox.Text.Trim()))
                    {
                        valueTextBox.Text=ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564102);
                        return true;
                    }
                    else if (!F2Support.IsNumber(valueTextBox.Text))
                    {
                        MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564108), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        valueTextBox.Focus();
                        return false;
                    }

                }
                else if (!string.IsNullOrEmpty(Validation.isValidVariable(valueTextBox.Text, UIConstants.msg_TitleElveRo, recorderCommand.MyCommand)))
                {
                    MessageBox.Show(UIConstants.Msg_ValidVarName, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    valueTextBox.Focus();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A blank field is first filled with a default resource value and then checked like typed
        /// input. The value must be a valid variable or a number, and a number must lie from 1 to
        /// 100 inclusive. So "50" passes, while "0" and "150" fail the range check. Failures switch
        /// to the Image play mode so the field can be shown and focused.
        /// </summary>
        private bool ValidateRepeatCount()
        {
            try
            {

                if (string.IsNullOrEmpty(PercentageTextBox.Text) || PercentageTextBox.Text.Trim() == string.Empty)
                {
                    PercentageTextBox.Text =ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564222);
                }
                if (!F2Support.IsValidVariable(PercentageTextBox.Text, recorderCommand.MyCommand) &&
                    !F2Support.IsNumber(PercentageTextBox.Text))
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564232),
                        UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Image)
                    {
                        tblPlayModeTab.BackgroundImage= Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564310));
                        ApplyPlayMode(PlayMode.Image, false);
                    }
                    PercentageTextBox.Focus();
                    return false;
                }

                // A variable is taken as it is; only a number is checked against the range.
                if (!F2Support.IsValidVariable(PercentageTextBox.Text, recorderCommand.MyCommand) &&
                    (Convert.ToInt64(PercentageTextBox.Text) < 1 || Convert.ToInt64(PercentageTextBox.Text) > 100))
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564344), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Image)
                    {
                        tblPlayModeTab.BackgroundImage= Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564448));
                        ApplyPlayMode(PlayMode.Image, false);
                    }
                    PercentageTextBox.Focus();
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// At least one visible grid row must carry the checked image tag; hidden rows are ignored.
        /// There is no try here, so a cell value that is not an Image throws, and the exception
        /// reaches ValidateInputs, whose catch returns false.
        /// </summary>
        private bool ValidateCheckedRows()
        {
            bool isSelected = false;
            foreach (DataGridViewRow row in this.propertyGrid.Rows)
            {
                if (row.Visible)
                {
                    if (((Image)row.Cells[0].Value).Tag.ToString().ToLower().Equals(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564482)) == true)
                    {
                        isSelected = true;
                        break;
                    }
                }
            }
            if (isSelected == false)
            {
                MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564494), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (commandSource != CommandFrom.SMARTRecorder)
            {
                // Only for sources other than SMARTRecorder, and only when the command group
                // starts with a fixed resource prefix. At least one table row must then match a
                // filter made of the CheckpointStatus column name, a resource string and true,
                // which ToString renders as "True".
                if (recorderCommand.MyCommand.Group.ToLower().StartsWith(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564584)))
                {
                    System.Data.DataRow[] t = recorderCommand.PropertyInfoTable.Select(((TA.SMARTRecording.SMARTRecorderBase.TableColumn.CheckpointStatus).ToString() + ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564608) + true));
                    if (t.Count() <= 0)
                    {
                        MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564618), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rejects a selection that is blank after trimming, or one equal to a fixed resource
        /// string.
        /// </summary>
        private bool ValidateWindowCombo()
        {
            try
            {
                if (WindowCombo.SelectedText.Trim() == string.Empty || WindowCombo.SelectedText == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564690))
                {
                    MessageBox.Show(UIConstants.Msg_SelectCorrectWin, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    WindowCombo.aaCombobox1.Focus();
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks X, then Y. Each must be non-blank and, after trimming, either a valid variable or
        /// a number. Each failure switches to the Coordinate play mode before focusing the box at
        /// fault.
        /// </summary>
        private bool ValidateCoordinates()
        {
            try
            {
                if (string.IsNullOrEmpty(MouseXTextBox.Text) || MouseXTextBox.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564832), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Coordinate)
                    {
                        tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564900));
                        ApplyPlayMode(PlayMode.Coordinate, false);
                    }
                    MouseXTextBox.Focus();
                    return false;
                }
                if (!F2Support.IsValidVariable(MouseXTextBox.Text.Trim(), recorderCommand.MyCommand) &&
                    !F2Support.IsNumber(MouseXTextBox.Text.Trim()))
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(564944), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Coordinate)
                    {
                        tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565012));
                        ApplyPlayMode(PlayMode.Coordinate, false);
                    }
                    MouseXTextBox.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(MouseYTextBox.Text) || MouseYTextBox.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565056), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Coordinate)
                    {
                        tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565124));
                        ApplyPlayMode(PlayMode.Coordinate, false);
                    }
                    MouseYTextBox.Focus();
                    return false;
                }
                if (!F2Support.IsValidVariable(MouseYTextBox.Text.Trim(), recorderCommand.MyCommand) &&
                    !F2Support.IsNumber(MouseYTextBox.Text.Trim()))
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565168), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (playMode != PlayMode.Coordinate)
                    {
                        tblPlayModeTab.BackgroundImage = Automation.Common.Routines.GetImage(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565236));
                        ApplyPlayMode(PlayMode.Coordinate, false);
                    }
                    MouseYTextBox.Focus();
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The command must have an AASmartObject, and that object's SmartObject must also be
        /// non-null.
        /// </summary>
        private bool ValidateSmartObject()
        {
            try
            {
                if (recorderCommand.AASmartObject == null || recorderCommand.AASmartObject.SmartObject == null)
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565280), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fails when the combo text equals a fixed resource string. The text is compared as it is,
        /// with no trimming.
        /// </summary>
        private bool ValidateActionSelected()
        {
            try
            {
                if (actionTypeCombo.Text == ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565392))
                {
                    MessageBox.Show(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565422), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    actionTypeCombo.Focus();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Marks as handled, and so drops, every typed character that is neither a digit nor a
        /// control character. Backspace still works, while letters, minus signs and decimal points
        /// are dropped.
        /// </summary>
        private void OnDigitKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Rebuilds the action combo from the current play mode. Object mode asks recorderCommand
        /// for the actions of its ObjectType and Technology, or of the smart-object type when
        /// ObjectType is empty. Other modes use the image and mouse action list. An exception is
        /// swallowed, which can leave the combo empty or only partly filled.
        /// </summary>
        private void LoadActionItems()
        {
            try
            {
                actionTypeCombo.Items.Clear();
                List<string> actionList = new List<string>();
                if (playMode == PlayMode.Object)
                {
                    if (string.IsNullOrEmpty(recorderCommand.ObjectType))
                    {
                        // StringEnum.GetStringValue turns the enum member into the string key that
                        // GetActionList takes.
                        actionList = recorderCommand.GetActionList(StringEnum.GetStringValue(AAOABObjectType.AASmartObject), AAOABTechnologyType.AASmartTechnology);
                    }
                    else
                    {
                        actionList = recorderCommand.GetActionList(recorderCommand.ObjectType, recorderCommand.Technology);
                    }
                }
                else
                {
                    actionList = recorderCommand.GetActionForImageOrMouse();
                }

                // A fixed resource entry always goes first, ahead of the real actions.
                actionTypeCombo.Items.Add(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565474));

                foreach (string action in actionList)
                {
                    actionTypeCombo.Items.Add(action);
                }


                // Index 0 selects that leading entry, so no real action starts out selected.
                actionTypeCombo.SelectedIndex = 0;

            }
            catch
            {


            }
        }
    }
}
