namespace TA.EditorX.UI.WebAutomation.CommonFiles
{
  /// <summary>The kind of HTML control a recorded step acts on.</summary>
  public enum HTMLControlIndex
  {
    NoControl = 0
  }

  /// <summary>The capture modes of the recorder (WRLogger.HlghtType).</summary>
  public enum WebRecordingAction
  {
    ExtractTable = 1
  }

  /// <summary>The web recorder's error messages.</summary>
  public enum WebRecorderErrorMessages
  {
    [WebStringValue("The browser could not load the page. Do you want to continue recording?")]
    IEEncouteredProblem,

    [WebStringValue("An error occurred while loading the page {URL}.")]
    ErrorWhileLoadingPage
  }
}
