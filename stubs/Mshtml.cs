// Stand-in for the mshtml COM interop (the Internet Explorer document model), outside code.
// It parses just enough HTML for the web recorder: the title, elements by tag name, frame and
// iframe elements with the documents they load, and the connection point on which document
// event sinks (HTMLDocumentEvents2) are advised.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;
using CONNECTDATA = System.Runtime.InteropServices.ComTypes.CONNECTDATA;

namespace mshtml
{
  /// <summary>The document event interface; sinks advised on a document implement it.</summary>
  [Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B")]
  public interface HTMLDocumentEvents2
  {
  }

  /// <summary>An element of a document.</summary>
  public interface IHTMLElement
  {
    /// <summary>The element's tag name, upper case.</summary>
    string tagName { get; }

    /// <summary>The element's id attribute.</summary>
    string id { get; }

    /// <summary>The element's position among all elements of its document, from 0.</summary>
    int sourceIndex { get; }
  }

  /// <summary>The elements a query found.</summary>
  public interface IHTMLElementCollection
  {
    /// <summary>How many elements were found.</summary>
    int length { get; }

    /// <summary>The element at position <paramref name="index"/> (a number), or null.</summary>
    object item(object name, object index);
  }

  /// <summary>The document interface that a frame's window hands out.</summary>
  public interface IHTMLDocument2
  {
    /// <summary>The text of the document's title element.</summary>
    string title { get; }
  }

  /// <summary>The window of a frame.</summary>
  public interface IHTMLWindow2
  {
    /// <summary>The document the frame shows.</summary>
    IHTMLDocument2 document { get; }
  }

  /// <summary>An iframe element.</summary>
  public interface IHTMLIFrameElement
  {
  }

  /// <summary>A frame element of a frameset.</summary>
  public interface HTMLFrameElement
  {
  }

  /// <summary>The dispatch view of a frame element.</summary>
  public interface DispHTMLFrameElement
  {
    /// <summary>The name attribute.</summary>
    string name { get; }

    /// <summary>The src attribute.</summary>
    string src { get; }

    /// <summary>The id attribute.</summary>
    string id { get; }

    /// <summary>The element's position among all elements of its document.</summary>
    int sourceIndex { get; }

    /// <summary>The window showing the frame's document.</summary>
    IHTMLWindow2 contentWindow { get; }
  }

  /// <summary>A plain element.</summary>
  public class HTMLElementClass : IHTMLElement
  {
    internal Dictionary<string, string> Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    internal HTMLDocument Child;

    /// <summary>The element's tag name, upper case.</summary>
    public string tagName { get; internal set; }

    /// <summary>The element's position among all elements of its document, from 0.</summary>
    public int sourceIndex { get; internal set; }

    /// <summary>The id attribute.</summary>
    public string id { get { return Attribute("id"); } }

    /// <summary>The name attribute.</summary>
    public string name { get { return Attribute("name"); } }

    /// <summary>The src attribute, as written.</summary>
    public string src { get { return Attribute("src"); } }

    /// <summary>The window showing the document a frame loaded; null for other elements.</summary>
    public IHTMLWindow2 contentWindow { get { return Child == null ? null : new FrameWindow(Child); } }

    internal string Attribute(string key)
    {
      string value;
      return Attributes.TryGetValue(key, out value) ? value : "";
    }

    private sealed class FrameWindow : IHTMLWindow2
    {
      private readonly HTMLDocument doc;

      public FrameWindow(HTMLDocument doc)
      {
        this.doc = doc;
      }

      public IHTMLDocument2 document { get { return doc; } }
    }
  }

  /// <summary>An iframe element.</summary>
  public class HTMLIFrameClass : HTMLElementClass, IHTMLIFrameElement
  {
  }

  /// <summary>A frame element of a frameset.</summary>
  public class HTMLFrameElementClass : HTMLElementClass, HTMLFrameElement, DispHTMLFrameElement
  {
  }

  /// <summary>
  /// A parsed page. Frames and iframes load their documents through the loader the browser
  /// hands in; sinks advise on the HTMLDocumentEvents2 connection point.
  /// </summary>
  public class HTMLDocument : IHTMLDocument2, IConnectionPointContainer
  {
    private static readonly Regex TagPattern = new Regex(@"<!--.*?-->|<(?<tag>[a-zA-Z][a-zA-Z0-9]*)(?<attrs>[^>]*)>", RegexOptions.Singleline);
    private static readonly Regex AttributePattern = new Regex(@"(?<n>[a-zA-Z_:][-a-zA-Z0-9_:.]*)\s*=\s*(?:""(?<v>[^""]*)""|'(?<v>[^']*)'|(?<v>[^\s>]+))");
    private static readonly Regex TitlePattern = new Regex(@"<title[^>]*>(?<t>.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    private readonly List<HTMLElementClass> elements = new List<HTMLElementClass>();
    private readonly EventConnectionPoint events;

    /// <summary>An empty document, as a new browser window shows.</summary>
    public HTMLDocument() : this("", "about:blank", null, 0)
    {
    }

    /// <summary>Parses <paramref name="html"/> loaded from <paramref name="url"/>.</summary>
    /// <param name="load">Gives the HTML of a frame's URL, or null when it can't be loaded.</param>
    public HTMLDocument(string html, string url, Func<string, string> load) : this(html, url, load, 0)
    {
    }

    private HTMLDocument(string html, string url, Func<string, string> load, int depth)
    {
      events = new EventConnectionPoint(this);
      this.url = url;
      Match title = TitlePattern.Match(html);
      this.title = title.Success ? System.Net.WebUtility.HtmlDecode(title.Groups["t"].Value.Trim()) : "";
      foreach (Match tag in TagPattern.Matches(html))
      {
        if (!tag.Groups["tag"].Success)
        {
          continue;
        }
        string name = tag.Groups["tag"].Value.ToUpperInvariant();
        HTMLElementClass element = name == "IFRAME" ? new HTMLIFrameClass() : name == "FRAME" ? new HTMLFrameElementClass() : new HTMLElementClass();
        element.tagName = name;
        element.sourceIndex = elements.Count;
        foreach (Match attribute in AttributePattern.Matches(tag.Groups["attrs"].Value))
        {
          element.Attributes[attribute.Groups["n"].Value] = System.Net.WebUtility.HtmlDecode(attribute.Groups["v"].Value);
        }
        if ((name == "IFRAME" || name == "FRAME") && load != null && depth < 3)
        {
          string frameUrl = Resolve(element.src);
          string frameHtml = frameUrl == null ? null : load(frameUrl);
          element.Child = new HTMLDocument(frameHtml ?? "", frameUrl ?? "about:blank", load, depth + 1);
        }
        elements.Add(element);
      }
      string body = Regex.Replace(html, @"<(script|style|title)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
      Text = System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(body, "<!--.*?-->|<[^>]*>", " ", RegexOptions.Singleline), @"\s+", " ").Trim());
    }

    /// <summary>The text of the title element, empty when there is none.</summary>
    public string title { get; private set; }

    /// <summary>The URL the document was loaded from.</summary>
    public string url { get; private set; }

    /// <summary>The visible text of the document.</summary>
    internal string Text { get; private set; }

    /// <summary>The links of the document: resolved href and target.</summary>
    internal IEnumerable<KeyValuePair<string, HTMLElementClass>> Links
    {
      get
      {
        foreach (HTMLElementClass element in elements)
        {
          string href = element.tagName == "A" ? Resolve(element.Attribute("href")) : null;
          if (href != null)
          {
            yield return new KeyValuePair<string, HTMLElementClass>(href, element);
          }
        }
      }
    }

    /// <summary>The elements whose tag is <paramref name="v"/>, in document order.</summary>
    public IHTMLElementCollection getElementsByTagName(string v)
    {
      return new ElementCollection(elements.FindAll(e => string.Equals(e.tagName, v, StringComparison.OrdinalIgnoreCase)));
    }

    /// <summary>An absolute URL for <paramref name="href"/> relative to this document, or null.</summary>
    internal string Resolve(string href)
    {
      Uri baseUri, target;
      if (string.IsNullOrEmpty(href) || !Uri.TryCreate(url, UriKind.Absolute, out baseUri) || !Uri.TryCreate(baseUri, href, out target))
      {
        return null;
      }
      return target.AbsoluteUri;
    }

    #region IConnectionPointContainer
    /// <summary>Not used by the callers.</summary>
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
    {
      throw new NotImplementedException();
    }

    /// <summary>The connection point of HTMLDocumentEvents2; any other interface has none.</summary>
    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
      if (riid != typeof(HTMLDocumentEvents2).GUID)
      {
        ppCP = null;
        throw new COMException("No connection point for this interface.", EventConnectionPoint.CONNECT_E_NOCONNECTION);
      }
      ppCP = events;
    }
    #endregion

    private sealed class ElementCollection : IHTMLElementCollection
    {
      private readonly List<HTMLElementClass> items;

      public ElementCollection(List<HTMLElementClass> items)
      {
        this.items = items;
      }

      public int length { get { return items.Count; } }

      public object item(object name, object index)
      {
        int i = Convert.ToInt32(index ?? name);
        return i >= 0 && i < items.Count ? items[i] : null;
      }
    }

    /// <summary>Keeps the sinks advised on a document, each under its cookie.</summary>
    private sealed class EventConnectionPoint : IConnectionPoint
    {
      internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
      private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
      private readonly HTMLDocument owner;
      private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
      private int lastCookie;

      public EventConnectionPoint(HTMLDocument owner)
      {
        this.owner = owner;
      }

      public void GetConnectionInterface(out Guid pIID)
      {
        pIID = typeof(HTMLDocumentEvents2).GUID;
      }

      public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
      {
        ppCPC = owner;
      }

      public void Advise(object pUnkSink, out int pdwCookie)
      {
        if (!(pUnkSink is HTMLDocumentEvents2))
        {
          throw new COMException("The sink does not implement HTMLDocumentEvents2.", CONNECT_E_CANNOTCONNECT);
        }
        pdwCookie = ++lastCookie;
        sinks.Add(pdwCookie, pUnkSink);
      }

      public void Unadvise(int dwCookie)
      {
        if (!sinks.Remove(dwCookie))
        {
          throw new COMException("No sink is advised under this cookie.", CONNECT_E_NOCONNECTION);
        }
      }

      public void EnumConnections(out IEnumConnections ppEnum)
      {
        List<CONNECTDATA> list = new List<CONNECTDATA>();
        foreach (KeyValuePair<int, object> sink in sinks)
        {
          list.Add(new CONNECTDATA { dwCookie = sink.Key, pUnk = sink.Value });
        }
        ppEnum = new ConnectionList(list, 0);
      }
    }

    private sealed class ConnectionList : IEnumConnections
    {
      private readonly List<CONNECTDATA> list;
      private int position;

      public ConnectionList(List<CONNECTDATA> list, int position)
      {
        this.list = list;
        this.position = position;
      }

      public int Next(int celt, CONNECTDATA[] rgelt, IntPtr pceltFetched)
      {
        int fetched = 0;
        while (fetched < celt && position < list.Count)
        {
          rgelt[fetched++] = list[position++];
        }
        if (pceltFetched != IntPtr.Zero)
        {
          Marshal.WriteInt32(pceltFetched, fetched);
        }
        return fetched == celt ? 0 : 1;
      }

      public int Skip(int celt)
      {
        position = Math.Min(list.Count, position + celt);
        return position < list.Count ? 0 : 1;
      }

      public void Reset()
      {
        position = 0;
      }

      public void Clone(out IEnumConnections ppenum)
      {
        ppenum = new ConnectionList(list, position);
      }
    }
  }
}
