/*
 * Checks the form's license once, before the frmExcel type is first used.
 */
using Automation;
using System.ComponentModel;
using System.Windows.Forms;

namespace TA.EditorX.UI
{
    public partial class frmExcel : Form
    {
        static frmExcel()
        {
            LicenseManager.Validate(typeof(frmExcel));
        }
    }
}
