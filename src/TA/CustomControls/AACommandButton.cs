using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The product's command button: a button with its own caption, images and tooltip.</summary>
  public class AACommandButton : Button
  {
    /// <summary>The pointer shown over the button.</summary>
    public enum MouseSymbol
    {
      Arrow,
      Hand,
      None,
      Default
    }

    private readonly ToolTip toolTip = new ToolTip();
    private Image backGroundImage;
    private string buttonText;
    private Font buttonTextFont;
    private bool buttonEnabled = true;
    private bool paintingBase;

    /// <summary>Raised when the button is clicked while it is enabled.</summary>
    public event EventHandler OnButtonClick;

    /// <summary>The button's caption, drawn in place of Text when it is set.</summary>
    public string ButtonText
    {
      get { return buttonText; }
      set { buttonText = value; Invalidate(); }
    }

    /// <summary>The caption's font; the button's Font when it is not set.</summary>
    public Font ButtonTextFont
    {
      get { return buttonTextFont; }
      set { buttonTextFont = value; Invalidate(); }
    }

    /// <summary>The text of the control; empty while the button is drawn under a ButtonText caption.</summary>
    public override string Text
    {
      get { return paintingBase ? string.Empty : base.Text; }
      set { base.Text = value; }
    }

    /// <summary>The image drawn behind the caption while the button is enabled.</summary>
    public Image ButtonBackGroundImage
    {
      get { return backGroundImage; }
      set { backGroundImage = value; Image = ButtonEnabled ? value : ButtonDisableImage ?? value; }
    }

    /// <summary>The image drawn while the button is disabled.</summary>
    public Image ButtonDisableImage { get; set; }

    /// <summary>Whether the button takes clicks.</summary>
    public bool ButtonEnabled
    {
      get { return buttonEnabled; }
      set { buttonEnabled = Enabled = value; Image = value ? backGroundImage : ButtonDisableImage ?? backGroundImage; }
    }

    /// <summary>Whether the button is drawn as the form's default button.</summary>
    public new bool IsDefault
    {
      get { return base.IsDefault; }
      set { base.IsDefault = value; }
    }

    /// <summary>The pointer shown over the button.</summary>
    public MouseSymbol MousePointer
    {
      get { return Cursor == Cursors.Hand ? MouseSymbol.Hand : MouseSymbol.Arrow; }
      set { Cursor = value == MouseSymbol.Hand ? Cursors.Hand : Cursors.Default; }
    }

    /// <summary>The tooltip text shown over the button.</summary>
    public string ToolTip
    {
      get { return toolTip.GetToolTip(this); }
      set { toolTip.SetToolTip(this, value); }
    }

    /// <summary>Draws the button, and over it the ButtonText caption when it is set.</summary>
    protected override void OnPaint(PaintEventArgs pevent)
    {
      bool ownCaption = !string.IsNullOrEmpty(buttonText);
      paintingBase = ownCaption;
      try
      {
        base.OnPaint(pevent);
      }
      finally
      {
        paintingBase = false;
      }
      if (ownCaption)
      {
        TextRenderer.DrawText(pevent.Graphics, buttonText, buttonTextFont ?? Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
          TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
      }
    }

    /// <summary>Raises OnButtonClick after Click.</summary>
    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      if (OnButtonClick != null)
      {
        OnButtonClick(this, e);
      }
    }
  

    /// <summary>Raised when a mouse button is pressed over the button.</summary>
    public new event MouseEventHandler OnMouseDown
    {
      add { MouseDown += value; }
      remove { MouseDown -= value; }
    }
  }
}
