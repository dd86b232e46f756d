namespace Automation.ObjectAccessibility
{
  /// <summary>An item of a list-like object, or a stored name of an object's property.</summary>
  public class AAObjectItem
  {
    /// <summary>Creates an item with its text.</summary>
    public AAObjectItem(string item)
    {
      Item = item;
    }

    /// <summary>The item's text.</summary>
    public string Item { get; set; }

    /// <summary>The names under which an object's properties are stored.</summary>
    public static class GlasStoreName
    {
      /// <summary>The object id property.</summary>
      public static readonly AAObjectItem AAPROP_ID = new AAObjectItem("ObjectID");
    }
  }
}
