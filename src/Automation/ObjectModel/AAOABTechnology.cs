namespace Automation.ObjectModel
{
  /// <summary>The technology an object was captured with.</summary>
  public class AAOABTechnology
  {
    /// <summary>The kind of technology.</summary>
    public AAOABTechnologyType techType;
  }
}
