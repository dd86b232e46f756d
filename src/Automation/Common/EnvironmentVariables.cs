namespace Automation.Common
{
  /// <summary>Names and extensions of the product's files.</summary>
  public static class EnvironmentVariables
  {
    /// <summary>The extension of a task file.</summary>
    public const string EXT_TASKFILE = ".atmn";
  }
}
