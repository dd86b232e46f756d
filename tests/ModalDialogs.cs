using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TA.EditorX.Tests
{
  /// <summary>Answers the modal windows that a test's action opens.</summary>
  internal static class ModalDialogs
  {
    /// <summary>
    /// Runs <paramref name="action"/> while a timer answers the modal windows it opens: each
    /// message box is read and closed, any other form is passed to <paramref name="answer"/>
    /// once. Returns the texts of the message boxes.
    /// </summary>
    internal static List<string> Answering(Action action, Action<Form> answer = null)
    {
      List<string> messages = new List<string>();
      List<Form> answered = new List<Form>();
      using (Timer timer = new Timer { Interval = 100 })
      {
        timer.Tick += delegate
        {
          foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
          {
            if (form.InvokeRequired)
            {
              continue;
            }
            if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
            {
              FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
              messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
              form.Close();
            }
            else if (form.Modal && !answered.Contains(form) && answer != null)
            {
              answered.Add(form);
              answer(form);
            }
          }
        };
        timer.Start();
        action();
      }
      return messages;
    }
  }
}
