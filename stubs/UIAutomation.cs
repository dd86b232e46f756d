// Stand-in for UI Automation (System.Windows.Automation, UIAutomationClient/UIAutomationTypes),
// which does not run under mono. The desktop's children are the open Windows Forms windows of
// this process, their descendants are the windows' controls: an element's Name is the control's
// text, its AutomationId the control's Name; a check box offers the TogglePattern. Every read or
// change runs on the thread that owns the control. Only the members the product calls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows.Automation
{
  /// <summary>Where a search looks, relative to the element it starts from.</summary>
  [Flags]
  public enum TreeScope
  {
    Element = 1,
    Children = 2,
    Descendants = 4,
    Subtree = 7
  }

  /// <summary>The state of a control that offers the TogglePattern.</summary>
  public enum ToggleState
  {
    Off = 0,
    On = 1,
    Indeterminate = 2
  }

  /// <summary>A property that a condition compares.</summary>
  public sealed class AutomationProperty
  {
    internal AutomationProperty(Func<AutomationElement, object> read)
    {
      Read = read;
    }

    internal Func<AutomationElement, object> Read { get; }
  }

  /// <summary>A control pattern an element may offer.</summary>
  public sealed class AutomationPattern
  {
    internal AutomationPattern()
    {
    }
  }

  /// <summary>The kind of control an element is.</summary>
  public sealed class ControlType
  {
    private ControlType()
    {
    }

    /// <summary>A check box.</summary>
    public static readonly ControlType CheckBox = new ControlType();

    /// <summary>A top-level window.</summary>
    public static readonly ControlType Window = new ControlType();

    /// <summary>Any other control.</summary>
    public static readonly ControlType Custom = new ControlType();
  }

  /// <summary>A test that an element passes or not.</summary>
  public abstract class Condition
  {
    internal abstract bool Matches(AutomationElement element);
  }

  /// <summary>Passes an element whose property equals a value.</summary>
  public class PropertyCondition : Condition
  {
    private readonly AutomationProperty property;
    private readonly object value;

    /// <summary>Creates the condition property == value.</summary>
    public PropertyCondition(AutomationProperty property, object value)
    {
      this.property = property;
      this.value = value;
    }

    internal override bool Matches(AutomationElement element)
    {
      return Equals(property.Read(element), value);
    }
  }

  /// <summary>Passes an element that passes all the given conditions.</summary>
  public class AndCondition : Condition
  {
    private readonly Condition[] conditions;

    /// <summary>Creates the condition.</summary>
    public AndCondition(params Condition[] conditions)
    {
      this.conditions = conditions;
    }

    internal override bool Matches(AutomationElement element)
    {
      return Array.TrueForAll(conditions, c => c.Matches(element));
    }
  }

  /// <summary>Passes an element that passes any of the given conditions.</summary>
  public class OrCondition : Condition
  {
    private readonly Condition[] conditions;

    /// <summary>Creates the condition.</summary>
    public OrCondition(params Condition[] conditions)
    {
      this.conditions = conditions;
    }

    internal override bool Matches(AutomationElement element)
    {
      return Array.Exists(conditions, c => c.Matches(element));
    }
  }

  /// <summary>An element of the desktop's tree: the desktop, a window of this process or a control.</summary>
  public sealed class AutomationElement
  {
    private static readonly AutomationElement root = new AutomationElement(null);

    /// <summary>The element's Name: a window's title or a control's text.</summary>
    public static readonly AutomationProperty NameProperty = new AutomationProperty(e => e.Current.Name);

    /// <summary>The element's AutomationId: the control's Name.</summary>
    public static readonly AutomationProperty AutomationIdProperty = new AutomationProperty(e => e.Current.AutomationId);

    /// <summary>The element's ControlType.</summary>
    public static readonly AutomationProperty ControlTypeProperty = new AutomationProperty(e => e.Current.ControlType);

    private AutomationElement(Control control)
    {
      Control = control;
    }

    /// <summary>The desktop.</summary>
    public static AutomationElement RootElement
    {
      get { return root; }
    }

    internal Control Control { get; }

    /// <summary>The element's properties as they are now.</summary>
    public AutomationElementInformation Current
    {
      get { return new AutomationElementInformation(this); }
    }

    /// <summary>The first element in <paramref name="scope"/> that passes <paramref name="condition"/>, or null.</summary>
    public AutomationElement FindFirst(TreeScope scope, Condition condition)
    {
      if ((scope & TreeScope.Element) != 0 && condition.Matches(this))
      {
        return this;
      }
      foreach (AutomationElement child in Children())
      {
        if (condition.Matches(child))
        {
          return child;
        }
        if ((scope & TreeScope.Descendants) != 0)
        {
          AutomationElement found = child.FindFirst(TreeScope.Descendants, condition);
          if (found != null)
          {
            return found;
          }
        }
      }
      return null;
    }

    /// <summary>The pattern object for <paramref name="pattern"/>; InvalidOperationException when the element lacks it.</summary>
    public object GetCurrentPattern(AutomationPattern pattern)
    {
      if (pattern == TogglePattern.Pattern && Control is CheckBox)
      {
        return new TogglePattern((CheckBox)Control);
      }
      throw new InvalidOperationException("The element does not support this pattern.");
    }

    private IEnumerable<AutomationElement> Children()
    {
      List<AutomationElement> children = new List<AutomationElement>();
      if (Control == null)
      {
        Form[] forms = new Form[Application.OpenForms.Count];
        ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
        foreach (Form form in forms)
        {
          if (OnThread(form, () => form.Visible))
          {
            children.Add(new AutomationElement(form));
          }
        }
      }
      else
      {
        OnThread(Control, () =>
        {
          foreach (Control child in Control.Controls)
          {
            if (child.Visible)
            {
              children.Add(new AutomationElement(child));
            }
          }
          return true;
        });
      }
      return children;
    }

    /// <summary>Runs <paramref name="read"/> on the thread that owns <paramref name="control"/>.</summary>
    internal static T OnThread<T>(Control control, Func<T> read)
    {
      if (control.IsDisposed)
      {
        throw new ElementNotAvailableException();
      }
      return control.InvokeRequired ? (T)control.Invoke(read) : read();
    }

    /// <summary>The properties of an element.</summary>
    public struct AutomationElementInformation
    {
      private readonly AutomationElement element;

      internal AutomationElementInformation(AutomationElement element)
      {
        this.element = element;
      }

      private Control Control
      {
        get { return element.Control; }
      }

      /// <summary>A window's title or a control's text.</summary>
      public string Name
      {
        get
        {
          Control control = Control;
          return control == null ? "Desktop" : OnThread(control, () => control.Text);
        }
      }

      /// <summary>The control's Name.</summary>
      public string AutomationId
      {
        get
        {
          Control control = Control;
          return control == null ? "" : OnThread(control, () => control.Name);
        }
      }

      /// <summary>Window, CheckBox or Custom.</summary>
      public ControlType ControlType
      {
        get
        {
          if (Control is Form)
          {
            return ControlType.Window;
          }
          return Control is CheckBox ? ControlType.CheckBox : ControlType.Custom;
        }
      }

      /// <summary>Whether the control and its parents are enabled.</summary>
      public bool IsEnabled
      {
        get
        {
          Control control = Control;
          return control == null || OnThread(control, () => control.Enabled);
        }
      }

      /// <summary>The element's rectangle in screen coordinates.</summary>
      public Rect BoundingRectangle
      {
        get
        {
          Control control = Control;
          if (control == null)
          {
            System.Drawing.Rectangle screen = Screen.PrimaryScreen.Bounds;
            return new Rect(screen.X, screen.Y, screen.Width, screen.Height);
          }
          System.Drawing.Rectangle r = OnThread(control, () => control.Parent == null
            ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds));
          return new Rect(r.X, r.Y, r.Width, r.Height);
        }
      }
    }
  }

  /// <summary>The pattern of a control that toggles between states (a check box).</summary>
  public class TogglePattern
  {
    /// <summary>Names the pattern for GetCurrentPattern.</summary>
    public static readonly AutomationPattern Pattern = new AutomationPattern();

    private readonly CheckBox box;

    internal TogglePattern(CheckBox box)
    {
      this.box = box;
    }

    /// <summary>The state as it is now.</summary>
    public TogglePatternInformation Current
    {
      get { return new TogglePatternInformation(box); }
    }

    /// <summary>Moves the control to its next state, as a click does: Off, On, then Indeterminate for a three-state box.</summary>
    public void Toggle()
    {
      AutomationElement.OnThread(box, () =>
      {
        if (box.CheckState == CheckState.Unchecked)
        {
          box.CheckState = CheckState.Checked;
        }
        else if (box.CheckState == CheckState.Checked && box.ThreeState)
        {
          box.CheckState = CheckState.Indeterminate;
        }
        else
        {
          box.CheckState = CheckState.Unchecked;
        }
        return true;
      });
    }

    /// <summary>The properties of the pattern.</summary>
    public struct TogglePatternInformation
    {
      private readonly CheckBox box;

      internal TogglePatternInformation(CheckBox box)
      {
        this.box = box;
      }

      /// <summary>On, Off or Indeterminate.</summary>
      public ToggleState ToggleState
      {
        get
        {
          CheckBox b = box;
          CheckState state = AutomationElement.OnThread(b, () => b.CheckState);
          return state == CheckState.Checked ? ToggleState.On
            : state == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
        }
      }
    }
  }

  /// <summary>Thrown when an element's window or control is gone.</summary>
  public class ElementNotAvailableException : InvalidOperationException
  {
    /// <summary>Creates the exception.</summary>
    public ElementNotAvailableException() : base("The element is not available.")
    {
    }
  }
}
