using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using TA.CustomControls;
using TA.EditorX.UI;
using TA.SMARTRecording;
using Xunit;

namespace TA.EditorX.Tests.SMARTRecorder
{
  public class SMARTRecorderTests : IDisposable
  {
    #region Fixture

    private readonly Form target;
    private readonly Button targetButton;
    private readonly Command command;
    private readonly SMARTRecorderCommand recorderCommand;
    private readonly frmSMARTRecorder recorder;

    /// <summary>A window to record from, and the recorder on a new command of a new task.</summary>
    public SMARTRecorderTests()
    {
      target = new Form { Text = "SMART target " + Guid.NewGuid().ToString("N"), StartPosition = FormStartPosition.Manual, Location = new Point(600, 100), ClientSize = new Size(300, 200) };
      targetButton = new Button { Name = "btnTarget", Text = "Go", Location = new Point(40, 50), Size = new Size(100, 40) };
      target.Controls.Add(targetButton);
      target.Show();
      command = new Command(new Task(), "SMARTRecorder", string.Empty);
      recorderCommand = new SMARTRecorderCommand(command);
      recorder = new frmSMARTRecorder(recorderCommand, frmSMARTRecorder.CommandFrom.SMARTRecorder);
      recorder.StartPosition = FormStartPosition.Manual;
      recorder.Location = new Point(0, 0);
      recorder.Show();
      Application.DoEvents();
    }

    public void Dispose()
    {
      recorder.Dispose();
      target.Dispose();
    }

    #endregion

    #region Helpers

    private T Get<T>(string field)
    {
      return (T)typeof(frmSMARTRecorder).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(recorder);
    }

    private static void Raise(Control control, string method, EventArgs e)
    {
      Type type = control.GetType();
      MethodInfo info = null;
      while (info == null)
      {
        info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null);
        type = type.BaseType;
      }
      info.Invoke(control, new object[] { e });
    }

    private static MouseEventArgs Left(Point point)
    {
      return new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
    }

    /// <summary>
    /// Runs <paramref name="action"/> while a timer answers the modal windows it opens: each
    /// message box is read and closed, any other form is passed to <paramref name="answer"/>
    /// once. Returns the texts of the message boxes.
    /// </summary>
    private static List<string> Answering(Action action, Action<Form> answer = null)
    {
      List<string> messages = new List<string>();
      List<Form> answered = new List<Form>();
      using (Timer timer = new Timer { Interval = 100 })
      {
        timer.Tick += delegate
        {
          foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
          {
            if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
            {
              FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
              messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
              form.Close();
            }
            else if (form.Modal && !answered.Contains(form) && answer != null)
            {
              answered.Add(form);
              answer(form);
            }
          }
        };
        timer.Start();
        action();
      }
      return messages;
    }

    /// <summary>Chooses the target window and picks its button with the object picker.</summary>
    private void CaptureTargetButton()
    {
      Get<AAComboRefresh>("WindowCombo").SelectedText = target.Text;
      Answering(() => Raise(Get<AACommandButton>("commandButton"), "OnMouseDown", Left(new Point(5, 5))), form =>
      {
        Assert.IsType<frmSMARTFocus>(form);
        Point point = targetButton.PointToScreen(new Point(10, 10));
        Raise(form, "OnMouseUp", Left(new Point(point.X - form.Left, point.Y - form.Top)));
      });
    }

    private List<string> ClickOk()
    {
      return Answering(() => Get<AAFooterPanel>("footerPanel").aabtnSave.PerformClick());
    }

    /// <summary>The rows of the recorder's property grid, as name=value, "+" before those included.</summary>
    private List<string> GridProperties()
    {
      return Get<DataGridView>("propertyGrid").Rows.Cast<DataGridViewRow>()
        .Select(r => (Convert.ToBoolean(((Image)r.Cells[0].Value).Tag) ? "+" : "") + r.Cells[1].Value + "=" + r.Cells[2].Value).ToList();
    }

    #endregion

    #region Window source

    [Fact]
    public void SelectObjectShowsTheClickedObjectsPropertiesAndImage()
    {
      Assert.Contains(target.Text, Get<AAComboRefresh>("WindowCombo").aaCombobox1.Items.Cast<string>());

      CaptureTargetButton();

      Assert.True(recorder.Visible);
      Assert.Equal("btnTarget", recorderCommand.AAObjNode.objNode.Name);
      Assert.Equal(target.Text, recorderCommand.AAObjNode.objNode.WindowTitle);
      Assert.Equal(new[] { "+Name=btnTarget", "+Class Name=Button", "Text=Go", "Role=PushButton", "Bounds=40,50,100,40" }, GridProperties());
      Image preview = Get<PictureBox>("PreviewPicture").BackgroundImage;
      Assert.Equal(targetButton.Size, preview.Size);
    }

    [Fact]
    public void OkChecksWindowWaitAndObjectAndKeepsTheDialogOpen()
    {
      Assert.Equal(new[] { UIConstants.Msg_SelectCorrectWin }, ClickOk());

      Get<AAComboRefresh>("WindowCombo").SelectedText = target.Text;
      Get<AATextBox>("NameTextBox").Text = "ten";
      Assert.Equal(new[] { ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563952) }, ClickOk());

      Get<AATextBox>("NameTextBox").Text = "10";
      Assert.Equal(new[] { ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565280) }, ClickOk());

      Assert.True(recorder.Visible);
      Assert.Equal(DialogResult.None, recorder.DialogResult);
      Assert.Empty(command.Parameters);
    }

    [Fact]
    public void CancelLeavesTheCommandUnchanged()
    {
      CaptureTargetButton();
      Get<AATextBox>("NameTextBox").Text = "10";

      Get<AAFooterPanel>("footerPanel").aabtnCancel.PerformClick();

      Assert.Equal(DialogResult.Cancel, recorder.DialogResult);
      Assert.Empty(command.Parameters);
      Assert.False(command.IsModified);
    }

    #endregion
  }
}
