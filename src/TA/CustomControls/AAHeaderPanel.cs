using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The header strip at the top of a command dialog.</summary>
  public class AAHeaderPanel : Panel
  {
  }
}
