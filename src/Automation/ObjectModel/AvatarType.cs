namespace Automation.ObjectModel
{
  /// <summary>What an avatar was captured from.</summary>
  public enum AvatarType
  {
    Window
  }
}
