namespace Automation.ObjectModel
{
  /// <summary>How objects are reached when they are captured.</summary>
  public enum AAOABTechnologyMode
  {
    /// <summary>Through the window they are in.</summary>
    HwndMode
  }
}
