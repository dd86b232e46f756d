namespace Automation.Core.TaskModel
{
  /// <summary>A task: the commands' container and its user variables.</summary>
  public interface ITask
  {
    /// <summary>The task's user variables.</summary>
    VariableCollection Variables { get; }
  

    /// <summary>The task's own (local) avatars.</summary>
    Automation.Core.CommonFiles.Avatar.AvatarFile LocalAvatar { get; }

    /// <summary>The windows that the task's commands refer to.</summary>
    WindowModel.WindowCollection Windows { get; }
  }
}
