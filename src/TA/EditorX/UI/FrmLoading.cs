using System.Drawing;
using System.Windows.Forms;

namespace TA.EditorX.UI
{
  /// <summary>A small window that tells the user to wait while something loads.</summary>
  public class FrmLoading : Form
  {
    private Label messageLabel;
    private ProgressBar progressBar;

    /// <summary>Creates the window with its message; showProgress adds a running progress bar.</summary>
    public FrmLoading(bool showProgress, string message)
    {
      InitializeComponent();
      messageLabel.Text = message;
      // While the bar is hidden, the label fills the whole window, so the message stays centred.
      progressBar.Visible = showProgress;
    }

    private void InitializeComponent()
    {
      messageLabel = new Label();
      progressBar = new ProgressBar();
      SuspendLayout();
      messageLabel.Dock = DockStyle.Fill;
      messageLabel.TextAlign = ContentAlignment.MiddleCenter;
      messageLabel.Name = "messageLabel";
      progressBar.Dock = DockStyle.Bottom;
      progressBar.Style = ProgressBarStyle.Marquee;
      progressBar.Height = 16;
      progressBar.Name = "progressBar";
      ClientSize = new Size(320, 80);
      Controls.Add(messageLabel);
      Controls.Add(progressBar);
      FormBorderStyle = FormBorderStyle.FixedToolWindow;
      ControlBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Name = "FrmLoading";
      Text = Automation.Common.Routines.GetProductTitle();
      ResumeLayout(false);
    }
  }
}
