using System;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using TA.EditorX.UI;

namespace TA.EditorX
{
  /// <summary>The start: opens the tool that args[0] names.</summary>
  internal static class Program
  {
    /// <summary>The tools this build offers, as args[0] names them.</summary>
    internal static readonly string[] Tools = { "MouseScroll", "SetVariable", "InternetConnection" };

    [STAThread]
    private static int Main(string[] args)
    {
      Application.EnableVisualStyles();
      string tool = args.Length == 0 ? "" : args[0];
      switch (tool)
      {
        case "MouseScroll":
          return EditCommand("MouseScroll", command => new frmMouseScroll(command));
        case "SetVariable":
          return EditCommand("VariableOperation", command => new frmVariableOperation(command));
        case "InternetConnection":
          return EditCommand("IntCon", command => new frmInternetConnection(command));
        default:
          Console.WriteLine("Usage: TA.EditorX.exe <tool> [arguments]");
          Console.WriteLine("Tools: " + (Tools.Length == 0 ? "(none yet)" : string.Join(", ", Tools)));
          return tool.Length == 0 ? 0 : 1;
      }
    }

    /// <summary>
    /// Opens a command editor on a new command <paramref name="commandName"/> of a new task; on
    /// OK prints the command's name and its parameters (Name=Value, one a line).
    /// </summary>
    internal static int EditCommand(string commandName, Func<ICommand, Form> openEditor)
    {
      Command command = new Command(new Task(), commandName, string.Empty);
      using (Form editor = openEditor(command))
      {
        if (editor.ShowDialog() != DialogResult.OK)
        {
          return 0;
        }
      }
      Console.WriteLine(command.Name);
      foreach (var parameter in command.Parameters)
      {
        Console.WriteLine(parameter.Key + "=" + Convert.ToString(parameter.Value));
      }
      return 0;
    }
  }
}
