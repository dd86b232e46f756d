using System;
using System.Collections.Generic;
using Automation.Core.TaskModel.CommandModel;
using DesktopHost;

namespace TA.EditorX.UI.Shared
{
  /// <summary>The windows open on the desktop, as the editors list and find them.</summary>
  public class VisibleWindowList
  {
    /// <summary>Set while a form of the editor hides itself (and its owner) to capture a window.</summary>
    public static bool hasOwner;

    /// <summary>
    /// The titles of the visible top-level windows, in desktop order, each once, without the
    /// excluded titles.
    /// </summary>
    public List<string> FillWindows(ICommand command, bool includeEditorWindows, List<string> excludedTitles)
    {
      List<string> titles = new List<string>();
      foreach (IntPtr window in X11Desktop.GetTopLevelWindows())
      {
        string title = X11Desktop.GetWindowText(window);
        if (title.Trim().Length > 0 && !titles.Contains(title) && (excludedTitles == null || !excludedTitles.Contains(title)))
        {
          titles.Add(title);
        }
      }
      return titles;
    }

    /// <summary>The handle of the first visible window with that class (when given) and title; 0 if none.</summary>
    public static int FindWindow(string className, string title)
    {
      return X11Desktop.FindWindow(className, title).ToInt32();
    }
  

    /// <summary>Raises the window with that class (when given) and title above the others.</summary>
    public void BringToFront(string className, string title)
    {
      IntPtr window = X11Desktop.FindWindow(className, title);
      if (window != IntPtr.Zero)
      {
        X11Desktop.SetForegroundWindow(window);
        System.Windows.Forms.Application.DoEvents();
      }
    }

    /// <summary>Shows (show = true) or hides the application's main form around a capture.</summary>
    public void ShowHideMainWindow(bool show)
    {
      if (System.Windows.Forms.Application.OpenForms.Count > 0)
      {
        System.Windows.Forms.Form main = System.Windows.Forms.Application.OpenForms[0];
        if (!main.InvokeRequired && !main.IsDisposed && !main.Modal)
        {
          main.Visible = show;
        }
      }
    }
  }
}
