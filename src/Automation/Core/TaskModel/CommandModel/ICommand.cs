namespace Automation.Core.TaskModel.CommandModel
{
  /// <summary>A command of a task, as the command editors see it.</summary>
  public interface ICommand
  {
  }
}
