using System.Drawing;
using System.Windows.Forms;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms
{
  /// <summary>Asks which kind of data to extract from the page: pattern-based data or a table.</summary>
  public class FrmIEExtractDataType : Form
  {
    /// <summary>Builds the dialog.</summary>
    public FrmIEExtractDataType()
    {
      Text = "Extract Data";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MinimizeBox = MaximizeBox = false;
      StartPosition = FormStartPosition.CenterScreen;
      ClientSize = new Size(300, 110);
      RadioButton patternData = new RadioButton { Text = "Pattern-based data", Checked = true, Location = new Point(12, 12), AutoSize = true };
      RadioButton tableData = new RadioButton { Text = "Table data", Location = new Point(12, 40), AutoSize = true };
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(130, 75) };
      Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(212, 75) };
      Controls.AddRange(new Control[] { patternData, tableData, ok, cancel });
      AcceptButton = ok;
      CancelButton = cancel;
    }

    /// <summary>Gives the recording back: enables the toolbar and shows the browser windows again.</summary>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      base.OnFormClosed(e);
      WRLogger.EnableDisableToolBarForm(true);
      WRLogger.MakeIEVisibleTrueorFalse(true);
    }
  }
}
