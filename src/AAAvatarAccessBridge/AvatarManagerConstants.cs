using System.IO;
using Automation.Common;

namespace AAAvatarAccessBridge
{
  /// <summary>Constants of the Avatar Manager.</summary>
  public static class AvatarManagerConstants
  {
    /// <summary>The Avatar Manager's help page, in the application's Help folder.</summary>
    public static readonly string URL_Help = Path.Combine(Routines.GetApplicationPath(), "Help", "AvatarManager.htm");
  }
}
