using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Core.TaskModel.CommandModel;
using TA.CustomControls;
using TA.EditorX.UI;
using Xunit;

namespace TA.EditorX.Tests.CommandEditors
{
  /// <summary>
  /// The Active Directory editor against the local directory that tests/ldap/start-slapd.sh
  /// serves (TA_LDAP_URL names another).
  /// </summary>
  public class ActiveDirectoryTests : IDisposable
  {
    private static readonly string BaseUrl = Environment.GetEnvironmentVariable("TA_LDAP_URL") ?? "LDAP://127.0.0.1:10389/dc=ta,dc=test";
    private static readonly string Server = BaseUrl.Substring(0, BaseUrl.LastIndexOf('/') + 1);

    private readonly FrmActiveDir form;
    private readonly Timer driver = new Timer { Interval = 100 };
    private string[] pick;
    private string answer = "OK";
    private string message;

    public ActiveDirectoryTests()
    {
      // Fails here, before any dialog opens, when the directory is not served.
      Assert.Equal("dc=ta", new System.DirectoryServices.DirectoryEntry(BaseUrl).Name);
      form = new FrmActiveDir(new Command(new Automation.Core.TaskModel.Task(), "ActiveDirectory", string.Empty));
      form.Show();
      Field<AATextBox>("pathTextBox").Text = BaseUrl;
      driver.Tick += DriveDialogs;
      driver.Start();
    }

    public void Dispose()
    {
      driver.Dispose();
      form.Dispose();
    }

    private T Field<T>(string name)
    {
      return (T)typeof(FrmActiveDir).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Runs while a dialog is open: in the directory browser, opens the nodes of
    /// <see cref="pick"/> one by one, selects the last and clicks <see cref="answer"/>; a message box is read into
    /// <see cref="message"/> and closed.
    /// </summary>
    private void DriveDialogs(object sender, EventArgs e)
    {
      foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
      {
        if (open is ADBrowse && pick != null)
        {
          TreeView tree = open.Controls.OfType<TreeView>().Single();
          TreeNodeCollection nodes = tree.Nodes;
          TreeNode node = null;
          foreach (string name in pick)
          {
            node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
            if (node == null)
            {
              // The directory does not hold the entry (or is not served): give up the pick.
              pick = null;
              open.Close();
              return;
            }
            node.Expand();
            nodes = node.Nodes;
          }
          tree.SelectedNode = node;
          pick = null;
          // Clicked after this tick returns, so that the timer ticks again while the message
          // box that closing the browser may show is open.
          open.BeginInvoke((Action)open.Controls.OfType<Button>().Single(b => b.Text == answer).PerformClick);
        }
        else if (open.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
        {
          message = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
          open.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }
      }
    }

    [Fact]
    public void BrowsePutsThePathOfTheChosenEntryInTheBrowsedPathBox()
    {
      pick = new[] { "dc=ta", "ou=People", "cn=Alice Smith" };
      Field<AACommandButton>("applyButton").PerformClick();
      Assert.Equal(Server + "cn=Alice Smith,ou=People,dc=ta,dc=test", Field<AATextBox>("commentTextBox").Text, true);
    }

    [Fact]
    public void AddAddsTheChosenGroupAndRemoveRemovesIt()
    {
      AAListView groups = Field<AAListView>("entryList");
      pick = new[] { "dc=ta", "ou=Groups", "cn=Sales" };
      Field<AACommandButton>("okButton").PerformClick();
      Assert.Null(message);
      ListViewItem row = Assert.Single(groups.Items.Cast<ListViewItem>());
      Assert.Equal("Sales", row.Text);
      Assert.Equal(Server + "cn=Sales,ou=Groups,dc=ta,dc=test", row.SubItems[1].Text, true);

      row.Selected = true;
      Field<AACommandButton>("cancelButton").PerformClick();
      Assert.Empty(groups.Items);
    }

    [Fact]
    public void AddThenCancelAddsNothingAndShowsNoMessage()
    {
      pick = new[] { "dc=ta", "ou=Groups", "cn=Sales" };
      answer = "Cancel";
      Field<AACommandButton>("okButton").PerformClick();
      Application.DoEvents();
      Assert.Null(message);
      Assert.Empty(Field<AAListView>("entryList").Items);
    }

    [Fact]
    public void AddingAnEntryThatIsNoGroupShowsTheErrorAndAddsNothing()
    {
      pick = new[] { "dc=ta", "ou=People", "cn=Alice Smith" };
      Field<AACommandButton>("okButton").PerformClick();
      Application.DoEvents();
      Assert.Equal("AD_ErrorGroupSelection", message);
      Assert.Empty(Field<AAListView>("entryList").Items);
    }
  }
}
