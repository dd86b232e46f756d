using Automation.Core.TaskModel.CommandModel;
using TA.EditorX.UI;

namespace Automation.Common
{
  /// <summary>Checks of values that the command editors take.</summary>
  public static class Validation
  {
    /// <summary>Empty when the text is a valid variable of the command's task; otherwise the message to show.</summary>
    public static string isValidVariable(string text, string title, ICommand command)
    {
      return F2Support.IsValidVariable(text, command) ? string.Empty : UIConstants.Msg_ValidVarName;
    }
  }
}
