using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Core.TaskModel.CommandModel;
using ProcessMemory;
using TA.CustomControls;
using TA.EditorX.UI;
using Xunit;

namespace TA.EditorX.Tests.CommandEditors
{
  public class PdfIntegrationTests
  {
    private static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [Fact]
    public void EachModeShowsItsPanelAndLabelAndSizesTheForm()
    {
      string[] panels = { "pnlNormalViews", "pnlAddForm", "pnlDecrypt", "pnlMerge", "pnlExtract", "pnlEncrypt", "pnlConvertImage" };
      Command command = new Command(new Automation.Core.TaskModel.Task(), "PDFIntegration", string.Empty);
      FrmPDFIntegration form = new FrmPDFIntegration(command);
      form.Show();
      Application.DoEvents();
      // 422 is the normal width; the advanced view widens the form to 691.
      Assert.Equal(422, form.Width);

      AARadioButton modes = Field<AARadioButton>(form, "rbModes");
      RadioButton[] buttons = modes.Controls.OfType<RadioButton>().ToArray();
      // Buttons and panels pair up by position, so adding a mode without its panel fails here.
      Assert.Equal(panels.Length, buttons.Length);
      AAPanel main = Field<AAPanel>(form, "pnlMain");
      AAFooterPanel footer = Field<AAFooterPanel>(form, "footerPanel");
      for (int i = 0; i < buttons.Length; i++)
      {
        buttons[i].PerformClick();
        Application.DoEvents();
        Panel shown = Field<Panel>(form, panels[i]);
        // Exactly one panel is visible, the i-th.
        Assert.Equal(panels[i], string.Join(",", panels.Where(p => Field<Panel>(form, p).Visible)));
        // The label is the resource at 20250 + 28 * i, e.g. 20306 for the third button (i = 2).
        Assert.Equal(ProcessMemoryPatcher.DecryptStringResource(20250 + 28 * i), Field<AALabel>(form, "lbMode").Text);
        // The height follows pnlMain plus the footer plus 25 pixels for every mode.
        Assert.Equal(main.Top + main.Height + footer.Height + 25, form.Height);
        Assert.True(main.Height > shown.Height + modes.Bottom, panels[i]);
        Assert.Equal(422, form.Width);
      }

      buttons[0].PerformClick();
      Field<AACommandButton>(form, "btnAdvancedView").PerformClick();
      Assert.Equal(691, form.Width);
      Field<AACommandButton>(form, "BtnNormalView").PerformClick();
      Assert.Equal(422, form.Width);

      footer.aabtnCancel.PerformClick();
      Application.DoEvents();
      // Cancel may either dispose the form or only hide it.
      Assert.True(form.IsDisposed || !form.Visible);
    }
  }
}
