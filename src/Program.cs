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
    internal static readonly string[] Tools = { "MouseScroll", "SetVariable", "InternetConnection", "AvatarManager", "SMARTRecorder" };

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
        case "AvatarManager":
          return OpenAvatarManager(args.Length > 1 ? args[1] : null);
        case "SMARTRecorder":
          return EditCommand("SMARTRecorder", command => OpenSMARTRecorder(command, args.Length > 1 ? args[1] : null));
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

    /// <summary>
    /// Opens the Avatar Manager on the global avatar file; a file given first becomes the global
    /// avatar file (setting EditorX/Avatar/GlobalAvatarFile).
    /// </summary>
    internal static int OpenAvatarManager(string globalAvatarFile)
    {
      if (!string.IsNullOrEmpty(globalAvatarFile))
      {
        Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.EditorX,
          "Avatar", "GlobalAvatarFile", System.IO.Path.GetFullPath(globalAvatarFile));
      }
      using (Form manager = new TA.Main.frmAvatarManager())
      {
        manager.ShowDialog();
      }
      return 0;
    }
  

    /// <summary>
    /// The SMART Recorder editor on a command, as the recorder opens it; the task's own avatars
    /// are those of <paramref name="avatarFile"/> when one is given.
    /// </summary>
    internal static Form OpenSMARTRecorder(ICommand command, string avatarFile)
    {
      if (avatarFile != null)
      {
        ((Task)command.ParentTask).LocalAvatar = new Automation.Core.CommonFiles.Avatar.AvatarFile(avatarFile);
      }
      return new frmSMARTRecorder(new TA.SMARTRecording.SMARTRecorderCommand(command), frmSMARTRecorder.CommandFrom.SMARTRecorder);
    }
  }
}
