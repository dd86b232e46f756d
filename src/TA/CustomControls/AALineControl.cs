using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A thin separator line.</summary>
  public class AALineControl : Label
  {
  }
}
