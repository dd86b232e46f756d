namespace TA.EditorX.UI
{
  /// <summary>The window helper of the command editors.</summary>
  public class Window
  {
  }
}
