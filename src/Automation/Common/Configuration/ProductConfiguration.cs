using System;
using System.IO;
using System.Xml;

namespace Automation.Common.Configuration
{
  /// <summary>The parts of the product that keep settings.</summary>
  public enum ProductComponents
  {
    EditorX,
    WebAutomation
  }

  /// <summary>
  /// The product's settings: one XML file in the application's folder, a value under component,
  /// section and key. A key that is not there gives the caller's default.
  /// </summary>
  public static class ProductConfiguration
  {
    /// <summary>The settings file.</summary>
    public static string ConfigurationFile
    {
      get { return Path.Combine(Routines.GetApplicationPath(), "ProductConfiguration.xml"); }
    }

    /// <summary>The value of <paramref name="key"/>, or <paramref name="defaultValue"/> when it is not set.</summary>
    public static string GetValue(ProductComponents component, string section, string key, string defaultValue)
    {
      XmlDocument doc = Load();
      XmlElement element = Find(doc, component, section, key, false);
      return element == null ? defaultValue : element.GetAttribute("Value");
    }

    /// <summary>Sets <paramref name="key"/> to <paramref name="value"/> and saves the file.</summary>
    public static void SetValue(ProductComponents component, string section, string key, string value)
    {
      XmlDocument doc = Load();
      Find(doc, component, section, key, true).SetAttribute("Value", value);
      doc.Save(ConfigurationFile);
    }

    private static XmlDocument Load()
    {
      XmlDocument doc = new XmlDocument();
      if (File.Exists(ConfigurationFile))
      {
        doc.Load(ConfigurationFile);
      }
      else
      {
        doc.AppendChild(doc.CreateElement("Configuration"));
      }
      return doc;
    }

    /// <summary>The Key element under Component and Section, made when <paramref name="create"/> is set.</summary>
    private static XmlElement Find(XmlDocument doc, ProductComponents component, string section, string key, bool create)
    {
      XmlElement node = doc.DocumentElement;
      string[][] path = { new[] { "Component", component.ToString() }, new[] { "Section", section }, new[] { "Key", key } };
      foreach (string[] step in path)
      {
        XmlElement child = null;
        foreach (XmlNode candidate in node.ChildNodes)
        {
          XmlElement element = candidate as XmlElement;
          if (element != null && element.Name == step[0] && element.GetAttribute("Name") == step[1])
          {
            child = element;
            break;
          }
        }
        if (child == null)
        {
          if (!create)
          {
            return null;
          }
          child = doc.CreateElement(step[0]);
          child.SetAttribute("Name", step[1]);
          node.AppendChild(child);
        }
        node = child;
      }
      return node;
    }
  }
}
