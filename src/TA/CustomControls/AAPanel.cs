using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's panel: an inner area framed by an outer border.</summary>
  public class AAPanel : Panel
  {
    /// <summary>How the panel is placed along one axis of its parent.</summary>
    public enum PositionType
    {
      Default,
      Center
    }

    /// <summary>The colour of the inner area.</summary>
    public Color InnerPanelColor { get; set; }

    /// <summary>The colour of the outer border.</summary>
    public Color OuterBorderColor { get; set; }

    /// <summary>Whether the corners are rounded.</summary>
    public bool IsRoundedPanel { get; set; }

    /// <summary>Horizontal placement.</summary>
    public PositionType XPosition { get; set; }

    /// <summary>Vertical placement.</summary>
    public PositionType YPosition { get; set; }

    /// <summary>Paints the inner area and the border.</summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Rectangle inner = new Rectangle(3, 3, Width - 7, Height - 7);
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
