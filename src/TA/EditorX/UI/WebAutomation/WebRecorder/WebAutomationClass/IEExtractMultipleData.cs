namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
  /// <summary>The state of an extract-multiple-data capture of a recorder.</summary>
  public class IEExtractMultipleData
  {
  }

  /// <summary>A field selected for an extract-multiple-data capture.</summary>
  public class ExtractMultipleData
  {
  }
}
