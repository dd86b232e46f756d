namespace Automation.Core.Shared
{
  /// <summary>Facts about the product shared by its parts.</summary>
  public static class Common
  {
    /// <summary>The product's version (the assembly's).</summary>
    public static string ProductVersion
    {
      get { return typeof(Common).Assembly.GetName().Version.ToString(); }
    }
  }
}
