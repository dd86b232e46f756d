using System;
using System.Windows;
using System.Windows.Automation;
using NativeInput;

namespace TA.Primer.MWC
{
    /// <summary>
    /// A control of a Windows application that a step acts on: found through UI Automation by its
    /// window's title and its own name or text, read and changed through its patterns, and
    /// clicked with the mouse at its centre.
    /// </summary>
    public class MWCObject
    {
        #region Fields

        /// <summary>The status text of a checked box.</summary>
        public const String StatusChecked = "Checked";

        /// <summary>The status text of an unchecked box.</summary>
        public const String StatusUnchecked = "Unchecked";

        /// <summary>The status text of a box in the third state.</summary>
        public const String StatusIndeterminate = "Indeterminate";

        private AutomationElement element;

        #endregion

        #region Constructor

        /// <summary>Creates the object of the control named or labelled <paramref name="controlName"/> in the window titled <paramref name="windowTitle"/>.</summary>
        public MWCObject(String windowTitle, String controlName)
        {
            WindowTitle = windowTitle;
            ControlName = controlName;
        }

        #endregion

        #region Properties

        /// <summary>The title of the control's top-level window.</summary>
        public String WindowTitle { get; }

        /// <summary>The control's name or its text.</summary>
        public String ControlName { get; }

        /// <summary>Whether the control, last found by Find, is enabled.</summary>
        public Boolean IsEnabled
        {
            get { return element != null && element.Current.IsEnabled; }
        }

        #endregion

        #region Methods

        /// <summary>Looks for the control now; true when it is there.</summary>
        public Boolean Find()
        {
            element = null;
            AutomationElement window = AutomationElement.RootElement.FindFirst(TreeScope.Children,
                new AndCondition(new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.Window),
                                 new PropertyCondition(AutomationElement.NameProperty, WindowTitle)));
            if (window == null) return false;

            element = window.FindFirst(TreeScope.Descendants,
                new AndCondition(new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.CheckBox),
                                 new OrCondition(new PropertyCondition(AutomationElement.AutomationIdProperty, ControlName),
                                                 new PropertyCondition(AutomationElement.NameProperty, ControlName))));
            return element != null;
        }

        /// <summary>The check box's state: "Checked", "Unchecked" or "Indeterminate".</summary>
        public String PerformGetCheckBoxStatus()
        {
            switch (TogglePatternOf().Current.ToggleState)
            {
                case ToggleState.On:
                    return StatusChecked;
                case ToggleState.Off:
                    return StatusUnchecked;
                default:
                    return StatusIndeterminate;
            }
        }

        /// <summary>Checks the box and returns its state.</summary>
        public String PerformCheck()
        {
            return ToggleTo(ToggleState.On);
        }

        /// <summary>Unchecks the box and returns its state.</summary>
        public String PerformUncheck()
        {
            return ToggleTo(ToggleState.Off);
        }

        /// <summary>Moves the box to its next state and returns that state.</summary>
        public String PerformToggle()
        {
            TogglePatternOf().Toggle();
            return PerformGetCheckBoxStatus();
        }

        /// <summary>Clicks the control at its centre: 1 left click, 2 right click, 3 double click.</summary>
        public void PerformMouseClick(Int32 clickType)
        {
            Rect bounds = Target().Current.BoundingRectangle;
            NativeMouse.SetCursorPos((int)(bounds.Left + bounds.Width / 2), (int)(bounds.Top + bounds.Height / 2));
            switch (clickType)
            {
                case 1:
                    LeftClick();
                    break;
                case 2:
                    NativeMouse.mouse_event(NativeMouse.MOUSEEVENTF_RIGHTDOWN | NativeMouse.MOUSEEVENTF_RIGHTUP, 0, 0, 0, IntPtr.Zero);
                    break;
                case 3:
                    LeftClick();
                    LeftClick();
                    break;
            }
        }

        /// <summary>The found control; ElementNotAvailableException when Find has not found it.</summary>
        private AutomationElement Target()
        {
            if (element == null) throw new ElementNotAvailableException();
            return element;
        }

        private TogglePattern TogglePatternOf()
        {
            return (TogglePattern)Target().GetCurrentPattern(TogglePattern.Pattern);
        }

        /// <summary>Toggles the box until it reaches <paramref name="wanted"/> (at most once round its states) and returns its state.</summary>
        private String ToggleTo(ToggleState wanted)
        {
            TogglePattern toggle = TogglePatternOf();
            for (int i = 0; i < 3 && toggle.Current.ToggleState != wanted; i++)
            {
                toggle.Toggle();
            }
            return PerformGetCheckBoxStatus();
        }

        private static void LeftClick()
        {
            NativeMouse.mouse_event(NativeMouse.MOUSEEVENTF_LEFTDOWN | NativeMouse.MOUSEEVENTF_LEFTUP, 0, 0, 0, IntPtr.Zero);
        }

        #endregion
    }
}
