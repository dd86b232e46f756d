using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>
  /// Shows an avatar's image: as a thumbnail with a border and a selection frame, or as a
  /// preview that highlights the rectangle of an object.
  /// </summary>
  public class AvatarControl : PictureBox
  {
    #region Properties
    /// <summary>Whether a border is drawn around the image.</summary>
    public bool DrawBorder { get; set; }

    /// <summary>Whether HighlightedRectangle is drawn.</summary>
    public bool HighLighObject { get; set; }

    /// <summary>Whether the control is one of several selected (a dashed frame) or the only one.</summary>
    public bool IsMultipleSelection { get; set; }

    /// <summary>Whether the selection frame is drawn.</summary>
    public bool NeedToDrawnRect { get; set; }

    /// <summary>The rectangle of the object to highlight, in image coordinates.</summary>
    public Rectangle HighlightedRectangle
    {
      get { return highlightedRectangle; }
      set { highlightedRectangle = value; Invalidate(); }
    }

    /// <summary>The last point clicked.</summary>
    public Point MouseClickPoint { get; set; }
    #endregion

    private Rectangle highlightedRectangle;

    #region Methods
    /// <summary>Repaints the control now.</summary>
    public void RefreshControl()
    {
      Refresh();
    }

    /// <summary>
    /// Keeps the click point, and takes the focus after the click's handlers: a clicked control
    /// is focused even when the focus has left its form (Select alone moves it only within a form
    /// that holds it).
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      MouseClickPoint = e.Location;
      base.OnMouseClick(e);
      Focus();
    }

    /// <summary>A control that sizes itself takes the size of its image.</summary>
    protected override void OnBackgroundImageChanged(System.EventArgs e)
    {
      base.OnBackgroundImageChanged(e);
      if (AutoSize && BackgroundImage != null)
      {
        Size = BackgroundImage.Size;
      }
    }

    /// <summary>Draws the border, the selection frame and the highlight.</summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (DrawBorder)
      {
        e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
      }
      if (NeedToDrawnRect || Focused)
      {
        using (Pen pen = new Pen(Color.RoyalBlue, 3))
        {
          if (IsMultipleSelection)
          {
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
          }
          e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
        }
      }
      if (HighLighObject && highlightedRectangle.Width > 0 && highlightedRectangle.Height > 0)
      {
        using (Pen pen = new Pen(Color.Red, 2))
        {
          e.Graphics.DrawRectangle(pen, highlightedRectangle);
        }
      }
    }
    #endregion
  }
}
