using System.Drawing;
using System.Windows.Forms;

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
      PatternData = new RadioButton { Text = "Pattern-based data", Checked = true, Location = new Point(12, 12), AutoSize = true };
      TableData = new RadioButton { Text = "Table data", Location = new Point(12, 40), AutoSize = true };
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(130, 75) };
      Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(212, 75) };
      Controls.AddRange(new Control[] { PatternData, TableData, ok, cancel });
      AcceptButton = ok;
      CancelButton = cancel;
    }

    /// <summary>Chosen for pattern-based data.</summary>
    public RadioButton PatternData { get; private set; }

    /// <summary>Chosen for table data.</summary>
    public RadioButton TableData { get; private set; }
  }
}
