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
  }
}
