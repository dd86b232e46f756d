using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Automation.Core.TaskModel.CommandModel;
using mshtml;
using TA.EditorX.UI;
using TA.EditorX.UI.WebAutomation.CommonFiles;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;
using Xunit;

namespace TA.EditorX.Tests.WebRecorder
{
  /// <summary>
  /// Runs the web recorder's tests alone: a modal dialog of a test running beside them would
  /// disable their windows.
  /// </summary>
  [CollectionDefinition("WebRecorder", DisableParallelization = true)]
  public class WebRecorderCollection
  {
  }

  /// <summary>The web recorder's jobs, each recorded on pages written to a temp folder.</summary>
  [Collection("WebRecorder")]
  public class WebRecorderTests : IDisposable
  {
    /// <summary>
    /// xUnit builds a new instance for each test, so each test writes its pages into a folder of
    /// its own, removed in Dispose.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "webrec" + Guid.NewGuid().ToString("N"));

    public WebRecorderTests()
    {
      Directory.CreateDirectory(dir);
      File.WriteAllText(Path.Combine(dir, "a.html"), "<html><head><title>Page A</title></head><body>A <a id=\"toB\" href=\"b.html\">B</a> " +
        "<a id=\"newB\" href=\"b.html\" target=\"_blank\">B</a> <a id=\"toMissing\" href=\"missing.html\">M</a></body></html>");
      File.WriteAllText(Path.Combine(dir, "b.html"), "<html><head><title>Page B</title></head><body>B</body></html>");
      File.WriteAllText(Path.Combine(dir, "frames.html"), "<html><head><title>Frames</title></head><body>" +
        "<iframe name=\"f1\" id=\"if1\" src=\"b.html\"></iframe><iframe name=\"f2\" src=\"b.html\"></iframe></body></html>");
      File.WriteAllText(Path.Combine(dir, "frameset.html"), "<html><head><title>Set</title></head>" +
        "<frameset><frame name=\"left\" src=\"a.html\"><frame name=\"right\" src=\"b.html\"></frameset></html>");
    }

    public void Dispose()
    {
      Directory.Delete(dir, true);
    }

    private string Url(string page)
    {
      return new Uri(Path.Combine(dir, page)).AbsoluteUri;
    }

    #region Helpers

    /// <summary>Runs <paramref name="body"/> on a window thread of its own; its windows are disposed after it.</summary>
    private static void OnWindowThread(Action body)
    {
      Exception error = null;
      Thread thread = new Thread(() =>
      {
        // The Avatar Manager tests turn the forms context's auto-install off for the process; a
        // window thread of the recorder has its forms context, as in the program.
        WindowsFormsSynchronizationContext.AutoInstall = true;
        try
        {
          body();
        }
        catch (Exception ex)
        {
          error = ex;
        }
        finally
        {
          // The recorder registry is static, so it is cleared here even when body throws, leaving
          // nothing for the next test.
          IERecorder.ArrIERecorder.Clear();
          // InvokeRequired is false only for forms owned by this thread or with no handle yet, so
          // forms of other threads are left alone.
          foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
          {
            form.Dispose();
          }
        }
      });
      // The browser control and the forms need a single-threaded apartment.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      // The window thread gets two minutes, 120000 ms, before the test fails.
      Assert.True(thread.Join(120000), "The window thread did not finish.");
      if (error != null)
      {
        // Rethrowing through ExceptionDispatchInfo keeps the window thread's stack trace in the
        // test's failure.
        ExceptionDispatchInfo.Capture(error).Throw();
      }
    }

    /// <summary>Starts recording at <paramref name="page"/> as the start does.</summary>
    private IERecorder Start(string page)
    {
      // The registry and the active index are static, so both are reset before each recording
      // starts.
      IERecorder.ArrIERecorder.Clear();
      IERecorder.ArrIEIndex = -1;
      WRLogger.BeginTask(Path.Combine(dir, "t.atmn"));
      IERecorder recorder = new IERecorder();
      recorder.StartURL = Path.Combine(dir, page);
      recorder.StartRecordingIE();
      return recorder;
    }

