using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Core.CommonFiles.Avatar;
using TA.CustomControls;
using TA.Main;
using Xunit;

namespace TA.EditorX.Tests.AvatarManager
{
  public class AvatarManagerTests
  {
    private const string TargetTitle = "Avatar target 7";

    #region Helpers
    /// <summary>
    /// The one thread that runs the tests' forms. Its context posts to a control of its own (mono's
    /// forms context posts to the first thread that made a control, which may be another test's).
    /// </summary>
    private static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = StartUiThread();

    private static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
    {
      var work = new System.Collections.Concurrent.BlockingCollection<Action>();
      Thread thread = new Thread(() =>
      {
        // Off before the first control is made, so the forms' own context is not installed here;
        // the UiContext set below is the one every await and BeginInvoke on this thread uses.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        Control marshal = new Control();
        // The handle must exist before UiContext posts through it; BeginInvoke on a control
        // without a handle throws.
        marshal.CreateControl();
        SynchronizationContext.SetSynchronizationContext(new UiContext(marshal));
        foreach (Action action in work.GetConsumingEnumerable())
        {
          action();
        }
      });
      // Background, so the consumer that waits forever on the queue does not keep the test run
      // alive.
      thread.IsBackground = true;
      // Must be set before Start; the forms and their dialogs need an STA thread.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      return work;
    }

    private sealed class UiContext : SynchronizationContext
    {
      private readonly Control marshal;

      public UiContext(Control marshal)
      {
        this.marshal = marshal;
      }

      public override void Post(SendOrPostCallback callback, object state)
      {
        marshal.BeginInvoke(callback, state);
      }

      public override void Send(SendOrPostCallback callback, object state)
      {
        marshal.Invoke(callback, state);
      }

      public override SynchronizationContext CreateCopy()
      {
        // Every copy posts to the same control, so work never leaves this thread.
        return this;
      }
    }

    /// <summary>Runs the body on the forms' thread, with a window to capture shown.</summary>
    private static void WithTarget(Action<Form> body)
    {
      Exception error = null;
      using (ManualResetEvent done = new ManualResetEvent(false))
      {
        // The queue runs one action at a time, in order, so no two tests' forms are live together.
        uiWork.Add(() =>
        {
          try
          {
            using (Form target = new Form { Text = TargetTitle, StartPosition = FormStartPosition.Manual, Location = new Point(600, 500), Size = new Size(300, 200) })
            {
              target.Controls.Add(new Button { Name = "okButton", Text = "OK", Location = new Point(20, 20), Size = new Size(100, 30) });
              target.Controls.Add(new TextBox { Name = "nameBox", Location = new Point(20, 80), Size = new Size(200, 20) });
              target.Show();
              // Waits until the window list shows the target, so a capture never starts before the
              // window is mapped.
              Pump(() => VisibleWindowTitles().Contains(TargetTitle));
              body(target);
            }
          }
          catch (Exception e)
          {
            error = e;
          }
          finally
          {
            // Set in finally so a failing body cannot leave the test thread waiting for ever.
            done.Set();
          }
        });
        done.WaitOne();
      }
      if (error != null)
      {
        // The failure is rethrown on the test thread; the inner exception keeps the UI thread's
        // stack.
        throw new Exception(error.Message, error);
      }
    }

    private static List<string> VisibleWindowTitles()
    {
      return new TA.EditorX.UI.Shared.VisibleWindowList().FillWindows(null, false, null);
    }

