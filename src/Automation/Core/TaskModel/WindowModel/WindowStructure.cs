namespace Automation.Core.TaskModel.WindowModel
{
  /// <summary>A window that a command or an avatar refers to.</summary>
  public class WindowStructure
  {
    /// <summary>The window's title.</summary>
    public string Title;

    /// <summary>The window's class.</summary>
    public string ClassName;

    /// <summary>The path of the program that shows the window.</summary>
    public string ApplicationPath;
  }
}
