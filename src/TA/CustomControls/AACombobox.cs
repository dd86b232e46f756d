using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's combo box.</summary>
  public class AACombobox : ComboBox
  {
  }
}
