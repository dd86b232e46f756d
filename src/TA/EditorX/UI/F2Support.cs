using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using TA.CustomControls;

namespace TA.EditorX.UI
{
  /// <summary>
  /// F2 support of the command editors: the variable picker that F2 opens, the variable lists of
  /// combo boxes, and the checks of texts that name variables ($Name$).
  /// </summary>
  public static class F2Support
  {
    #region Fields

    private static readonly Regex VariablePattern = new Regex(@"\$([^$\s]+)\$");

    /// <summary>The variable chosen in the last picker, as $Name$; "" when it was cancelled.</summary>
    public static string SelectedVariable = string.Empty;

    /// <summary>Whether the picker may offer list variables (whose values can be read from a text file).</summary>
    public static bool isReadFromTextFile = true;

    /// <summary>The name of the system variable that holds the clipboard's text.</summary>
    public static string varClipboard = VariableCollection.Clipboard;

    /// <summary>The title of the variable picker.</summary>
    public const string SelectorTitle = "Insert Variable";

    #endregion

    #region Variable picker

    /// <summary>
    /// Opens the modal variable picker and leaves the choice in <see cref="SelectedVariable"/>
    /// ("" on cancel).
    /// </summary>
    /// <param name="control">The control that asked; receives the choice when <paramref name="insertIntoControl"/> is set. May be null.</param>
    /// <param name="command">The command whose task's variables are offered.</param>
    /// <param name="insertIntoControl">Whether the choice is written into <paramref name="control"/>.</param>
    /// <param name="showSystemVariables">Whether the system variables are offered.</param>
    /// <param name="showValueVariables">Whether the task's value variables are offered.</param>
    /// <param name="showListVariables">Whether the task's list variables are offered (also needs <see cref="isReadFromTextFile"/>).</param>
    /// <param name="showClipboard">Whether the clipboard variable is offered when the system variables are not.</param>
    /// <param name="replaceText">Whether the choice replaces the control's whole text instead of its selection.</param>
    /// <param name="sorted">Whether the list is sorted by name.</param>
    public static void ShowVaribleSelector(Control control, ICommand command, bool insertIntoControl, bool showSystemVariables,
      bool showValueVariables, bool showListVariables, bool showClipboard, bool replaceText, bool sorted)
    {
      SelectedVariable = string.Empty;
      List<string> names = GetVariableNames(command, showValueVariables, showClipboard && !showSystemVariables,
        showListVariables && isReadFromTextFile, showSystemVariables);
      if (sorted)
      {
        names.Sort(StringComparer.OrdinalIgnoreCase);
      }

      using (Form picker = new Form())
      using (ListBox list = new ListBox())
      using (Button ok = new Button())
      using (Button cancel = new Button())
      {
        picker.Text = SelectorTitle;
        picker.FormBorderStyle = FormBorderStyle.FixedDialog;
        picker.StartPosition = FormStartPosition.CenterParent;
        picker.MinimizeBox = picker.MaximizeBox = picker.ShowInTaskbar = false;
        picker.ClientSize = new Size(240, 250);
        list.Name = "lstVariables";
        list.Bounds = new Rectangle(8, 8, 224, 200);
        foreach (string name in names)
        {
          list.Items.Add("$" + name + "$");
        }
        ok.Text = "OK";
        ok.Name = "btnOK";
        ok.DialogResult = DialogResult.OK;
        ok.Bounds = new Rectangle(76, 216, 75, 24);
        cancel.Text = "Cancel";
        cancel.DialogResult = DialogResult.Cancel;
        cancel.Bounds = new Rectangle(157, 216, 75, 24);
        list.DoubleClick += delegate { picker.DialogResult = DialogResult.OK; };
        picker.Controls.AddRange(new Control[] { list, ok, cancel });
        picker.AcceptButton = ok;
        picker.CancelButton = cancel;
        if (picker.ShowDialog() == DialogResult.OK && list.SelectedItem != null)
        {
          SelectedVariable = (string)list.SelectedItem;
        }
      }

      if (control != null && insertIntoControl && SelectedVariable.Length > 0)
      {
        TextBoxBase textBox = control as TextBoxBase;
        if (textBox != null && !replaceText)
        {
          textBox.SelectedText = SelectedVariable;
        }
        else
        {
          control.Text = replaceText ? SelectedVariable : control.Text + SelectedVariable;
        }
      }
    }

    #endregion

    #region Variable lists and checks

