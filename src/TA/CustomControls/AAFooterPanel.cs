using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The footer strip of a command dialog with its Save and Cancel buttons.</summary>
  public class AAFooterPanel : Panel
  {
  }
}
