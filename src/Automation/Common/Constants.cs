namespace Automation.Common
{
  /// <summary>Constants of the editor: setting names and values, and messages.</summary>
  public static class Constants
  {
    /// <summary>The message shown when an operation had nothing to save.</summary>
    public const string nochangesavetosave = "There are no changes to save.";

    /// <summary>The setting section that decides whether new avatars carry the product version.</summary>
    public const string WHITESPACE_PROCESSING = "WHITESPACE_PROCESSING";

    /// <summary>The key of a section's default value.</summary>
    public const string DEFAULT = "DEFAULT";

    /// <summary>The setting value for true.</summary>
    public const string TRUE = "TRUE";
  }

  /// <summary>The texts of the editor's message boxes.</summary>
  public static class MessageConstants
  {
    /// <summary>{0}: window title, {1}: object name.</summary>
    public const string MessageBox_AvatarTargetAlreadyExists = "The Avatar for \"{0} - '{1}'\" already exists. Do you want to create another one?";

    /// <summary>Shown when no window title is chosen.</summary>
    public const string MessageBox_NoWindow = "Please select a window.";

    /// <summary>{0}: the title of the window that was not found.</summary>
    public const string MessageBox_WindowNotFound = "Unable to locate the window '{0}'.";

    /// <summary>{0},{1}: the avatar's size; {2},{3}: the window's size.</summary>
    public const string MessageBox_RecaptureSizeChanged = "The Avatar is {0} x {1} pixels but the window is now {2} x {3}. Do you want to recapture it?";

    /// <summary>Shown when the global avatar file exists but can not be opened ({0}: its path).</summary>
    public const string MessageBox_GlobalAvatarFileInaccessible = "The global avatar file '{0}' can not be opened. It may be in use or read-only.";

    /// <summary>Shown when a capture is cancelled.</summary>
    public const string MessageBox_CaptureCancelled = "The capture was cancelled.";
  }

  /// <summary>The texts of the editor's log entries.</summary>
  public static class Localize
  {
    /// <summary>Logged when an avatar can't be saved.</summary>
    public const string UI_LogMessage_ErrorOccured_SaveAvatar = "Error occurred while saving the Avatar.";
    /// <summary>Logged when an object can't be shown.</summary>
    public const string UI_LogMessage_ErrorOccured_ViewObject = "Error occurred while showing the object.";
    /// <summary>Logged when the avatars can't be reloaded.</summary>
    public const string UI_LogMessage_ErrorOccured_ReloadingAvatar = "Error occurred while reloading the Avatars.";
    /// <summary>Logged when an avatar can't be recaptured.</summary>
    public const string UI_LogMessage_ErrorOccured_Recapture = "Error occurred while recapturing the Avatar.";
    /// <summary>Logged when the selected avatar can't be shown.</summary>
    public const string UI_LogMessage_ErrorOccured_ViewAvatar = "Error occurred while showing the Avatar.";
  }

  /// <summary>The texts of the editor's error entries.</summary>
  public static class Messages
  {
    /// <summary>Logged when window titles can't be applied.</summary>
    public const string Err_AllWindow = "Error occurred while applying the window title.";
    /// <summary>Logged when an avatar's object can't be saved.</summary>
    public const string Err_SaveAvatar = "Error occurred while saving the Avatar object.";
    /// <summary>Logged when the window list can't be filled.</summary>
    public const string Err_WindowList = "Error occurred while filling the window list.";
    /// <summary>Logged when the window title dialog can't be shown.</summary>
    public const string Err_ChangeWindowTitle = "Error occurred while showing the window title dialog.";
  }

  /// <summary>The editor's translated UI texts.</summary>
  public static class TranslationConstants
  {
    /// <summary>The placeholder of the Avatar Manager's window-title combo.</summary>
    public static readonly string ui_CmbAvatarManager_WindowTitle = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(536920);
  }
}