    /// <summary>Runs <paramref name="act"/>; each modal dialog it opens is handed, in turn, to the next of <paramref name="dialogs"/>.</summary>
    private static void WithDialogs(Action act, params Action<Form>[] dialogs)
    {
      // Forms already open before act are counted as seen, so only dialogs that act opens are
      // handed to the handlers.
      HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
      int next = 0;
      DateTime until = DateTime.Now.AddSeconds(20);
      // A Windows Forms timer ticks on this thread's message loop. A modal dialog pumps that loop,
      // so the handlers run while act is still blocked inside ShowDialog.
      using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
      {
        timer.Tick += delegate
        {
          foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen.Contains(f)).ToList())
          {
            // A dialog is marked seen before it is handled, so one that stays open across ticks is
            // handled only once.
            seen.Add(form);
            if (next < dialogs.Length)
            {
              dialogs[next++](form);
            }
            else if (DateTime.Now > until)
            {
              form.Close();
            }
          }
        };
        timer.Start();
        act();
      }
      // Each handler must have been used. Fewer dialogs than handlers fails the test.
      Assert.Equal(dialogs.Length, next);
    }

    /// <summary>Reads a message box's text into <paramref name="texts"/> and answers it with <paramref name="answer"/>.</summary>
    private static Action<Form> Answer(DialogResult answer, List<string> texts)
    {
      return box =>
      {
        // The text is read from the non-public field msgbox_text of the dialog's own type. If that
        // type has no such field, GetField returns null and this line throws.
        texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
        // Captions carry mnemonic ampersands, so "&No" is compared as "No" against the
        // DialogResult's name. First throws if no button matches.
        All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == answer.ToString()).PerformClick();
      };
    }

    private static void Click(Control root, string name)
    {
      // A control is looked up first by Name anywhere under root, then by the caption of a Button.
      // First throws when neither matches.
      Control button = root.Controls.Find(name, true).FirstOrDefault() ?? All(root).First(c => c is Button && c.Text == name);
      ((Button)button).PerformClick();
    }

    private static IEnumerable<Control> All(Control root)
    {
      foreach (Control child in root.Controls)
      {
        yield return child;
        foreach (Control grandChild in All(child))
        {
          yield return grandChild;
        }
      }
    }

    private static Form Window(IERecorder recorder)
    {
      // The browser's HWND must belong to a Form of this process, or the cast fails.
      return (Form)Control.FromHandle((IntPtr)recorder.IE.HWND);
    }

    private static ICommand LastCommand()
    {
      return WRLogger.WebRecorderTask.Commands.Last();
    }

    #endregion

    [Fact]
    public void StartingShowsThePageAndTheToolbarAndRecordsTheOpenPageStep()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("a.html");
        Assert.True(recorder.IE.Visible);
        Assert.Equal("Page A", Window(recorder).Text);
        Assert.True(WRLogger.FrmToolBarDeligate.Visible);
        ICommand open = Assert.Single(WRLogger.WebRecorderTask.Commands);
        Assert.Equal("OpenWebPage", open.Name);
        AAHtmlControl step = WRLogger.GetAAHtmlControlFromICommand((string)open.GetParameter(ControllerConstants.HtmlObject));
        Assert.Equal("Page A", step.PagetitleForOpenExisting);
        Assert.Equal(Url("a.html"), step.PageURLForOpenExisting);
        Assert.True(step.IsTitleChecked && step.IsURLChecked);
      });
    }

    [Fact]
    public void GoBackButtonGoesBackAndRecordsTheUrlItWentBackTo()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("a.html");
        Click(Window(recorder), "toB");
        WRLogger.WaitForPageToLoad(recorder.IE);
        Assert.Equal(Url("b.html"), recorder.IE.LocationURL);
        Click(WRLogger.FrmToolBarDeligate, "goBackCommandButtonEx");
        Assert.Equal(Url("a.html"), recorder.IE.LocationURL);
        Assert.Equal("GoBack", LastCommand().Name);
        Assert.Equal(Url("a.html"), LastCommand().GetParameter(ControllerConstants.URLLocation));
      });
    }

    [Fact]
    public void NewWindowRegistersASecondRecorderAndClosingItRecordsTheStep()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("a.html");
        Click(Window(recorder), "newB");
        Assert.Equal(2, IERecorder.ArrIERecorder.Count);
        IERecorder second = IERecorder.ArrIERecorder[1];
        WRLogger.WaitForPageToLoad(second.IE);
        Assert.Equal(Url("b.html"), second.IE.LocationURL);
        Window(second).Close();
        // Closing the popup removes its key 1, and the index goes back to the start window's key
        // 0.
        Assert.Equal(new[] { 0 }, IERecorder.ArrIERecorder.Keys.ToArray());
        Assert.Equal(0, IERecorder.ArrIEIndex);
        Assert.Equal("CloseWebWindow", LastCommand().Name);
        Assert.Equal(Url("b.html"), LastCommand().GetParameter(ControllerConstants.URLLocation));
      });
    }

    [Fact]
    public void PopupAfterAPageOfALowerKeyedWindowLoadedIsRegisteredUnderTheNextFreeKey()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("a.html");
        Click(Window(recorder), "newB");
        WRLogger.WaitForPageToLoad(IERecorder.ArrIERecorder[1].IE);
        Click(Window(recorder), "toB");
        WRLogger.WaitForPageToLoad(recorder.IE);
        Assert.Equal(0, IERecorder.ArrIEIndex);
        Click(WRLogger.FrmToolBarDeligate, "goBackCommandButtonEx");
        Click(Window(recorder), "newB");
        // Key 1 is still taken by the first popup, so the next popup gets key 2.
        Assert.Equal(new[] { 0, 1, 2 }, IERecorder.ArrIERecorder.Keys.ToArray());
        WRLogger.WaitForPageToLoad(IERecorder.ArrIERecorder[2].IE);
        Assert.Equal(Url("b.html"), IERecorder.ArrIERecorder[2].IE.LocationURL);
      });
    }

    /// <summary>The frame info of the sink advised on <paramref name="doc"/>.</summary>
    private static FrameInfo Sink(object doc)
    {
      IConnectionPoint point;
      Guid events = typeof(HTMLDocumentEvents2).GUID;
      ((IConnectionPointContainer)doc).FindConnectionPoint(ref events, out point);
      IEnumConnections sinks;
      point.EnumConnections(out sinks);
      CONNECTDATA[] sink = new CONNECTDATA[1];
      // Next returns 0 only when one connection was fetched, and only that first sink is read.
      Assert.Equal(0, sinks.Next(1, sink, IntPtr.Zero));
      return ((IEHTMLDocumentEvents)sink[0].pUnk).FrameDetail;
    }

    [Fact]
    public void FrameAndIframeDocumentsGetSinksWithTheirFrameInfo()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("frames.html");
        IHTMLElementCollection iframes = ((HTMLDocument)recorder.IE.Document).getElementsByTagName("IFRAME");
        // item takes the index as both its name and its index argument.
        FrameInfo[] frames = Enumerable.Range(0, iframes.length).Select(i => Sink(((HTMLIFrameClass)iframes.item(i, i)).contentWindow.document)).ToArray();
        Assert.True(frames.All(f => f.HasFrame && f.FrameSrc == null));
        Assert.Equal(new[] { "f1", "f2" }, frames.Select(f => f.FrameName));
        // The second iframe has no id attribute, so its id is read as an empty string.
        Assert.Equal(new[] { "if1", "" }, frames.Select(f => f.FrameId));
        // Frame counters start at 1, in document order.
        Assert.Equal(new[] { 1, 2 }, frames.Select(f => f.FrameIndexCounter));

        recorder.Navigate(Path.Combine(dir, "frameset.html"));
        HTMLDocument frameset = (HTMLDocument)recorder.IE.Document;
        // The top frameset document itself gets a sink with no frame info.
        Assert.False(Sink(frameset).HasFrame);
        FrameInfo right = Sink(((DispHTMLFrameElement)frameset.getElementsByTagName("FRAME").item(1, 1)).contentWindow.document);
        Assert.True(right.HasFrame);
        Assert.Equal("right", right.FrameName);
      });
    }

    [Fact]
    public void CheckpointOkAddsTheEditedCheckpointAndCancelAddsNothing()
    {
      OnWindowThread(() =>
      {
        Start("a.html");
        WithDialogs(() => Click(WRLogger.FrmToolBarDeligate, "insertCheckpointCommandButton"), dialog =>
        {
          Assert.Equal(Url("a.html"), dialog.Controls["txtUrl"].Text);
          dialog.Controls["txtValue"].Text = "Hello";
          ((Button)dialog.Controls["btnOK"]).PerformClick();
        });
        Assert.Equal("ValueCheckpoint", LastCommand().Name);
        Assert.Equal("Hello", LastCommand().GetParameter("Value"));
        int count = WRLogger.WebRecorderTask.Commands.Count;
        WithDialogs(() => Click(WRLogger.FrmToolBarDeligate, "insertCheckpointCommandButton"),
          dialog => ((Button)dialog.Controls["btnCancel"]).PerformClick());
        Assert.Equal(count, WRLogger.WebRecorderTask.Commands.Count);
      });
    }

    [Fact]
    public void StoppingSavesTheTaskFileThatLoadsBackTheSteps()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("a.html");
        Click(Window(recorder), "toB");
        WRLogger.WaitForPageToLoad(recorder.IE);
        Click(WRLogger.FrmToolBarDeligate, "goBackCommandButtonEx");
        Click(WRLogger.FrmToolBarDeligate, "stopRecordingCommandButtonEx");
        Assert.True(WRLogger.FrmToolBarDeligate.IsDisposed);
        XmlDocument file = new XmlDocument();
        file.Load(Path.Combine(dir, "t.atmn"));
        XmlElement[] saved = file.DocumentElement.SelectNodes("Command").Cast<XmlElement>().ToArray();
        Assert.Equal(new[] { "OpenWebPage", "GoBack" }, saved.Select(c => c.GetAttribute("Name")));
        // Each saved HtmlObject parameter must match, text for text, the one kept in memory.
        Assert.Equal(WRLogger.WebRecorderTask.Commands.Select(c => c.GetParameter(ControllerConstants.HtmlObject)),
          saved.Select(c => c.SelectSingleNode("Parameter[@Name='" + ControllerConstants.HtmlObject + "']").InnerText));
      });
    }

    [Fact]
    public void LinkToAPageThatCannotBeLoadedAsksAndOnNoNamesThatPageAndShowsTheWindowsAgain()
    {
      OnWindowThread(() =>
      {
        List<string> texts = new List<string>();
        IERecorder recorder = Start("a.html");
        WithDialogs(() =>
        {
          Click(Window(recorder), "toMissing");
          WRLogger.WaitForPageToLoad(recorder.IE);
        }, Answer(DialogResult.No, texts), Answer(DialogResult.OK, texts));
        Assert.Equal(WebStringEnum.GetStringValue(WebRecorderErrorMessages.IEEncouteredProblem), texts[0]);
        Assert.Contains(Url("missing.html"), texts[1]);
        Assert.True(WRLogger.IsNavigateErrorOccured);
        Assert.True(WRLogger.FrmToolBarDeligate.Visible && recorder.IE.Visible);
      });
    }

    [Fact]
    public void ExtractDataDialogGivesTheToolbarAndTheBrowserBackWhenItCloses()
    {
      OnWindowThread(() =>
      {
        IERecorder recorder = Start("a.html");
        WithDialogs(() => Click(WRLogger.FrmToolBarDeligate, "extractDataCommandButtonEx"), dialog =>
        {
          Assert.False(WRLogger.FrmToolBarDeligate.Enabled || recorder.IE.Visible);
          ((Button)dialog.CancelButton).PerformClick();
        });
        Assert.True(WRLogger.FrmToolBarDeligate.Enabled && recorder.IE.Visible);
      });
    }

    [Fact]
    public void NextCaptureEndsInTheLicenceRefusalAndKeepsRecording()
    {
      OnWindowThread(() =>
      {
        Start("a.html");
        // The licence check fails in a type initializer, so the LicenseException arrives wrapped.
        TypeInitializationException ex = Assert.Throws<TypeInitializationException>(() => Click(WRLogger.FrmToolBarDeligate, "nextCaptureCommandButtonEx"));
        Assert.IsType<LicenseException>(ex.InnerException);
        // The toolbar stays open and no task file is written, so recording goes on after the
        // refusal.
        Assert.False(WRLogger.FrmToolBarDeligate.IsDisposed || File.Exists(Path.Combine(dir, "t.atmn")));
      });
    }
  }
}
