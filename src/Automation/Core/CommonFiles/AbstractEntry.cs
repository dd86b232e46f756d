namespace Automation.Core.CommonFiles
{
  /// <summary>An entry of an avatar file (an avatar).</summary>
  public abstract class AbstractEntry
  {
  }
}
