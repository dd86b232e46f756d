using System.Runtime.InteropServices;
using mshtml;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
  /// <summary>
  /// The sink advised on a page's document, or on one of its frame documents: it ties the
  /// document's events to the recorder, browser window and frame they come from.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  public class IEHTMLDocumentEvents : HTMLDocumentEvents2
  {
    /// <summary>The key of the browser window in IERecorder.ArrIERecorder.</summary>
    public int IEWindowIndicator;

    /// <summary>The frame the document belongs to.</summary>
    public FrameInfo FrameDetail;

    /// <summary>The document the sink is advised on.</summary>
    public HTMLDocument Doc;

    /// <summary>The recorder of the browser window.</summary>
    public IERecorder ObjIERecorder;

    /// <summary>The browser window.</summary>
    public SHDocVw.InternetExplorer IE;
  }
}
