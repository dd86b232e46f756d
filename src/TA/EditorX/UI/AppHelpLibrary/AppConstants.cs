namespace TA.EditorX.UI.AppHelpLibrary
{
  /// <summary>Names of the editor's settings.</summary>
  public static class AppConstants
  {
    /// <summary>The settings section holding the last positions of the editor's windows.</summary>
    public const string LastPositionConfigSection = "LastPosition";

    /// <summary>The settings section of the web recorder's tip window.</summary>
    public const string EnableDisableWarningForm = "WebRecorderWarningForm";

    /// <summary>The key that shows ("1") or hides the web recorder's tip window.</summary>
    public const string EnableDisableWarningPl = "ShowWarningForm";
  }
}
