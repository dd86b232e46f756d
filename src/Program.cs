using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using CheckBoxAutomation;
using TA.EditorX.UI;
using TA.Primer.MWC;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms;

namespace TA.EditorX
{
  /// <summary>The start: opens the tool that args[0] names.</summary>
  internal static class Program
  {
    /// <summary>The tools this build offers, as args[0] names them.</summary>
    internal static readonly string[] Tools = { "MouseScroll", "SetVariable", "InternetConnection", "PlayCheckBox", "PDFIntegration", "ActiveDirectory", "AvatarManager", "WebRecorder", "SMARTRecorder" };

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
        case "PlayCheckBox":
          return PlayCheckBox(args, Console.Out);
        case "PDFIntegration":
          return EditCommand("PDFIntegration", command => new FrmPDFIntegration(command));
        case "ActiveDirectory":
          return EditCommand("ActiveDirectory", command => new FrmActiveDir(command));
        case "WebRecorder":
          return StartWebRecorder(args);
        case "AvatarManager":
          return OpenAvatarManager(args.Length > 1 ? args[1] : null);
        case "SMARTRecorder":
          return EditCommand("SMARTRecorder", command => OpenSMARTRecorder(command, args.Length > 1 ? args[1] : null));
        default:
          Console.WriteLine("Usage: TA.EditorX.exe <tool> [arguments]");
          Console.WriteLine("Tools: " + string.Join(", ", Tools));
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
    /// PlayCheckBox &lt;Action&gt; [&lt;CheckBoxStatus&gt;]: opens a window with one check box as the
    /// application under test, plays the step on that box as the play engine would, and prints
    /// what PlayAction returned, GetReturnValue, the box's state and the mouse buttons it got
    /// to <paramref name="output"/>.
    /// </summary>
    internal static int PlayCheckBox(string[] args, TextWriter output)
    {
      if (args.Length < 2)
      {
        output.WriteLine("Usage: TA.EditorX.exe PlayCheckBox <Action> [<CheckBoxStatus>]");
        return 1;
      }
      const string title = "Application under test";
      Form window = null;
      CheckBox box = null;
      List<string> clicks = new List<string>();
      ManualResetEvent shown = new ManualResetEvent(false);
      Thread application = new Thread(() =>
      {
        window = new Form { Text = title, ClientSize = new Size(240, 80) };
        box = new CheckBox { Name = "chkAccept", Text = "Accept", Location = new Point(20, 20) };
        box.MouseDown += (s, e) => clicks.Add(e.Button + (e.Clicks > 1 ? "x" + e.Clicks : ""));
        window.Controls.Add(box);
        window.Shown += (s, e) => shown.Set();
        Application.Run(window);
      });
      application.SetApartmentState(ApartmentState.STA);
      application.Start();
      shown.WaitOne();

      CheckBoxPlayer player = new CheckBoxPlayer
      {
        Action = args[1],
        CheckBoxStatus = args.Length > 2 ? args[2] : "",
        mwcObject = new MWCObject(title, "Accept")
      };
      string result = player.PlayAction(true);
      window.Invoke((MethodInvoker)(() =>
      {
        output.WriteLine("PlayAction: " + result);
        output.WriteLine("GetReturnValue: " + player.GetReturnValue);
        output.WriteLine("CheckBox: " + box.CheckState);
        output.WriteLine("Mouse buttons: " + string.Join(" ", clicks));
        window.Close();
      }));
      application.Join();
      return 0;
    }

    /// <summary>
    /// WebRecorder &lt;url&gt; &lt;task file&gt;: records a browsing session that starts at the URL,
    /// until the toolbar stops it and saves the task file; then prints the recorded commands.
    /// </summary>
    private static int StartWebRecorder(string[] args)
    {
      if (args.Length < 3)
      {
        Console.WriteLine("Usage: TA.EditorX.exe WebRecorder <url> <task file>");
        return 1;
      }
      WRLogger.BeginTask(Path.GetFullPath(args[2]));
      IERecorder recorder = new IERecorder();
      recorder.StartURL = args[1];
      recorder.StartRecordingIE();
      FrmIEToolBar toolbar = WRLogger.FrmToolBarDeligate;
      if (toolbar != null && !toolbar.IsDisposed)
      {
        toolbar.FormClosed += delegate { Application.ExitThread(); };
        Application.Run();
      }
      foreach (ICommand command in WRLogger.WebRecorderTask.Commands)
      {
        Console.WriteLine(command.Name + "\t" + command.GetParameter(ControllerConstants.URLLocation));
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
