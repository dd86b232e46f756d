using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace Automation.Core.TaskModel.CommandModel
{
  /// <summary>A command of a task: a name and its parameters, in the order they were set.</summary>
  public class Command : ICommand
  {
    #region Fields

    private static readonly Regex VariablePattern = new Regex(@"^\$[^$]+\$$");
    private static readonly Regex NumberPattern = new Regex(@"^[0-9]+$");
    private readonly List<string> parameterNames = new List<string>();
    private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

    #endregion

    #region Constructor

    /// <summary>Creates a command of <paramref name="parentTask"/> without parameters.</summary>
    /// <param name="parentTask">The task that holds the command.</param>
    /// <param name="name">The command's name in the command map.</param>
    /// <param name="group">The group the command is created in.</param>
    public Command(ITask parentTask, string name, string group)
    {
      ParentTask = parentTask;
      Name = name;
      Group = group;
    }

    #endregion

    #region Properties

    /// <summary>The command's name in the command map.</summary>
    public string Name { get; set; }

    /// <summary>The group the command was created in.</summary>
    public string Group { get; private set; }

    /// <summary>The task that holds the command.</summary>
    public ITask ParentTask { get; private set; }

    /// <summary>The parameters, in the order they were first set.</summary>
    public IEnumerable<KeyValuePair<string, object>> Parameters
    {
      get
      {
        foreach (string name in parameterNames)
        {
          yield return new KeyValuePair<string, object>(name, parameters[name]);
        }
      }
    }

    #endregion

    #region Parameters

    /// <summary>The value of a parameter, or null when the command does not hold it.</summary>
    public object GetParameter(string name)
    {
      object value;
      return parameters.TryGetValue(name, out value) ? value : null;
    }

    /// <summary>Sets a parameter, adding it when the command does not hold it yet.</summary>
    public void SetParameter(string name, object value)
    {
      if (!parameters.ContainsKey(name))
      {
        parameterNames.Add(name);
      }
      parameters[name] = value;
    }

    /// <summary>Drops every parameter and sets the defaults that the command map gives for <see cref="Name"/>.</summary>
    public void InitializeParameters()
    {
      parameterNames.Clear();
      parameters.Clear();
      XmlNodeList rules = MyXmlMap.GetParameterRules(Name);
      if (rules == null)
      {
        return;
      }
      foreach (XmlElement rule in rules)
      {
        if (rule.HasAttribute("Default"))
        {
          SetParameter(rule.GetAttribute("Name"), rule.GetAttribute("Default"));
        }
      }
    }

    /// <summary>
    /// Checks the parameters against the command map's rules for <see cref="Name"/>: a required
    /// parameter must not be blank, a "Number" parameter holds digits or a $variable$, a
    /// "Variable" parameter holds a $variable$; a variable must be one of the task's or a system
    /// variable. Returns "" when all pass, else the message for the first that fails.
    /// </summary>
    public string Validate()
    {
      XmlNodeList rules = MyXmlMap.GetParameterRules(Name);
      if (rules == null)
      {
        return string.Format("The command '{0}' is not known.", Name);
      }
      foreach (XmlElement rule in rules)
      {
        string caption = rule.HasAttribute("Caption") ? rule.GetAttribute("Caption") : rule.GetAttribute("Name");
        string value = Convert.ToString(GetParameter(rule.GetAttribute("Name"))).Trim();
        if (value.Length == 0)
        {
          if (rule.GetAttribute("Required") == "true")
          {
            return string.Format("{0} can not be blank. Please re-enter.", caption);
          }
          continue;
        }
        bool isVariable = VariablePattern.IsMatch(value);
        if (isVariable && !IsKnownVariable(value))
        {
          return string.Format("{0}: {1} is not a variable of this task.", caption, value);
        }
        switch (rule.GetAttribute("Type"))
        {
          case "Number":
            if (!isVariable && !NumberPattern.IsMatch(value))
            {
              return string.Format("{0} must be a number or a $variable$.", caption);
            }
            break;
          case "Variable":
            if (!isVariable)
            {
              return string.Format("{0} must be a $variable$.", caption);
            }
            break;
        }
      }
      return string.Empty;
    }

    #endregion

    #region Helpers

    /// <summary>Whether "$name$" names a variable of the parent task or a system variable.</summary>
    private bool IsKnownVariable(string value)
    {
      string name = value.Trim('$');
      return VariableCollection.IsSystemVariable(name) ||
        (ParentTask != null && ParentTask.Variables.GetVariable(name) != null);
    }

    #endregion
  

    /// <summary>Whether the command was written by its editor before (it holds parameters).</summary>
    public bool IsModified
    {
      get { return parameters.Count > 0; }
    }
  }
}
