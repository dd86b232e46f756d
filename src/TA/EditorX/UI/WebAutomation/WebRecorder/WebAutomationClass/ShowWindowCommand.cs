namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
  /// <summary>How WRLogger.ShowWindow shows a window.</summary>
  public enum ShowWindowCommand
  {
    Maximize = 3
  }
}
