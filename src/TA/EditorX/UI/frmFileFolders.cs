/*
 * Blocks any use of this form unless a valid component license exists.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TA.EditorX.UI
{
    public partial class frmFileFolders : Form
    {
        static frmFileFolders()
        {
            // Throws LicenseException when unlicensed, so the type never initializes.
            LicenseManager.Validate(typeof(frmFileFolders));
        }
    }
}
