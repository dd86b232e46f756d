using System.Collections.Generic;
using System.Windows.Forms;
using Automation.ObjectModel;

namespace Automation.ObjectAccessibility
{
  /// <summary>A captured object: its identity, rectangle, attributes and properties.</summary>
  public class AAOABObject
  {
    #region Fields
    /// <summary>The object's name.</summary>
    public string Name = string.Empty;
    /// <summary>The object's id, unique within its avatar.</summary>
    public string UniqueID = string.Empty;
    /// <summary>The name of the object (or application) that holds it.</summary>
    public string Parent = string.Empty;
    /// <summary>The title of the window the object belongs to.</summary>
    public string WindowTitle = string.Empty;
    /// <summary>The object's accessible role.</summary>
    public AccessibleRole Role;
    /// <summary>The technology the object was captured with.</summary>
    public AAOABTechnology Technology = new AAOABTechnology();
    /// <summary>The object's rectangle, relative to its window.</summary>
    public int Left, Top, Width, Height;
    /// <summary>The attributes that identify the object: Name, Role, WindowTitle, ObjectID, in that order.</summary>
    public List<AAOABObjectProperty> Attributes = new List<AAOABObjectProperty>();
    /// <summary>The object's captured properties.</summary>
    public List<AAOABObjectProperty> Properties = new List<AAOABObjectProperty>();
    #endregion

    /// <summary>The attributes that identify the object (the list itself, so edits write through).</summary>
    public List<AAOABObjectProperty> GetAttributeList()
    {
      return Attributes;
    }
  }
}
