// Stand-in for the Windows mouse input of user32 (SetCursorPos, mouse_event), which these
// machines lack. It keeps the cursor position and delivers each button event, as the window
// manager would, to the control of this process's open windows that lies under the cursor: a
// button-down goes to that control, the button-up to the control that had the button-down,
// and a second left button-down on the same control within the double-click time arrives as a
// double click (another button in between starts afresh). The control gets the mouse messages
// of one call together in its own thread, so it reacts as to a user's click (a left click on a
// check box changes it). Only the members the product calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace NativeInput
{
  /// <summary>The user32 mouse input calls.</summary>
  public static class NativeMouse
  {
    #region Constants

    /// <summary>mouse_event flag: the left button goes down.</summary>
    public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
    /// <summary>mouse_event flag: the left button goes up.</summary>
    public const int MOUSEEVENTF_LEFTUP = 0x0004;
    /// <summary>mouse_event flag: the right button goes down.</summary>
    public const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
    /// <summary>mouse_event flag: the right button goes up.</summary>
    public const int MOUSEEVENTF_RIGHTUP = 0x0010;

    private const int WM_LBUTTONDOWN = 0x0201;
    private const int WM_LBUTTONUP = 0x0202;
    private const int WM_LBUTTONDBLCLK = 0x0203;
    private const int WM_RBUTTONDOWN = 0x0204;
    private const int WM_RBUTTONUP = 0x0205;
    private const int MK_LBUTTON = 0x0001;
    private const int MK_RBUTTON = 0x0002;

    #endregion

    #region Fields

    private static readonly MethodInfo wndProc =
      typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
    private static readonly object sync = new object();
    private static Point cursor;
    private static Control pressed;
    private static Control lastLeftDown;
    private static int lastLeftDownTime;

    #endregion

    #region user32

    /// <summary>Moves the cursor to the screen point (x, y).</summary>
    public static bool SetCursorPos(int x, int y)
    {
      lock (sync)
      {
        cursor = new Point(x, y);
      }
      return true;
    }

    /// <summary>
    /// Synthesises button events at the cursor (dx, dy, dwData and dwExtraInfo are not used for
    /// buttons); the events of one call reach the control together.
    /// </summary>
    public static void mouse_event(int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo)
    {
      lock (sync)
      {
        List<KeyValuePair<Control, Message>> messages = new List<KeyValuePair<Control, Message>>();
        if ((dwFlags & MOUSEEVENTF_LEFTDOWN) != 0)
        {
          Control target = ControlAt(cursor);
          int now = Environment.TickCount;
          bool twice = target != null && target == lastLeftDown
            && unchecked(now - lastLeftDownTime) <= SystemInformation.DoubleClickTime;
          lastLeftDown = twice ? null : target;
          lastLeftDownTime = now;
          pressed = target;
          Add(messages, target, twice ? WM_LBUTTONDBLCLK : WM_LBUTTONDOWN, MK_LBUTTON);
        }
        if ((dwFlags & MOUSEEVENTF_LEFTUP) != 0)
        {
          Add(messages, pressed, WM_LBUTTONUP, 0);
          pressed = null;
        }
        if ((dwFlags & MOUSEEVENTF_RIGHTDOWN) != 0)
        {
          lastLeftDown = null;
          pressed = ControlAt(cursor);
          Add(messages, pressed, WM_RBUTTONDOWN, MK_RBUTTON);
        }
        if ((dwFlags & MOUSEEVENTF_RIGHTUP) != 0)
        {
          Add(messages, pressed, WM_RBUTTONUP, 0);
          pressed = null;
        }
        Send(messages);
      }
    }

    #endregion

    #region Delivery

    /// <summary>Adds the mouse message for the cursor's position in <paramref name="target"/>'s client area.</summary>
    private static void Add(List<KeyValuePair<Control, Message>> messages, Control target, int message, int keys)
    {
      if (target == null || target.IsDisposed)
      {
        return;
      }
      Point p = OnThread(target, () => target.PointToClient(cursor));
      messages.Add(new KeyValuePair<Control, Message>(target, Message.Create(IntPtr.Zero, message, (IntPtr)keys, (IntPtr)((p.Y << 16) | (p.X & 0xFFFF)))));
    }

    /// <summary>Hands the messages to their controls' window procedures, in one go in the controls' thread.</summary>
    private static void Send(List<KeyValuePair<Control, Message>> messages)
    {
      if (messages.Count == 0)
      {
        return;
      }
      OnThread(messages[0].Key, () =>
      {
        foreach (KeyValuePair<Control, Message> item in messages)
        {
          Message m = item.Value;
          m.HWnd = item.Key.Handle;
          wndProc.Invoke(item.Key, new object[] { m });
        }
        return true;
      });
    }

    private static T OnThread<T>(Control control, Func<T> work)
    {
      return control.InvokeRequired ? (T)control.Invoke(work) : work();
    }

    /// <summary>The innermost visible control under the screen point in the last opened of this process's windows there, or null.</summary>
    private static Control ControlAt(Point screen)
    {
      Form[] forms = new Form[Application.OpenForms.Count];
      ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
      Array.Reverse(forms);
      foreach (Form form in forms)
      {
        Func<Control> find = () =>
        {
          if (form.IsDisposed || !form.Visible || !form.Bounds.Contains(screen))
          {
            return null;
          }
          Control at = form;
          Control child;
          while ((child = at.GetChildAtPoint(at.PointToClient(screen))) != null && child.Visible)
          {
            at = child;
          }
          return at;
        };
        Control found = OnThread(form, find);
        if (found != null)
        {
          return found;
        }
      }
      return null;
    }

    #endregion
  }
}
