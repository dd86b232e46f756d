using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's label.</summary>
  public class AALabel : Label
  {
    /// <summary>Whether the label keeps its own font when the form's font changes.</summary>
    public bool DoNotChangeFont { get; set; }
  }
}
