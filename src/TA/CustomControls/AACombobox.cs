using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's combo box.</summary>
  public class AACombobox : ComboBox
  {
    private readonly ToolTip toolTip = new ToolTip();

    /// <summary>Whether F2 in the box offers the variable picker.</summary>
    public bool EnableF2Support { get; set; }

    /// <summary>The form that F2 opens in place of the variable picker; null for the picker.</summary>
    public object F2Form { get; set; }

    /// <summary>Whether the box keeps its own font when the form's font changes.</summary>
    public bool DoNotChangeFont { get; set; }

    /// <summary>The tooltip text shown over the box.</summary>
    public string ToolTip
    {
      get { return toolTip.GetToolTip(this); }
      set { toolTip.SetToolTip(this, value); }
    }
  }
}
