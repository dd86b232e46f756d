using System;
using System.Drawing;
using System.Windows.Forms;
using DesktopHost;

namespace TA.EditorX.UI.Shared
{
  /// <summary>A window's rectangle in screen coordinates.</summary>
  public struct RECT
  {
    /// <summary>The left edge.</summary>
    public int Left;
    /// <summary>The top edge.</summary>
    public int Top;
    /// <summary>The right edge.</summary>
    public int Right;
    /// <summary>The bottom edge.</summary>
    public int Bottom;
  }

  /// <summary>Captures windows and areas of the screen.</summary>
  public static class Capture
  {
    /// <summary>The rectangle of a window.</summary>
    public static bool GetWindowRect(IntPtr window, out RECT rect)
    {
      Rectangle rectangle;
      bool found = X11Desktop.GetWindowRect(window, out rectangle);
      rect = new RECT { Left = rectangle.Left, Top = rectangle.Top, Right = rectangle.Right, Bottom = rectangle.Bottom };
      return found;
    }

    /// <summary>The rectangle of a window given by its handle as FindWindow returns it.</summary>
    public static bool GetWindowRect(int window, out RECT rect)
    {
      return GetWindowRect(new IntPtr(window), out rect);
    }

    /// <summary>
    /// Captures the screen into bitmap and returns the area of the window with that title
    /// (empty if there is no such window).
    /// </summary>
    public static Rectangle CaptureArea(string windowTitle, IntPtr window, bool bringToFront, ref Bitmap bitmap)
    {
      IntPtr handle = window != IntPtr.Zero ? window : X11Desktop.FindWindow(null, windowTitle);
      Rectangle area;
      if (handle == IntPtr.Zero || !X11Desktop.GetWindowRect(handle, out area))
      {
        return Rectangle.Empty;
      }
      if (bringToFront)
      {
        X11Desktop.SetForegroundWindow(handle);
        Application.DoEvents();
      }
      Rectangle screen = SystemInformation.VirtualScreen;
      bitmap = new Bitmap(screen.Width, screen.Height);
      using (Graphics graphics = Graphics.FromImage(bitmap))
      {
        graphics.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
      }
      area.Offset(-screen.X, -screen.Y);
      area.Intersect(new Rectangle(Point.Empty, screen.Size));
      return area;
    }

    /// <summary>The part of a bitmap within a rectangle.</summary>
    public static Bitmap cropImage(Bitmap bitmap, Rectangle area)
    {
      return bitmap.Clone(area, bitmap.PixelFormat);
    }

    /// <summary>An image of the window with that title, raised above the others; null if there is none.</summary>
    public static Bitmap CaptureWindow(string windowTitle)
    {
      IntPtr handle = X11Desktop.FindWindow(null, windowTitle);
      Rectangle area;
      if (handle == IntPtr.Zero || !X11Desktop.GetWindowRect(handle, out area) || area.Width <= 0 || area.Height <= 0)
      {
        return null;
      }
      X11Desktop.SetForegroundWindow(handle);
      Application.DoEvents();
      Bitmap bitmap = new Bitmap(area.Width, area.Height);
      using (Graphics graphics = Graphics.FromImage(bitmap))
      {
        graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
      }
      return bitmap;
    }

    /// <summary>
    /// Hides (hide = true) the application's main form and returns its handle, or shows the
    /// form with the handle given again.
    /// </summary>
    public static IntPtr HideMainForm(bool hide, IntPtr window)
    {
      if (hide)
      {
        Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
        if (main != null && main.Visible)
        {
          main.Visible = false;
          return main.Handle;
        }
        return IntPtr.Zero;
      }
      Control form = Control.FromHandle(window);
      if (form != null)
      {
        form.Visible = true;
      }
      return IntPtr.Zero;
    }
  

    /// <summary>The screen rectangle of the window with that title; empty if there is none.</summary>
    public static Rectangle GetWindowRectangle(string windowTitle)
    {
      Rectangle area;
      return X11Desktop.GetWindowRect(X11Desktop.FindWindow(null, windowTitle), out area) ? area : Rectangle.Empty;
    }

    /// <summary>
    /// Shows the window with that title and lets the user click a point in it: the point's
    /// screen coordinates go into the two boxes, and the window's image is returned. Null, with
    /// error set, when there is no such window or the user cancels.
    /// </summary>
    public static Image MouseClickCommand(string windowTitle, TextBox xBox, TextBox yBox, string caption, ref string error)
    {
      Bitmap image = CaptureWindow(windowTitle);
      if (image == null)
      {
        error = string.Format(Automation.Common.MessageConstants.MessageBox_WindowNotFound, windowTitle);
        return null;
      }
      using (CaptureOverlay overlay = new CaptureOverlay(image, GetWindowRectangle(windowTitle), false) { Text = caption })
      {
        if (overlay.ShowDialog() != DialogResult.OK)
        {
          error = Automation.Common.MessageConstants.MessageBox_CaptureCancelled;
          return null;
        }
        xBox.Text = overlay.ScreenPoint.X.ToString();
        yBox.Text = overlay.ScreenPoint.Y.ToString();
      }
      return image;
    }

    /// <summary>
    /// Shows the window with that title and lets the user drag a region over it: bitmap receives
    /// the window's image and the region (relative to the window) is returned and written into the
    /// four boxes (left, top, width, height). Empty when there is no such window or the user cancels.
    /// </summary>
    public static Rectangle CaptureArea(string windowTitle, IntPtr owner, TextBox leftBox, TextBox topBox, TextBox widthBox, TextBox heightBox, bool bringToFront, ref Bitmap bitmap)
    {
      bitmap = CaptureWindow(windowTitle);
      if (bitmap == null)
      {
        return Rectangle.Empty;
      }
      using (CaptureOverlay overlay = new CaptureOverlay(bitmap, GetWindowRectangle(windowTitle), true))
      {
        Rectangle region = overlay.ShowDialog() == DialogResult.OK ? overlay.Region : Rectangle.Empty;
        leftBox.Text = region.Left.ToString();
        topBox.Text = region.Top.ToString();
        widthBox.Text = region.Width.ToString();
        heightBox.Text = region.Height.ToString();
        return region;
      }
    }
  }
}
