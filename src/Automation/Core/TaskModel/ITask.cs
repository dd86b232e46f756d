namespace Automation.Core.TaskModel
{
  /// <summary>A task: the commands' container and its user variables.</summary>
  public interface ITask
  {
    /// <summary>The task's user variables.</summary>
    VariableCollection Variables { get; }
  }
}
