using System;
using System.Windows.Forms;

namespace TA.EditorX
{
  /// <summary>The start: opens the tool that args[0] names.</summary>
  internal static class Program
  {
    /// <summary>The tools this build offers, as args[0] names them.</summary>
    internal static readonly string[] Tools = { };

    [STAThread]
    private static int Main(string[] args)
    {
      Application.EnableVisualStyles();
      string tool = args.Length == 0 ? "" : args[0];
      switch (tool)
      {
        default:
          Console.WriteLine("Usage: TA.EditorX.exe <tool> [arguments]");
          Console.WriteLine("Tools: " + (Tools.Length == 0 ? "(none yet)" : string.Join(", ", Tools)));
          return tool.Length == 0 ? 0 : 1;
      }
    }
  }
}
