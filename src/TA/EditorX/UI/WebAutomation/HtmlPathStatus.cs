namespace TA.EditorX.UI.WebAutomation
{
  /// <summary>How far an element's HTML path was resolved.</summary>
  public enum HtmlPathStatus
  {
    None
  }
}
