using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>The footer strip of a command dialog with its Save and Cancel buttons.</summary>
  public class AAFooterPanel : Panel
  {
    /// <summary>The pointer shown over the footer's buttons.</summary>
    public enum MouseSymbol
    {
      Default,
      HandPoint,
      Arrow
    }

    /// <summary>The Save button; a click raises <see cref="OnSaveClick"/>.</summary>
    public AACommandButton aabtnSave;

    /// <summary>The Cancel button; a click raises <see cref="OnCancelClick"/>.</summary>
    public AACommandButton aabtnCancel;

    /// <summary>Raised when Save is clicked.</summary>
    public event EventHandler OnSaveClick;

    /// <summary>Raised when Cancel is clicked.</summary>
    public event EventHandler OnCancelClick;

    /// <summary>Creates the footer with its two buttons at its right end.</summary>
    public AAFooterPanel()
    {
      Size = new Size(300, 37);
      aabtnSave = new AACommandButton { ButtonText = "Save", Name = "aabtnSave", Size = new Size(75, 24) };
      aabtnCancel = new AACommandButton { ButtonText = "Cancel", Name = "aabtnCancel", Size = new Size(75, 24) };
      aabtnSave.Location = new Point(Width - 170, 6);
      aabtnCancel.Location = new Point(Width - 87, 6);
      aabtnSave.Anchor = aabtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      aabtnSave.OnButtonClick += delegate(object sender, EventArgs e)
      {
        if (OnSaveClick != null)
        {
          OnSaveClick(sender, e);
        }
      };
      aabtnCancel.OnButtonClick += delegate(object sender, EventArgs e)
      {
        if (OnCancelClick != null)
        {
          OnCancelClick(sender, e);
        }
      };
      Controls.Add(aabtnSave);
      Controls.Add(aabtnCancel);
    }

    /// <summary>The tab index of the Save button.</summary>
    public int SaveTabIndex
    {
      get { return aabtnSave.TabIndex; }
      set { aabtnSave.TabIndex = value; }
    }

    /// <summary>The tab index of the Cancel button.</summary>
    public int CancelTabIndex
    {
      get { return aabtnCancel.TabIndex; }
      set { aabtnCancel.TabIndex = value; }
    }

    /// <summary>The pointer shown over the buttons.</summary>
    public MouseSymbol MousePointer
    {
      get { return aabtnSave.Cursor == Cursors.Hand ? MouseSymbol.HandPoint : MouseSymbol.Default; }
      set { aabtnSave.Cursor = aabtnCancel.Cursor = value == MouseSymbol.HandPoint ? Cursors.Hand : Cursors.Default; }
    }
  }
}
