namespace Automation.Core.TaskModel
{
  /// <summary>A task with the user variables that every new task starts with.</summary>
  public class Task : ITask
  {
    /// <summary>Creates a task holding a value variable and a list variable.</summary>
    public Task()
    {
      Variables = new VariableCollection();
      Variables.Add(new Variable("Variable1", VariableType.Value, string.Empty));
      Variables.Add(new Variable("ListVariable1", VariableType.List, "1,2,3"));
    }

    /// <summary>The task's user variables.</summary>
    public VariableCollection Variables { get; private set; }

    /// <summary>The task's commands, in the order they run.</summary>
    public System.Collections.Generic.List<CommandModel.ICommand> Commands { get; } = new System.Collections.Generic.List<CommandModel.ICommand>();

    /// <summary>The task's own (local) avatars; a task without a file has none.</summary>
    public Automation.Core.CommonFiles.Avatar.AvatarFile LocalAvatar { get; set; } = new Automation.Core.CommonFiles.Avatar.AvatarFile();

    /// <summary>The windows that the task's commands refer to.</summary>
    public WindowModel.WindowCollection Windows { get; } = new WindowModel.WindowCollection();
  }
}
