using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AAAvatarAccessBridge;
using Automation.Common;
using Automation.Core.CommonFiles.Avatar;
using Automation.Core.TaskModel.WindowModel;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using DesktopHost;
using TA.EditorX.UI.AvatarRepository;
using TA.EditorX.UI.Shared;

namespace TA.EditorX.UI
{
  /// <summary>
  /// Creates or updates an avatar: the user picks an open window, which is captured (image,
  /// title, class and object tree) into the avatar structure given to the constructor.
  /// </summary>
  public class FrmCreateAvatar : Form
  {
    #region Types
    /// <summary>What the dialog is opened for.</summary>
    public enum AvatarOperationType
    {
      /// <summary>A new avatar.</summary>
      New,
      /// <summary>The selected avatar is captured again.</summary>
      Update
    }
    #endregion

    #region Fields
    private readonly AvatarStructure avatarStructure;
    private readonly AvatarOperationType operationType;
    private Label windowLabel;
    private ComboBox windowCombo;
    private Button refreshButton;
    private Button captureButton;
    private Button cancelButton;
    #endregion

    #region Constructors
    /// <summary>Opens the dialog for a new avatar or an update of an avatar of the repositories.</summary>
    public FrmCreateAvatar(out AvatarStructure structure, AvatarOperationType operation, string avatarId,
      AvatarRepositoryManager globalRepository, AvatarRepositoryManager localRepository)
      : this(out structure, operation, avatarId, globalRepository, localRepository, Avatar.AvatarTypes.Traditional)
    {
    }

    /// <summary>Opens the dialog for an avatar of a type.</summary>
    public FrmCreateAvatar(out AvatarStructure structure, AvatarOperationType operation, string avatarId,
      AvatarRepositoryManager globalRepository, AvatarRepositoryManager localRepository, Avatar.AvatarTypes avatarType)
    {
      InitializeComponent();
      // The caller gets this structure at once, but it is filled only by a successful capture;
      // after Cancel it stays a new, empty structure.
      structure = avatarStructure = new AvatarStructure();
      operationType = operation;
      FillWindows();
      // The local repository is searched first; the global one is asked only when the local one
      // has no avatar with this id.
      AvatarInfo avatar = localRepository.GetAvatarInfoFromAvatarId(avatarId) ?? globalRepository.GetAvatarInfoFromAvatarId(avatarId);
      if (avatar != null)
      {
        // This is set after the list is filled, so the stored title shows even when no open window
        // has it.
        windowCombo.Text = avatar.WindowTitle;
      }
    }
    #endregion

    #region Properties
    /// <summary>The product version that the avatar is captured with.</summary>
    public string AvatarVersion { get; set; }
    #endregion

    #region Handlers
    private void OnRefreshClick(object sender, EventArgs e)
    {
      FillWindows();
    }

