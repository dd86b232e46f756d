using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
  /// <summary>A row of radio buttons built from captions; the checked caption is the selection.</summary>
  public class AARadioButton : Panel
  {
    #region Fields

    private readonly List<RadioButton> buttons = new List<RadioButton>();
    private string selectedItem;
    private int selectedItemIndex;
    private int totalColumns = 1;
    private Font radioButtonFont;

    #endregion

    /// <summary>Raised when the user clicks one of the radio buttons.</summary>
    public event EventHandler OnRadioButtonClick;

    #region Properties

    /// <summary>Builds one radio button for each caption, laid out in <see cref="SetTotalColumns"/> columns.</summary>
    public string[] SetRadioCaption
    {
      set
      {
        foreach (RadioButton button in buttons)
        {
          Controls.Remove(button);
          button.Dispose();
        }
        buttons.Clear();
        foreach (string caption in value)
        {
          RadioButton button = new RadioButton { Text = caption, AutoSize = true };
          if (radioButtonFont != null)
          {
            button.Font = radioButtonFont;
          }
          button.Click += RadioButton_Click;
          buttons.Add(button);
          Controls.Add(button);
        }
        ArrangeButtons();
        if (!Select(selectedItem) && selectedItemIndex > 0 && selectedItemIndex <= buttons.Count)
        {
          buttons[selectedItemIndex - 1].Checked = true;
        }
      }
    }

    /// <summary>The number of columns the radio buttons are laid out in.</summary>
    public int SetTotalColumns
    {
      set
      {
        totalColumns = Math.Max(1, value);
        ArrangeButtons();
      }
    }

    /// <summary>The number of radio buttons.</summary>
    public int TotalRadioButtons { get; set; }

    /// <summary>The font of the radio buttons; null keeps the control's font.</summary>
    public Font RadioButtonFont
    {
      get { return radioButtonFont; }
      set
      {
        radioButtonFont = value;
        foreach (RadioButton button in buttons)
        {
          button.Font = value ?? Font;
        }
      }
    }

    /// <summary>The caption of the checked radio button; setting it checks the button of that caption.</summary>
    public string SelectedItem
    {
      get
      {
        RadioButton button = buttons.Find(b => b.Checked);
        return button != null ? button.Text : selectedItem;
      }
      set
      {
        selectedItem = value;
        Select(value);
      }
    }

    /// <summary>The one-based index of the checked radio button; setting it checks that button.</summary>
    public int SelectedItemIndex
    {
      get
      {
        int index = buttons.FindIndex(b => b.Checked);
        return index < 0 ? selectedItemIndex : index + 1;
      }
      set
      {
        selectedItemIndex = value;
        if (value > 0 && value <= buttons.Count)
        {
          buttons[value - 1].Checked = true;
        }
      }
    }

    /// <summary>A value kept with the selection.</summary>
    public string SelectedValue { get; set; }

    #endregion

    #region Public Methods

    /// <summary>Enables or disables the radio button at the one-based <paramref name="index"/>.</summary>
    public void EnableDisable(int index, bool enabled)
    {
      buttons[index - 1].Enabled = enabled;
    }

    #endregion

    #region Helpers

    /// <summary>Checks the radio button of <paramref name="caption"/>; false when there is none.</summary>
    private bool Select(string caption)
    {
      RadioButton button = buttons.Find(b => b.Text == caption);
      if (button != null)
      {
        button.Checked = true;
      }
      return button != null;
    }

    /// <summary>Places the radio buttons in rows of <see cref="SetTotalColumns"/> columns.</summary>
    private void ArrangeButtons()
    {
      int columnWidth = Math.Max(1, Width / totalColumns);
      for (int i = 0; i < buttons.Count; i++)
      {
        buttons[i].Location = new Point((i % totalColumns) * columnWidth + 2, (i / totalColumns) * 22 + 2);
      }
    }

    /// <summary>Lays the buttons out again when the width changes.</summary>
    protected override void OnResize(EventArgs eventargs)
    {
      base.OnResize(eventargs);
      ArrangeButtons();
    }

    private void RadioButton_Click(object sender, EventArgs e)
    {
      ((RadioButton)sender).Checked = true;
      selectedItem = ((RadioButton)sender).Text;
      if (OnRadioButtonClick != null)
      {
        OnRadioButtonClick(this, e);
      }
    }

    #endregion
  }
}
