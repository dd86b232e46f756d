namespace Automation.ObjectModel
{
  /// <summary>A named value of a captured object (an attribute or a property).</summary>
  public class AAOABObjectProperty
  {
    /// <summary>Creates a property with a name and a value.</summary>
    public AAOABObjectProperty(string name, string value)
    {
      Name = name;
      Value = value;
      Editable = true;
    }

    /// <summary>The property's name.</summary>
    public string Name { get; set; }

    /// <summary>The property's value.</summary>
    public string Value { get; set; }

    /// <summary>Whether the user may change the value.</summary>
    public bool Editable { get; set; }
  }
}
