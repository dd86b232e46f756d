using System.Drawing;
using Automation.ObjectAccessibility;

namespace Automation.Core.CommonFiles.Avatar
{
  /// <summary>An avatar: a captured window with its image, titles and object tree.</summary>
  public class Avatar : Automation.Core.CommonFiles.AbstractEntry
  {
    /// <summary>What an avatar was captured as.</summary>
    public enum AvatarTypes
    {
      Traditional,
      LightWeight,
      Image,
      Browser,
      Mozilla,
      ObjectAvatar
    }

    /// <summary>The avatar's id, unique within its file.</summary>
    public string ID;
    /// <summary>The avatar's name.</summary>
    public string Name;
    /// <summary>The title of the captured window.</summary>
    public string WindowTitle;
    /// <summary>The class of the captured window.</summary>
    public string WindowClass;
    /// <summary>The program that showed the window.</summary>
    public string ApplicationPath;
    /// <summary>The name of the technology (an AAOABTechnologyType member).</summary>
    public string Technology;
    /// <summary>The product version that captured the avatar.</summary>
    public string Version;
    /// <summary>The captured image.</summary>
    public Image Image;
    /// <summary>What the avatar was captured as.</summary>
    public AvatarTypes Type;
    /// <summary>The root of the object tree (the window).</summary>
    public AAObjectNode RootNode;

    /// <summary>Where an avatar is kept: the global repository or the task's own.</summary>
    public enum Scopes
    {
      Global,
      Local
    }
  }
}
