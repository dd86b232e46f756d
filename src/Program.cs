using System;
using System.Windows.Forms;

namespace TA.EditorX
{
  /// <summary>The start: opens the tool that args[0] names.</summary>
  internal static class Program
  {
    /// <summary>The tools this build offers.</summary>
    internal static readonly string[] Tools = { };

    [STAThread]
    private static int Main(string[] args)
    {
      Application.EnableVisualStyles();
      if (args.Length == 0)
      {
        Console.WriteLine("Usage: TA.EditorX.exe <tool> [arguments]");
        Console.WriteLine("Tools: " + (Tools.Length == 0 ? "(none yet)" : string.Join(", ", Tools)));
        return 0;
      }
      Console.WriteLine("Unknown tool: " + args[0]);
      return 1;
    }
  }
}
