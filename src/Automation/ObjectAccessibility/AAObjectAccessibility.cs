using Automation.ObjectModel;

namespace Automation.ObjectAccessibility
{
  /// <summary>Reaches the objects of windows with one technology, and says which properties find them.</summary>
  public class AAObjectAccessibility
  {
    /// <summary>The properties that find an object when its command plays, unless the user chooses others.</summary>
    private static readonly string[] DefaultCriteria = { "Name", "Class Name" };

    /// <summary>The technology the objects are reached with.</summary>
    public AAOABTechnology AccessibilityTechnology { get; set; } = new AAOABTechnology();

    /// <summary>How the objects are reached.</summary>
    public AAOABTechnologyMode AccessibilityMode { get; set; }

    /// <summary>Sets the node's search criteria to the default properties that it has.</summary>
    public void UpdateSearchCriteria(AAObjectNode node)
    {
      node.SearchCriteria.Clear();
      foreach (string name in DefaultCriteria)
      {
        if (node.objNode.Properties.Exists(p => p.Name == name))
        {
          node.SearchCriteria.Add(name);
        }
      }
    }
  }
}
