using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Automation.Common
{
  /// <summary>Routines shared by the editor's forms.</summary>
  public static class Routines
  {
    /// <summary>The kinds of product a build can be.</summary>
    public enum ProductTypes
    {
      ARI,
      Web,
      Native
    }

    /// <summary>The editions a licence certificate can grant.</summary>
    public enum CertificateTypes
    {
      OfficialEdition,
      FreeEdition,
      Credential
    }

    /// <summary>The product's title, as shown in message box captions.</summary>
    public static string GetProductTitle()
    {
      return TA.EditorX.UI.UIConstants.ElveRo;
    }

    /// <summary>The folder the application runs from, without a trailing separator.</summary>
    public static string GetApplicationPath()
    {
      return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    }

    /// <summary>The icon that the product's windows show.</summary>
    public static Icon GetWindowIcon()
    {
      return SystemIcons.Application;
    }

    /// <summary>The path of the global avatar file (setting EditorX/Avatar/GlobalAvatarFile; by default GlobalAvatars.xml in the application's folder).</summary>
    public static string GetGlobalAvatarFilePath()
    {
      return Configuration.ProductConfiguration.GetValue(Configuration.ProductComponents.EditorX, "Avatar", "GlobalAvatarFile",
        Path.Combine(GetApplicationPath(), "GlobalAvatars.xml"));
    }

    /// <summary>The kind of product this build is: the desktop editor.</summary>
    public static ProductTypes GetProductType()
    {
      return ProductTypes.Native;
    }

    /// <summary>An image of the application's Images folder by name (a blank placeholder if it is missing).</summary>
    public static Image GetImage(string name)
    {
      string file = Path.Combine(Path.Combine(GetApplicationPath(), "Images"), name);
      return File.Exists(file) ? Image.FromFile(file) : new Bitmap(16, 16);
    }

    /// <summary>Opens a topic of the help (Help/&lt;topic&gt;.htm in the application's folder), if it is there.</summary>
    public static void ShowHelp(int topic, bool showIndex)
    {
      string file = Path.Combine(Path.Combine(GetApplicationPath(), "Help"), topic + ".htm");
      if (File.Exists(file))
      {
        System.Diagnostics.Process.Start(file);
      }
    }
  }
}
