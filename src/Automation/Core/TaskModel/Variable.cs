using System;
using System.Collections.Generic;
using Automation.Common;

namespace Automation.Core.TaskModel
{
  /// <summary>The kinds of user variable.</summary>
  public enum VariableType
  {
    /// <summary>Holds one value.</summary>
    Value,
    /// <summary>Holds a list of values.</summary>
    List
  }

  /// <summary>A user variable of a task; commands refer to it as $Name$.</summary>
  public class Variable
  {
    /// <summary>Creates a variable.</summary>
    public Variable(string name, VariableType type, string value)
    {
      Name = name;
      Type = type;
      Value = value;
    }

    /// <summary>The name, without the dollars.</summary>
    public string Name { get; set; }

    /// <summary>Value or list.</summary>
    public VariableType Type { get; set; }

    /// <summary>The initial value; for a list, its values separated by commas.</summary>
    public string Value { get; set; }
  }

  /// <summary>The user variables of a task.</summary>
  public class VariableCollection : List<Variable>
  {
    /// <summary>The name of the system variable that holds the clipboard's text.</summary>
    public const string Clipboard = "Clipboard";

    /// <summary>The variable named <paramref name="name"/> (with or without dollars, any case), or null.</summary>
    public Variable GetVariable(string name)
    {
      string bare = (name ?? string.Empty).Trim('$');
      return Find(v => string.Equals(v.Name, bare, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Whether <paramref name="name"/> (without dollars) is a system variable or the clipboard.</summary>
    public static bool IsSystemVariable(string name)
    {
      if (string.Equals(name, Clipboard, StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
      foreach (string systemName in Enum.GetNames(typeof(SystemVariable)))
      {
        if (string.Equals(name, systemName, StringComparison.OrdinalIgnoreCase))
        {
          return true;
        }
      }
      return false;
    }
  }
}
