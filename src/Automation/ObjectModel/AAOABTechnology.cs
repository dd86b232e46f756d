namespace Automation.ObjectModel
{
  /// <summary>The technology an object was captured with.</summary>
  public class AAOABTechnology
  {
  }
}
