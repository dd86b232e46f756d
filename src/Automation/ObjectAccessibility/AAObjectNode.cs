namespace Automation.ObjectAccessibility
{
  /// <summary>A node of a captured window's object tree.</summary>
  public class AAObjectNode
  {
  }
}
