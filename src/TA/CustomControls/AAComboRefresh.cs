using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A combo box of window titles with a refresh button.</summary>
  public class AAComboRefresh : UserControl
  {
    #region Types
    /// <summary>How the combo box takes text.</summary>
    public enum comboboxStyle
    {
      DropDownList,
      DropDownWithButton
    }

    /// <summary>The pointer shown over the refresh button.</summary>
    public enum MouseSymbol
    {
      Arrow,
      Hand
    }
    #endregion

    #region Fields
    /// <summary>The combo box.</summary>
    public AACombobox aaCombobox1;
    private readonly Button refreshButton;
    private readonly ToolTip toolTip = new ToolTip();
    private comboboxStyle comboStyle;
    #endregion

    #region Events
    /// <summary>Raised when the refresh button is clicked.</summary>
    public event EventHandler OnRefreshClick;
    /// <summary>Raised when the combo box loses the focus.</summary>
    public event EventHandler OnLeaveComboBox;
    /// <summary>Raised when another item is selected.</summary>
    public event EventHandler OnSelectedIndexChanged;
    /// <summary>Raised when a key is pressed in the combo box (the sender is the combo box).</summary>
    public event KeyEventHandler OnComboBoxKeyDown;
    #endregion

    #region Constructor
    /// <summary>Creates the combo box and its refresh button.</summary>
    public AAComboRefresh()
    {
      aaCombobox1 = new AACombobox { Name = "aaCombobox1", Dock = DockStyle.Fill };
      refreshButton = new Button { Name = "refreshButton", Dock = DockStyle.Right, Width = 65, Text = "Refresh" };
      Controls.Add(aaCombobox1);
      Controls.Add(refreshButton);
      refreshButton.Click += delegate(object sender, EventArgs e) { if (OnRefreshClick != null) OnRefreshClick(this, e); };
      aaCombobox1.Leave += delegate(object sender, EventArgs e) { if (OnLeaveComboBox != null) OnLeaveComboBox(this, e); };
      aaCombobox1.SelectedIndexChanged += delegate(object sender, EventArgs e) { if (OnSelectedIndexChanged != null) OnSelectedIndexChanged(this, e); };
      aaCombobox1.KeyDown += delegate(object sender, KeyEventArgs e) { if (OnComboBoxKeyDown != null) OnComboBoxKeyDown(sender, e); };
    }
    #endregion

    #region Properties
    /// <summary>The text of the combo box.</summary>
    public string SelectedText
    {
      get { return aaCombobox1.Text; }
      set { aaCombobox1.Text = value; }
    }

    /// <summary>The index of the selected item; -1 if none.</summary>
    public int SelectedIndex
    {
      get { return aaCombobox1.SelectedIndex; }
      set { aaCombobox1.SelectedIndex = value; }
    }

    /// <summary>The selected item's text; null if none.</summary>
    public string SelectedValue
    {
      get { return aaCombobox1.SelectedItem == null ? null : aaCombobox1.SelectedItem.ToString(); }
      set { aaCombobox1.SelectedItem = value; }
    }

    /// <summary>The refresh button's font.</summary>
    public Font ButtonFont
    {
      get { return refreshButton.Font; }
      set { refreshButton.Font = value; }
    }

    /// <summary>The refresh button's width.</summary>
    public int ButtonWidth
    {
      get { return refreshButton.Width; }
      set { refreshButton.Width = value; }
    }

    /// <summary>The least width of the combo box.</summary>
    public int ContolMinWidth
    {
      get { return aaCombobox1.MinimumSize.Width; }
      set { aaCombobox1.MinimumSize = new Size(value, 0); }
    }

    /// <summary>How the combo box takes text.</summary>
    public comboboxStyle ComboStyle
    {
      get { return comboStyle; }
      set
      {
        comboStyle = value;
        aaCombobox1.DropDownStyle = value == comboboxStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
      }
    }

    /// <summary>Whether the refresh button takes clicks.</summary>
    public bool IsButtonEnable
    {
      get { return refreshButton.Enabled; }
      set { refreshButton.Enabled = value; }
    }

    /// <summary>Whether F2 in the combo box offers the variable picker.</summary>
    public bool IsToProvideF2
    {
      get { return aaCombobox1.EnableF2Support; }
      set { aaCombobox1.EnableF2Support = value; }
    }

    /// <summary>The pointer shown over the refresh button.</summary>
    public MouseSymbol MousePointer
    {
      get { return refreshButton.Cursor == Cursors.Hand ? MouseSymbol.Hand : MouseSymbol.Arrow; }
      set { refreshButton.Cursor = value == MouseSymbol.Hand ? Cursors.Hand : Cursors.Default; }
    }

    /// <summary>The tooltip text shown over the control.</summary>
    public string ToolTip
    {
      get { return toolTip.GetToolTip(aaCombobox1); }
      set { toolTip.SetToolTip(aaCombobox1, value); }
    }
    #endregion

    #region Methods
    /// <summary>Removes all items and the text.</summary>
    public void ClearCombo()
    {
      aaCombobox1.Items.Clear();
      aaCombobox1.Text = string.Empty;
    }

    /// <summary>Adds items.</summary>
    public void FillCombo(List<string> items)
    {
      aaCombobox1.Items.AddRange(items.ToArray());
    }
    #endregion
  }
}
