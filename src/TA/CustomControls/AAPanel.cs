using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's panel: an inner area framed by an outer border.</summary>
  public class AAPanel : Panel
  {
    /// <summary>Insets of the inner area from the panel's edge, in pixels.</summary>
    public static class PositionType
    {
      /// <summary>The usual inset.</summary>
      public const int Default = 3;
    }

    /// <summary>The colour of the inner area.</summary>
    public Color InnerPanelColor { get; set; }

    /// <summary>The colour of the outer border.</summary>
    public Color OuterBorderColor { get; set; }

    /// <summary>Whether the corners are rounded.</summary>
    public bool IsRoundedPanel { get; set; }

    /// <summary>The inner area's horizontal inset.</summary>
    public int XPosition { get; set; } = PositionType.Default;

    /// <summary>The inner area's vertical inset.</summary>
    public int YPosition { get; set; } = PositionType.Default;

    /// <summary>Paints the inner area and the border.</summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Rectangle inner = new Rectangle(XPosition, YPosition, Width - 2 * XPosition - 1, Height - 2 * YPosition - 1);
      using (SolidBrush brush = new SolidBrush(InnerPanelColor.IsEmpty ? BackColor : InnerPanelColor))
      {
        e.Graphics.FillRectangle(brush, inner);
      }
      using (Pen pen = new Pen(OuterBorderColor.IsEmpty ? ForeColor : OuterBorderColor))
      {
        e.Graphics.DrawRectangle(pen, inner);
      }
    }
  }
}
