using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlHelpers
{
  /// <summary>Places forms on the screen.</summary>
  public static class ControlIndexSetter
  {
    /// <summary>Moves <paramref name="frm"/> so that it lies within the working area of its screen.</summary>
    public static void SetBounds(ref Form frm)
    {
      Rectangle area = Screen.GetWorkingArea(frm.Bounds);
      frm.Left = Math.Max(area.Left, Math.Min(frm.Left, area.Right - frm.Width));
      frm.Top = Math.Max(area.Top, Math.Min(frm.Top, area.Bottom - frm.Height));
    }
  }
}
