// Stand-in for object capture (the accessibility trees of windows). For a window of this
// program it gives the tree of its controls (type, name, text, bounds, AccessibleRole); for
// any other window, the window alone as one object. Bounds are relative to the window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopHost
{
  /// <summary>One object of a captured window.</summary>
  public class CapturedObject
  {
    /// <summary>The object's type (a control's class name, or "Window").</summary>
    public string Type;
    /// <summary>The object's name.</summary>
    public string Name;
    /// <summary>The object's text.</summary>
    public string Text;
    /// <summary>The object's rectangle, relative to the captured window.</summary>
    public Rectangle Bounds;
    /// <summary>The object's accessible role.</summary>
    public AccessibleRole Role;
    /// <summary>The objects it holds.</summary>
    public List<CapturedObject> Children = new List<CapturedObject>();
  }

  /// <summary>Captures the object tree of a top-level window.</summary>
  public static class ObjectCapture
  {
    /// <summary>The object tree of a top-level window; null if the window is unknown.</summary>
    public static CapturedObject CaptureTree(IntPtr window)
    {
      Rectangle windowRect;
      if (!X11Desktop.GetWindowRect(window, out windowRect))
      {
        return null;
      }
      foreach (Form form in Application.OpenForms)
      {
        if (form.IsHandleCreated && !form.InvokeRequired && X11Desktop.GetTopLevel(form.Handle) == window)
        {
          return FromControl(form, windowRect.Location, windowRect.Location, AccessibleRole.Window);
        }
      }
      return new CapturedObject
      {
        Type = "Window",
        Name = X11Desktop.GetWindowText(window),
        Text = X11Desktop.GetWindowText(window),
        Bounds = new Rectangle(Point.Empty, windowRect.Size),
        Role = AccessibleRole.Window
      };
    }

    private static CapturedObject FromControl(Control control, Point screenLocation, Point origin, AccessibleRole role)
    {
      CapturedObject node = new CapturedObject
      {
        Type = control.GetType().Name,
        Name = control.Name,
        Text = control.Text,
        Bounds = new Rectangle(screenLocation.X - origin.X, screenLocation.Y - origin.Y, control.Width, control.Height),
        Role = role
      };
      foreach (Control child in control.Controls)
      {
        if (child.Visible)
        {
          node.Children.Add(FromControl(child, child.PointToScreen(Point.Empty), origin, child.AccessibilityObject.Role));
        }
      }
      return node;
    }
  }
}
