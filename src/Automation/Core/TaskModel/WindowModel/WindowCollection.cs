using System.Collections.Generic;

namespace Automation.Core.TaskModel.WindowModel
{
    /// <summary>
    /// The windows that a task's commands refer to. A command keeps a window's indicator (its
    /// number in this list, from 1) in place of the window itself.
    /// </summary>
    public class WindowCollection
    {
        private readonly List<WindowStructure> windows = new List<WindowStructure>();

        /// <summary>
        /// The indicator of the window with the title of <paramref name="window"/>; a window the
        /// task does not know yet is added.
        /// </summary>
        public string GetIndicator(WindowStructure window)
        {
            int index = windows.FindIndex(w => w.Title == window.Title);
            if (index < 0)
            {
                windows.Add(window);
                index = windows.Count - 1;
            }
            return (index + 1).ToString();
        }

        /// <summary>The window of an indicator, or null when the task has no such window.</summary>
        public WindowStructure GetWindow(string indicator)
        {
            int index;
            if (int.TryParse(indicator, out index) && index >= 1 && index <= windows.Count)
            {
                return windows[index - 1];
            }
            return null;
        }
    }
}
