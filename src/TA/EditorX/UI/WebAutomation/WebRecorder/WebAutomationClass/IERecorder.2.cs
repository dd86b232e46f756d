using mshtml;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
	/// <summary>One browser window under recording: its browser, event handlers and frame sinks.</summary>
	public partial class IERecorder
	{
		/// <summary>Pages this window has completed; the second one enables Go Back.</summary>
		private int pagesCompleted;

		/// <summary>Opens a browser window and subscribes the recorder to its events.</summary>
		public IERecorder()
		{
			IE = new SHDocVw.InternetExplorer();
			IE.BeforeNavigate2 += Ie_NavigateComplete2;
			IE.DocumentComplete += IE_NewWindow2;
			IE.NavigateError += OnNavigateError;
			IE.NewWindow2 += IE_NewWindow3;
			IE.OnQuit += IE_Quit;
			IE.NavigateComplete2 += delegate { EnableGoBack(++pagesCompleted, true); };
		}

		/// <summary>Opens a browser window on <paramref name="url"/> (none when it is empty).</summary>
		public IERecorder(string url) : this()
		{
			StartURL = url ?? "";
			if (StartURL.Length > 0)
			{
				object empty = string.Empty;
				IE.Navigate(StartURL, ref empty, ref empty, ref empty, ref empty);
			}
		}

		/// <summary>
		/// Advises a sink on the document of every iframe and frame of <paramref name="doc"/>, and
		/// on the frames within those.
		/// </summary>
		private void EnumFrame(HTMLDocument doc)
		{
			IHTMLElementCollection iframes = doc.getElementsByTagName("IFRAME");
			for (int i = 0; i < iframes.length; i++)
			{
				var element = (HTMLIFrameClass)iframes.item(i, i);
				var frameDoc = element.contentWindow == null ? null : element.contentWindow.document as HTMLDocument;
				if (frameDoc != null)
				{
					Loadiframdoc(frameDoc, element);
					EnumFrame(frameDoc);
				}
			}
			IHTMLElementCollection frames = doc.getElementsByTagName("FRAME");
			for (int i = 0; i < frames.length; i++)
			{
				var element = (HTMLFrameElement)frames.item(i, i);
				var window = ((DispHTMLFrameElement)element).contentWindow;
				var frameDoc = window == null ? null : window.document as HTMLDocument;
				if (frameDoc != null)
				{
					LoadFramediframdoc(frameDoc, element);
					EnumFrame(frameDoc);
				}
			}
		}
	}
}
