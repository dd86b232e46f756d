using System.Drawing;
using System.Windows.Forms;

namespace TA.EditorX.UI.AvatarRepository
{
  /// <summary>The window shown while an avatar is saved into the repository.</summary>
  public class FrmLoadAvatar : Form
  {
    private Label messageLabel;
    private ProgressBar progressBar;

    /// <summary>Creates the window.</summary>
    public FrmLoadAvatar()
    {
      InitializeComponent();
    }

    private void InitializeComponent()
    {
      messageLabel = new Label();
      progressBar = new ProgressBar();
      SuspendLayout();
      messageLabel.Dock = DockStyle.Fill;
      messageLabel.TextAlign = ContentAlignment.MiddleCenter;
      messageLabel.Name = "messageLabel";
      messageLabel.Text = "Saving the Avatar. Please wait...";
      progressBar.Dock = DockStyle.Bottom;
      progressBar.Style = ProgressBarStyle.Marquee;
      progressBar.Height = 16;
      progressBar.Name = "progressBar";
      ClientSize = new Size(320, 80);
      Controls.Add(messageLabel);
      Controls.Add(progressBar);
      FormBorderStyle = FormBorderStyle.FixedToolWindow;
      ControlBox = false;
      Name = "FrmLoadAvatar";
      Text = Automation.Common.Routines.GetProductTitle();
      ResumeLayout(false);
    }
  }
}
