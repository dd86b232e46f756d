using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CheckBoxAutomation;
using TA.Primer.MWC;
using Xunit;

namespace TA.EditorX.Tests.CheckBoxAutomation
{
  public class CheckBoxPlayerTests
  {
    private const string Title = "Check box player test";

    /// <summary>A window with one check box, run in its own thread as another application would.</summary>
    private sealed class ApplicationUnderTest : IDisposable
    {
      private readonly Thread thread;
      private Form window;
      private CheckBox box;

      public readonly List<string> Clicks = new List<string>();

      public ApplicationUnderTest(CheckState state, bool enabled = true, int showAfterMs = 0)
      {
        // Set on Shown, or at once when the window is delayed, so a test can play before the
        // window exists.
        ManualResetEvent created = new ManualResetEvent(false);
        thread = new Thread(() =>
        {
          window = new Form { Text = Title, ClientSize = new Size(240, 80), StartPosition = FormStartPosition.Manual, Location = new Point(700, 500) };
          // ThreeState only for an indeterminate box, so clicks on the others switch between
          // checked and unchecked only.
          box = new CheckBox { Name = "chkAccept", Text = "Accept", Location = new Point(20, 20), CheckState = state, ThreeState = state == CheckState.Indeterminate, Enabled = enabled };
          // A double click records two presses: "Left", then "Leftx2".
          box.MouseDown += (s, e) => Clicks.Add(e.Button + (e.Clicks > 1 ? "x" + e.Clicks : ""));
          window.Controls.Add(box);
          window.Shown += (s, e) => created.Set();
          if (showAfterMs > 0)
          {
            created.Set();
            Thread.Sleep(showAfterMs);
          }
          // Its own message loop on its own thread, so the player reaches it as it would reach
          // another application.
          Application.Run(window);
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        created.WaitOne();
      }

      public CheckState State
      {
        // The box belongs to the window's thread, so its state is read through Invoke.
        get { return (CheckState)window.Invoke((Func<CheckState>)(() => box.CheckState)); }
      }

      public string Play(string action, string status = "", string title = Title, string name = "Accept", bool wait = false)
      {
        Player = new CheckBoxPlayer { Action = action, CheckBoxStatus = status, mwcObject = new MWCObject(title, name) };
        return Player.PlayAction(wait);
      }

      public CheckBoxPlayer Player { get; private set; }

      public void Dispose()
      {
        // With a delayed window the constructor returns before the handle exists, and Invoke needs
        // one.
        while (window == null || !window.IsHandleCreated)
        {
          Thread.Sleep(20);
        }
        window.Invoke((MethodInvoker)window.Close);
        thread.Join();
      }
    }

    [Fact]
    public void GetCheckBoxStatusReturnsTheStateAndStoresIt()
    {
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Checked))
      {
        Assert.Equal("Checked", app.Play("GetCheckBoxStatus"));
        Assert.Equal("Checked", app.Player.GetReturnValue);
        Assert.Equal(CheckState.Checked, app.State);
      }
    }

    [Fact]
    public void ChangeCheckBoxStatusSetsTheBoxAndIgnoresOtherStatuses()
    {
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Unchecked))
      {
        Assert.Equal("Checked", app.Play("ChangeCheckBoxStatus", "Check"));
        Assert.Equal(CheckState.Checked, app.State);
        Assert.Equal("Unchecked", app.Play("ChangeCheckBoxStatus", "Uncheck"));
        Assert.Equal(CheckState.Unchecked, app.State);
        Assert.Equal("Checked", app.Play("ChangeCheckBoxStatus", "Toggle"));
        Assert.Equal(CheckState.Checked, app.State);
        // Only GetCheckBoxStatus stores a return value; the change actions leave it null.
        Assert.Null(app.Player.GetReturnValue);

        // Statuses are matched by case: "uncheck" is ignored, returns empty and leaves the box
        // checked.
        Assert.Equal("", app.Play("ChangeCheckBoxStatus", "Uncheck".ToLower()));
        Assert.Equal(CheckState.Checked, app.State);
      }
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Indeterminate))
      {
        Assert.Equal("Indeterminate", app.Play("GetCheckBoxStatus"));
        Assert.Equal("Checked", app.Play("ChangeCheckBoxStatus", "Check"));
        Assert.Equal(CheckState.Checked, app.State);
      }
    }

    [Fact]
    public void ClickActionsClickTheBoxAsAUserDoes()
    {
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Unchecked))
      {
        Assert.Equal("", app.Play("DoubleClick"));
        Assert.Equal(new[] { "Left", "Leftx2" }, app.Clicks);
        Assert.Equal("", app.Play("RightClick"));
        // A right click presses the box without changing its state.
        Assert.Equal(CheckState.Unchecked, app.State);
        Assert.Equal("", app.Play("LeftClick"));
        Assert.Equal(CheckState.Checked, app.State);
        Assert.Equal(new[] { "Left", "Leftx2", "Right", "Left" }, app.Clicks);
      }
    }

    [Fact]
    public void MissingOrDisabledTargetReturnsEmptyAndChangesNothing()
    {
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Unchecked))
      {
        Assert.Equal("", app.Play("ChangeCheckBoxStatus", "Check", title: "No such window"));
        Assert.Equal("", app.Play("LeftClick", name: "No such box"));
        Assert.Equal("", app.Play("GetCheckBoxStatus", name: "No such box"));
        Assert.Null(app.Player.GetReturnValue);
        Assert.Equal(CheckState.Unchecked, app.State);
        Assert.Empty(app.Clicks);
      }
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Unchecked, enabled: false))
      {
        Assert.Equal("", app.Play("ChangeCheckBoxStatus", "Check", name: "chkAccept"));
        Assert.Equal(CheckState.Unchecked, app.State);
      }
    }

    [Fact]
    public void WaitingPlayerFindsAWindowThatAppearsLater()
    {
      using (ApplicationUnderTest app = new ApplicationUnderTest(CheckState.Unchecked, showAfterMs: 1000))
      {
        // With wait set, the player keeps looking until the window appears about a second later.
        Assert.Equal("Checked", app.Play("ChangeCheckBoxStatus", "Check", wait: true));
        Assert.Equal(CheckState.Checked, app.State);
      }
    }

    [Fact]
    public void StartPlaysTheStepOnItsOwnWindowAndPrintsTheResult()
    {
      StringWriter output = new StringWriter();
      Assert.Equal(0, Program.PlayCheckBox(new[] { "PlayCheckBox", "LeftClick" }, output));
      // The empty last entry comes from the newline after the last line of output.
      Assert.Equal(new[] { "PlayAction: ", "GetReturnValue: ", "CheckBox: Checked", "Mouse buttons: Left", "" },
                   output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
    }
  }
}
