using System.Drawing;
using System.Windows.Forms;
using Automation.Core.TaskModel.CommandModel;

namespace TA.EditorX.UI.InsertCheckpoint
{
  /// <summary>
  /// The Insert Checkpoint dialog: edits the URL and the expected value of a Value Checkpoint
  /// command.
  /// </summary>
  public class InsertCheckpoint
  {
    /// <summary>The name of the "Url" parameter.</summary>
    public const string UrlParameter = "Url";

    /// <summary>The name of the "Value" parameter: the value the page must show.</summary>
    public const string ValueParameter = "Value";

    private readonly IInsertCheckpointContract checkpointContract;

    /// <summary>A dialog for checkpoints of the recorder <paramref name="contract"/>.</summary>
    public InsertCheckpoint(IInsertCheckpointContract contract)
    {
      checkpointContract = contract;
    }

    /// <summary>The form the dialog is shown over.</summary>
    public Form CheckpointUIOwner { get; set; }

    /// <summary>Shows the dialog on <paramref name="command"/>; returns it edited on OK, null on Cancel.</summary>
    public ICommand ShowInsertCheckpointUI(Command command)
    {
      using (Form dialog = new Form())
      {
        dialog.Name = "InsertCheckpoint";
        dialog.Text = "Insert Checkpoint";
        dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
        dialog.MinimizeBox = dialog.MaximizeBox = false;
        dialog.StartPosition = FormStartPosition.CenterScreen;
        dialog.ClientSize = new Size(420, 110);
        TextBox url = AddField(dialog, "txtUrl", "URL:", 10, command.GetParameter(UrlParameter));
        TextBox value = AddField(dialog, "txtValue", "Value:", 40, command.GetParameter(ValueParameter));
        Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 75) };
        Button cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 75) };
        dialog.Controls.AddRange(new Control[] { ok, cancel });
        dialog.AcceptButton = ok;
        dialog.CancelButton = cancel;
        if (dialog.ShowDialog(CheckpointUIOwner) != DialogResult.OK)
        {
          return null;
        }
        command.SetParameter(UrlParameter, url.Text);
        command.SetParameter(ValueParameter, value.Text);
        return command;
      }
    }

    private static TextBox AddField(Form dialog, string name, string caption, int top, object text)
    {
      dialog.Controls.Add(new Label { Text = caption, Location = new Point(10, top + 3), AutoSize = true });
      TextBox box = new TextBox { Name = name, Text = System.Convert.ToString(text), Location = new Point(70, top), Width = 340 };
      dialog.Controls.Add(box);
      return box;
    }
  }
}
