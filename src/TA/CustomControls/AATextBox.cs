using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's text box.</summary>
  public class AATextBox : TextBox
  {
  }
}
