using System;
using System.IO;

namespace Automation.Common
{
  /// <summary>Writes the product's log: one line an entry, in a file in the application's folder.</summary>
  public static class Log
  {
    /// <summary>The part of the product that writes an entry.</summary>
    public enum Modules
    {
      UI,
      Common,
      WebRecorder,
      WebBrowserApplicationContext,
      TestEditor,
      AvatarDesigner,
      Avatar_Manager,
      AvatarManager,
      EditorX,
      AALib
    }

    /// <summary>The kind of an entry.</summary>
    public enum LogTypes
    {
      Error,
      Exception,
      Err
    }

    /// <summary>Appends an entry to the log file; a log that can't be written is passed over.</summary>
    public static void Write(Modules module, LogTypes type, string message, string detail, Exception ex)
    {
      try
      {
        File.AppendAllText(Path.Combine(Routines.GetApplicationPath(), "TA.EditorX.log"),
          string.Format("{0:u}\t{1}\t{2}\t{3}\t{4}\t{5}{6}", DateTime.Now, module, type, message, detail,
            ex == null ? "" : ex.ToString().Replace(Environment.NewLine, " "), Environment.NewLine));
      }
      catch (IOException)
      {
      }
      catch (UnauthorizedAccessException)
      {
      }
    }
  }
}
