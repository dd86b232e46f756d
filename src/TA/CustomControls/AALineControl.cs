using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A thin separator line.</summary>
  public class AALineControl : Label
  {
    /// <summary>Creates the line, drawn as an etched border.</summary>
    public AALineControl()
    {
      BorderStyle = BorderStyle.Fixed3D;
    }
  }
}