    private void OnCaptureClick(object sender, EventArgs e)
    {
      string title = windowCombo.Text;
      // A blank title is rejected below even if this finds a window.
      IntPtr window = new IntPtr(VisibleWindowList.FindWindow(null, title));
      if (title.Trim().Length == 0 || window == IntPtr.Zero)
      {
        MessageBox.Show(this, string.Format(MessageConstants.MessageBox_WindowNotFound, title), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // This raises the window above the others before the object tree is read.
      Bitmap image = Shared.Capture.CaptureWindow(title);
      CapturedObject tree = ObjectCapture.CaptureTree(window);
      if (image == null || tree == null)
      {
        MessageBox.Show(this, string.Format(MessageConstants.MessageBox_WindowNotFound, title), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // A tree with children gives the .NET technology and this executable's path; a childless
      // tree gives Win32 and an empty path.
      bool ownWindow = tree.Children.Count > 0;
      string applicationPath = ownWindow ? Application.ExecutablePath : string.Empty;
      AAOABTechnologyType technology = ownWindow ? AAOABTechnologyType.AADotNet : AAOABTechnologyType.AAWin32;
      avatarStructure.AvatarImage = image;
      avatarStructure.SourceStructure = new WindowStructure { Title = title, ClassName = X11Desktop.GetClassName(window), ApplicationPath = applicationPath };
      // The root's parent is the executable name without extension, for example "Editor" for
      // ".../Editor.exe", or empty for Win32.
      avatarStructure.ObjectNode = ToNode(tree, Path.GetFileNameWithoutExtension(applicationPath), title, technology);
      avatarStructure.TypeOfAvatar = AvatarType.Window;
      avatarStructure.CreateTechnoloy = new AAOABTechnology { techType = technology };
      // Setting DialogResult before closing lets the caller tell a capture from a cancel.
      DialogResult = DialogResult.OK;
      Close();
    }
    #endregion

    #region Helpers
    private void FillWindows()
    {
      // The current text is saved and put back, so a refresh does not lose a typed or chosen
      // title.
      string text = windowCombo.Text;
      windowCombo.Items.Clear();
      foreach (string title in new VisibleWindowList().FillWindows(null, false, new List<string> { Text }))
      {
        windowCombo.Items.Add(title);
      }
      windowCombo.Text = text;
    }

    private static AAObjectNode ToNode(CapturedObject captured, string parent, string windowTitle, AAOABTechnologyType technology)
    {
      AAObjectNode node = ToObjectNode(captured, parent, windowTitle, technology);
      foreach (CapturedObject child in captured.Children)
      {
        // A child names its parent by Name, not UniqueID, so children of same-named siblings get
        // the same parent value.
        node.Children.Add(ToNode(child, node.objNode.Name, windowTitle, technology));
      }
      return node;
    }

    /// <summary>The object node of a captured object with its identity and properties, without its children.</summary>
    internal static AAObjectNode ToObjectNode(CapturedObject captured, string parent, string windowTitle, AAOABTechnologyType technology)
    {
      AAObjectNode node = new AAObjectNode();
      AAOABObject obj = node.objNode;
      // An empty Name falls back to Text, which may itself be null.
      obj.Name = string.IsNullOrEmpty(captured.Name) ? captured.Text : captured.Name;
      // Each capture makes new ids; "N" gives 32 hex digits without hyphens.
      obj.UniqueID = Guid.NewGuid().ToString("N");
      // A null parent is stored as empty.
      obj.Parent = parent ?? string.Empty;
      obj.WindowTitle = windowTitle;
      obj.Role = captured.Role;
      obj.Technology.techType = technology;
      obj.Left = captured.Bounds.Left;
      obj.Top = captured.Bounds.Top;
      obj.Width = captured.Bounds.Width;
      obj.Height = captured.Bounds.Height;
      obj.Attributes.Add(new AAOABObjectProperty(AAOABObjectPropertyName.Name.ToString(), obj.Name));
      obj.Attributes.Add(new AAOABObjectProperty(AAOABObjectPropertyName.Role.ToString(), obj.Role.ToString()));
      obj.Attributes.Add(new AAOABObjectProperty(AAOABObjectPropertyName.WindowTitle.ToString(), windowTitle));
      obj.Attributes.Add(new AAOABObjectProperty(AAOABObjectPropertyName.ObjectID.ToString(), obj.UniqueID));
      obj.Properties.Add(new AAOABObjectProperty("Name", obj.Name));
      obj.Properties.Add(new AAOABObjectProperty("Class Name", captured.Type));
      obj.Properties.Add(new AAOABObjectProperty("Text", captured.Text ?? string.Empty));
      // The fourth value is the width, not the right edge, e.g. "10,20,300,40".
      obj.Properties.Add(new AAOABObjectProperty("Bounds", string.Format("{0},{1},{2},{3}", obj.Left, obj.Top, obj.Width, obj.Height)));
      return node;
    }

    private void InitializeComponent()
    {
      windowLabel = new Label();
      windowCombo = new ComboBox();
      refreshButton = new Button();
      captureButton = new Button();
      cancelButton = new Button();
      SuspendLayout();
      windowLabel.AutoSize = true;
      windowLabel.Location = new Point(12, 15);
      windowLabel.Name = "windowLabel";
      windowLabel.Text = "Window:";
      windowCombo.Location = new Point(70, 12);
      windowCombo.Name = "windowCombo";
      windowCombo.Size = new Size(300, 21);
      refreshButton.Location = new Point(376, 11);
      refreshButton.Name = "refreshButton";
      refreshButton.Size = new Size(70, 23);
      refreshButton.Text = "Refresh";
      refreshButton.Click += new EventHandler(OnRefreshClick);
      captureButton.Location = new Point(290, 48);
      captureButton.Name = "captureButton";
      captureButton.Size = new Size(75, 23);
      captureButton.Text = "Capture";
      captureButton.Click += new EventHandler(OnCaptureClick);
      cancelButton.DialogResult = DialogResult.Cancel;
      cancelButton.Location = new Point(371, 48);
      cancelButton.Name = "cancelButton";
      cancelButton.Size = new Size(75, 23);
      cancelButton.Text = "Cancel";
      AcceptButton = captureButton;
      CancelButton = cancelButton;
      ClientSize = new Size(458, 84);
      Controls.AddRange(new Control[] { windowLabel, windowCombo, refreshButton, captureButton, cancelButton });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      Name = "FrmCreateAvatar";
      Text = "Capture Avatar";
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
