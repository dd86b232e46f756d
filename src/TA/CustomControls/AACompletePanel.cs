using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A command dialog's whole body: header, inner panel and footer.</summary>
  public class AACompletePanel : Panel
  {
  }
}
