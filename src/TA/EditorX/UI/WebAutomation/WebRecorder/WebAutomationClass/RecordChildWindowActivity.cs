namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
  /// <summary>
  /// Watches the windows that a browser window opens (dialogs, child windows) while a recording
  /// runs. One watch is active at a time; it can be paused while the recorder shows its own
  /// messages.
  /// </summary>
  public class RecordChildWindowActivity
  {
    private static RecordChildWindowActivity active;
    private static bool paused;

    /// <summary>Watches the browser window <paramref name="ieHwnd"/>.</summary>
    public RecordChildWindowActivity(long ieHwnd)
    {
      IeHwnd = ieHwnd;
    }

    /// <summary>The handle of the browser window watched.</summary>
    public long IeHwnd { get; set; }

    /// <summary>Makes this the active watch.</summary>
    public void Start()
    {
      active = this;
      paused = false;
    }

    /// <summary>Ends this watch.</summary>
    public void Stop()
    {
      if (active == this)
      {
        active = null;
      }
    }

    /// <summary>Pauses the active watch.</summary>
    public static void Pause()
    {
      paused = true;
    }

    /// <summary>Resumes the active watch.</summary>
    public static void Resume()
    {
      paused = false;
    }

    /// <summary>
    /// Hands what the active watch has recorded to the task; the watch keeps running. The
    /// browser of this build opens no dialogs of its own, so a watch records nothing.
    /// </summary>
    public static void GetRecordCollection()
    {
    }
  }
}