    private static void Pump(Func<bool> done, int timeout = 15000)
    {
      // Polls every 10 ms for at most 15 s, running this thread's messages between checks; a
      // timeout lists the open forms by type.
      DateTime end = DateTime.Now.AddMilliseconds(timeout);
      while (!done())
      {
        if (DateTime.Now >= end)
        {
          Assert.Fail("timed out; open: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
        }
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    /// <summary>Lets the form's threads and queued calls finish (a second).</summary>
    private static void Settle()
    {
      DateTime settled = DateTime.Now.AddSeconds(1);
      Pump(() => DateTime.Now > settled);
    }

    /// <summary>A new global avatar file, set as the global one; it holds copies of the given avatars.</summary>
    private static string NewGlobalFile(params Avatar[] avatars)
    {
      // A fresh file for each test, so no test sees avatars another one saved.
      string file = Path.Combine(Path.GetTempPath(), "am7-" + Guid.NewGuid().ToString("N") + ".xml");
      AvatarFile avatarFile = new AvatarFile(file);
      avatarFile.Avatars.AddRange(avatars);
      avatarFile.Save();
      ProductConfiguration.SetValue(ProductComponents.EditorX, "Avatar", "GlobalAvatarFile", file);
      return file;
    }

    private static frmAvatarManager Open()
    {
      frmAvatarManager manager = new frmAvatarManager();
      manager.Show();
      // The loading form is null until the worker makes it; both the finished worker and the
      // disposed loading form are needed before the manager is ready.
      Pump(() => !Get<System.ComponentModel.BackgroundWorker>(manager, "LoadWorker").IsBusy && Get<Form>(manager, "LoadingForm") != null && Get<Form>(manager, "LoadingForm").IsDisposed);
      Settle();
      return manager;
    }

    private static T Get<T>(object owner, string field)
    {
      // A renamed or misspelled field gives null from GetField, so this fails with
      // NullReferenceException rather than a clear message.
      return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>Acts on the next form opened (a dialog or a message box) that matches, from inside its modal loop.</summary>
    private static void WhenOpened(Func<Form, bool> match, Action<Form> act)
    {
      // Forms open now are never matched, only the ones opened after this call.
      HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
      // A forms timer ticks from this thread's message loop, so it also runs inside the modal loop
      // of a dialog or message box that blocks the click.
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += delegate
      {
        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible && match(f));
        if (form != null)
        {
          // Stopped before acting, so one opened form is acted on once.
          timer.Stop();
          act(form);
        }
      };
      timer.Start();
    }

    /// <summary>The text of a message box form.</summary>
    private static string MessageText(Form box)
    {
      // Reads the private text field of the message box form by name.
      return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
    }

    /// <summary>Answers the next message box with the button of that result and returns its text.</summary>
    private static Func<string> AnswerMessage(DialogResult answer)
    {
      string text = null;
      WhenOpened(f => f.GetType().Name == "MessageBoxForm", box =>
      {
        text = MessageText(box);
        box.DialogResult = answer;
        box.Close();
      });
      // The text is only known once the box has been answered, so the caller reads it after the
      // action that opens the box.
      return () => text;
    }
    #endregion

    [Fact]
    public void OpenListsTheAvatarsOfTheGlobalFile()
    {
      NewGlobalFile(Sample("first"), Sample("second"));
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          AACombobox combo = Get<AACombobox>(manager, "AvatarComboBox");
          Assert.Equal(new[] { "first", "second" }, combo.Items.Cast<AAAvatarAccessBridge.AvatarInfo>().Select(a => a.WindowTitle));
          Assert.Equal(2, Get<FlowLayoutPanel>(manager, "AvatarFlowPanel").Controls.Count);
        }
      });
    }

