// Stand-in for Internet Explorer's automation object (SHDocVw COM interop), outside code: a
// plain Windows Forms window titled with the page title. It loads pages from file paths, file:
// URLs and http://127.0.0.1 (or localhost) URLs, shows the page's text and links, keeps a history
// for GoBack, and raises the browser events in the order a browser does: BeforeNavigate2, then
// NavigateError for a page that can't be loaded, else NavigateComplete2 and DocumentComplete;
// NewWindow2 when a link opens a new window; OnQuit when the window closes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using mshtml;

namespace SHDocVw
{
  /// <summary>Before a navigation starts; setting Cancel stops it.</summary>
  public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel);

  /// <summary>A navigation has reached its page.</summary>
  public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object pDisp, ref object URL);

  /// <summary>The page's document is loaded.</summary>
  public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);

  /// <summary>A page could not be loaded; StatusCode is an HTTP status or an HRESULT.</summary>
  public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel);

  /// <summary>A new window is about to open: the handler may hand a browser in ppDisp, or cancel.</summary>
  public delegate void DWebBrowserEvents2_NewWindow2EventHandler(ref object ppDisp, ref bool Cancel);

  /// <summary>The browser window is closing.</summary>
  public delegate void DWebBrowserEvents2_OnQuitEventHandler();

  /// <summary>The browser interface.</summary>
  public interface IWebBrowser2
  {
    /// <summary>The URL of the page shown.</summary>
    string LocationURL { get; }
  }

  /// <summary>A browser window.</summary>
  public class InternetExplorer : IWebBrowser2
  {
    private const int INET_E_CANNOT_CONNECT = unchecked((int)0x800C0004);
    private const int INET_E_RESOURCE_NOT_FOUND = unchecked((int)0x800C0005);
    private const int E_FAIL = unchecked((int)0x80004005);
    private readonly Form window;
    private readonly Label text;
    private readonly FlowLayoutPanel links;
    private readonly List<string> history = new List<string>();
    private int historyIndex = -1;
    private volatile bool busy;
    private bool quit;
    private HTMLDocument document = new HTMLDocument();
    private string locationURL = "";

    /// <summary>Opens a hidden, empty browser window on the calling thread.</summary>
    public InternetExplorer()
    {
      window = new Form { Text = "about:blank", Size = new Size(800, 600), StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) };
      links = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
      text = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
      window.Controls.Add(text);
      window.Controls.Add(links);
      HWND = window.Handle.ToInt32();
      window.FormClosing += delegate
      {
        if (!quit)
        {
          quit = true;
          Raise(delegate { if (OnQuit != null) OnQuit(); });
        }
      };
    }

    #region Events
    /// <summary>Before a navigation starts.</summary>
    public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

    /// <summary>A navigation has reached its page.</summary>
    public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

    /// <summary>The page's document is loaded.</summary>
    public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

    /// <summary>A page could not be loaded.</summary>
    public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;

    /// <summary>A link asks for a new window.</summary>
    public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;

    /// <summary>The window is closing.</summary>
    public event DWebBrowserEvents2_OnQuitEventHandler OnQuit;
    #endregion

    #region Properties
    /// <summary>The window handle.</summary>
    public int HWND { get; private set; }

    /// <summary>Whether the window is shown.</summary>
    public bool Visible
    {
      get { return OnWindowThread(() => window.Visible); }
      set { OnWindowThread(() => { if (!window.IsDisposed) window.Visible = value; return value; }); }
    }

    /// <summary>The URL of the page shown.</summary>
    public string LocationURL { get { return locationURL; } }

    /// <summary>The page's HTMLDocument.</summary>
    public object Document { get { return document; } }

    /// <summary>Whether a navigation is under way.</summary>
    public bool Busy { get { return busy; } }

    /// <summary>The window's left edge on the screen.</summary>
    public int Left { get { return OnWindowThread(() => window.Left); } }

    /// <summary>The window's top edge on the screen.</summary>
    public int Top { get { return OnWindowThread(() => window.Top); } }

    /// <summary>The window's width.</summary>
    public int Width { get { return OnWindowThread(() => window.Width); } }

    /// <summary>The window's height.</summary>
    public int Height { get { return OnWindowThread(() => window.Height); } }
    #endregion

    #region Methods
    /// <summary>Starts loading <paramref name="URL"/>; the events follow from the window's thread.</summary>
    public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
    {
      Start(URL, -1);
    }

    /// <summary>Starts loading the previous page of the history.</summary>
    public void GoBack()
    {
      if (historyIndex <= 0)
      {
        throw new COMException("Unspecified error", E_FAIL);
      }
      Start(history[historyIndex - 1], historyIndex - 1);
    }
    #endregion

    private void Start(string url, int toHistory)
    {
      busy = true;
      window.BeginInvoke((MethodInvoker)delegate { Load(url, toHistory); });
    }

    private void Load(string url, int toHistory)
    {
      try
      {
        object target = url, flags = 0, frame = "", postData = null, headers = "";
        bool cancel = false;
        Raise(delegate { if (BeforeNavigate2 != null) BeforeNavigate2(this, ref target, ref flags, ref frame, ref postData, ref headers, ref cancel); });
        if (cancel)
        {
          return;
        }
        string location = Locate(url);
        int status;
        string html = Read(location, out status);
        if (html == null)
        {
          object code = status;
          Raise(delegate { if (NavigateError != null) NavigateError(this, ref target, ref frame, ref code, ref cancel); });
          return;
        }
        if (toHistory < 0)
        {
          history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
          history.Add(location);
          historyIndex = history.Count - 1;
        }
        else
        {
          historyIndex = toHistory;
        }
        locationURL = location;
        document = new HTMLDocument(html, location, frameUrl => { int ignored; return Read(frameUrl, out ignored); });
        Show();
        Raise(delegate { if (NavigateComplete2 != null) NavigateComplete2(this, ref target); });
        Raise(delegate { if (DocumentComplete != null) DocumentComplete(this, ref target); });
      }
      finally
      {
        busy = false;
      }
    }

    /// <summary>The absolute URL of a path or URL.</summary>
    private static string Locate(string url)
    {
      Uri uri;
      if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Scheme != Uri.UriSchemeFile)
      {
        return uri.AbsoluteUri;
      }
      try
      {
        return new Uri(Path.GetFullPath(uri != null ? uri.LocalPath : url)).AbsoluteUri;
      }
      catch (ArgumentException)
      {
        return url;
      }
    }

    /// <summary>The HTML at <paramref name="url"/>, or null with the failure's status code.</summary>
    private static string Read(string url, out int status)
    {
      status = INET_E_RESOURCE_NOT_FOUND;
      Uri uri;
      if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
      {
        return null;
      }
      if (uri.IsFile)
      {
        return File.Exists(uri.LocalPath) ? File.ReadAllText(uri.LocalPath) : null;
      }
      if ((uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) || !uri.IsLoopback)
      {
        return null;
      }
      try
      {
        using (WebClient client = new WebClient())
        {
          return client.DownloadString(uri);
        }
      }
      catch (WebException ex)
      {
        HttpWebResponse response = ex.Response as HttpWebResponse;
        status = response != null ? (int)response.StatusCode : INET_E_CANNOT_CONNECT;
        return null;
      }
    }

    /// <summary>Shows the document: its title in the caption, its text and its links.</summary>
    private void Show()
    {
      window.Text = document.title.Length > 0 ? document.title : locationURL;
      text.Text = document.Text;
      links.Controls.Clear();
      foreach (KeyValuePair<string, HTMLElementClass> link in document.Links)
      {
        string href = link.Key;
        bool newWindow = link.Value.Attribute("target") == "_blank";
        Button button = new Button { Text = link.Value.id.Length > 0 ? link.Value.id : href, AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = Color.Blue };
        button.Click += delegate { Follow(href, newWindow); };
        links.Controls.Add(button);
      }
    }

    /// <summary>Opens a link here, or in a new window that the NewWindow2 handler may hand in.</summary>
    private void Follow(string href, bool newWindow)
    {
      object empty = "";
      if (!newWindow)
      {
        Navigate(href, ref empty, ref empty, ref empty, ref empty);
        return;
      }
      object browser = null;
      bool cancel = false;
      Raise(delegate { if (NewWindow2 != null) NewWindow2(ref browser, ref cancel); });
      if (cancel)
      {
        return;
      }
      InternetExplorer opened = browser as InternetExplorer;
      if (opened == null)
      {
        opened = new InternetExplorer();
        opened.Visible = true;
      }
      opened.Navigate(href, ref empty, ref empty, ref empty, ref empty);
    }

    /// <summary>Calls an event's handlers; as with a COM sink, a handler's failure does not reach the browser.</summary>
    private static void Raise(MethodInvoker handlers)
    {
      try
      {
        handlers();
      }
      catch (Exception)
      {
      }
    }

    private T OnWindowThread<T>(Func<T> read)
    {
      return window.InvokeRequired ? (T)window.Invoke(read) : read();
    }
  }
}
