/*
 * Checks what the user entered on the recorder form and copies it into the command being recorded.
 * ApplyWindowSelection turns the window title chosen in a combo into window parameters on
 * recorderCommand.MyCommand. It tries, in order, an existing window, then text holding a variable
 * (through a window-list dialog), then a wildcard indicator. TrySetCommandFromAction switches on
 * the chosen action, runs that action's Validate helpers, if it has any, and copies control text
 * into recorderCommand fields only once they pass. Each validator shows a message box on failure,
 * often moves focus to the control at fault, and returns false.
 */
using TA.EditorX.UI;

namespace TA.EditorX.UI
{
	using Automation.ObjectAccessibility;
	using Automation.ObjectModel;
	using Microsoft.Win32;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Resources;
	using System.Windows.Forms;
	using ProcessMemory;
	using TA.CustomControls;
	using TA.SMARTRecording;

	public partial class frmSMARTRecorder : Form
	{
		#region Methods

		/// <summary>
		/// Returns true when the selection was written to the command or accepted as typed. Returns
		/// false after showing the wildcard message and moving focus to c.aaCombobox1.
		/// </summary>
		private bool ApplyWindowSelection(AAComboRefresh c)
		{
			// First case: the text names an existing window, with ExcludedWindowTitles left out of
			// the search. The same test runs again further down, once the wildcard lookup has
			// failed.
			if (WindowSource.IsWindowExists(recorderCommand.MyCommand, c, c.SelectedText, false, ExcludedWindowTitles))
			{
				// Wnd receives the selected text, except when that text both starts and ends with
				// the two resource markers; then it receives an empty string.
				recorderCommand.MyCommand.SetParameter(MouseClk.Wnd.ToString(), c.SelectedText.StartsWith(ProcessMemoryPatcher.DecryptStringResource(562094)) && c.SelectedText.EndsWith(ProcessMemoryPatcher.DecryptStringResource(562110)) ? string.Empty : c.SelectedText);
				// The boolean from GetIndxFromWinCombo becomes the second argument of
				// GetWindowIndicatorFromIndx. WindowSource.indx is read right after that call. The
				// two branches differ only in that flag.
				if (WindowSource.GetIndxFromWinCombo(c))
				{
					recorderCommand.MyCommand.SetParameter(MouseClk.WndInd.ToString(), WindowSource.GetWindowIndicatorFromIndx(WindowSource.indx, true, recorderCommand.MyCommand, false, false, string.Empty, ExcludedWindowTitles));
				}
				else
				{
					recorderCommand.MyCommand.SetParameter(MouseClk.WndInd.ToString(), WindowSource.GetWindowIndicatorFromIndx(WindowSource.indx, false, recorderCommand.MyCommand, false, false, string.Empty, ExcludedWindowTitles));
				}
				return true;
			}
			// When no window matched and the text holds a variable, the user picks a window in
			// frmWindowList. Its Title is then overwritten with the typed text before the
			// indicator is built, so the stored indicator carries the variable text rather than
			// the picked window's title.
			if (F2Support.IsContainVariable(c.SelectedText, recorderCommand.MyCommand))
			{
				frmWindowList frmWindowList = new frmWindowList(recorderCommand.MyCommand, ExcludedWindowTitles);
				if (frmWindowList.ShowDialog() == DialogResult.OK)
				{
					frmWindowList.SelectedWindowStruct.Title = c.SelectedText;
					recorderCommand.MyCommand.SetParameter(MouseClk.WndInd.ToString(), recorderCommand.MyCommand.ParentTask.Windows.GetIndicator(frmWindowList.SelectedWindowStruct));
					return true;
				}
				// Cancelling the dialog shows the wildcard message, with the typed text put in
				// place of the title placeholder, and the method returns false.
				MessageBox.Show(UIConstants.Msg_WildCard.Replace(UIConstants.WildCardMsgTitleElement, c.SelectedText), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				c.aaCombobox1.Focus();
				return false;
			}
			// Third case: GetwildCardInd derives an indicator from the text, and a non-empty
			// result is stored as WndInd. currentWindowTitle is a field, so this result stays on
			// the form after the method returns.
			currentWindowTitle = WindowSource.GetwildCardInd(recorderCommand.MyCommand, c.SelectedText);
			if (!string.IsNullOrEmpty(currentWindowTitle))
			{
				recorderCommand.MyCommand.SetParameter(MouseClk.WndInd.ToString(), currentWindowTitle);
				return true;
			}
			// Reached only when the wildcard lookup returned null or empty.
			if (!WindowSource.IsWindowExists(recorderCommand.MyCommand, c, c.SelectedText, false, ExcludedWindowTitles))
			{
				// Only a combo drawn in red is treated as an invalid title; any other colour
				// accepts the text as typed without setting an indicator. The test compares the
				// colour of the combo box that the mismatch marks in red.
				if (windowTitleCombo.aaCombobox1.ForeColor.ToArgb() != Color.Red.ToArgb())
				{
					return true;
				}
				MessageBox.Show(UIConstants.Msg_WildCard.Replace(UIConstants.WildCardMsgTitleElement, c.SelectedText), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				c.aaCombobox1.Focus();
				return false;
			}
			// If the window is found on this second check, the indicator is built exactly as in
			// the first case, but Wnd is not set again here.
			if (WindowSource.GetIndxFromWinCombo(c))
			{
				recorderCommand.MyCommand.SetParameter(MouseClk.WndInd.ToString(), WindowSource.GetWindowIndicatorFromIndx(WindowSource.indx, true, recorderCommand.MyCommand, false, false, string.Empty, ExcludedWindowTitles));
			}
			else
			{
				recorderCommand.MyCommand.SetParameter(MouseClk.WndInd.ToString(), WindowSource.GetWindowIndicatorFromIndx(WindowSource.indx, false, recorderCommand.MyCommand, false, false, string.Empty, ExcludedWindowTitles));
			}
			return true;
		}

		/// <summary>
		/// Actions not listed in the switch set nothing and return true. A failed validator returns
		/// false before its case writes anything. Any exception thrown inside the switch is caught
		/// and reported as false, with no message.
		/// </summary>
		private bool TrySetCommandFromAction(AAOABObjectAction Action)
		{
			try
			{
				switch (Action)
				{
				case AAOABObjectAction.CheckBoxGetState:
				case AAOABObjectAction.RadioGetState:
				case AAOABObjectAction.ComboBoxSelectedItemGetText:
				case AAOABObjectAction.ComboBoxItemGetText:
				case AAOABObjectAction.ComboBoxGetItems:
				case AAOABObjectAction.ComboBoxSetSelected:
				case AAOABObjectAction.ComboBoxIsItemEnabled:
				case AAOABObjectAction.ComboBoxDelete:
				case AAOABObjectAction.ComboBoxDeleteAll:
				case AAOABObjectAction.ComboBoxGetItemCount:
					// For these actions, actionCombo's text is the variable name passed to
					// SetAssignedVariable. The only check is ValidateVariableSelected.
					if (!ValidateVariableSelected())
					{
						return false;
					}
					SetAssignedVariable(actionCombo.Text);
					break;
				// Needs a variable plus non-empty rowBox and columnBox text, which are stored
				// unparsed as Row and Column.
				case AAOABObjectAction.ChunkGetElementValue:
					if (!ValidateVariableSelected())
					{
						return false;
					}
					if (!ValidateRowColumn())
					{
						return false;
					}
					SetAssignedVariable(actionCombo.Text);
					recorderCommand.Row = rowBox.Text;
					recorderCommand.Column = columnBox.Text;
					break;
				// Needs a variable and non-empty delayTextBox text, which becomes TextValue.
				case AAOABObjectAction.TableGetValue:
					if (!ValidateVariableSelected())
					{
						return false;
					}
					if (!ValidateTextValue())
					{
						return false;
					}
					SetAssignedVariable(actionCombo.Text);
					recorderCommand.TextValue = delayTextBox.Text;
					break;
				case AAOABObjectAction.WaitForImage:
				case AAOABObjectAction.WaitForImageText:
					if (!ValidateInputRequired())
					{
						return false;
					}
					if (!ValidateDelay())
					{
						return false;
					}
					// The mapping crosses the control names: delayTextBox text goes to TextValue
					// and valueTextBox text goes to Delay.
					recorderCommand.TextValue = delayTextBox.Text;
					recorderCommand.Delay = valueTextBox.Text;
					break;
				case AAOABObjectAction.CheckBoxIsChecked:
				case AAOABObjectAction.CheckBoxIsEnabled:
				case AAOABObjectAction.RadioIsChecked:
				{
					try
					{
						// The action's name is parsed as a MyConstants.CheckBoxStatus member and
						// cast to SMARTRecorderBase.CheckBoxStatus. If parsing throws, the inner
						// catch leaves StatusToSet unchanged and the method still returns true.
						recorderCommand.StatusToSet = (SMARTRecorderBase.CheckBoxStatus)Enum.Parse(typeof(MyConstants.CheckBoxStatus), Action.ToString());
						break;
					}
					catch
					{
						break;
					}
				}
				case AAOABObjectAction.GetCSVData:
					if (!ValidateIndexInput())
					{
						return false;
					}
					recorderCommand.Index = delayTextBox.Text;
					break;
				case AAOABObjectAction.GetCSVRowCount:
					if (!ValidateGetCSVRowCount())
					{
						return false;
					}
					// actionCombo text is the value here, stored as TextValue after only an
					// emptiness check.
					recorderCommand.TextValue = actionCombo.Text;
					break;
				case AAOABObjectAction.WriteToCSV:
					if (!ValidateValueRowColumn())
					{
						return false;
					}
					// The value to write comes from coordinateYTextBox; row and column are stored
					// as raw text.
					recorderCommand.TextValue = coordinateYTextBox.Text;
					recorderCommand.Row = rowBox.Text;
					recorderCommand.Column = columnBox.Text;
					break;
				case AAOABObjectAction.ReadFileContent:
					if (!ValidateFindText())
					{
						return false;
					}
					recorderCommand.TextValue = sourceTextBox.Text;
					recorderCommand.FindText = findTextBox.Text;
					break;
				case AAOABObjectAction.SetTemporaryPath:
					if (!ValidateCsvPath())
					{
						return false;
					}
					recorderCommand.CsvPath = delayTextBox.Text;
					break;
				case AAOABObjectAction.StatusBarText:
					if (!ValidatePropertyName())
					{
						return false;
					}
					if (!ValidateVariableSelected())
					{
						return false;
					}
					SetAssignedVariable(actionCombo.Text);
					recorderCommand.PropertyName = folderCombo.Text;
					break;
				case AAOABObjectAction.GetMonthNumber:
					if (!ValidateMonthInput())
					{
						return false;
					}
					// Each of the four date actions stores its own fixed resource string as
					// PropertyName and delayTextBox text as PropertyValue. They differ only in
					// that string and in their validator.
					recorderCommand.PropertyName = ProcessMemoryPatcher.DecryptStringResource(562120);
					recorderCommand.PropertyValue = delayTextBox.Text;
					break;
				case AAOABObjectAction.AddDateRange:
					if (!ValidateNumericInput())
					{
						return false;
					}
					recorderCommand.PropertyName = ProcessMemoryPatcher.DecryptStringResource(562134);
					recorderCommand.PropertyValue = delayTextBox.Text;
					break;
				case AAOABObjectAction.AddDateRangeBusinessDays:
					if (!ValidateNumericInput())
					{
						return false;
					}
					recorderCommand.PropertyName = ProcessMemoryPatcher.DecryptStringResource(562154);
					recorderCommand.PropertyValue = delayTextBox.Text;
					break;
				case AAOABObjectAction.DateDifference:
					if (!ValidateDateValue())
					{
						return false;
					}
					recorderCommand.PropertyName = ProcessMemoryPatcher.DecryptStringResource(562166);
					recorderCommand.PropertyValue = delayTextBox.Text;
					break;
				case AAOABObjectAction.GetDateRange:
					if (!ValidateDateRange())
					{
						return false;
					}
					// The dates are stored as typed. When either one holds a variable,
					// ValidateDateRange skips the order check.
					recorderCommand.FromDate = fromDateBox.Text;
					recorderCommand.ToDate = toDateBox.Text;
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
		/// Index 0 is never accepted, and neither is one fixed resource text, whatever its index.
		/// </summary>
		private bool ValidateVariableSelected()
		{
			if (actionCombo.SelectedIndex == 0 || actionCombo.Text == ProcessMemoryPatcher.DecryptStringResource(562178))
			{
				MessageBox.Show(UIConstants.Msg_VariableValidation, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		private bool ValidatePropertyName()
		{
			// The Trim test rejects text made only of whitespace, which IsNullOrEmpty alone would
			// let through.
			if (string.IsNullOrEmpty(folderCombo.Text) || string.IsNullOrEmpty(folderCombo.Text.Trim()))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562228), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				folderCombo.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates that the input text is not empty.
		/// </summary>
		/// <returns>returns true if it is valid.</returns>
		private bool ValidateInputText()
		{
			// ValidateDateValue, ValidateMonthInput and ValidateNumericInput call this first, so
			// their later checks always see non-blank text.
			if (string.IsNullOrEmpty(delayTextBox.Text) || string.IsNullOrEmpty(delayTextBox.Text.Trim()))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562300), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				delayTextBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Accepts text that either holds a variable or passes F2Support.IsDate.
		/// </summary>
		private bool ValidateDateValue()
		{
			if (!ValidateInputText())
			{
				return false;
			}
			if (!(F2Support.IsContainVariable(delayTextBox.Text, recorderCommand.MyCommand) || F2Support.IsDate(delayTextBox.Text)))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562366), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				delayTextBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// These emptiness checks do not trim, so whitespace-only text goes on to the IsDate test
		/// and fails there with the date message.
		/// </summary>
		private bool ValidateDateRange()
		{
			bool isVariable = false;
			if (string.IsNullOrEmpty(fromDateBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562432), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				fromDateBox.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(toDateBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562498), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				toDateBox.Focus();
				return false;
			}
			// isVariable becomes true if either box holds a variable. Only when both are literal
			// dates does the method parse them and compare their order.
			isVariable = false;
			if (!F2Support.IsContainVariable(fromDateBox.Text, recorderCommand.MyCommand))
			{
				if (!F2Support.IsDate(fromDateBox.Text))
				{
					MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562564), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
					fromDateBox.Focus();
					return false;
				}
			}
			else
			{
				isVariable = true;
			}
			if (!F2Support.IsContainVariable(toDateBox.Text, recorderCommand.MyCommand))
			{
				if (!F2Support.IsDate(toDateBox.Text))
				{
					MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562630), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
					toDateBox.Focus();
					return false;
				}
			}
			else
			{
				isVariable = true;
			}
			if (!isVariable)
			{
				DateTime toDate = ParseDate(toDateBox.Text);
				DateTime fromDate = ParseDate(fromDateBox.Text);
				TimeSpan diff = toDate - fromDate;
				// Example: a from date five days after the to date gives diff.Days = -5 and is
				// rejected. Equal dates give 0 and pass.
				int numberOfDays = diff.Days;
				if (numberOfDays < 0)
				{
					MessageBox.Show(UIConstants.MsgCheckDateValidation, UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
					toDateBox.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Parses the trimmed text against two fixed formats under a fixed culture. Passing false
		/// as the second CultureInfo argument stops the user's regional overrides from changing the
		/// result. DateTime.ParseExact throws FormatException if neither format matches.
		/// </summary>
		private DateTime ParseDate(string value)
		{
			IFormatProvider provider = new CultureInfo(ProcessMemoryPatcher.DecryptStringResource(562696), false);
			return DateTime.ParseExact(value.Trim(), new[] { ProcessMemoryPatcher.DecryptStringResource(562710), ProcessMemoryPatcher.DecryptStringResource(562730) }, provider,
					DateTimeStyles.None);
		}

		/// <summary>
		/// Checks run in order: variable text, then a number from 1 to 12, then three-character
		/// text against one month format, then any other text against a second format. Example: "7"
		/// passes as a number. "13" fails the range, has length 2, so it is tried against the
		/// second format and gets that message.
		/// </summary>
		private bool ValidateMonthInput()
		{
			if (!ValidateInputText())
			{
				return false;
			}
			if (F2Support.IsContainVariable(delayTextBox.Text, recorderCommand.MyCommand))
			{
				return true;
			}

			if (F2Support.IsNumber(delayTextBox.Text) && Convert.ToInt16(delayTextBox.Text) > 0 && Convert.ToInt16(delayTextBox.Text) <= 12)
			{
				return true;
			}
			// Text of exactly three characters is compared only against the short format and never
			// reaches the second format check.
			if (delayTextBox.Text.Length == 3)
			{
				if (MatchesMonthName(ProcessMemoryPatcher.DecryptStringResource(562746), delayTextBox.Text))
				{
					return true;
				}
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562756), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				delayTextBox.Focus();
				return false;
			}
			if (!MatchesMonthName(ProcessMemoryPatcher.DecryptStringResource(562822), delayTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562834), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				delayTextBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Formats the current date and the next eleven months with dateFormat, so each of the
		/// twelve months is produced once. Each result is compared case-insensitively with
		/// delayTextBox's trimmed text. Starting on 31 January gives 28 or 29 February, then 28
		/// March; the month still moves by one each step.
		/// </summary>
		private bool MatchesMonthName(string dateFormat, string value)
		{
			DateTime dt = DateTime.Now;
			for (int i = 0; i < 12; i++)
			{
				if (dt.ToString(dateFormat).ToLower().Equals(delayTextBox.Text.ToLower().Trim()))
				{
					return true;
				}
				else
				{
					dt = dt.AddMonths(1);
				}
			}
			return false;
		}

		/// <summary>
		/// Accepts non-blank text that either holds a variable or passes F2Support.IsNumber.
		/// </summary>
		private bool ValidateNumericInput()
		{
			if (!ValidateInputText())
			{
				return false;
			}
			if (!F2Support.IsContainVariable(delayTextBox.Text, recorderCommand.MyCommand) && !F2Support.IsNumber(delayTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562900), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				delayTextBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// This and the validators below test only for null or empty text, without trimming, and
		/// none of them moves focus. Both row and column must be present.
		/// </summary>
		private bool ValidateRowColumn()
		{
			if (string.IsNullOrEmpty(rowBox.Text) || string.IsNullOrEmpty(columnBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(562966), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks delayTextBox, as ValidateInputRequired, ValidateIndexInput and ValidateCsvPath
		/// also do; they differ only in the message shown.
		/// </summary>
		private bool ValidateTextValue()
		{
			if (string.IsNullOrEmpty(delayTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563032), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		private bool ValidateInputRequired()
		{
			if (string.IsNullOrEmpty(delayTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563098), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		private bool ValidateIndexInput()
		{
			if (string.IsNullOrEmpty(delayTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563164), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unlike ValidateVariableSelected, this test only requires actionCombo text to be
		/// non-empty and does not reject index 0.
		/// </summary>
		private bool ValidateGetCSVRowCount()
		{
			if (string.IsNullOrEmpty(actionCombo.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563270), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The value, row and column must all be non-empty. One message covers any that are
		/// missing.
		/// </summary>
		private bool ValidateValueRowColumn()
		{
			if (string.IsNullOrEmpty(coordinateYTextBox.Text) || string.IsNullOrEmpty(rowBox.Text) || string.IsNullOrEmpty(columnBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563366), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Both the source text and the find text must be non-empty.
		/// </summary>
		private bool ValidateFindText()
		{
			if (string.IsNullOrEmpty(sourceTextBox.Text) || string.IsNullOrEmpty(findTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563432), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only non-empty text is required. The path itself is not checked here.
		/// </summary>
		private bool ValidateCsvPath()
		{
			if (string.IsNullOrEmpty(delayTextBox.Text))
			{
				MessageBox.Show(ProcessMemoryPatcher.DecryptStringResource(563498), UIConstants.msg_TitleElveRo, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}
		#endregion Methods
	}
}
