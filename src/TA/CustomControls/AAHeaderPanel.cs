using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The header strip at the top of a command dialog: its title and an optional version text.</summary>
  public class AAHeaderPanel : Panel
  {
    private readonly Label headerLabel;
    private readonly Label versionLabel;

    /// <summary>Creates an empty header.</summary>
    public AAHeaderPanel()
    {
      Size = new Size(300, 44);
      headerLabel = new Label { AutoSize = true, Location = new Point(12, 13), Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold) };
      versionLabel = new Label { AutoSize = true, Visible = false, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(Width - 60, 15) };
      Controls.Add(headerLabel);
      Controls.Add(versionLabel);
    }

    /// <summary>The dialog's title shown in the header.</summary>
    public string HeaderText
    {
      get { return headerLabel.Text; }
      set { headerLabel.Text = value; }
    }

    /// <summary>The version text at the header's right end.</summary>
    public string VersionText
    {
      get { return versionLabel.Text; }
      set { versionLabel.Text = value; }
    }

    /// <summary>Whether the version text shows.</summary>
    public bool VersionTextVisible
    {
      get { return versionLabel.Visible; }
      set { versionLabel.Visible = value; }
    }

    /// <summary>Whether the header offers the example topic of the help.</summary>
    public bool ExampleVisible { get; set; }

    /// <summary>Whether the header offers the how-to-use topic of the help.</summary>
    public bool HowToUseVisible { get; set; }

    /// <summary>The help topic of the example.</summary>
    public int HelpIndexExample { get; set; }

    /// <summary>The help topic of how to use the dialog.</summary>
    public int HelpIndexHowToUse { get; set; }

    /// <summary>The help topic of the rounded help button.</summary>
    public int HelpIndexRounded { get; set; }

    /// <summary>Whether the rounded help button shows.</summary>
    public bool RoundedHelp { get; set; }

    /// <summary>Raised when the header is clicked while it offers the rounded help.</summary>
    public event System.EventHandler OnHelpClick;

    /// <summary>Raises OnHelpClick when the rounded help is offered.</summary>
    protected override void OnClick(System.EventArgs e)
    {
      base.OnClick(e);
      if (RoundedHelp && OnHelpClick != null)
      {
        OnHelpClick(this, e);
      }
    }
  }
}
