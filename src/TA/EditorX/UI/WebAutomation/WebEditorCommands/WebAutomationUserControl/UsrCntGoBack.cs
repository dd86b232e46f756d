/*
 * Hosts the editor settings for a go-back web command, with no visible content of its own. The
 * constructor keeps the command being edited and tags the control with its name. SaveCommand
 * builds an AAHtmlControl from the command index and the command's URL parameter, hands it with
 * the current command to WRLogger.SetGoBackCommand, and keeps and returns the result.
 * LoadControlDetail turns the command's HtmlObject parameter into the stored _aaHtmlControl. Both
 * log any exception instead of throwing it.
 */
using Automation.Common;
using Automation.Core.TaskModel.CommandModel;
using System.ComponentModel;
using System.Windows.Forms;
using Licensing;
using TA.EditorX.UI.WebAutomation.CommonFiles;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;

namespace TA.EditorX.UI.WebAutomation.WebEditorCommands.WebAutomationUserControl
{
    /// <summary>
    /// Represents a user control that creates and loads
    /// the GoBack command of a web page.
    /// </summary>
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class UsrCntGoBack : UserControl, IAdvancedViewHost
    {
        private AAHtmlControl _aaHtmlControl;
        private ICommand _currentCommand;
        private IContainer components;

        #region Constructor

        /// <summary>
        /// Runs once before the type is first used; if license validation throws, the type fails to
        /// initialize and no instance can be created.
        /// </summary>
        static UsrCntGoBack()
        {
            LicenseManager.Validate(typeof(UsrCntGoBack));
        }

        /// <summary>
        /// Constructor UsrCntGoBack.
        /// </summary>
        /// <param name="currentCommand"></param>
        public UsrCntGoBack(ICommand currentCommand)
        {
            InitializeComponent();
            _currentCommand = currentCommand;
            // The Tag holds the command name, so the control can be matched to its command by
            // name.
            Tag = _currentCommand.Name;
        }

        #endregion

        #region IAdvancedViewHost Members

        /// <summary>
        /// Creates the command.
        /// </summary>
        /// <param name="commandIndex"></param>
        /// <param name="objParameter">addition parameter</param>
        /// <returns>command instance</returns>        
        public ICommand SaveCommand(int commandIndex, params object[] objParameter)
        {
            try
            {
                // The ?? "" turns a missing URL parameter into an empty PageURL instead of a
                // null-reference exception.
                AAHtmlControl html = new AAHtmlControl()
                {
                    CommandIndex = commandIndex,
                    PageURL = (_currentCommand.GetParameter(ControllerConstants.URLLocation) ?? "").ToString()
                };

                // The command returned by WRLogger replaces the stored one, so a later save works
                // on the updated command.
                _currentCommand = WRLogger.SetGoBackCommand(html, _currentCommand);
                return _currentCommand;
            }
            catch (System.Exception ex)
            {
                Log.Write((Log.Modules.TestEditor), Log.LogTypes.Error, "UsrCntGoBack -> CreateCommand", string.Empty, ex);
                // A null return is the only failure signal the caller receives; the exception is
                // only logged.
                return null;
            }
        }

        /// <summary>
        /// Loads the details of command.
        /// </summary>
        /// <param name="currentCommandDetail">command</param>        
        public void LoadControlDetail(ICommand currentCommandDetail)
        {
            try
            {
                AAHtmlControl bodyClick;
                string shiftKeyPressed = currentCommandDetail.GetParameter(ControllerConstants.HtmlObject).ToString();
                // A null parameter fails at ToString before this test and leaves _aaHtmlControl
                // unchanged; an empty one gives a default AAHtmlControl.
                if (!shiftKeyPressed.Equals(string.Empty))
                {
                    bodyClick = WRLogger.GetAAHtmlControlFromICommand(shiftKeyPressed);
                }
                else
                {
                    bodyClick = new AAHtmlControl();
                }

                _aaHtmlControl = bodyClick;
            }
            catch (System.Exception ex)
            {
                Log.Write((Log.Modules.TestEditor), Log.LogTypes.Error, "UsrCntGoBack -> LoadControlDetail", string.Empty, ex);
            }
        }

        /// <summary>
        /// Gets the advanced view of user control.
        /// </summary>
        public UserControl AdvancedView { get { return null; } }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The zero size with GrowAndShrink auto-sizing means the control takes no space unless
        /// child controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UsrCntGoBack
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UsrCntGoBack";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
        }
    }
}
