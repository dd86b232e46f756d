namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
  /// <summary>Which frame of a page a document event sink listens to.</summary>
  public class FrameInfo
  {
    /// <summary>Whether the document is a frame's; false for the top document.</summary>
    public bool HasFrame;

    /// <summary>The frame element's name.</summary>
    public string FrameName;

    /// <summary>The frame element's position among the page's elements.</summary>
    public int FrameIndex;

    /// <summary>The frame element's src, read only when the GetSRC setting is "1".</summary>
    public string FrameSrc;

    /// <summary>The frame element's id.</summary>
    public string FrameId;

    /// <summary>The frame's number in the order frames were first seen, from 1.</summary>
    public int FrameIndexCounter;
  }
}
