namespace Automation.ObjectModel
{
  /// <summary>The technology an object was captured with.</summary>
  public class AAOABTechnology
  {
    /// <summary>The kind of technology.</summary>
    public AAOABTechnologyType techType;

    /// <summary>The application the object was captured in (a browser's name for web objects).</summary>
    public string applicationType;
  }
}
