namespace Automation.Common
{
  /// <summary>A service that a command's condition can name.</summary>
  public class AAService
  {
  }
}
