using System.Windows.Forms;
using Automation.Core.TaskModel.CommandModel;

namespace TA.EditorX.UI.WebAutomation.WebEditorCommands
{
  /// <summary>The editor panel of a web command: it loads a command's details and saves them back.</summary>
  public interface IAdvancedViewHost
  {
    /// <summary>Builds the command from the panel; null when it can't be built.</summary>
    ICommand SaveCommand(int commandIndex, params object[] objParameter);

    /// <summary>Shows the details of <paramref name="currentCommandDetail"/>.</summary>
    void LoadControlDetail(ICommand currentCommandDetail);

    /// <summary>The panel's advanced view, or null.</summary>
    UserControl AdvancedView { get; }
  }
}
