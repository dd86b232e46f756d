namespace Automation.Common
{
  /// <summary>Names of the images of the object dialogs (for Routines.GetImage).</summary>
  public static class AutomationImage
  {
    /// <summary>A checked check box.</summary>
    public const string CheckBoxChecked = "CheckBoxChecked";
    /// <summary>An unchecked check box.</summary>
    public const string CheckBoxUnChecked = "CheckBoxUnChecked";
    /// <summary>A tick.</summary>
    public const string Tick = "Tick";
    /// <summary>The update-property button.</summary>
    public const string UpdateProperty = "UpdateProperty";
  }

  /// <summary>Texts of the object dialogs.</summary>
  public static class AutomationMessage
  {
    /// <summary>Tooltip of the button that keeps changed properties.</summary>
    public const string MSG_UPDATE_CHANGED_PERSIST = "Click to keep the changed property values in the object.";
  }
}
