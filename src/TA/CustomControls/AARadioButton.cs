using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A row of radio buttons built from captions.</summary>
  public class AARadioButton : Panel
  {
  }
}