    [Fact]
    public void NewAvatarCapturesAWindowAndSaveWritesItToTheGlobalFile()
    {
      string file = NewGlobalFile();
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          CreateAvatar(manager);
          Get<AACommandButton>(manager, "ButtonNew").PerformClick();
          // The button is enabled after a change and disabled again by a save.
          Assert.False(Get<AACommandButton>(manager, "ButtonNew").ButtonEnabled);
        }
        AvatarFile saved = new AvatarFile(file);
        saved.Load();
        Avatar avatar = Assert.Single(saved.Avatars);
        Assert.Equal(TargetTitle, avatar.WindowTitle);
        Assert.NotNull(avatar.Image);
        Assert.Contains(avatar.RootNode.Children, n => n.objNode.Name == "okButton" && n.objNode.Role == AccessibleRole.PushButton);
        // A second manager reads the saved file, so one thumbnail means the save reached disk.
        using (frmAvatarManager manager = Open())
        {
          Assert.Single(Get<FlowLayoutPanel>(manager, "AvatarFlowPanel").Controls.Cast<Control>());
        }
      });
    }

    [Fact]
    public void UpdateRecaptureAndChangeWindowTitleChangeAvatarsAndSaveKeepsThem()
    {
      string file = NewGlobalFile();
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          CreateAvatar(manager);
          CreateAvatar(manager);
          Get<AACommandButton>(manager, "ButtonNew").PerformClick();
        }
        using (frmAvatarManager manager = Open())
        {
          // Changed before the recapture, so the new snapshot holds the text "updated".
          target.Controls["nameBox"].Text = "updated";
          // Registered before the click: the dialog is modal and PerformClick returns only once it
          // has closed.
          WhenOpened(f => f is TA.EditorX.UI.FrmCreateAvatar, dialog => ((Button)dialog.Controls["captureButton"]).PerformClick());
          Get<AACommandButton>(manager, "ButtonSelect").PerformClick();
          target.BackColor = Color.Red;
          target.Refresh();
          Get<AACommandButton>(manager, "browseButton").PerformClick();
          // With no selection the title change reaches both avatars, as the assertion below
          // expects.
          Get<ToolStripMenuItem>(manager, "clearSelectionMenuItem").PerformClick();
          WhenOpened(f => f is TA.EditorX.UI.frmChangeWindowTitle, dialog =>
          {
            dialog.Controls["newTitleCombo"].Text = "renamed";
            ((Button)dialog.Controls["replaceButton"]).PerformClick();
          });
          Get<ToolStripMenuItem>(manager, "MenuLoadAvatars").PerformClick();
          Assert.True(Get<AACommandButton>(manager, "OkButton").Enabled);
          Get<AACommandButton>(manager, "ButtonNew").PerformClick();
        }
        AvatarFile saved = new AvatarFile(file);
        saved.Load();
        Assert.Equal(new[] { "renamed", "renamed" }, saved.Avatars.Select(a => a.WindowTitle));
        Avatar first = saved.Avatars[0];
        Assert.Contains(first.RootNode.Children, n => n.objNode.Name == "nameBox" && n.objNode.Properties.Any(p => p.Name == "Text" && p.Value == "updated"));
        Assert.Equal(Color.Red.ToArgb(), ((Bitmap)first.Image).GetPixel(first.Image.Width - 5, first.Image.Height - 5).ToArgb());
        Assert.NotEqual(Color.Red.ToArgb(), ((Bitmap)saved.Avatars[1].Image).GetPixel(5, 5).ToArgb());
      });
    }

    [Fact]
    public void DeleteAsksAndRemovesOneOrSeveralAvatarsAndNoKeepsThem()
    {
      string file = NewGlobalFile(Sample("first"), Sample("second"), Sample("third"));
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          FlowLayoutPanel thumbnails = Get<FlowLayoutPanel>(manager, "AvatarFlowPanel");
          // Deletion acts on the selection, so it waits until exactly one avatar is selected.
          Pump(() => Get<List<string>>(manager, "selectedAvatarIds").Count == 1);
          Func<string> question = AnswerMessage(DialogResult.No);
          Get<AACommandButton>(manager, "ApplyButton").PerformClick();
          Assert.Equal(string.Format(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(535836), "first"), question());
          // Answering No leaves all three thumbnails.
          Assert.Equal(3, thumbnails.Controls.Count);

          AnswerMessage(DialogResult.Yes);
          Get<AACommandButton>(manager, "ApplyButton").PerformClick();
          Assert.Equal(new[] { "second", "third" }, Get<AACombobox>(manager, "AvatarComboBox").Items.Cast<AAAvatarAccessBridge.AvatarInfo>().Select(a => a.WindowTitle));
          Assert.Equal(2, thumbnails.Controls.Count);

          // With the selection cleared, the delete covers every avatar and asks a different
          // question.
          Get<ToolStripMenuItem>(manager, "clearSelectionMenuItem").PerformClick();
          question = AnswerMessage(DialogResult.Yes);
          Get<AACommandButton>(manager, "ApplyButton").PerformClick();
          Assert.Equal(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(535726), question());
          Assert.Empty(thumbnails.Controls);
          Get<AACommandButton>(manager, "ButtonNew").PerformClick();
        }
        AvatarFile saved = new AvatarFile(file);
        saved.Load();
        Assert.Empty(saved.Avatars);
      });
    }

    [Fact]
    public void ExportWritesGlobalAndLocalAvatarsToOneFileAndImportBringsThemIntoAFreshGlobalFile()
    {
      NewGlobalFile(Sample("first"), Sample("second"));
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          // The file dialogs' filters are hidden strings; their tokens are no valid filter, so the menus stop there.
          Assert.IsType<ArgumentException>(Record.Exception(() => Get<ToolStripMenuItem>(manager, "MenuRename").PerformClick()));
          Assert.IsType<ArgumentException>(Record.Exception(() => Get<ToolStripMenuItem>(manager, "MenuRemoveAvatar").PerformClick()));
        }
      });
      TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager global = Repository(Routines.GetGlobalAvatarFilePath());
      TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager local = Repository(Path.GetTempFileName());
      local.MoveAvatar(global, global.AvatarList.First().Key);
      string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
      string[] ids = global.AvatarList.Select(a => a.Key).ToArray();
      // Both repositories export to the same path; the second export must add to the file rather
      // than replace it.
      Assert.True(global.ExportAvatarToFile(export, ids) && local.ExportAvatarToFile(export, ids));

      // A fresh global file, so the imported avatars are the only ones in it.
      string fresh = NewGlobalFile();
      global = Repository(fresh);
      local = Repository(Path.GetTempFileName());
      List<string> imported;
      Assert.True(local.ImportAvatarToFile(export, new Dictionary<string, string>(), out imported));
      global.SyncAvatarFiles(local);
      AvatarFile saved = new AvatarFile(fresh);
      saved.Load();
      // The import gives the exported ids in reverse order, and the global file keeps that order.
      Assert.Equal(new[] { "second", "first" }, saved.Avatars.Select(a => a.WindowTitle));
      Assert.Equal(ids.Reverse(), imported);
    }

    private static TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager Repository(string file)
    {
      return new TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager(new AvatarFile(file));
    }

    [Fact]
    public void ClickOnThePreviewFindsTheObjectThereAndItsDetailsEndInTheLicenceRefusal()
    {
      NewGlobalFile();
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          CreateAvatar(manager);
          Automation.ObjectAccessibility.AAOABObject button = Get<AAAvatarAccessBridge.AvatarInfo>(manager, "selectedAvatar").FirstChild.Children
            .Select(n => n.objNode).Single(o => o.Name == "okButton");
          AvatarControl preview = Get<AvatarControl>(manager, "AvatarPreview");
          // OnMouseClick is protected, so it is invoked by reflection, 5 pixels inside the
          // button's top-left corner as the avatar stores it.
          typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(preview, new object[] { new MouseEventArgs(MouseButtons.Left, 1, button.Left + 5, button.Top + 5, 0) });
          DataGridView found = Get<DataGridView>(manager, "AvatarGrid");
          Assert.Contains(found.Rows.Cast<DataGridViewRow>(), r => "Name".Equals(r.Cells["Key"].Value) && "okButton".Equals(r.Cells["Value"].Value));
          Assert.Equal(0, Get<DataGridView>(manager, "propertiesGrid").Rows.Count);
        }
      });
    }

    [Fact]
    public void ClosingWithUnsavedChangesAsksYesSavesNoDiscards()
    {
      // No first, then Yes; each pass gets its own global file.
      foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
      {
        string file = NewGlobalFile();
        WithTarget(target =>
        {
          // Not in a using block: the test checks that Close itself disposes the form.
          frmAvatarManager manager = Open();
          CreateAvatar(manager);
          // Registered before Close, which asks modally before it returns.
          Func<string> question = AnswerMessage(answer);
          manager.Close();
          Assert.Equal(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(536772), question());
          Assert.True(manager.IsDisposed);
        });
        AvatarFile saved = new AvatarFile(file);
        saved.Load();
        Assert.Equal(answer == DialogResult.Yes ? 1 : 0, saved.Avatars.Count);
      }
    }

    [Fact]
    public void ACancelledCloseKeepsEveryAvatarForALaterSave()
    {
      string file = NewGlobalFile(Sample("first"), Sample("second"));
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          CreateAvatar(manager);
          AAComboRefresh title = Get<AAComboRefresh>(manager, "WindowTitleCombo");
          // An empty title makes the save refuse, which cancels the close.
          title.SelectedText = string.Empty;
          Func<string> refusal = null;
          WhenOpened(f => f.GetType().Name == "MessageBoxForm", question =>
          {
            // The refusal box opens while this question's handler runs, so its handler is
            // registered here, before this box is answered.
            refusal = AnswerMessage(DialogResult.OK);
            question.DialogResult = DialogResult.Yes;
            question.Close();
          });
          manager.Close();
          Assert.Equal(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(537062), refusal());
          // The close was cancelled, so the form and its avatars stay for the save below.
          Assert.False(manager.IsDisposed);
          title.SelectedText = TargetTitle;
          Get<AACommandButton>(manager, "ButtonNew").PerformClick();
        }
      });
      AvatarFile saved = new AvatarFile(file);
      saved.Load();
      // The new avatar is added after the ones already in the file.
      Assert.Equal(new[] { "first", "second", TargetTitle }, saved.Avatars.Select(a => a.WindowTitle));
    }

    [Fact]
    public void AfterASaveAClickOnAThumbnailSelectsItsAvatar()
    {
      NewGlobalFile(Sample("first"), Sample("second"));
      WithTarget(target =>
      {
        using (frmAvatarManager manager = Open())
        {
          CreateAvatar(manager);
          // Save as a user's click does it: the button takes the focus, then the save disables it.
          AACommandButton save = Get<AACommandButton>(manager, "ButtonNew");
          save.Focus();
          save.PerformClick();
          Settle();
          AACombobox combo = Get<AACombobox>(manager, "AvatarComboBox");
          foreach (Control thumbnail in Get<FlowLayoutPanel>(manager, "AvatarFlowPanel").Controls.Cast<Control>().Reverse().ToList())
          {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
              .Invoke(thumbnail, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Settle();
            // A thumbnail's Name is its avatar's id, which the combo takes as its selected value.
            Assert.Equal(thumbnail.Name, combo.SelectedValue);
          }
        }
      });
    }

    /// <summary>Creates an avatar of the target window with New.</summary>
    private static void CreateAvatar(frmAvatarManager manager)
    {
      FlowLayoutPanel thumbnails = Get<FlowLayoutPanel>(manager, "AvatarFlowPanel");
      int count = thumbnails.Controls.Count;
      // Registered before OK is clicked: the dialog is modal and the click returns only after it
      // closes.
      WhenOpened(f => f is TA.EditorX.UI.FrmCreateAvatar, dialog =>
      {
        dialog.Controls["windowCombo"].Text = TargetTitle;
        ((Button)dialog.Controls["captureButton"]).PerformClick();
      });
      Get<AACommandButton>(manager, "OkButton").PerformClick();
      // Waits for exactly one new thumbnail, so one OK makes one avatar.
      Pump(() => thumbnails.Controls.Count == count + 1);
      Settle();
      Assert.True(Get<AACommandButton>(manager, "ButtonNew").ButtonEnabled);
    }

    private static Avatar Sample(string title)
    {
      // A new ID on each call, so sample avatars never share an ID.
      return new Avatar
      {
        ID = Guid.NewGuid().ToString("N"),
        WindowTitle = title,
        Technology = "AAWin32",
        Image = new Bitmap(40, 30),
        RootNode = new Automation.ObjectAccessibility.AAObjectNode()
      };
    }
  }
}
