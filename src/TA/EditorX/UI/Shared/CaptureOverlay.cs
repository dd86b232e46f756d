using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA.EditorX.UI.Shared
{
    /// <summary>
    /// A borderless form laid over a window, showing the window's image, on which the user
    /// clicks a point or drags a region (Escape cancels).
    /// </summary>
    internal class CaptureOverlay : Form
    {
        #region Fields
        private readonly bool dragRegion;
        private Point dragStart;
        private bool dragging;
        #endregion

        #region Constructor
        /// <summary>Lays the image over the screen area; dragRegion asks for a region, else a point.</summary>
        public CaptureOverlay(Image image, Rectangle screenArea, bool dragRegion)
        {
            this.dragRegion = dragRegion;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Bounds = screenArea;
            BackgroundImage = image;
            Cursor = Cursors.Cross;
            DoubleBuffered = true;
            KeyPreview = true;
        }
        #endregion

        #region Properties
        /// <summary>The clicked point, in screen coordinates.</summary>
        public Point ScreenPoint { get; private set; }

        /// <summary>The dragged region, relative to the window.</summary>
        public new Rectangle Region { get; private set; }
        #endregion

        #region Events
        /// <summary>Starts a drag.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
            dragging = dragRegion;
        }

        /// <summary>Shows the region dragged so far.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Region = FromPoints(dragStart, e.Location);
                Invalidate();
            }
        }

        /// <summary>Ends the click or the drag.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ScreenPoint = PointToScreen(e.Location);
            if (dragRegion)
            {
                dragging = false;
                Region = FromPoints(dragStart, e.Location);
                if (Region.Width == 0 || Region.Height == 0)
                {
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>Escape cancels.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Draws the region dragged so far.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (dragRegion && Region.Width > 0 && Region.Height > 0)
            {
                e.Graphics.DrawRectangle(Pens.Red, Region);
            }
        }
        #endregion

        private static Rectangle FromPoints(Point a, Point b)
        {
            return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }
    }
}
