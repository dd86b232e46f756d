// Stand-in for the Windows desktop (user32/gdi32: window list, find window, window rectangle,
// foreground, show/hide). It works over the X display the program runs on, through libX11:
// the top-level windows are the children of the root window, their titles come from WM_NAME
// and their class from WM_CLASS. A Form's Handle is a child of its top-level X window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DesktopHost
{
  /// <summary>The desktop's windows, read from the X display.</summary>
  public static class X11Desktop
  {
    #region libX11

    [StructLayout(LayoutKind.Sequential)]
    private struct XWindowAttributes
    {
      public int x, y, width, height, border_width, depth;
      public IntPtr visual, root;
      public int c_class, bit_gravity, win_gravity, backing_store;
      public IntPtr backing_planes, backing_pixel;
      public int save_under;
      public IntPtr colormap;
      public int map_installed, map_state;
      public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
      public int override_redirect;
      public IntPtr screen;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct XClassHint
    {
      public IntPtr res_name, res_class;
    }

    private const string Lib = "libX11.so.6";
    private const int IsViewable = 2;

    [DllImport(Lib)] private static extern IntPtr XOpenDisplay(string name);
    [DllImport(Lib)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
    [DllImport(Lib)] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
    [DllImport(Lib)] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
    [DllImport(Lib)] private static extern int XGetClassHint(IntPtr display, IntPtr window, ref XClassHint hint);
    [DllImport(Lib)] private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, ref XWindowAttributes attributes);
    [DllImport(Lib)] private static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dest, int x, int y, out int destX, out int destY, out IntPtr child);
    [DllImport(Lib)] private static extern int XFree(IntPtr data);
    [DllImport(Lib)] private static extern int XRaiseWindow(IntPtr display, IntPtr window);
    [DllImport(Lib)] private static extern int XMapWindow(IntPtr display, IntPtr window);
    [DllImport(Lib)] private static extern int XUnmapWindow(IntPtr display, IntPtr window);
    [DllImport(Lib)] private static extern int XFlush(IntPtr display);
    [DllImport(Lib)] private static extern int XSync(IntPtr display, bool discard);

    private static IntPtr display;
    private static readonly object sync = new object();

    private static IntPtr Display
    {
      get
      {
        if (display == IntPtr.Zero)
        {
          display = XOpenDisplay(null);
        }
        return display;
      }
    }

    #endregion

    #region Windows

    /// <summary>The viewable top-level windows, topmost last.</summary>
    public static IntPtr[] GetTopLevelWindows()
    {
      lock (sync)
      {
        List<IntPtr> windows = new List<IntPtr>();
        if (Display == IntPtr.Zero)
        {
          return windows.ToArray();
        }
        XSync(Display, false);
        IntPtr root, parent, children;
        int count;
        if (XQueryTree(Display, XDefaultRootWindow(Display), out root, out parent, out children, out count) == 0)
        {
          return windows.ToArray();
        }
        for (int i = 0; i < count; i++)
        {
          IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
          XWindowAttributes attributes = new XWindowAttributes();
          if (XGetWindowAttributes(Display, window, ref attributes) != 0 && attributes.map_state == IsViewable)
          {
            windows.Add(window);
          }
        }
        if (children != IntPtr.Zero)
        {
          XFree(children);
        }
        return windows.ToArray();
      }
    }

    /// <summary>The title (WM_NAME) of a window; empty when it has none.</summary>
    public static string GetWindowText(IntPtr window)
    {
      lock (sync)
      {
        IntPtr name;
        if (Display == IntPtr.Zero || XFetchName(Display, window, out name) == 0 || name == IntPtr.Zero)
        {
          return string.Empty;
        }
        string text = Marshal.PtrToStringAnsi(name);
        XFree(name);
        return text ?? string.Empty;
      }
    }

    /// <summary>The class (WM_CLASS) of a window; empty when it has none.</summary>
    public static string GetClassName(IntPtr window)
    {
      lock (sync)
      {
        XClassHint hint = new XClassHint();
        if (Display == IntPtr.Zero || XGetClassHint(Display, window, ref hint) == 0)
        {
          return string.Empty;
        }
        string text = hint.res_class == IntPtr.Zero ? string.Empty : Marshal.PtrToStringAnsi(hint.res_class);
        if (hint.res_name != IntPtr.Zero) XFree(hint.res_name);
        if (hint.res_class != IntPtr.Zero) XFree(hint.res_class);
        return text;
      }
    }

    /// <summary>The first viewable top-level window with that title (and class, when one is given); zero if none.</summary>
    public static IntPtr FindWindow(string className, string title)
    {
      // Only viewable windows are searched, bottom of the stack first, so of two matches the lower
      // one wins; user32's FindWindow also finds hidden windows and searches from the top.
      foreach (IntPtr window in GetTopLevelWindows())
      {
        if ((title == null || GetWindowText(window) == title)
          && (string.IsNullOrEmpty(className) || GetClassName(window) == className))
        {
          return window;
        }
      }
      return IntPtr.Zero;
    }

    /// <summary>The window's rectangle in screen coordinates.</summary>
    public static bool GetWindowRect(IntPtr window, out Rectangle rectangle)
    {
      lock (sync)
      {
        rectangle = Rectangle.Empty;
        XWindowAttributes attributes = new XWindowAttributes();
        if (Display == IntPtr.Zero || window == IntPtr.Zero || XGetWindowAttributes(Display, window, ref attributes) == 0)
        {
          return false;
        }
        int x, y;
        IntPtr child;
        XTranslateCoordinates(Display, window, XDefaultRootWindow(Display), 0, 0, out x, out y, out child);
        // Width and height leave out the border and any window-manager frame, which the user32
        // rectangle includes.
        rectangle = new Rectangle(x, y, attributes.width, attributes.height);
        return true;
      }
    }

    /// <summary>The top-level window that holds a window (e.g. a Form's Handle).</summary>
    public static IntPtr GetTopLevel(IntPtr window)
    {
      lock (sync)
      {
        if (Display == IntPtr.Zero)
        {
          return IntPtr.Zero;
        }
        IntPtr rootWindow = XDefaultRootWindow(Display);
        IntPtr current = window;
        while (current != IntPtr.Zero)
        {
          IntPtr root, parent, children;
          int count;
          if (XQueryTree(Display, current, out root, out parent, out children, out count) == 0)
          {
            return IntPtr.Zero;
          }
          if (children != IntPtr.Zero)
          {
            XFree(children);
          }
          if (parent == rootWindow)
          {
            return current;
          }
          current = parent;
        }
        return IntPtr.Zero;
      }
    }

    /// <summary>Raises a window above the others.</summary>
    public static bool SetForegroundWindow(IntPtr window)
    {
      lock (sync)
      {
        if (Display == IntPtr.Zero || window == IntPtr.Zero) return false;
        // Unlike user32, this also maps a hidden window, and raising it does not give it the
        // keyboard focus.
        XMapWindow(Display, window);
        XRaiseWindow(Display, window);
        XFlush(Display);
        return true;
      }
    }

    /// <summary>Shows or hides a window.</summary>
    public static bool ShowWindow(IntPtr window, bool show)
    {
      lock (sync)
      {
        if (Display == IntPtr.Zero || window == IntPtr.Zero) return false;
        if (show) XMapWindow(Display, window); else XUnmapWindow(Display, window);
        XFlush(Display);
        return true;
      }
    }

    #endregion
  }
}
