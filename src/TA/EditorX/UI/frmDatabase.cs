/*
 * Declares the fields of a Windows Forms dialog and its disposal logic. The fields are custom
 * labels, text boxes, check boxes, tips and line controls, named by section number one through
 * seven next to a plain Panel per section, plus three pieces of state: a command, a session name
 * and a connection string. The class is marked with a license provider attribute, so the component
 * licensing framework consults that provider type for this form. Disposal releases the components
 * container before the base Form cleans up its own resources.
 */
namespace TA.EditorX.UI
{
    using System.Windows.Forms;
    using System.ComponentModel;


    using ICommand = Automation.Core.TaskModel.CommandModel.ICommand;
    using Automation.Core;


    using Licensing;

    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class frmDatabase : Form
    {
        #region Controls

        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is non-null
        /// and disposal was requested explicitly.
        /// </summary>
        private IContainer components;
        private TA.CustomControls.AACompletePanel pnlComplete;
        private TA.CustomControls.AALineControl lineHeader;
        private TA.CustomControls.AALabel lblHeader;
        /// <summary>
        /// A lone radio button declared outside any section group; with no other radio button
        /// declared alongside it, it has no sibling to switch off when it is checked.
        /// </summary>
        private TA.CustomControls.AARadioButton rdoOption;
        private Panel pnlSection1;
        private TA.CustomControls.AAF2Tip tipSection1First;
        private TA.CustomControls.AALabel lblSection1First;
        private TA.CustomControls.AATextBox txtSection1First;
        private TA.CustomControls.AALabel lblSection1FirstCaption;
        private TA.CustomControls.AALineControl lineSection1;
        private TA.CustomControls.AALabel lblSection1Title;
        private TA.CustomControls.AATextBox txtSection1Second;
        private TA.CustomControls.AALabel lblSection1Second;
        private TA.CustomControls.AACommandButton btnSection1;
        private TA.CustomControls.AAF2Tip tipSection1Second;
        private Panel pnlSection2;
        private TA.CustomControls.AAF2Tip tipSection2;
        private TA.CustomControls.AALabel lblSection2First;
        private TA.CustomControls.AATextBox txtSection2;
        private TA.CustomControls.AALabel lblSection2Caption;
        private TA.CustomControls.AALineControl lineSection2;
        private TA.CustomControls.AALabel lblSection2Title;
        private Panel pnlSection3;
        private TA.CustomControls.AAF2Tip tipSection3First;
        private TA.CustomControls.AALabel lblSection3First;
        private TA.CustomControls.AATextBox txtSection3First;
        private TA.CustomControls.AALabel lblSection3FirstCaption;
        private TA.CustomControls.AALineControl lineSection3;
        private TA.CustomControls.AALabel lblSection3Title;
        private TA.CustomControls.AATextBox txtSection3Second;
        private TA.CustomControls.AALabel lblSection3Second;
        private TA.CustomControls.AAF2Tip tipSection3Second;
        private TA.CustomControls.AALabel lblSection3Third;
        private TA.CustomControls.AALabel lblSection3ThirdCaption;
        private TA.CustomControls.AATextBox txtSection3Third;
        private TA.CustomControls.AALabel lblSection3Fourth;
        private TA.CustomControls.AALabel lblSection3FourthCaption;
        private TA.CustomControls.AATextBox txtSection3Fourth;
        private TA.CustomControls.AACheckBox chkSection3First;
        private TA.CustomControls.AALabel lblSection3Fifth;
        private TA.CustomControls.AAF2Tip tipSection3Third;
        private TA.CustomControls.AACheckBox chkSection3Second;
        private Panel pnlSection4;
        private TA.CustomControls.AAF2Tip tipSection4First;
        private TA.CustomControls.AATextBox txtSection4First;
        private TA.CustomControls.AALabel lblSection4First;
        private TA.CustomControls.AAF2Tip tipSection4Second;
        private TA.CustomControls.AALabel lblSection4Second;
        private TA.CustomControls.AATextBox txtSection4Second;
        private TA.CustomControls.AALabel lblSection4SecondCaption;
        private TA.CustomControls.AALineControl lineSection4;
        private TA.CustomControls.AALabel lblSection4Title;
        private TA.CustomControls.AATextBox txtSection4Third;
        private TA.CustomControls.AALabel lblSection4Third;
        private TA.CustomControls.AALabel lblSection4ThirdCaption;
        private Panel pnlSection5;
        private TA.CustomControls.AATextBox txtSection5First;
        private TA.CustomControls.AALabel lblSection5First;
        private TA.CustomControls.AALabel lblSection5FirstCaption;
        private TA.CustomControls.AAF2Tip tipSection5First;
        private TA.CustomControls.AATextBox txtSection5Second;
        private TA.CustomControls.AALabel lblSection5Second;
        private TA.CustomControls.AAF2Tip tipSection5Second;
        private TA.CustomControls.AALabel lblSection5Third;
        private TA.CustomControls.AATextBox txtSection5Third;
        private TA.CustomControls.AALabel lblSection5ThirdCaption;
        private TA.CustomControls.AALineControl lineSection5;
        private TA.CustomControls.AALabel lblSection5Title;
        private TA.CustomControls.AACheckBox chkSection5;
        private Panel pnlSection6;
        private TA.CustomControls.AAF2Tip tipSection6;
        private TA.CustomControls.AACheckBox chkSection6First;
        /// <summary>
        /// Custom browse control, the only one of its type on the form, declared between the
        /// section six check boxes.
        /// </summary>
        private TA.CustomControls.AABrowseControl browseSection6;
        private TA.CustomControls.AALabel lblSection6First;
        private TA.CustomControls.AACheckBox chkSection6Second;
        private TA.CustomControls.AALabel lblSection6Second;
        private Panel pnlSection7;
        private TA.CustomControls.AATextBox txtSection7First;
        private TA.CustomControls.AALabel lblSection7First;
        private TA.CustomControls.AACombobox cmbSection7First;
        private TA.CustomControls.AACommandButton btnSection7First;
        private TA.CustomControls.AACommandButton btnSection7Second;
        private TA.CustomControls.AACommandButton btnSection7Third;
        /// <summary>
        /// List view whose two columns are the ColumnHeader fields declared next, so any row added
        /// to it is expected to fill a first and a second column.
        /// </summary>
        private TA.CustomControls.AAListView lvwSection7;
        /// <summary>
        /// First of the two list view columns; a ColumnHeader is a plain component rather than a
        /// Control, which is why it shows no custom type prefix.
        /// </summary>
        private ColumnHeader colSection7First;
        private ColumnHeader colSection7Second;
        private TA.CustomControls.AATextBox txtSection7Second;
        private TA.CustomControls.AACommandButton btnSection7Fourth;
        private TA.CustomControls.AAF2Tip tipSection7;
        private TA.CustomControls.AACombobox cmbSection7Second;
        private TA.CustomControls.AALabel lblSection7Second;
        private TA.CustomControls.AACombobox cmbSection7Third;
        private TA.CustomControls.AALabel lblSection7Third;

        #endregion Controls

        #region Private Properties

        /// <summary>
        /// Typed through the alias declared above, so ICommand here always means the interface from
        /// Automation.Core.TaskModel.CommandModel, whatever other ICommand types the imported
        /// namespaces expose.
        /// </summary>
        private ICommand command;

        /// <summary>
        /// Stays null until something assigns it, so any reader of this field must allow for a null
        /// value.
        /// </summary>
        private string sessionName;

        /// <summary>
        /// Also null by default; no shown member assigns it.
        /// </summary>
        private string connectionString;

        #endregion Private Properties

        /// <summary>
        /// Standard Dispose(bool) pattern: disposing is true when called through the public Dispose
        /// method and false when reached from a finalizer, where managed objects such as the
        /// components container must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both checks are needed: skipping the null check would throw if no container was ever
            // created, and skipping the disposing check would touch managed objects during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths and after the container is released, so the base Form can free
            // its window handle and child controls even when disposing is false.
            base.Dispose(disposing);
        }
    }
}
