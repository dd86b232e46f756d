using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A combo box of window titles with a refresh button.</summary>
  public class AAComboRefresh : ComboBox
  {
  }
}
