using System.Collections.Generic;
using System.IO;

namespace Automation.Common.Configuration
{
  /// <summary>The parts of the product that keep settings.</summary>
  public enum ProductComponents
  {
    EditorX,
    AADesignerConfiguration,
    EDITORX,
    WebAutomation
  }

  /// <summary>
  /// The product's settings: values by component, section and key, kept in the file
  /// ProductConfiguration.txt in the application's folder, one "component|section|key=value" a line.
  /// </summary>
  public static class ProductConfiguration
  {
    private static readonly object sync = new object();

    private static string FilePath
    {
      get { return Path.Combine(Routines.GetApplicationPath(), "ProductConfiguration.txt"); }
    }

    /// <summary>The value of a setting; defaultValue when it is not set.</summary>
    public static string GetValue(ProductComponents component, string section, string key, string defaultValue)
    {
      string value;
      return Read().TryGetValue(Key(component, section, key), out value) ? value : defaultValue;
    }

    /// <summary>Sets a setting and writes the file.</summary>
    public static void SetValue(ProductComponents component, string section, string key, string value)
    {
      lock (sync)
      {
        Dictionary<string, string> values = Read();
        values[Key(component, section, key)] = value;
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> pair in values)
        {
          lines.Add(pair.Key + "=" + pair.Value);
        }
        File.WriteAllLines(FilePath, lines);
      }
    }

    private static string Key(ProductComponents component, string section, string key)
    {
      return component + "|" + section + "|" + key;
    }

    private static Dictionary<string, string> Read()
    {
      Dictionary<string, string> values = new Dictionary<string, string>();
      lock (sync)
      {
        if (File.Exists(FilePath))
        {
          foreach (string line in File.ReadAllLines(FilePath))
          {
            int equals = line.IndexOf('=');
            if (equals > 0)
            {
              values[line.Substring(0, equals)] = line.Substring(equals + 1);
            }
          }
        }
      }
      return values;
    }
  

    /// <summary>The key of the setting that makes captured avatars record the product version.</summary>
    public const string SMC_ENABLE_AVATARSAVEAS = "SMC_ENABLE_AVATARSAVEAS";
  }
}
