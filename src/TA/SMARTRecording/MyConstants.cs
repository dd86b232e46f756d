namespace TA.SMARTRecording
{
    /// <summary>Constants of the recorder's actions.</summary>
    public static class MyConstants
    {
        /// <summary>The state a check box or radio action tests, by the action's name.</summary>
        public enum CheckBoxStatus
        {
            CheckBoxIsChecked = 0,
            CheckBoxIsEnabled = 1,
            RadioIsChecked = 2,
        }
    }

    /// <summary>The window parameters of a command.</summary>
    public enum MouseClk
    {
        Wnd,
        WndInd,
    }
}
