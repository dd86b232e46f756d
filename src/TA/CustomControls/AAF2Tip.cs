using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The hint beside a field that F2 inserts a variable.</summary>
  public class AAF2Tip : Label
  {
    /// <summary>Creates the hint.</summary>
    public AAF2Tip()
    {
      Text = "Press F2 to insert a variable";
    }
  }
}
