using Automation.Core.TaskModel.CommandModel;

namespace TA.EditorX.UI.InsertCheckpoint
{
  /// <summary>What a recorder offers the checkpoint dialog.</summary>
  public interface IInsertCheckpointContract
  {
    /// <summary>The default validation step for the checkpoint described by <paramref name="checkpintInfoObject"/>.</summary>
    ICommand GetDefaultInsertCheckpoint(object checkpintInfoObject);
  }
}
