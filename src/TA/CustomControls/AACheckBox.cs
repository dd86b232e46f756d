using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's check box.</summary>
  public class AACheckBox : CheckBox
  {
  }
}
