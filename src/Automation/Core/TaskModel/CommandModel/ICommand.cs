namespace Automation.Core.TaskModel.CommandModel
{
  /// <summary>A command of a task, as the command editors see it.</summary>
  public interface ICommand
  {
    /// <summary>The command's name in the command map (e.g. "IntCon"); an editor may change it.</summary>
    string Name { get; set; }

    /// <summary>The group the command was created in.</summary>
    string Group { get; }

    /// <summary>The task that holds the command, with its variables.</summary>
    ITask ParentTask { get; }

    /// <summary>The value of a parameter, or null when the command does not hold it.</summary>
    object GetParameter(string name);

    /// <summary>Sets a parameter, adding it when the command does not hold it yet.</summary>
    void SetParameter(string name, object value);

    /// <summary>Drops every parameter and sets the defaults that the command map gives for <see cref="Name"/>.</summary>
    void InitializeParameters();

    /// <summary>Checks the parameters against the command map's rules; "" when they pass, else the message to show.</summary>
    string Validate();
  

    /// <summary>Whether the command was written by its editor before (it holds parameters).</summary>
    bool IsModified { get; }
  }
}
