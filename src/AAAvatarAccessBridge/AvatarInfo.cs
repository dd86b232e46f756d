using System.Drawing;
using Automation.Core.CommonFiles.Avatar;
using Automation.ObjectAccessibility;

namespace AAAvatarAccessBridge
{
  /// <summary>What the editors show of an avatar: id, name, title, technology, image and first node.</summary>
  public class AvatarInfo
  {
    /// <summary>Creates an empty avatar info.</summary>
    public AvatarInfo()
    {
    }

    /// <summary>Creates the info of an avatar.</summary>
    public AvatarInfo(Avatar avatar)
    {
      AvatarID = avatar.ID;
      AvatarName = avatar.Name;
      WindowTitle = avatar.WindowTitle;
      AvatarTechnology = avatar.Technology;
      AvatarImage = avatar.Image;
      AvatarType = avatar.Type;
      AvatarVersion = avatar.Version;
      FirstChild = avatar.RootNode;
    }

    /// <summary>The avatar's id.</summary>
    public string AvatarID { get; set; }
    /// <summary>The avatar's name.</summary>
    public string AvatarName { get; set; }
    /// <summary>The title of the captured window.</summary>
    public string WindowTitle { get; set; }
    /// <summary>The name of the avatar's technology (an AAOABTechnologyType member).</summary>
    public string AvatarTechnology { get; set; }
    /// <summary>The captured image.</summary>
    public Image AvatarImage { get; set; }
    /// <summary>What the avatar was captured as.</summary>
    public Avatar.AvatarTypes AvatarType { get; set; }
    /// <summary>The product version that captured the avatar.</summary>
    public string AvatarVersion { get; set; }
    /// <summary>The first node of the avatar's object tree (the window).</summary>
    public AAObjectNode FirstChild { get; set; }
  }

}
