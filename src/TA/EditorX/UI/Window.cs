using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.WindowModel;
using TA.CustomControls;
using TA.EditorX.UI.Shared;

namespace TA.EditorX.UI
{
    /// <summary>
    /// The window helper of the command editors: the list of open windows a command can work in,
    /// the task's window indicators, and titles with wildcards ('*' for any text).
    /// </summary>
    public class Window
    {
        #region Fields
        /// <summary>The position in the window list that <see cref="GetIndxFromWinCombo"/> found.</summary>
        public int indx = -1;

        /// <summary>The open windows that the last <see cref="GetWildCardWindows"/> matched.</summary>
        public List<WindowStructure> wildCardWin = new List<WindowStructure>();
        #endregion

        #region Window list
        /// <summary>The titles of the open windows, less the excluded ones.</summary>
        public List<string> FillWindows(ICommand command, bool includeEditorWindows, List<string> excludedTitles)
        {
            return new VisibleWindowList().FillWindows(command, includeEditorWindows, excludedTitles);
        }

        /// <summary>Whether a window of that title is in the window list.</summary>
        public bool IsWindowExists(ICommand command, AAComboRefresh combo, string title, bool includeEditorWindows, List<string> excludedTitles)
        {
            return !string.IsNullOrEmpty(title) && FillWindows(command, includeEditorWindows, excludedTitles).Contains(title);
        }

        /// <summary>
        /// Sets <see cref="indx"/> to the position of the combo's text among its items; true when
        /// the text is one of them.
        /// </summary>
        public bool GetIndxFromWinCombo(AAComboRefresh combo)
        {
            indx = combo.aaCombobox1.Items.IndexOf(combo.SelectedText);
            return indx >= 0;
        }

        /// <summary>
        /// The task's indicator of the window at <paramref name="index"/> in the window list when
        /// <paramref name="inList"/>; otherwise that of <paramref name="title"/>, "0" for none.
        /// </summary>
        public string GetWindowIndicatorFromIndx(int index, bool inList, ICommand command, bool includeEditorWindows, bool reserved, string title, List<string> excludedTitles)
        {
            List<string> windows = FillWindows(command, includeEditorWindows, excludedTitles);
            if (inList && index >= 0 && index < windows.Count)
            {
                title = windows[index];
            }
            if (string.IsNullOrEmpty(title))
            {
                return "0";
            }
            return command.ParentTask.Windows.GetIndicator(new WindowStructure { Title = title });
        }

        /// <summary>The position in the window list of the task's window of that indicator, -1 for none.</summary>
        public int GetWindowIndex(string indicator, ICommand command, List<string> excludedTitles)
        {
            WindowStructure window = command.ParentTask.Windows.GetWindow(indicator);
            return window == null ? -1 : FillWindows(command, false, excludedTitles).IndexOf(window.Title);
        }
        #endregion

        #region Wildcards
        /// <summary>Whether the title holds a wildcard.</summary>
        public bool IsWildCardwindow(string title)
        {
            return !string.IsNullOrEmpty(title) && title.Contains("*");
        }

        /// <summary>Fills <see cref="wildCardWin"/> with the open windows whose titles match the pattern.</summary>
        public void GetWildCardWindows(ICommand command, string title)
        {
            Regex pattern = new Regex("^" + Regex.Escape(title).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
            wildCardWin = FillWindows(command, false, new List<string>())
                .Where(t => pattern.IsMatch(t))
                .Select(t => new WindowStructure { Title = t })
                .ToList();
        }

        /// <summary>
        /// The task's indicator of a wildcard title that matches an open window; empty when the
        /// title has no wildcard or matches none.
        /// </summary>
        public string GetwildCardInd(ICommand command, string title)
        {
            if (!IsWildCardwindow(title))
            {
                return string.Empty;
            }
            GetWildCardWindows(command, title);
            if (wildCardWin.Count == 0)
            {
                return string.Empty;
            }
            return command.ParentTask.Windows.GetIndicator(new WindowStructure { Title = title });
        }
        #endregion
    }
}
