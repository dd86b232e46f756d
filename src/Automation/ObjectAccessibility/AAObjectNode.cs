using System.Collections.Generic;

namespace Automation.ObjectAccessibility
{
  /// <summary>A node of a captured window's object tree.</summary>
  public class AAObjectNode
  {
    /// <summary>The object at this node.</summary>
    public AAOABObject objNode = new AAOABObject();

    /// <summary>The nodes below this one.</summary>
    public List<AAObjectNode> Children = new List<AAObjectNode>();

    /// <summary>The object's properties by name.</summary>
    public Dictionary<string, string> Properties
    {
      get
      {
        Dictionary<string, string> properties = new Dictionary<string, string>();
        foreach (Automation.ObjectModel.AAOABObjectProperty property in objNode.Properties)
        {
          properties[property.Name] = property.Value;
        }
        return properties;
      }
    }
  

    /// <summary>The properties (names, or AAOABObjectPropertyName members) that find the object when a command plays.</summary>
    public List<object> SearchCriteria = new List<object>();

    /// <summary>The items of a list-like object (combo box, list).</summary>
    public List<AAObjectItem> Items = new List<AAObjectItem>();
  }
}
