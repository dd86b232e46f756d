using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using TA.CustomControls;
using TA.EditorX.UI;
using Xunit;

namespace TA.EditorX.Tests.CommandEditors
{
  public class CommandEditorsTests
  {
    #region Helpers

    private static T Get<T>(object owner, string field)
    {
      // GetField on the runtime type does not return private fields declared on base types; a name
      // not found gives a null FieldInfo and a NullReferenceException here.
      return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Raises a control's KeyDown as the key would, through the control's own wiring.</summary>
    private static void PressF2(Control control)
    {
      // OnKeyDown is protected. Invoking it runs the KeyDown handlers the editor attached, without
      // going through the message loop.
      typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(control, new object[] { new KeyEventArgs(Keys.F2) });
    }

    /// <summary>Clicks the radio button of <paramref name="caption"/> in a radio row.</summary>
    private static void ClickRadio(AARadioButton row, string caption)
    {
      // Single throws when the caption is missing or appears twice.
      row.Controls.OfType<RadioButton>().Single(b => b.Text == caption).PerformClick();
    }

    /// <summary>
    /// Runs <paramref name="action"/> while a timer answers the modal windows it opens: each
    /// message box is read and closed, the variable picker chooses <paramref name="pick"/> and
    /// clicks OK. Returns the texts of the message boxes.
    /// </summary>
    private static List<string> Answering(Action action, string pick = null)
    {
      // The picker is recognised by its title; any other modal form is left unanswered.
      return ModalDialogs.Answering(action, form =>
      {
        if (form.Text == F2Support.SelectorTitle)
        {
          ListBox list = form.Controls.OfType<ListBox>().Single();
          // A value that is not in the list leaves nothing selected, so the assert fails here
          // rather than on OK.
          list.SelectedItem = pick;
          Assert.Equal(pick, list.SelectedItem);
          form.Controls.OfType<Button>().Single(b => b.Name == "btnOK").PerformClick();
        }
      });
    }

    private static T Open<T>(T form) where T : Form
    {
      form.Show();
      // Show does not wait, so DoEvents lets load and layout handlers run before fields are read.
      Application.DoEvents();
      return form;
    }

    private static Command NewCommand(string name)
    {
      return new Command(new Task(), name, string.Empty);
    }

    #endregion

    #region Command map

    [Fact]
    public void ValidateAppliesTheCommandMapRules()
    {
      Command command = NewCommand("MouseScroll");
      command.SetParameter("Scroll", "UP");
      command.SetParameter("Iterations", "abc");
      command.SetParameter("Delay", "1");
      // Validate returns the message of the first failing rule, or an empty string when all pass.
      Assert.Equal("Iterations must be a number or a $variable$.", command.Validate());
      command.SetParameter("Iterations", "$Nope$");
      Assert.Equal("Iterations: $Nope$ is not a variable of this task.", command.Validate());
      // $Hour$ is accepted although the task never declared it, unlike $Nope$.
      command.SetParameter("Iterations", "$Hour$");
      Assert.Equal(string.Empty, command.Validate());

      command.Name = "ResetSysVariable";
      // Re-initialising for the new name clears the old parameters; ResetSysVariable starts with
      // none.
      command.InitializeParameters();
      Assert.Empty(command.Parameters);
      Assert.Equal("System variable can not be blank. Please re-enter.", command.Validate());
      command.SetParameter("Variable", "Date");
      // A bare name without dollar signs is refused.
      Assert.Equal("System variable must be a $variable$.", command.Validate());
      Assert.Equal("The command 'Nothing' is not known.", NewCommand("Nothing").Validate());
    }

    #endregion

    #region Mouse Scroll

    [Fact]
    public void MouseScrollSavesDirectionIterationsAndDelayAndShowsThemAgain()
    {
      Command command = NewCommand("MouseScroll");
      using (frmMouseScroll form = Open(new frmMouseScroll(command)))
      {
        ClickRadio(Get<AARadioButton>(form, "aarScroll"), UIConstants.UP);
        Get<AATextBox>(form, "aatxtIteration").Text = "3";
        AATextBox delay = Get<AATextBox>(form, "aatxtDelay");
        // F2 opens the variable picker modally. A new Task must offer $Variable1$, or the
        // selection assert fails.
        Answering(() => PressF2(delay), "$Variable1$");
        Assert.Equal("$Variable1$", delay.Text);

        // An empty list means no validation message was shown.
        Assert.Empty(Answering(() => Get<AACompletePanel>(form, "faCompletePanel").aaFooterPanel.aabtnSave.PerformClick()));
        Assert.Equal(DialogResult.OK, form.DialogResult);
      }
      // Compared in order. MouseWheels is added by the editor with a fixed value.
      Assert.Equal(new[] { "Scroll=UP", "Iterations=3", "Delay=$Variable1$", "MouseWheels=Mouse_Wheels" },
        command.Parameters.Select(p => p.Key + "=" + p.Value));

      using (frmMouseScroll form = Open(new frmMouseScroll(command)))
      {
        Assert.Equal(UIConstants.UP, Get<AARadioButton>(form, "aarScroll").SelectedItem);
        Assert.Equal("3", Get<AATextBox>(form, "aatxtIteration").Text);
        Assert.Equal("$Variable1$", Get<AATextBox>(form, "aatxtDelay").Text);
      }
    }

    [Fact]
    public void MouseScrollKeepsDigitsOnlyAndStaysOpenOnARejectedValue()
    {
      Command command = NewCommand("MouseScroll");
      using (frmMouseScroll form = Open(new frmMouseScroll(command)))
      {
        AATextBox iterations = Get<AATextBox>(form, "aatxtIteration");
        // OnKeyPress is protected. Handled set to true means the editor swallowed that character.
        MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
        KeyPressEventArgs letter = new KeyPressEventArgs('a');
        KeyPressEventArgs digit = new KeyPressEventArgs('7');
        keyPress.Invoke(iterations, new object[] { letter });
        keyPress.Invoke(iterations, new object[] { digit });
        Assert.True(letter.Handled);
        Assert.False(digit.Handled);

        Get<AATextBox>(form, "aatxtDelay").Text = "5";
        List<string> messages = Answering(() => Get<AACompletePanel>(form, "faCompletePanel").aaFooterPanel.aabtnSave.PerformClick());
        // Invoking OnKeyPress only runs handlers and types nothing, so Iterations is still blank.
        Assert.Equal(new[] { "Iterations can not be blank. Please re-enter." }, messages);
        Assert.NotEqual(DialogResult.OK, form.DialogResult);
        Assert.True(form.Visible);
      }
    }

    [Fact]
    public void StartPrintsTheSavedCommandAndNothingOnCancel()
    {
      TextWriter console = Console.Out;
      StringWriter output = new StringWriter();
      // Captures what EditCommand prints. It is restored in finally so that later tests write to
      // the real console.
      Console.SetOut(output);
      try
      {
        Answering(() => Program.EditCommand("MouseScroll", c =>
        {
          frmMouseScroll form = new frmMouseScroll(c);
          // Filled and saved from Shown, so that the form's own loading has already run.
          form.Shown += delegate
          {
            Get<AATextBox>(form, "aatxtIteration").Text = "2";
            Get<AATextBox>(form, "aatxtDelay").Text = "10";
            Get<AACompletePanel>(form, "faCompletePanel").aaFooterPanel.aabtnSave.PerformClick();
          };
          return form;
        }));
        Answering(() => Program.EditCommand("MouseScroll", c =>
        {
          frmMouseScroll form = new frmMouseScroll(c);
          // A cancelled edit prints nothing, so the expected output holds only the first command.
          form.Shown += delegate { Get<AACompletePanel>(form, "faCompletePanel").aaFooterPanel.aabtnCancel.PerformClick(); };
          return form;
        }));
      }
      finally
      {
        Console.SetOut(console);
      }
      // Scroll was never clicked, so the default DOWN is saved. Line endings are normalised so
      // that either newline convention matches.
      Assert.Equal("MouseScroll\nScroll=DOWN\nIterations=2\nDelay=10\nMouseWheels=Mouse_Wheels\n", output.ToString().Replace("\r\n", "\n"));
    }

    #endregion

    #region Set Variable

    [Fact]
    public void SetVariableAssignsAValueToATaskVariable()
    {
      Command command = NewCommand("VariableOperation");
      using (frmVariableOperation form = Open(new frmVariableOperation(command)))
      {
        AATextBox name = Get<AATextBox>(form, "txtVariableName");
        Answering(() => PressF2(name), "$Variable1$");
        Get<AATextBox>(form, "txtValue").Text = "hello";

        Assert.Empty(Answering(() => Get<AAFooterPanel>(form, "pnlFooter").aabtnSave.PerformClick()));
        Assert.Equal(DialogResult.OK, form.DialogResult);
      }
      Assert.Equal("VariableOperation", command.Name);
      Assert.Equal(new[] { "Variable=$Variable1$", "Value=hello" }, command.Parameters.Select(p => p.Key + "=" + p.Value));
    }

    [Fact]
    public void SetVariableResetsTheChosenSystemVariable()
    {
      Command command = NewCommand("VariableOperation");
      using (frmVariableOperation form = Open(new frmVariableOperation(command)))
      {
        ClickRadio(Get<AARadioButton>(form, "rdoVarType"), "SystemVariable");
        Assert.True(Get<Panel>(form, "pnlSystemVariables").Visible);
        Get<AACombobox>(form, "cboSystemVariable").SelectedItem = "Date";

        Assert.Empty(Answering(() => Get<AAFooterPanel>(form, "pnlFooter").aabtnSave.PerformClick()));
        Assert.Equal(DialogResult.OK, form.DialogResult);
      }
      // Saving a system variable renames the command and wraps the chosen name in dollar signs.
      Assert.Equal("ResetSysVariable", command.Name);
      Assert.Equal(new[] { "Variable=$Date$" }, command.Parameters.Select(p => p.Key + "=" + p.Value));
    }

    [Fact]
    public void SetVariableRefusesAnEmptyNameAnUnknownVariableAndTheDottedEntry()
    {
      Command command = NewCommand("VariableOperation");
      using (frmVariableOperation form = Open(new frmVariableOperation(command)))
      {
        AATextBox name = Get<AATextBox>(form, "txtVariableName");
        Button save = Get<AAFooterPanel>(form, "pnlFooter").aabtnSave;

        // The leading space is part of the message.
        Assert.Equal(new[] { " No instructions in the variable name. Provide $variable name$" }, Answering(save.PerformClick));
        name.Text = "$Unknown$";
        Assert.Equal(new[] { UIConstants.Msg_ExistingVariable }, Answering(save.PerformClick));
        // A refused name is cleared from the box.
        Assert.Equal(string.Empty, name.Text);
        name.Text = "$Date$";
        Assert.Equal(new[] { UIConstants.Msg_ExistingVariable }, Answering(save.PerformClick));

        ClickRadio(Get<AARadioButton>(form, "rdoVarType"), "SystemVariable");
        // The first entry of the list is the dotted one, and saving it without another choice is
        // refused.
        Assert.Equal(0, Get<AACombobox>(form, "cboSystemVariable").SelectedIndex);
        Assert.Equal(new[] { UIConstants.Msg_DottedLineInVar }, Answering(save.PerformClick));

        Assert.NotEqual(DialogResult.OK, form.DialogResult);
        Assert.True(form.Visible);
      }
      // None of the refused attempts reaches the command.
      Assert.Empty(command.Parameters);
    }

    #endregion

    #region Internet Connection

    [Fact]
    public void InternetConnectionSavesConnectWithReconnectAndRestoresIt()
    {
      Command command = NewCommand("IntCon");
      string connection;
      using (frmInternetConnection form = Open(new frmInternetConnection(command)))
      {
        AACombobox connections = Get<AACombobox>(form, "aacmbCommand");
        connections.SelectedIndex = 0;
        // Index 0 has to exist. Its text is recorded rather than assumed, since the list depends
        // on the machine.
        connection = connections.Text;
        Get<AACheckBox>(form, "aachkSequence").Checked = true;
        Assert.True(Get<AACombobox>(form, "aacmbSequence").Enabled);
        Get<AACombobox>(form, "aacmbSequence").SelectedIndex = 2;
        Get<AACombobox>(form, "aacmbErrorAction").SelectedIndex = 2;

        Assert.Empty(Answering(() => Get<AACompletePanel>(form, "aaCompletePanel").aaFooterPanel.aabtnSave.PerformClick()));
        Assert.Equal(DialogResult.OK, form.DialogResult);
      }
      Assert.Equal("IntCon", command.Name);
      // Sequence index 2 is saved as Try=3. Error action index 2 is saved as Time=30 and shown as
      // "30 seconds".
      Assert.Equal(new[] { "ConString=" + connection, "Recon=True", "Try=3", "Time=30" },
        command.Parameters.Select(p => p.Key + "=" + p.Value));

      using (frmInternetConnection form = Open(new frmInternetConnection(command)))
      {
        Assert.Equal(connection, Get<AACombobox>(form, "aacmbCommand").Text);
        Assert.True(Get<AACheckBox>(form, "aachkSequence").Checked);
        Assert.Equal(2, Get<AACombobox>(form, "aacmbSequence").SelectedIndex);
        Assert.Equal("30", Get<AACombobox>(form, "aacmbErrorAction").SelectedValue);
        Assert.Equal("30 seconds", Get<AACombobox>(form, "aacmbErrorAction").Text);
      }
    }

    [Fact]
    public void InternetConnectionSavesDisconnectAndRestoresIt()
    {
      Command command = NewCommand("IntCon");
      using (frmInternetConnection form = Open(new frmInternetConnection(command)))
      {
        ClickRadio(Get<AARadioButton>(form, "aaopbtnMark"), "disconnect");
        Assert.False(Get<Panel>(form, "pnlConnection").Visible);
        Assert.Empty(Answering(() => Get<AACompletePanel>(form, "aaCompletePanel").aaFooterPanel.aabtnSave.PerformClick()));
        Assert.Equal(DialogResult.OK, form.DialogResult);
      }
      // Disconnect renames the command and drops every parameter.
      Assert.Equal("IntDisCon", command.Name);
      Assert.Empty(command.Parameters);

      using (frmInternetConnection form = Open(new frmInternetConnection(command)))
      {
        Assert.Equal("disconnect", Get<AARadioButton>(form, "aaopbtnMark").SelectedItem);
        Assert.False(Get<Panel>(form, "pnlConnection").Visible);
      }
    }

    #endregion
  }
}
