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
      return "Testing Anywhere";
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
  }
}
