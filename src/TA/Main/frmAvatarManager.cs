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
        /// The width of one Avatar tile, paired with AvatarTileHeight.
        /// </summary>
        private const int AvatarTileWidth = 119;

        private const int AvatarTileHeight = 190;

        #endregion

        #region Member variables

        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem newMenuItem;
        private ToolStripSeparator fileMenuSeparator1;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripSeparator fileMenuSeparator2;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem deleteAllMenuItem;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel contentTableLayoutPanel;
        private AAPanel avatarListPanel;
        private AAPanel avatarThumbsPanel;
        private FlowLayoutPanel avatarFlowLayoutPanel;
        private AALabel titleLabel;
        private AALabel avatarCountLabel;
        private AAPanel detailsPanel;
        private TableLayoutPanel detailsTableLayoutPanel;
        private TableLayoutPanel propertiesTableLayoutPanel;
        private Panel previewPanel;
        private AALabel previewLabel;
        private AvatarControl avatarControl;
        private Panel buttonPanel;
        private AACommandButton loadButton;
        private AALabel avatarNameLabel;
        private AALineControl separatorLine;
        private AALabel descriptionLabel;
        private AACommandButton captureButton;
        private Panel headerContainerPanel;
        private AAHeaderPanel headerPanel;
        private AACommandButton newButton;
        private AACommandButton deleteButton;
        private AACommandButton saveButton;
        private AACommandButton cancelButton;
        private Panel footerPanel;
        private BackgroundWorker backgroundWorker;
        private TableLayoutPanel technologyTableLayoutPanel;
        private Panel technologyPanel;
        private AACombobox technologyComboBox;
        private AALabel technologyLabel;
        private System.Windows.Forms.Label technologyInfoLabel;
        private TableLayoutPanel propertiesLayoutPanel;
        private Panel primaryPropertiesPanel;
        private Panel secondaryPropertiesPanel;
        private DataGridView primaryPropertiesGrid;
        private DataGridView secondaryPropertiesGrid;
        private AALabel propertiesLabel;
        private Panel propertiesHeaderPanel;
        private ToolStripMenuItem toolsMenuItem;
        private Panel windowPanel;
        private AALabel windowLabel;
        private AAComboRefresh windowComboRefresh;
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
        private AvatarInfo selectedAvatarInfo;

        /// <summary>
        /// Represents ABBridge Register repository manager
        /// </summary>
        private TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager accessBridgeRepositoryManager;

        /// <summary>
        /// Represents SL Register repository manager
        /// </summary>
        private TA.EditorX.UI.AvatarRepository.AvatarRepositoryManager slRepositoryManager;

        /// <summary>
        /// Represents Load avatar form
        /// </summary>
        private FrmLoadAvatar loadAvatarForm;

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
        private FrmLoading loadingForm;

        /// <summary>
        /// Primary and secondary properties are kept in separate lists, each with its own list of
        /// selected entries.
        /// </summary>
        private List<AAOABObjectProperty> primaryObjectProperties;
        private List<AAOABObjectProperty> secondaryObjectProperties;
        private List<AAOABObjectProperty> primarySelectedProperties;
        private List<AAOABObjectProperty> secondarySelectedProperties;
        /// <summary>
        /// Set while an Avatar load is running.
        /// </summary>
        private bool isAvatarLoadInProgress;
        /// <summary>
        /// Keys of the Avatars picked in the list, which delete and export act on.
        /// </summary>
        private List<string> selectedAvatarKeys;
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

        #endregion

        #region Constructor, destructor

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

            // These two managers and addedAvatarIds are used here without a null check, whatever
            // the value of disposing, so they must be assigned before the form can be disposed.
            accessBridgeRepositoryManager.Dispose();
            slRepositoryManager.Dispose();
            addedAvatarIds.Clear();
            selectedAvatarInfo = null;
            // The loading dialog may never have been created, so it is disposed only when present.
            if (loadingForm != null)
            {
                loadingForm.Dispose();
            }

            // The property lists are emptied rather than set to null; each may still be unassigned
            // when the form closes.
            if (primaryObjectProperties != null)
            {
                primaryObjectProperties.Clear();
            }
            if (secondaryObjectProperties != null)
            {
                secondaryObjectProperties.Clear();
            }
            if (primarySelectedProperties != null)
            {
                primarySelectedProperties.Clear();
            }
            if (secondarySelectedProperties != null)
            {
                secondarySelectedProperties.Clear();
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
