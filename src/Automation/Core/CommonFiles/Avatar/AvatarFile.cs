using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;

namespace Automation.Core.CommonFiles.Avatar
{
  /// <summary>
  /// A file of avatars: an XML document with one Avatar element an avatar, holding its image
  /// (PNG, Base64) and its object tree.
  /// </summary>
  public class AvatarFile
  {
    #region Constructors
    /// <summary>Creates an avatar file without a path.</summary>
    public AvatarFile()
    {
    }

    /// <summary>Creates an avatar file for a path.</summary>
    public AvatarFile(string filePath)
    {
      FilePath = filePath;
    }
    #endregion

    #region Properties
    /// <summary>The path of the file.</summary>
    public string FilePath { get; set; }

    /// <summary>The avatars of the file, in file order.</summary>
    public List<Avatar> Avatars { get; } = new List<Avatar>();
    #endregion

    #region Load and save
    /// <summary>Reads the avatars from the file; a missing or empty file holds none.</summary>
    public void Load()
    {
      // Cleared first, so a skipped or failed load never leaves the previous avatars behind.
      Avatars.Clear();
      // A missing, unset or zero-length file holds no avatars. A file holding only whitespace
      // still goes to XmlDocument.Load.
      if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath) || new FileInfo(FilePath).Length == 0)
      {
        return;
      }
      XmlDocument document = new XmlDocument();
      document.Load(FilePath);
      // Only direct Avatar children of the root are read; the root's own name is not checked.
      foreach (XmlElement element in document.DocumentElement.SelectNodes("Avatar"))
      {
        // One bad avatar (unknown Type, bad Base64, bad Bounds) throws and ends the load, keeping
        // those read before it.
        Avatars.Add(ReadAvatar(element));
      }
    }

    /// <summary>Writes the avatars to the file.</summary>
    public void Save()
    {
      // Save replaces the whole file in Avatars order; avatars removed from the list are gone from
      // the file.
      XmlDocument document = new XmlDocument();
      XmlElement root = document.CreateElement("Avatars");
      document.AppendChild(root);
      foreach (Avatar avatar in Avatars)
      {
        root.AppendChild(WriteAvatar(document, avatar));
      }
      document.Save(FilePath);
    }

    /// <summary>A deep copy of an avatar.</summary>
    public static Avatar Copy(Avatar avatar)
    {
      // Round-trips through XML: null strings come back as empty strings, and the image becomes a
      // new PNG-based Bitmap.
      return ReadAvatar(WriteAvatar(new XmlDocument(), avatar));
    }
    #endregion

    #region Elements
    private static XmlElement WriteAvatar(XmlDocument document, Avatar avatar)
    {
      XmlElement element = document.CreateElement("Avatar");
      // Null strings are written as empty attributes, so they read back as "" and never as null.
      element.SetAttribute("ID", avatar.ID ?? string.Empty);
      element.SetAttribute("Name", avatar.Name ?? string.Empty);
      element.SetAttribute("WindowTitle", avatar.WindowTitle ?? string.Empty);
      element.SetAttribute("WindowClass", avatar.WindowClass ?? string.Empty);
      element.SetAttribute("ApplicationPath", avatar.ApplicationPath ?? string.Empty);
      element.SetAttribute("Technology", avatar.Technology ?? string.Empty);
      element.SetAttribute("Version", avatar.Version ?? string.Empty);
      element.SetAttribute("Type", avatar.Type.ToString());
      if (avatar.Image != null)
      {
        using (MemoryStream stream = new MemoryStream())
        {
          // Always stored as PNG, whatever format the image had. Base64 adds about a third: 3000
          // bytes become 4000 characters.
          avatar.Image.Save(stream, ImageFormat.Png);
          XmlElement image = document.CreateElement("Image");
          image.InnerText = Convert.ToBase64String(stream.ToArray());
          element.AppendChild(image);
        }
      }
      if (avatar.RootNode != null)
      {
        element.AppendChild(WriteNode(document, avatar.RootNode));
      }
      return element;
    }

    private static Avatar ReadAvatar(XmlElement element)
    {
      Avatar avatar = new Avatar
      {
        ID = element.GetAttribute("ID"),
        Name = element.GetAttribute("Name"),
        WindowTitle = element.GetAttribute("WindowTitle"),
        WindowClass = element.GetAttribute("WindowClass"),
        ApplicationPath = element.GetAttribute("ApplicationPath"),
        Technology = element.GetAttribute("Technology"),
        Version = element.GetAttribute("Version"),
        Type = (Avatar.AvatarTypes)Enum.Parse(typeof(Avatar.AvatarTypes), element.GetAttribute("Type"))
      };
      XmlElement image = element["Image"];
      if (image != null)
      {
        using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(image.InnerText)))
        {
          // Copied into a new Bitmap because an image from Image.FromStream needs its stream open;
          // the copy outlives the disposed stream.
          avatar.Image = new Bitmap(Image.FromStream(stream));
        }
      }
      // Only the first Node child is taken as the root.
      XmlElement node = element["Node"];
      if (node != null)
      {
        avatar.RootNode = ReadNode(node);
      }
      return avatar;
    }

    private static XmlElement WriteNode(XmlDocument document, AAObjectNode node)
    {
      // The node must carry an objNode; its Technology must be set too.
      AAOABObject obj = node.objNode;
      XmlElement element = document.CreateElement("Node");
      element.SetAttribute("Name", obj.Name ?? string.Empty);
      element.SetAttribute("UniqueID", obj.UniqueID ?? string.Empty);
      element.SetAttribute("Parent", obj.Parent ?? string.Empty);
      element.SetAttribute("WindowTitle", obj.WindowTitle ?? string.Empty);
      // Role and Technology are written by member name and parsed back by name in ReadNode.
      element.SetAttribute("Role", obj.Role.ToString());
      element.SetAttribute("Technology", obj.Technology.techType.ToString());
      // Left,Top,Width,Height, for example "10,20,300,40". ReadNode needs all four parts as
      // integers.
      element.SetAttribute("Bounds", string.Join(",", obj.Left, obj.Top, obj.Width, obj.Height));
      WriteProperties(document, element, "Attribute", obj.Attributes);
      WriteProperties(document, element, "Property", obj.Properties);
      // Recursion goes as deep as the tree. Children keep their order.
      foreach (AAObjectNode child in node.Children)
      {
        element.AppendChild(WriteNode(document, child));
      }
      return element;
    }

    private static AAObjectNode ReadNode(XmlElement element)
    {
      AAObjectNode node = new AAObjectNode();
      AAOABObject obj = node.objNode;
      obj.Name = element.GetAttribute("Name");
      obj.UniqueID = element.GetAttribute("UniqueID");
      obj.Parent = element.GetAttribute("Parent");
      obj.WindowTitle = element.GetAttribute("WindowTitle");
      obj.Role = (AccessibleRole)Enum.Parse(typeof(AccessibleRole), element.GetAttribute("Role"));
      obj.Technology.techType = (AAOABTechnologyType)Enum.Parse(typeof(AAOABTechnologyType), element.GetAttribute("Technology"));
      // Fewer than four parts, or a part that isn't an integer, makes the read throw.
      string[] bounds = element.GetAttribute("Bounds").Split(',');
      obj.Left = int.Parse(bounds[0]);
      obj.Top = int.Parse(bounds[1]);
      obj.Width = int.Parse(bounds[2]);
      obj.Height = int.Parse(bounds[3]);
      // Children are matched by element name, so their order in the file doesn't matter. Unknown
      // names are ignored.
      foreach (XmlElement child in element.ChildNodes)
      {
        switch (child.Name)
        {
          case "Attribute":
            obj.Attributes.Add(new AAOABObjectProperty(child.GetAttribute("Name"), child.GetAttribute("Value")));
            break;
          case "Property":
            obj.Properties.Add(new AAOABObjectProperty(child.GetAttribute("Name"), child.GetAttribute("Value")));
            break;
          case "Node":
            node.Children.Add(ReadNode(child));
            break;
        }
      }
      return node;
    }

    private static void WriteProperties(XmlDocument document, XmlElement parent, string name, List<AAOABObjectProperty> properties)
    {
      foreach (AAOABObjectProperty property in properties)
      {
        XmlElement element = document.CreateElement(name);
        element.SetAttribute("Name", property.Name ?? string.Empty);
        element.SetAttribute("Value", property.Value ?? string.Empty);
        parent.AppendChild(element);
      }
    }
    #endregion
  }
}
