using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The browse button beside a path field.</summary>
  public class AABrowseControl : Button
  {
  }
}
