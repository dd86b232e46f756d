namespace TA.EditorX.UI
{
    [System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class frmIf : System.Windows.Forms.Form
    {
        private const string NotSetText = "Not Set";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TA.CustomControls.AACompletePanel completePanel;
        private System.Windows.Forms.Panel pnlConditionType;
        private TA.CustomControls.AALineControl lineControl1;
        private TA.CustomControls.AALabel lblOption1;
        private TA.CustomControls.AARadioButton rdoOption1;
        private TA.CustomControls.AALineControl lineControl2;
        private TA.CustomControls.AALabel lblOption2;
        private TA.CustomControls.AARadioButton rdoOption2;
        private System.Windows.Forms.Panel pnlPath;
        private TA.CustomControls.AALabel lblPath;
        private TA.CustomControls.AATextBox txtPath;
        private TA.CustomControls.AABrowseControl browsePath;
        private TA.CustomControls.AALabel lblPathHint;
        private TA.CustomControls.AAF2Tip tipPath;
        private TA.CustomControls.AALabel lblValue;
        private TA.CustomControls.AATextBox txtValue;
        private TA.CustomControls.AAF2Tip tipValue;
        private System.Windows.Forms.Panel pnlWindow;
        private TA.CustomControls.AAF2Tip tipWindow;
        private TA.CustomControls.AALabel lblWindow;
        private TA.CustomControls.AAComboRefresh cmbWindow;
        private TA.CustomControls.AACheckBox chkWindow;
        private TA.CustomControls.AATextBox txtWindow;
        private System.Windows.Forms.Panel pnlBottom;
        private TA.CustomControls.AALabel lblWait;
        private TA.CustomControls.AATextBox txtWait;
        private TA.CustomControls.AACommandButton btnCommand;
        private TA.CustomControls.AACheckBox chkOption1;
        private TA.CustomControls.AACheckBox chkOption2;

        private Automation.Core.TaskModel.CommandModel.ICommand command;
        private Automation.Common.AAService[] services;
        private Window window;
        private Automation.Common.Routines.ProductTypes productType;
        private bool isEditMode;
        private string conditionText;
        private bool isInitialized;
        private System.Collections.Generic.List<string> variableNames;
        private string[] conditionTypes;
        private string[] conditionOperators;
        private string[] windowTitles;
        private string[] fileTypes;
        private bool isDirty;
        private bool isLoading;
        private string selectedCondition;
        private int originalWidth;
        private int originalHeight;
        private int expandedHeight;
        private int collapsedHeight;
        private string previousWindowTitle;
        private string currentWindowTitle;
        private int selectedIndex;
        private int timeoutSeconds;
        private string imagePath;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
