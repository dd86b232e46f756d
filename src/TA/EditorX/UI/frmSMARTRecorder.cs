/*
 * Edits one SMART recorder command in a Windows Forms dialog. The constructor stores the command
 * and where the dialog was opened from. On load the form builds its controls, switches to a
 * compact layout unless it was opened from the recorder, fills the window lists and copies the
 * command into the controls. Saving goes the other way: it picks the command source from whichever
 * radio button is checked, copies the wait, image, mouse, percentage, play mode and action values
 * back, and calls the command's own save before it resolves the window selection. Mouse-wheel
 * input moves the avatar list selection on a separate thread that returns to the UI thread through
 * Invoke. Several methods catch and discard every exception, so a failure there ends that step
 * silently.
 */
using Automation.Core.CommonFiles.Avatar;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TA.CustomControls;
using TA.EditorX.UI.AvatarRepository;
using TA.SMARTRecording;

namespace TA.EditorX.UI
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class frmSMARTRecorder : Form
    {
        #region Fields
        private const string RecorderTechnologyName = "RecorderTechnology";
        private const string InvalidValueMessage = "Please enter appropriate value.";
        private int currentIndex;
        private frmSMARTRecorder.PlayMode playMode;
        private frmSMARTRecorder.TypeOfCommad commandType;
        /// <summary>
        /// Read by SaveCommandFromControls for the avatar id and window title. The constructor does
        /// not assign it, so it must be set before a save that uses an avatar source or reaches the
        /// window-title comparison.
        /// </summary>
        private AAAvatarAccessBridge.AvatarInfo avatarInfo;
        /// <summary>
        /// The command being edited, set once by the constructor. Its values are loaded into the
        /// controls on load and written back by SaveCommandFromControls, so edits land directly on
        /// the caller's object.
        /// </summary>
        private SMARTRecorderCommand recorderCommand;
        /// <summary>
        /// Starts empty and is passed to WindowSource.GetWindowIndex when the stored window index
        /// is mapped back to a position in WindowCombo.
        /// </summary>
        private List<string> ExcludedWindowTitles;
        private Window WindowSource;
        /// <summary>
        /// Decides whether the recorder-only values (play mode, action, mouse X and Y, percentage,
        /// object name) are loaded and saved. Any value other than SMARTRecorder also switches the
        /// form to the compact layout on load.
        /// </summary>
        private frmSMARTRecorder.CommandFrom commandSource;
        /// <summary>
        /// Built from the parent task's local avatar. Used both for the display text of PlayMode
        /// values and for looking up avatar unique ids and window title ids.
        /// </summary>
        private AvatarRepositoryManager avatarRepository;
        private AvatarRepositoryManager GlobalRepository;
        private AvatarRepositoryManager GlobalAvatarManager;
        private AAObjectNode selectedObjectNode;
        public Image tempImg;
        private AAObjectAccessibility objectAccessibility;
        private string currentWindowTitle;
        private Thread workerThread;
        private Dictionary<string, Image> avatarImages;
        private Avatar.Scopes AvatarScope;
        private bool IsViewerShown;
        private ToolTip avatarToolTip;
        private ToolTip toolTipCommand;
        private string avatarToolTipText;
        private ToolTip toolTipAvatar;
        private string avatarText;
        private ToolTip hintToolTip;
        /// <summary>
        /// Holds the thread that moves the avatar selection. StartKeyRepeat aborts a live one
        /// before creating the next, so a new key replaces the running one.
        /// </summary>
        private Thread keyThread;
        /// <summary>
        /// Set during load only when the source is an avatar and the command was already modified
        /// or already carries an avatar id.
        /// </summary>
        private bool isCommandModified;
        private string PreviousCommand;
        private bool isLoaded;
        private int mouseXValue;
        private int mouseYValue;
        private string objectNameText;
        private IContainer components;
        private AAHeaderPanel headerPanel;
        private AAPanel contentPanel;
        private AAPanel MainPanel;
        private AAFooterPanel footerPanel;
        private AALabel titleLabel;
        private AALabel subtitleLabel;
        private AALabel hintLabel;
        private PictureBox BackgroundPicture;
        private AALabel playModeLabel;
        private AALabel commandSourceLabel;
        private AALineControl headerLine;
        private AAComboRefresh WindowCombo;
        private AALineControl windowLine;
        private AARadioButton windowRadioButton;
        private AALabel windowLabel;
        private AALabel localAvatarLabel;
        private AARadioButton localAvatarRadioButton;
        private AALabel globalAvatarLabel;
        private AACommandButton commandButton;
        private AALabel actionLabel;
        private Panel ContentPanel;
        private Panel MainPanel2;
        private AALabel playModeCaptionLabel;
        private AARadioButton playModeCombo;
        public TableLayoutPanel tblPlayModeTab;
        private AAPanel OuterPanel;
        private AAPanel rightPanel;
        private DataGridView propertyGrid;
        private Panel ObjectPanel;
        private Panel gridHostPanel;
        private AALabel FooterLabel;
        private PictureBox ImagePreview;
        private ImageViewer BackgroundViewer;
        private AAF2Tip HelpTip;
        private AALabel ModeCaption;
        private Panel SecondaryPanel;
        private AALabel avatarLabel;
        private AAPanel avatarPanel;
        private AALabel objectLabel;
        private AACombobox actionCombo;
        private AALabel actionCaptionLabel;
        private AACombobox nameCombo;
        private AALabel NameLabel;
        private AATextBox NameTextBox;
        private Panel CoordinatePanel;
        private AALabel waitLabel;
        private AAPanel mousePanel;
        private AALabel mouseLabel;
        private AALabel mouseXLabel;
        private AALabel mouseYLabel;
        private AALabel percentageLabel;
        private AATextBox MouseXTextBox;
        private AATextBox MouseYTextBox;
        private AATextBox ObjectNameTextBox;
        private Panel DetailPanel;
        private AALabel CaptionLabel;
        private AAPanel imagePanel;
        private PictureBox PreviewPicture;
        private AALabel SecondaryLabel;
        private AATextBox PercentageTextBox;
        private TableLayoutPanel mainLayout;
        private TableLayoutPanel avatarLayout;
        private TableLayoutPanel detailLayout;
        private TableLayoutPanel LayoutTable;
        private Panel ComboPanel;
        private AALabel avatarSelectLabel;
        private AACombobox avatarCombo;
        private AAPanel avatarComboPanel;
        private Panel ContentPanel2;
        private AALabel StatusLabel;
        private AAPanel avatarHostPanel;
        private AAPanel SidePanel;
        private AALabel avatarInfoLabel;
        private AALineControl avatarLine;
        private Panel AvatarHostPanel;
        private AvatarControl AvatarView;
        private AACommandButton BrowseButton;
        private AALabel SecondaryCaption;
        private TableLayoutPanel avatarNameLayout;
        private Panel windowNamePanel;
        private AATextBox sourceTextBox;
        private AALabel windowTitleLabel;
        private AATextBox findTextBox;
        private AALabel windowIdLabel;
        private Panel idPanel;
        private AATextBox columnBox;
        private AATextBox coordinateYTextBox;
        private AALabel coordinateLabel;
        private AATextBox rowBox;
        private AALabel rowLabel;
        private Panel percentagePanel;
        private AATextBox delayTextBox;
        private AALabel delayLabel;
        private Panel actionDetailPanel;
        private Panel FramePanel;
        private TableLayoutPanel commandLayout;
        private Panel footerBarPanel;
        private Panel okPanel;
        private Panel cancelPanel;
        private AALineControl SeparatorLine;
        private FlowLayoutPanel ButtonFlow;
        private BackgroundWorker backgroundWorker;
        private DataGridView objectGrid;
        private AACommandButton CoordinateButton;
        private AACommandButton ImageButton;
        private AACommandButton FourthCommandButton;
        private Panel historyPanel;
        private AALabel MessageLabel;
        private AALabel historyCaptionLabel;
        private Panel radioPanel;
        private RadioButton GlobalAvatarRadio;
        private RadioButton LocalAvatarRadio;
        private RadioButton AvatarRadio;
        private ImageViewer ObjectViewer;
        private ImageViewer thumbnailViewer;
        private AALabel thumbnailLabel;
        private AALabel thumbnailCaptionLabel;
        private Panel AvatarPanel;
        private Panel thumbnailHostPanel;
        private AALabel folderLabel;
        private AACombobox folderCombo;
        private Panel folderPanel;
        private AALabel folderCaptionLabel;
        private AATextBox toDateBox;
        private AALabel fileLabel;
        private AATextBox fromDateBox;
        private AALabel toDateLabel;
        private AALabel pathLabel;
        private AATextBox pathTextBox;
        private FlowLayoutPanel pathFlow;
        private ImageViewer AvatarViewer;
        private ImageViewer WindowViewer;
        private AALabel windowTitleCaptionLabel;
        private AAComboRefresh windowTitleCombo;
        private FlowLayoutPanel actionFlow;
        private AACommandButton actionButton;
        private Panel refreshPanel;
        private AALabel TechnologyLabel;
        private AALabel refreshCaptionLabel;
        private AALabel SectionLabel;
        private AALabel TechnologyValueLabel;
        private AALabel ObjectTypeValueLabel;
        private AACombobox actionTypeCombo;
        private AALabel actionTypeLabel;
        private AATextBox valueTextBox;
        private AALabel pathValueLabel;
        private FlowLayoutPanel objectHeaderFlow;
        private AALabel recordingCaptionLabel;
        private FlowLayoutPanel windowTitleFlow;
        private AALabel instructionLabel;
        private AALineControl dividerLine;
        private AALabel captureModeLabel;
        private int bottomLefControls;
        private int heightAvtCtrl;
        /// <summary>
        /// Snapshot of the command's modified flag, taken in the constructor before loading or
        /// saving can change it.
        /// </summary>
        private bool postValue;

        private event ParameterizedThreadStart keyRepeatHandler;
        #endregion

		#region Methods

        #region Constructor
        /// <summary>
        /// Opens the editor on a SMART recorder command.
        /// </summary>
        /// <param name="command">The command to edit; OK writes the edits into it.</param>
        /// <param name="from">Where the editor was opened from.</param>
        public frmSMARTRecorder(SMARTRecorderCommand command, CommandFrom from)
        {
            // Fields are set before InitializeComponent builds the controls. The repository is
            // tied to the local avatar of the command's parent task, so command.MyCommand and its
            // ParentTask must be non-null here.
            recorderCommand = command;
            commandSource = from;
            WindowSource = new Window();
            ExcludedWindowTitles = new List<string>();
            avatarRepository = new AvatarRepositoryManager(command.MyCommand.ParentTask.LocalAvatar);
            avatarImages = new Dictionary<string, Image>();
            avatarToolTip = new ToolTip();
            toolTipAvatar = new ToolTip();
            hintToolTip = new ToolTip();
            // Tool tip texts come from shared UI constants and are not built from the command.
            avatarToolTipText = UIConstants.Msg_AvatarChanged;
            avatarText = UIConstants.Msg_AvatarWindowChanged;
            mouseYValue = 120;
            heightAvtCtrl = 90;
            // Captures IsModified as it stood when the dialog opened.
            postValue = command.MyCommand.IsModified;
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Turns the mouse wheel into an Up or Down key for the avatar list.
        /// </summary>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                PreviewKeyDownEventArgs keyArgs = null;
                // A positive Delta maps to Up and a negative one to Down. A Delta of zero leaves
                // the key arguments null and starts nothing.
                if (e.Delta > 0)
                {
                    keyArgs = new PreviewKeyDownEventArgs(Keys.Up);
                    StartKeyRepeat(null, keyArgs);
                }
                else if (e.Delta < 0)
                {
                    keyArgs = new PreviewKeyDownEventArgs(Keys.Down);
                    StartKeyRepeat(null, keyArgs);
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts a thread that moves the avatar selection for the pressed key.
        /// </summary>
        private void StartKeyRepeat(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // A thread still running from an earlier key is aborted and dropped before a new
                // one is created.
                if (keyThread != null && keyThread.IsAlive)
                {
                    keyThread.Abort();
                    keyThread = null;
                }
                // The key code is passed as the thread's start argument and reaches MoveSelection
                // as an object, which casts it back to Keys.
                keyThread = new Thread(new ParameterizedThreadStart(MoveSelection));
                keyThread.Start(e.KeyCode);
                keyThread.Start();
            }
            catch { }
        }

        private void FormLoaded(object sender, EventArgs e)
        {
            // Controls are initialised before the compact layout changes them. The window lists
            // are filled before LoadCommandIntoControls, because that method selects the stored
            // window index in WindowCombo.
            InitMyControls();
            if (commandSource != CommandFrom.SMARTRecorder)
            {
                ApplyCompactLayout();
            }
            FillWindowCombos();
            LoadCommandIntoControls();
            // Centring comes last, after the compact layout and loading may have changed the
            // form's size.
            CenterToScreen();
        }

        private void LoadCommandIntoControls()
		{
            try
            {
                // SuspendLayout is paired with ResumeLayout in the finally block, so layout
                // resumes even when a step below throws and the exception is swallowed.
                SuspendLayout();
                // LoadCommand refreshes the command's own fields before any of them are read into
                // controls.
                recorderCommand.LoadCommand();
                UpdateTechnologyLabels();
                string enumString = string.Empty;
                // Each source checks its radio button and takes the display text of the matching
                // PlayMode value. For any other source no radio is checked, and ApplyCommand
                // receives an empty string.
                if (recorderCommand.CommandSource == SMARTRecorderBase.CommandSourceType.Window)
                {
                    AvatarRadio.Checked = true;
                    enumString = avatarRepository.GetValueDescription(PlayMode.Window);
                }
                else if (recorderCommand.CommandSource == SMARTRecorderBase.CommandSourceType.LocalAvatar)
                {
                    LocalAvatarRadio.Checked = true;
                    enumString = avatarRepository.GetValueDescription(PlayMode.LocalAvatar);
                }
                else if (recorderCommand.CommandSource == SMARTRecorderBase.CommandSourceType.GlobalAvatar)
                {
                    GlobalAvatarRadio.Checked = true;
                    enumString = avatarRepository.GetValueDescription(PlayMode.GlobalAvatar);
                }

                ApplyCommand(enumString);

                //to see whether or not command has been  modified
                if (!AvatarRadio.Checked)
                {
                    if ((recorderCommand.MyCommand.IsModified || !string.IsNullOrEmpty(recorderCommand.AvatarId)))
                    {
                        isCommandModified = true;
                    }
                }

                // The Wait value is shown in NameTextBox, with null becoming an empty box.
                NameTextBox.Text = string.IsNullOrEmpty(recorderCommand.Wait) ? string.Empty : recorderCommand.Wait;

                LoadPropertyGrid(recorderCommand.GetPropertyDetails(), true);

				if (commandSource == CommandFrom.SMARTRecorder)
                {
                    // PlayModeType is turned into its Int16 number, then into text, and parsed as
                    // this form's PlayMode. The two enums are therefore matched by numeric value,
                    // not by name; for example, a stored value of 2 selects the description of
                    // whichever PlayMode member has the value 2.
                    playModeCombo.SelectedItem = avatarRepository.GetValueDescription((PlayMode)System.Enum.Parse(typeof(PlayMode), Convert.ToInt16(recorderCommand.PlayModeType).ToString()));

                    // Called with null arguments to apply the play-mode dependent control changes
                    // as if the user had picked the mode.
                    OnPlayModeChanged(null, null);

                    // Outside Test mode, a stored PressKeyMethod action is shown as ClickXY while
                    // the controls are set up for PressKeyMethod. SaveCommandFromControls reverses
                    // this and maps ClickXY back to PressKeyMethod when the mode is not Test.
                    if (((string)playModeCombo.SelectedItem) != avatarRepository.GetValueDescription(PlayMode.Test) && recorderCommand.SelectedAction == AAOABObjectAction.PressKeyMethod)
                    {
                        actionTypeCombo.Text = StringEnum.GetStringValue(AAOABObjectAction.ClickXY);
                        ApplyActionToControls(AAOABObjectAction.PressKeyMethod);
                    }
                    else
                    {
                        actionTypeCombo.Text = StringEnum.GetStringValue(recorderCommand.SelectedAction);
                        ApplyActionToControls(recorderCommand.SelectedAction);
                    }

                    MouseXTextBox.Text = string.IsNullOrEmpty(recorderCommand.MouseX) ? string.Empty : recorderCommand.MouseX.ToString();
                    MouseYTextBox.Text = string.IsNullOrEmpty(recorderCommand.MouseY) ? string.Empty : recorderCommand.MouseY.ToString();
                    // An empty percentage is shown as "0", while empty mouse and object name
                    // values stay empty.
                    PercentageTextBox.Text = string.IsNullOrEmpty(recorderCommand.Percentage) ? "0" : recorderCommand.Percentage;
                    ObjectNameTextBox.Text = string.IsNullOrEmpty(recorderCommand.ObjectName) ? string.Empty : recorderCommand.ObjectName;
                    // Runs after the text boxes are filled and uses the stored action, so the
                    // controls end up matching SelectedAction whichever branch ran above.
                    ApplyActionToControls(recorderCommand.SelectedAction);
                }

                switch (recorderCommand.CommandSource)
                {
                    case SMARTRecorderBase.CommandSourceType.Window:
                        
                        // The stored window index is restored into WindowCombo only when the
                        // command was modified and has no avatar id; otherwise the combo keeps its
                        // filled default.
                        if (recorderCommand.MyCommand.IsModified && string.IsNullOrEmpty(recorderCommand.AvatarId))
                        {
                            WindowCombo.SelectedIndex = WindowSource.GetWindowIndex(recorderCommand.WndInd, recorderCommand.MyCommand, ExcludedWindowTitles);
                        }

                        // The command's image becomes the preview's background.
                        // SaveCommandFromControls reads it back from the same property.
                        PreviewPicture.BackgroundImage = recorderCommand.ImageFile;

                        WindowCombo.Select();

                        // For the Mozilla, Internet Explorer and Opera technologies, the command's
                        // BrowserUsed is set to "Chromium" during load.
                        if (recorderCommand.Technology.Equals(AAOABTechnologyType.Mozilla) || recorderCommand.Technology.Equals(AAOABTechnologyType.InternetExplorer) || recorderCommand.Technology.Equals(AAOABTechnologyType.Opera))
                        {
                            recorderCommand.BrowserUsed = "Chromium";
                        }
                        
                        break;
                    case SMARTRecorderBase.CommandSourceType.LocalAvatar:
                    case SMARTRecorderBase.CommandSourceType.GlobalAvatar:
                        try
                        {
                            // Any exception from selecting the stored avatar id is caught here, so
                            // it does not reach the outer handler.
                            avatarCombo.SelectedValue = recorderCommand.AvatarId;
                        }
                        catch
                        {
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception)
            { }
            finally
            { ResumeLayout(); }
        }
        /// <summary>
        /// Moves the selection in the avatar list up or down for the given key.
        /// </summary>
		private void MoveSelection(object pKey)
		{
            try
            {
                // MoveSelection runs on keyThread. Off the UI thread it re-invokes itself through
                // Invoke with the same key, which blocks until the combo has been changed on the
                // UI thread.
                if (this.InvokeRequired)
                {
					Delegate deleGetElementToHighlight = (Delegate)new ParameterizedThreadStart(MoveSelection).Clone();
					ParameterizedThreadStart deleGetElementToHighlight2 =
						(ParameterizedThreadStart)deleGetElementToHighlight;
					this.Invoke(deleGetElementToHighlight2, new object[] { pKey });
                }
                else
                {
                    Keys key = (Keys)pKey;
                    if (key == Keys.Up)
                    {
                        // At the first item (index 0) or with no selection (-1), Up does nothing.
                        if (avatarCombo.SelectedIndex < 1)
                        {
                            return;
                        }
                        avatarCombo.SelectedIndex -= 1;
						
                    }
                    else if (key == Keys.Down)
                    {
                        // At the last item Down does nothing; with 5 items, index 4 stops it. Keys
                        // other than Up and Down are ignored.
                        if (avatarCombo.SelectedIndex >= avatarCombo.Items.Count - 1)
                        {
                            return;
                        }
                        avatarCombo.SelectedIndex += 1;
                    }
                }
            }
            catch { }
		}


        /// <summary>
        /// Gets the avatar of the file that is selected in the avatar list.
        /// </summary>
		private Avatar GetSelectedAvatar(AvatarFile fileObject)
		{
			// Relies on the avatar combo listing avatars in the same order as fileObject.Avatars.
			// A SelectedIndex of -1, or one past the end, makes ElementAt throw, and nothing here
			// catches it.
			return (Avatar)fileObject.Avatars.ElementAt(avatarCombo.SelectedIndex);
		}

        #endregion

        #region Fuctions
        /// <summary>
        /// Copies the values of the controls into the command and saves it.
        /// Returns false when the values are not valid.
        /// </summary>
		private bool SaveCommandFromControls()
		{
			// The source follows the checked radio button. If none is checked, CommandSource keeps
			// the value it already had.
			if (AvatarRadio.Checked)
			{
				recorderCommand.CommandSource = SMARTRecorderBase.CommandSourceType.Window;
				// The window title is written only for the window source.
				recorderCommand.WindowTitle = WindowCombo.SelectedText;
			}
			else if (LocalAvatarRadio.Checked)
			{
				recorderCommand.CommandSource = SMARTRecorderBase.CommandSourceType.LocalAvatar;
			}
			else if (GlobalAvatarRadio.Checked)
			{
				recorderCommand.CommandSource = SMARTRecorderBase.CommandSourceType.GlobalAvatar;
			}
            //Use UniqueID from Avatar Repository object
            if (recorderCommand.CommandSource == SMARTRecorderBase.CommandSourceType.LocalAvatar || recorderCommand.CommandSource == SMARTRecorderBase.CommandSourceType.GlobalAvatar)
            {
				// Both ids are looked up in the repository from avatarInfo's AvatarID, so
				// avatarInfo must be set for avatar sources.
				recorderCommand.UpdateId = (avatarRepository.GetObjectAvtUniqueIdFromID(avatarInfo.AvatarID));
				recorderCommand.WindowTitleID = (avatarRepository.GetObjectAvtWindowTitleIdFromID(avatarInfo.AvatarID));
            }

			recorderCommand.Wait = NameTextBox.Text;
			// The preview background must be a Bitmap or null. Any other Image type makes this
			// cast throw.
			recorderCommand.ImageFile = (Bitmap)PreviewPicture.BackgroundImage;
			if (commandSource == CommandFrom.SMARTRecorder)
			{
				recorderCommand.MouseX = MouseXTextBox.Text;
				recorderCommand.MouseY = MouseYTextBox.Text;
				recorderCommand.Percentage = PercentageTextBox.Text;
                // The combo's selected index is parsed as this form's PlayMode and cast to the
                // base enum. The combo's item order must therefore follow the PlayMode numbering;
                // for example, the third item gives the member with value 2.
                recorderCommand.PlayModeType = (SMARTRecorderBase.PlayMode)System.Enum.Parse(typeof(PlayMode), playModeCombo.SelectedItemIndex.ToString());
                // Reverses the load-time mapping: outside Test mode, a displayed ClickXY is saved
                // as PressKeyMethod, and any other text is converted back to its action by its
                // string value.
                if ((string)playModeCombo.SelectedItem != avatarRepository.GetValueDescription(PlayMode.Test) && actionTypeCombo.Text.Equals(StringEnum.GetStringValue(AAOABObjectAction.ClickXY)))
                {
                    recorderCommand.SelectedAction = (AAOABObjectAction)StringEnum.GetEnumByStringvalue(StringEnum.GetStringValue(AAOABObjectAction.PressKeyMethod), typeof(AAOABObjectAction));
                }
                else
                {
                    recorderCommand.SelectedAction = (AAOABObjectAction)StringEnum.GetEnumByStringvalue(actionTypeCombo.Text, typeof(AAOABObjectAction));
                }

                // A rejected action returns false before SaveCommand runs, so the command's own
                // save is skipped.
                if (!TrySetCommandFromAction(recorderCommand.SelectedAction))
                {
                    return false;
                }
			}

            // The command is saved before the window selection is resolved. A false result below
            // therefore comes after SaveCommand has already run.
            recorderCommand.SaveCommand();

            if (AvatarRadio.Checked)
            {
                // The window index is reset to "0" before ApplyWindowSelection works out the
                // selection from WindowCombo.
                recorderCommand.WndInd = Convert.ToString(0);
                if (!ApplyWindowSelection(WindowCombo))
                {
                    return false;
                }
            }
            else if (windowTitleCombo.SelectedText != avatarInfo.WindowTitle)
            {
                recorderCommand.WndInd = Convert.ToString(0);
                if (!ApplyWindowSelection(windowTitleCombo))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Lays out the columns of the grid's new data source and copies its rows (included flag,
        /// value, checkpoint flag) into the command's property table, row for row.
        /// </summary>
        private void RefreshPropertyColumns()
        {
            try
            {
                // The layout assumes at least five columns. If there are fewer, the exception is
                // caught and the row copy below is skipped as well.
                propertyGrid.Columns[0].Width = 20;
                propertyGrid.Columns[0].HeaderText = string.Empty;
                propertyGrid.Columns[1].ReadOnly = true;
                propertyGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                propertyGrid.Columns[3].Visible = false;
                propertyGrid.Columns[4].Visible = false;
                // The loop stops at the shorter of the grid's rows and the table's rows; for
                // example, 7 grid rows and 5 table rows copy 5.
                for (int i = 0; i < propertyGrid.Rows.Count && i < recorderCommand.PropertyInfoTable.Rows.Count; i++)
                {
                    DataRow row = recorderCommand.PropertyInfoTable.Rows[i];
                    // Both flags are read from the Tag of the image in cells 0 and 4 and converted
                    // to bool, so a null Tag gives false. The value in cell 2 goes through
                    // Convert.ToString, which turns null into an empty string.
                    row[(int)SMARTRecorderBase.TableColumn.CheckedStatus] = Convert.ToBoolean(((Image)propertyGrid.Rows[i].Cells[0].Value).Tag);
                    row[(int)SMARTRecorderBase.TableColumn.Value] = Convert.ToString(propertyGrid.Rows[i].Cells[2].Value);
                    row[(int)SMARTRecorderBase.TableColumn.CheckpointStatus] = Convert.ToBoolean(((Image)propertyGrid.Rows[i].Cells[4].Value).Tag);
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion
    }
}
