using Automation.Core.TaskModel.CommandModel;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;

namespace TA.EditorX.UI.WebAutomation.CommonFiles
{
  /// <summary>
  /// One recorded web step: what was done (CommandIndex: 1 open page, 2 window closed, 8 go
  /// back), in which window, on which page. The recorder turns it into a command of the task.
  /// </summary>
  public class AAHtmlControl
  {
    /// <summary>The kind of step.</summary>
    public int CommandIndex;

    /// <summary>The URL of the page the step acts on.</summary>
    public string PageURL = "";

    /// <summary>The key of the browser window in IERecorder.ArrIERecorder.</summary>
    public int IEWindowIndicator;

    /// <summary>The kind of HTML control acted on (HTMLControlIndex).</summary>
    public short ControlIndex;

    /// <summary>The file name of the screenshot taken for the step, empty when there is none.</summary>
    public string IEImageIndicator = "";

    /// <summary>The page title an open-page step checks.</summary>
    public string PagetitleForOpenExisting = "";

    /// <summary>The URL an open-page step checks.</summary>
    public string PageURLForOpenExisting = "";

    /// <summary>Whether the open-page step checks the title.</summary>
    public bool IsTitleChecked;

    /// <summary>Whether the open-page step checks the URL.</summary>
    public bool IsURLChecked;

    /// <summary>Puts this step into <paramref name="command"/> as a validation step and returns it.</summary>
    public ICommand AddIEValidationStep(Command command)
    {
      return WRLogger.SetGoBackCommand(this, command);
    }
  }
}
