using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's list view.</summary>
  public class AAListView : ListView
  {
  }
}
