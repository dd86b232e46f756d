namespace Automation.Core
{
  /// <summary>Whether a command dialog shows its normal or its advanced view.</summary>
  public enum AdvanceNormalMode
  {
    Normal,
    Advance
  }
}
