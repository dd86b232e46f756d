using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>
  /// A command dialog's whole body: the header on top, the footer with Save and Cancel at the
  /// bottom, and between them the framed inner area that holds the dialog's own controls.
  /// </summary>
  public class AACompletePanel : UserControl
  {
    /// <summary>The pointer shown over the footer's buttons.</summary>
    public enum MouseSymbol
    {
      Mouse,
      AAClickable
    }

    /// <summary>The header with the dialog's title.</summary>
    public AAHeaderPanel aaHeaderPanel;

    /// <summary>The footer with the Save and Cancel buttons.</summary>
    public AAFooterPanel aaFooterPanel;

    /// <summary>Raised when Save is clicked.</summary>
    public event EventHandler OnSaveClick;

    /// <summary>Raised when Cancel is clicked.</summary>
    public event EventHandler OnCancelClick;

    /// <summary>Creates the panel with its header and footer.</summary>
    public AACompletePanel()
    {
      aaHeaderPanel = new AAHeaderPanel { Dock = DockStyle.Top };
      aaFooterPanel = new AAFooterPanel { Dock = DockStyle.Bottom };
      aaFooterPanel.OnSaveClick += delegate(object sender, EventArgs e)
      {
        if (OnSaveClick != null)
        {
          OnSaveClick(sender, e);
        }
      };
      aaFooterPanel.OnCancelClick += delegate(object sender, EventArgs e)
      {
        if (OnCancelClick != null)
        {
          OnCancelClick(sender, e);
        }
      };
      Controls.Add(aaHeaderPanel);
      Controls.Add(aaFooterPanel);
    }

    #region Header

    /// <summary>The dialog's title.</summary>
    public string HeaderText
    {
      get { return aaHeaderPanel.HeaderText; }
      set { aaHeaderPanel.HeaderText = value; }
    }

    /// <summary>The version text in the header.</summary>
    public string VersionText
    {
      get { return aaHeaderPanel.VersionText; }
      set { aaHeaderPanel.VersionText = value; }
    }

    /// <summary>Whether the header shows the version text.</summary>
    public bool VersionTextVisible
    {
      get { return aaHeaderPanel.VersionTextVisible; }
      set { aaHeaderPanel.VersionTextVisible = value; }
    }

    /// <summary>Whether the header offers the example topic of the help.</summary>
    public bool ExampleVisible
    {
      get { return aaHeaderPanel.ExampleVisible; }
      set { aaHeaderPanel.ExampleVisible = value; }
    }

    /// <summary>Whether the header offers the how-to-use topic of the help.</summary>
    public bool HowToUseVisible
    {
      get { return aaHeaderPanel.HowToUseVisible; }
      set { aaHeaderPanel.HowToUseVisible = value; }
    }

    /// <summary>The help topic of the example.</summary>
    public int HelpIndexExample
    {
      get { return aaHeaderPanel.HelpIndexExample; }
      set { aaHeaderPanel.HelpIndexExample = value; }
    }

    /// <summary>The help topic of how to use the dialog.</summary>
    public int HelpIndexHowToUse
    {
      get { return aaHeaderPanel.HelpIndexHowToUse; }
      set { aaHeaderPanel.HelpIndexHowToUse = value; }
    }

    /// <summary>The help topic of the rounded help button.</summary>
    public int HelpIndexRounded
    {
      get { return aaHeaderPanel.HelpIndexRounded; }
      set { aaHeaderPanel.HelpIndexRounded = value; }
    }

    /// <summary>Whether the rounded help button shows.</summary>
    public bool RoundedHelp
    {
      get { return aaHeaderPanel.RoundedHelp; }
      set { aaHeaderPanel.RoundedHelp = value; }
    }

    #endregion

    #region Footer

    /// <summary>The tab index of the Save button.</summary>
    public int SaveTabIndex
    {
      get { return aaFooterPanel.SaveTabIndex; }
      set { aaFooterPanel.SaveTabIndex = value; }
    }

    /// <summary>The tab index of the Cancel button.</summary>
    public int CancelTabIndex
    {
      get { return aaFooterPanel.CancelTabIndex; }
      set { aaFooterPanel.CancelTabIndex = value; }
    }

    /// <summary>The pointer shown over the footer's buttons.</summary>
    public MouseSymbol MousePointer
    {
      get { return aaFooterPanel.MousePointer == AAFooterPanel.MouseSymbol.HandPoint ? MouseSymbol.AAClickable : MouseSymbol.Mouse; }
      set { aaFooterPanel.MousePointer = value == MouseSymbol.AAClickable ? AAFooterPanel.MouseSymbol.HandPoint : AAFooterPanel.MouseSymbol.Default; }
    }

    #endregion

    #region Inner area

    /// <summary>The colour of the inner area.</summary>
    public Color InnerPanelColor { get; set; }

    /// <summary>The colour of the inner area's border.</summary>
    public Color OuterBorderColor { get; set; }

    /// <summary>Whether the inner area's corners are rounded.</summary>
    public bool IsRoundedPanel { get; set; }

    /// <summary>Paints the inner area between header and footer and its border.</summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Rectangle inner = new Rectangle(5, aaHeaderPanel.Bottom + 2, Width - 11, aaFooterPanel.Top - aaHeaderPanel.Bottom - 5);
      using (SolidBrush brush = new SolidBrush(InnerPanelColor.IsEmpty ? BackColor : InnerPanelColor))
      {
        e.Graphics.FillRectangle(brush, inner);
      }
      using (Pen pen = new Pen(OuterBorderColor.IsEmpty ? ForeColor : OuterBorderColor))
      {
        e.Graphics.DrawRectangle(pen, inner);
      }
    }

    #endregion
  }
}
