namespace Automation.Core.TaskModel.WindowModel
{
  /// <summary>A window that a command or an avatar refers to.</summary>
  public class WindowStructure
  {
    /// <summary>The window's title.</summary>
    public string Title;
  }
}
