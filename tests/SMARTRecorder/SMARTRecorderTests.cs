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
    private Command command;
    private SMARTRecorderCommand recorderCommand;
    private frmSMARTRecorder recorder;

    /// <summary>A window to record from, and the recorder on a new command of a new task.</summary>
    public SMARTRecorderTests()
    {
      // The Guid makes the title unique, so that only this window matches it in the window list.
      // The fixed positions keep screen points the same on every run.
      target = new Form { Text = "SMART target " + Guid.NewGuid().ToString("N"), StartPosition = FormStartPosition.Manual, Location = new Point(600, 100), ClientSize = new Size(300, 200) };
      targetButton = new Button { Name = "btnTarget", Text = "Go", Location = new Point(40, 50), Size = new Size(100, 40) };
      target.Controls.Add(targetButton);
      target.Show();
      OpenRecorder(new Command(new Task(), "SMARTRecorder", string.Empty));
    }

    /// <summary>Opens the recorder on a command, as the SMART recorder does.</summary>
    private void OpenRecorder(Command edited)
    {
      // Only one recorder is held at a time, so the previous one is disposed before it is
      // replaced.
      if (recorder != null)
      {
        recorder.Dispose();
      }
      command = edited;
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
      // Public is included, since some of the fields looked up are public.
      return (T)typeof(frmSMARTRecorder).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(recorder);
    }

    private static void Raise(Control control, string method, EventArgs e)
    {
      Type type = control.GetType();
      MethodInfo info = null;
      // Walks base types until one has a non-public method taking exactly the type of e. If no
      // type in the chain has it, type becomes null and this throws.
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


    /// <summary>Chooses the target window and picks its button with the object picker.</summary>
    private void CaptureTargetButton()
    {
      Get<AAComboRefresh>("WindowCombo").SelectedText = target.Text;
      // The picker form opens modally. The release point is given relative to it; for a form at
      // (0,0) it equals the screen point. (10,10) lies inside the 100×40 button.
      ModalDialogs.Answering(() => Raise(Get<AACommandButton>("commandButton"), "OnMouseDown", Left(new Point(5, 5))), form =>
      {
        Assert.IsType<frmSMARTFocus>(form);
        Point point = targetButton.PointToScreen(new Point(10, 10));
        Raise(form, "OnMouseUp", Left(new Point(point.X - form.Left, point.Y - form.Top)));
      });
    }

    private List<string> ClickOk()
    {
      return ModalDialogs.Answering(() => Get<AAFooterPanel>("footerPanel").aabtnSave.PerformClick());
    }

    /// <summary>The rows of the recorder's property grid, as name=value, "+" before those included.</summary>
    private List<string> GridProperties()
    {
      // Column 0 holds an image whose Tag marks inclusion, column 1 the name and column 2 the
      // value.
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
      // Name and Class Name start included. Bounds match the button's position and size in its
      // window.
      Assert.Equal(new[] { "+Name=btnTarget", "+Class Name=Button", "Text=Go", "Role=PushButton", "Bounds=40,50,100,40" }, GridProperties());
      Image preview = Get<PictureBox>("PreviewPicture").BackgroundImage;
      // The preview is cropped to the captured object.
      Assert.Equal(targetButton.Size, preview.Size);
    }

    [Fact]
    public void ASavedCommandReopensWithItsWaitObjectAndProperties()
    {
      CaptureTargetButton();
      List<string> captured = GridProperties();
      // Source, title and wait are set on the model directly, not through the form.
      recorderCommand.CommandSource = SMARTRecorderBase.CommandSourceType.Window;
      recorderCommand.WindowTitle = target.Text;
      recorderCommand.Wait = "10";
      recorderCommand.SaveCommand();
      Assert.True(command.IsModified);

      // A new recorder built from the saved command. The wait comes back in NameTextBox.
      OpenRecorder(command);

      Assert.Equal("10", Get<AATextBox>("NameTextBox").Text);
      Assert.Equal(captured, GridProperties());
      Assert.Equal("btnTarget", recorderCommand.AAObjNode.objNode.Name);
      Assert.Equal(target.Text, recorderCommand.WindowTitle);
      Assert.Equal(targetButton.Size, recorderCommand.ImageFile.Size);
    }

    [Fact]
    public void OkChecksWindowWaitAndObjectAndKeepsTheDialogOpen()
    {
      // With no window chosen, the window check is reported first.
      Assert.Equal(new[] { UIConstants.Msg_SelectCorrectWin }, ClickOk());

      Get<AAComboRefresh>("WindowCombo").SelectedText = target.Text;
      Get<AATextBox>("NameTextBox").Text = "ten";
      // A wait that is not a number is refused before the object is checked.
      Assert.Equal(new[] { ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(563952) }, ClickOk());

      Get<AATextBox>("NameTextBox").Text = "10";
      Assert.Equal(new[] { ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(565280) }, ClickOk());

      Assert.True(recorder.Visible);
      Assert.Equal(DialogResult.None, recorder.DialogResult);
      // A refused OK writes nothing to the command.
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
      // IsModified stays false even though an object was captured.
      Assert.False(command.IsModified);
    }

    #endregion

    #region Play modes

    [Fact]
    public void CoordinateModeTakesTheClickRelativeToTheWindow()
    {
      // x = 120 lands on the coordinate mode's cell of the tab strip; moving the cells moves this
      // point.
      Raise(Get<TableLayoutPanel>("tblPlayModeTab"), "OnMouseClick", Left(new Point(120, 10)));
      Assert.True(Get<Panel>("CoordinatePanel").Visible);
      Assert.False(Get<Panel>("ObjectPanel").Visible);

      Get<AAComboRefresh>("WindowCombo").SelectedText = target.Text;
      ModalDialogs.Answering(() => Raise(Get<AACommandButton>("CoordinateButton"), "OnMouseDown", Left(new Point(5, 5))), form =>
        Raise(form, "OnMouseUp", Left(new Point(30, 40))));

      Assert.True(recorder.Visible);
      Assert.Equal("30", Get<AATextBox>("MouseXTextBox").Text);
      Assert.Equal("40", Get<AATextBox>("MouseYTextBox").Text);
    }

    #endregion

    #region Search criteria

    [Fact]
    public void SearchCriteriaReturnsIncludedRowsAndEditedValues()
    {
      CaptureTargetButton();

      ModalDialogs.Answering(() => Raise(Get<PictureBox>("ImagePreview"), "OnClick", EventArgs.Empty), form =>
      {
        Assert.IsType<frmSearchCriteria>(form);
        DataGridView grid = (DataGridView)typeof(frmSearchCriteria).GetField("gridSearchCriteria", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        Assert.Equal(5, grid.Rows.Count);
        // Toggles inclusion in column 0: row 2 (Text) becomes included and row 1 (Class Name)
        // excluded.
        Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, 2));
        Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, 1));
        // Edits the value cell of row 0, the Name row.
        grid.CurrentCell = grid.Rows[0].Cells[2];
        grid.BeginEdit(true);
        grid.EditingControl.Text = "renamed";
        grid.EndEdit();
        ((AACommandButton)typeof(frmSearchCriteria).GetField("cButtonOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
      });

      Assert.Equal(new[] { "+Name=renamed", "Class Name=Button", "+Text=Go", "Role=PushButton", "Bounds=40,50,100,40" }, GridProperties());
      // Rows of the table follow the grid's order, so row 2 is Text.
      DataRow text = recorderCommand.PropertyInfoTable.Rows[2];
      Assert.True((bool)text[SMARTRecorderBase.TableColumn.CheckedStatus.ToString()]);
    }

    #endregion

    #region Avatar source

    /// <summary>Opens the recorder on a new command of a task whose local avatar file at <paramref name="path"/> holds avatar A1 of window "Title".</summary>
    private void OpenRecorderOnLocalAvatar(string path, Automation.ObjectAccessibility.AAObjectNode window)
    {
      Automation.Core.CommonFiles.Avatar.AvatarFile file = new Automation.Core.CommonFiles.Avatar.AvatarFile(path);
      file.Avatars.Add(new Automation.Core.CommonFiles.Avatar.Avatar { ID = "A1", Name = "App_Title", WindowTitle = "Title", Technology = "AADotNet", Image = new Bitmap(200, 100), RootNode = window });
      file.Save();
      Task task = new Task();
      // A second AvatarFile on the same path, so that the recorder reads what was saved rather
      // than the instance that wrote it.
      task.LocalAvatar = new Automation.Core.CommonFiles.Avatar.AvatarFile(path);
      OpenRecorder(new Command(task, "SMARTRecorder", string.Empty));
    }

    [Fact]
    public void LocalAvatarListsTheTasksAvatarsAndSelectsTheClickedObject()
    {
      // GetTempFileName creates an empty file. It is deleted in finally.
      string path = System.IO.Path.GetTempFileName();
      try
      {
        Automation.ObjectAccessibility.AAObjectNode window = new Automation.ObjectAccessibility.AAObjectNode();
        window.objNode.Name = "Form1";
        window.objNode.UniqueID = "W1";
        window.objNode.Width = 200;
        window.objNode.Height = 100;
        Automation.ObjectAccessibility.AAObjectNode ok = new Automation.ObjectAccessibility.AAObjectNode();
        ok.objNode.Name = "btnOk";
        ok.objNode.UniqueID = "O1";
        ok.objNode.Left = 20;
        ok.objNode.Top = 30;
        ok.objNode.Width = 50;
        ok.objNode.Height = 20;
        ok.objNode.Properties.Add(new Automation.ObjectModel.AAOABObjectProperty("Name", "btnOk"));
        window.Children.Add(ok);
        OpenRecorderOnLocalAvatar(path, window);

        RadioButton local = Get<RadioButton>("LocalAvatarRadio");
        Assert.True(local.Enabled);
        local.PerformClick();
        AACombobox avatars = Get<AACombobox>("avatarCombo");
        // AvatarId is filled only after the message loop has run. Polls for up to 10 s rather than
        // relying on a single DoEvents.
        DateTime end = DateTime.Now.AddSeconds(10);
        while (string.IsNullOrEmpty(recorderCommand.AvatarId) && DateTime.Now < end)
        {
          Application.DoEvents();
        }
        Assert.Equal("A1", recorderCommand.AvatarId);
        Assert.Equal("Title", recorderCommand.WindowTitle);

        // (30,35) falls inside btnOk, which spans x 20–70 and y 30–50 at left 20, top 30, 50×20.
        Raise(Get<AvatarControl>("AvatarView"), "OnMouseClick", Left(new Point(30, 35)));

        Assert.Equal("O1", recorderCommand.AAObjNode.objNode.UniqueID);
        Assert.Equal("O1", recorderCommand.ObjectId);
        // The preview is cropped to btnOk's 50×20.
        Assert.Equal(new Size(50, 20), Get<PictureBox>("PreviewPicture").BackgroundImage.Size);
      }
      finally
      {
        System.IO.File.Delete(path);
      }
    }

    [Fact]
    public void ASavedCommandOnAnAvatarNoLongerListedStillEnablesTheAvatarList()
    {
      string path = System.IO.Path.GetTempFileName();
      try
      {
        Automation.ObjectAccessibility.AAObjectNode window = new Automation.ObjectAccessibility.AAObjectNode();
        window.objNode.Name = "Form1";
        window.objNode.UniqueID = "W1";
        OpenRecorderOnLocalAvatar(path, window);
        recorderCommand.CommandSource = SMARTRecorderBase.CommandSourceType.LocalAvatar;
        // Neither A9 nor O9 is in the avatar file.
        recorderCommand.AvatarId = "A9";
        recorderCommand.ObjectId = "O9";
        recorderCommand.SaveCommand();

        OpenRecorder(command);
        AACombobox avatars = Get<AACombobox>("avatarCombo");
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!avatars.Enabled && DateTime.Now < end)
        {
          Application.DoEvents();
        }

        // The list is enabled even though the saved avatar is missing from it.
        Assert.True(avatars.Enabled);
        Assert.True(Get<AvatarControl>("AvatarView").Enabled);
      }
      finally
      {
        System.IO.File.Delete(path);
      }
    }

    #endregion
  }
}
