using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Automation.ObjectModel;
using TA.CustomControls;
using TA.EditorX.UI;
using TA.EditorX.UI.AvatarRepository;
using TA.EditorX.UI.Shared;
using AAAvatarAccessBridge;
using Timer = System.Windows.Forms.Timer;

namespace TA.Main
{
    /// <summary>
    /// Handlers for Avatar manager
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class frmAvatarManager : Form
    {
        #region Constants

        /// <summary>
        /// Formatted with two values, {0} and {1}, which appear in the prompt as "{0} - '{1}'".
        /// </summary>
        private const string AvatarAlreadyExistsMessage =
            "The Avatar for \"{0} - '{1}'\" already exists. Do you want to create another one?";

        private const string DeleteSelectedAvatarsMessage = "Are you sure you want to delete the selected Avatars?";

        /// <summary>
        /// {0} takes the name of the single Avatar to delete.
        /// </summary>
        private const string DeleteAvatarMessage = "Are you sure you want to delete the Avatar '{0}'?";

        private const string RepositoryImportedMessage = "Avatar repository imported successfully.";

        private const string RepositoryExportedMessage = "Avatar repository exported successfully.";

        private const string SaveChangesMessage = "Do you want to save the changes that you have made in Avatar Repository?";

        /// <summary>
        /// {0} takes the name of the window that was not found.
        /// </summary>
        private const string WindowNotFoundMessage = "Unable to locate the window '{0}'.";

        /// <summary>
        /// The same {0} argument fills both places, so one repository name appears twice.
        /// </summary>
        private const string NoAvatarAvailableMessage =
            "There is no Avatar available in {0} repository.\n\nClick on 'New' to add Avatar to {0} repository.";

        private const string SelectAvatarToExportMessage = "Please select one or more Avatar(s) to export.";

        /// <summary>
        /// The key under which the recorder technology choice is stored and looked up.
        /// </summary>
        private const string RecorderTechnologyKey = "RecorderTechnology";

        /// <summary>
        /// The width of one Avatar thumbnail, paired with ThumbnailHeight.
        /// </summary>
        private int ThumbnailWidth = 190;

        private int ThumbnailHeight = 119;

        #endregion

        #region Member variables

        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem MenuExport;
        private ToolStripSeparator fileMenuSeparator;
        private ToolStripMenuItem MenuRemoveAvatar;
        private ToolStripMenuItem MenuRename;
        private ToolStripSeparator exportMenuSeparator;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem MenuEdit;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem contextMenuItem;
        private TableLayoutPanel mainLayoutPanel;
        private TableLayoutPanel contentLayoutPanel;
        private AAPanel leftPanel;
        private AAPanel PanelHeader;
        private FlowLayoutPanel AvatarFlowPanel;
        private AALabel titleLabel;
        private AALabel AvatarCountLabel;
        private AAPanel detailsPanel;
        private TableLayoutPanel DetailsLayout;
        private TableLayoutPanel detailLayoutPanel;
        private Panel toolbarPanel;
        private AALabel statusLabel;
        private AvatarControl AvatarPreview;
        private Panel gridPanel;
        private AACommandButton ButtonBrowse;
        private AALabel LabelAvatarInfo;
        private AALineControl separatorLine;
        private AALabel repositoryLabel;
        private AACommandButton browseButton;
        private Panel avatarInfoPanel;
        private AAPanel headerPanel;
        private AACommandButton OkButton;
        private AACommandButton ApplyButton;
        private AACommandButton ButtonNew;
        private AACommandButton cancelButton;
        private Panel footerPanel;
        private BackgroundWorker LoadWorker;
        private TableLayoutPanel statusLayoutPanel;
        private Panel ContentPanel;
        private AACombobox AvatarComboBox;
        private AALabel AvatarsHeaderLabel;
        private System.Windows.Forms.Label EmptyLabel;
        private TableLayoutPanel listLayoutPanel;
        private Panel GridPanel;
        private Panel gridHostPanel;
        private DataGridView AvatarGrid;
        private DataGridView propertiesGrid;
        private AALabel nameLabel;
        private Panel searchPanel;
        private ToolStripMenuItem toolsMenuItem;
        private Panel ThumbnailsPanel;
        private AALabel refreshLabel;
        private AAComboRefresh WindowTitleCombo;
        private ToolStripMenuItem registerMenuItem;
        private ToolStripMenuItem unregisterMenuItem;

        /// <summary>
        /// Represents the state of avatar.
        /// </summary>
        private bool isAvatarChanged;

        /// <summary>
        /// The Avatar currently shown in the details panel; it is set to null when the form is
        /// disposed.
        /// </summary>
        private AvatarInfo selectedAvatar;

        /// <summary>
        /// Represents ABBridge Register repository manager
        /// </summary>
        private TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager GlobalAvatarRepository;

        /// <summary>
        /// Represents SL Register repository manager
        /// </summary>
        private TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager LocalAvatarRepository;

        /// <summary>
        /// Represents Load avatar form
        /// </summary>
        private FrmLoadAvatar LoadAvatarForm;

        /// <summary>
        /// List of added avatar ids while loading avatar
        /// </summary>
        private List<string> addedAvatarIds;

        /// <summary>
        /// Represents whether the user has made any changes in the local avatar repository.
        /// </summary>
        private bool isLocalRepositoryModified;

        /// <summary>
        /// Represents an array of default process names, if the user has chosen 'default' option while adding
        /// an avatar.
        /// </summary>
        private string[] defaultProcessNames;

        /// <summary>
        /// Represents an array of process names, if the user has chosen Java option while adding
        /// an avatar.
        /// </summary>
        private string[] javaProcessNames;

        /// <summary>
        /// Represents an array of process names, if the user has chosen DotNet option while adding
        /// an avatar.
        /// </summary>
        private string[] dotNetProcessNames;

        /// <summary>
        /// Represents wait form
        /// </summary>
        private FrmLoading LoadingForm;

        /// <summary>
        /// Primary and secondary properties are kept in separate lists, each with its own list of
        /// selected entries.
        /// </summary>
        private List<AAOABObjectProperty> AttributeItems;
        private List<AAOABObjectProperty> PropertyItems;
        private List<AAOABObjectProperty> NodeAttributes;
        private List<AAOABObjectProperty> emxAibm4ti;
        /// <summary>
        /// Set while an Avatar load is running.
        /// </summary>
        private bool isAvatarLoadInProgress;
        /// <summary>
        /// Keys of the Avatars picked in the list, which delete and export act on.
        /// </summary>
        private List<string> selectedAvatarIds;
        private Window currentWindow;
        /// <summary>
        /// Public so the caller can set it before showing the form.
        /// </summary>
        public bool IsGlobalFileObject;
        /// <summary>
        /// Starts empty, so no Avatar is preselected unless the caller supplies a key.
        /// </summary>
        public string DefaultSelectedAvatarKey = string.Empty;

        /// <summary>
        /// Flag indicating whether local repository is changed successfully.
        /// </summary>
        public bool IsLocalRepositoryChanged;

        /// <summary>
        /// Parameterized thread start object for loading avatar repository
        /// </summary>
        private ParameterizedThreadStart loadRepositoryThreadStart;

        /// <summary>
        /// Thread object for loading avatar repository
        /// </summary>
        private Thread loadRepositoryThread;

        /// <summary>
        /// Flag indicating whether the ABBridge is connected.
        /// </summary>
        private bool isAccessBridgeConnected = false;

        private ToolStripMenuItem MenuNewAvatar;
        private ToolStripMenuItem MenuSelect;
        private ToolStripMenuItem clearSelectionMenuItem;
        private ToolStripMenuItem MenuLoadAvatars;
        private AACommandButton ButtonSelect;
        private AAHeaderPanel headerBar;

        /// <summary>
        /// Handlers run when the selected avatar changes, each given the repository to load it from.
        /// </summary>
        private ParameterizedThreadStart refreshRequestedHandlers;

        /// <summary>
        /// Set while the avatar grid is rebound, so its selection events are ignored.
        /// </summary>
        private bool isUpdatingGrid;

        /// <summary>
        /// Set while Ctrl is held, so clicked avatars are added to the selection.
        /// </summary>
        private bool isMultiSelecting;

        /// <summary>
        /// Set while the window-title combo is changed by code rather than by the user.
        /// </summary>
        private bool IsUpdatingWindowTitle;

        /// <summary>
        /// Whether both repositories were opened; if not, the editing commands stay disabled.
        /// </summary>
        private bool IsInitialized;

        /// <summary>
        /// The thread of the last keyboard navigation.
        /// </summary>
        private Thread keyThread;

        /// <summary>
        /// Window titles left out of the window-title combo.
        /// </summary>
        private List<string> excludedWindowTitles;

        /// <summary>
        /// The open windows, for the window-title combo.
        /// </summary>
        private VisibleWindowList windowList;

        /// <summary>
        /// Names of the property rows that are not shown.
        /// </summary>
        private List<object> HiddenAvatarIds;

        /// <summary>
        /// Names of the attribute rows hidden for Metro travel nodes.
        /// </summary>
        private List<string> TechnologyExcludedNames;

        /// <summary>
        /// The Editable values of the property rows that are shown read-only.
        /// </summary>
        private List<object> eK8Anerox0;

        private delegate void UpdateAvatarCountHandler(ToolStripMenuItem parentMenu, AAComboRefresh avatarSelectorCombo, int avatarCount);
        private delegate void SetAvatarSelectionHandler(string avatarID, bool bDrawRect, bool bAllAvatar);
        private delegate void ShowLoadAvatarFormHandler();
        private delegate void LoadAvatarsDelegate(bool clear_Combo, bool clear_FlowLayout_After_Load, bool showLoading);
        private delegate void AddAvatarThumbDelegate(ref FlowLayoutPanel flwPanel, AvatarControl objAvatarCnt);
        private delegate void UpdateAvatarThumbDelegate(ref FlowLayoutPanel flowLayoutPanel, Automation.Core.CommonFiles.Avatar.Avatar updatedAvatar);

        #endregion

        #region Constructor, destructor

        /// <summary>
        /// Opens the Avatar Manager on the global avatar file, with an empty local working copy.
        /// </summary>
        public frmAvatarManager()
        {
            InitializeComponent();
            Tag = "Global";
            selectedAvatarIds = new List<string>();
            addedAvatarIds = new List<string>();
            excludedWindowTitles = new List<string>();
            windowList = new VisibleWindowList();
            AttributeItems = new List<AAOABObjectProperty>();
            PropertyItems = new List<AAOABObjectProperty>();
            HiddenAvatarIds = new List<object>();
            TechnologyExcludedNames = new List<string>();
            eK8Anerox0 = new List<object> { false };
            GlobalAvatarRepository = new AvatarRepositoryManager(new Automation.Core.CommonFiles.Avatar.AvatarFile(Automation.Common.Routines.GetGlobalAvatarFilePath()));
            GlobalAvatarRepository.ParentWindow = this;
            CreateLocalRepository();
            RepositoryChanged += LoadSelectedAvatar;
            IsInitialized = true;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the component and optionally 
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">Set to true to free both managed and resources, 
        /// false to free only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is only disposed on the managed path; a call with disposing
            // false leaves it for the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The managed fields are released only on the managed path, never from the finalizer.
            // These two managers and addedAvatarIds are used here without a null check, so they
            // must be assigned before the form is disposed.
            if (disposing)
            {
                GlobalAvatarRepository.Dispose();
                LocalAvatarRepository.Dispose();
                addedAvatarIds.Clear();
                selectedAvatar = null;
                // The loading dialog may never have been created, so it is disposed only when present.
                if (LoadingForm != null)
                {
                    LoadingForm.Dispose();
                }

                // The property lists are emptied rather than set to null; each may still be unassigned
                // when the form closes.
                if (AttributeItems != null)
                {
                    AttributeItems.Clear();
                }
                if (PropertyItems != null)
                {
                    PropertyItems.Clear();
                }
                if (NodeAttributes != null)
                {
                    NodeAttributes.Clear();
                }
                if (emxAibm4ti != null)
                {
                    emxAibm4ti.Clear();
                }
            }
            // The base form runs after the fields are released, so its own disposal sees the
            // repositories already disposed.
            base.Dispose(disposing);
            // A full collection is forced on every disposal, after the base class has released its
            // handles.
            GC.Collect();
        }

        #endregion
    }
}