    /// <summary>
    /// Fills <paramref name="combo"/> with variable names (without dollars), after a dotted first
    /// entry that names the list when <paramref name="addHeading"/> is set.
    /// </summary>
    /// <param name="command">The command whose task's variables are listed.</param>
    /// <param name="combo">The combo box to fill; its items are replaced.</param>
    /// <param name="heading">The list's name, shown in the dotted first entry.</param>
    /// <param name="valueVariables">Whether the task's value variables are listed.</param>
    /// <param name="clipboard">Whether the clipboard variable is listed.</param>
    /// <param name="listVariables">Whether the task's list variables are listed.</param>
    /// <param name="systemVariables">Whether the system variables are listed.</param>
    /// <param name="sorted">Whether the names are sorted.</param>
    /// <param name="addHeading">Whether the dotted first entry is added.</param>
    public static void FillVariableCombo(ICommand command, AACombobox combo, string heading, bool valueVariables, bool clipboard,
      bool listVariables, bool systemVariables, bool sorted, bool addHeading)
    {
      List<string> names = GetVariableNames(command, valueVariables, clipboard, listVariables, systemVariables);
      if (sorted)
      {
        names.Sort(StringComparer.OrdinalIgnoreCase);
      }
      combo.Items.Clear();
      if (addHeading)
      {
        combo.Items.Add(string.IsNullOrEmpty(heading) ? "----------" : "----- " + heading + " -----");
      }
      foreach (string name in names)
      {
        combo.Items.Add(name);
      }
    }

    /// <summary>Whether <paramref name="text"/> holds a $Name$ of a variable of the command's task or of a system variable.</summary>
    public static bool IsContainVariable(string text, ICommand command)
    {
      foreach (Match match in VariablePattern.Matches(text ?? string.Empty))
      {
        string name = match.Groups[1].Value;
        if (VariableCollection.IsSystemVariable(name) ||
          (command != null && command.ParentTask != null && command.ParentTask.Variables.GetVariable(name) != null))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>Whether <paramref name="name"/> ($Name$ or Name) is a value variable of <paramref name="variables"/>.</summary>
    public static bool IsValueTypeVar(string name, VariableCollection variables)
    {
      Variable variable = variables.GetVariable(name);
      return variable != null && variable.Type == VariableType.Value;
    }

    /// <summary>Whether <paramref name="name"/> ($Name$ or Name) is a list variable of <paramref name="variables"/>.</summary>
    public static bool IsArrayTypeVar(string name, VariableCollection variables)
    {
      Variable variable = variables.GetVariable(name);
      return variable != null && variable.Type == VariableType.List;
    }

    #endregion

    #region Helpers

    /// <summary>The names (without dollars) of the variables of the kinds asked for, in task order, system variables last.</summary>
    private static List<string> GetVariableNames(ICommand command, bool valueVariables, bool clipboard, bool listVariables, bool systemVariables)
    {
      List<string> names = new List<string>();
      if (command != null && command.ParentTask != null)
      {
        foreach (Variable variable in command.ParentTask.Variables)
        {
          if ((variable.Type == VariableType.Value && valueVariables) || (variable.Type == VariableType.List && listVariables))
          {
            names.Add(variable.Name);
          }
        }
      }
      if (clipboard || systemVariables)
      {
        names.Add(varClipboard);
      }
      if (systemVariables)
      {
        names.AddRange(Enum.GetNames(typeof(SystemVariable)));
      }
      return names;
    }

    #endregion

    #region Help

    /// <summary>
    /// Key handler of a command editor itself: F2 pressed while no field that takes variables has
    /// the focus tells how a variable is inserted.
    /// </summary>
    public static void ShowHelpOnKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F2)
      {
        MessageBox.Show("Press F2 in a field to insert a variable.", SelectorTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    #endregion

    /// <summary>The image scaled to fit a size, its proportions kept, centred on a white ground of that size.</summary>
    public static Image GetThumbnailImg(Size size, Image image)
    {
      Bitmap thumbnail = new Bitmap(size.Width, size.Height);
      using (Graphics graphics = Graphics.FromImage(thumbnail))
      {
        graphics.Clear(Color.White);
        if (image != null)
        {
          float scale = Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
          int width = (int)(image.Width * scale), height = (int)(image.Height * scale);
          graphics.DrawImage(image, (size.Width - width) / 2, (size.Height - height) / 2, width, height);
        }
      }
      return thumbnail;
    }
  

    /// <summary>Whether the text is a whole number (digits only).</summary>
    public static bool IsNumber(string text)
    {
      return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "^[0-9]+$");
    }

    /// <summary>Whether the text is a date.</summary>
    public static bool IsDate(string text)
    {
      DateTime date;
      return DateTime.TryParse(text, out date);
    }

    /// <summary>Whether the text is one $Name$ of a variable of the command's task or of a system variable.</summary>
    public static bool IsValidVariable(string text, ICommand command)
    {
      return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\$[^$]+\$$") && IsContainVariable(text, command);
    }
  }
}
