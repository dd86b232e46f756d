using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AAAvatarAccessBridge;
using Automation.Common;
using Automation.Core.CommonFiles.Avatar;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;

namespace TA.EditorX.UI.AvatarRepository
{
  /// <summary>
  /// A repository of avatars over one avatar file: looks avatars and objects up, creates,
  /// updates, moves, deletes, imports and exports them (each change is written to the file),
  /// and keeps each avatar's state (replaced, deleted, new) until it is synchronised.
  /// </summary>
  public class AvatarRepositoryManager : IDisposable
  {
    #region Fields
    private readonly AvatarFile avatarFile;
    private readonly Dictionary<string, AvatarState> avatarStates = new Dictionary<string, AvatarState>();
    #endregion

    #region Constructor
    /// <summary>Opens the repository of an avatar file and reads its avatars.</summary>
    public AvatarRepositoryManager(AvatarFile file)
    {
      avatarFile = file;
      ResetRepository(AvatarState.None);
    }
    #endregion

    #region Properties
    /// <summary>The form that the repository's messages belong to.</summary>
    public Form ParentWindow { get; set; }

    /// <summary>Whether the repository is used by one form alone.</summary>
    public bool IsSingleInstance { get; set; }

    /// <summary>The state of each avatar, by id.</summary>
    public IEnumerable<KeyValuePair<string, AvatarState>> AvatarList
    {
      get { return avatarStates; }
    }
    #endregion

    #region Lookups
    /// <summary>The avatar with that id, unless it is deleted or replaced; null if none.</summary>
    public Avatar GetAvatarFromId(string avatarId)
    {
      return IsAvatarExistsInList(avatarId) ? avatarFile.Avatars.First(a => a.ID == avatarId) : null;
    }

    /// <summary>Whether the repository holds the avatar (not deleted or replaced).</summary>
    public bool IsAvatarExistsInList(string avatarId)
    {
      AvatarState state;
      return avatarId != null && avatarStates.TryGetValue(avatarId, out state) && state != AvatarState.Old
        && avatarFile.Avatars.Any(a => a.ID == avatarId);
    }

    /// <summary>The info of the avatar with that id; null if the repository does not hold it.</summary>
    public AvatarInfo GetAvatarInfoFromAvatarId(string avatarId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      return avatar == null ? null : new AvatarInfo(avatar);
    }

    /// <summary>The info of the avatar selected by id; null if the repository does not hold it.</summary>
    public AvatarInfo GetSelectedAvatar(string avatarId)
    {
      return GetAvatarInfoFromAvatarId(avatarId);
    }

    /// <summary>The info of an avatar.</summary>
    public AvatarInfo GetAvatarInfoFromAvatar(Avatar avatar)
    {
      return new AvatarInfo(avatar);
    }

    /// <summary>The first node (the window) of an avatar's object tree.</summary>
    public AAObjectNode GetFirstChildNodeFromSelectedAvatarID(string avatarId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      return avatar == null ? null : avatar.RootNode;
    }

    /// <summary>The node of an avatar's object tree with that object id; null if none.</summary>
    public AAObjectNode GetObjectNodeFromObjectId(string avatarId, string objectId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      return avatar == null ? null : FindNode(avatar.RootNode, objectId);
    }

    /// <summary>
    /// The innermost object of an avatar at a point of its image, with its properties by name
    /// (none when no object is there).
    /// </summary>
    public AAObjectNode GetSearchedObjectFromXY(string avatarId, int x, int y, out Dictionary<string, string> properties)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      AAObjectNode node = avatar == null ? null : FindNodeAt(avatar.RootNode, x, y);
      properties = node == null ? new Dictionary<string, string>() : node.Properties;
      return node;
    }

    /// <summary>
    /// The avatars to list, by id: the global repository's in its order (a local copy in place of
    /// the one it replaces), then the local ones that are new.
    /// </summary>
    public Dictionary<string, AvatarInfo> GetArrangedAvatarFile(AvatarRepositoryManager globalRepository, int thumbnailWidth, int thumbnailHeight)
    {
      Dictionary<string, AvatarInfo> arranged = new Dictionary<string, AvatarInfo>();
      if (globalRepository != null)
      {
        foreach (Avatar avatar in globalRepository.avatarFile.Avatars)
        {
          Avatar listed = globalRepository.IsAvatarExistsInList(avatar.ID) ? avatar : GetAvatarFromId(avatar.ID);
          if (listed != null)
          {
            arranged[avatar.ID] = new AvatarInfo(listed);
          }
        }
      }
      foreach (Avatar avatar in avatarFile.Avatars)
      {
        if (!arranged.ContainsKey(avatar.ID) && IsAvatarExistsInList(avatar.ID))
        {
          arranged[avatar.ID] = new AvatarInfo(avatar);
        }
      }
      return arranged;
    }

    /// <summary>Whether the repository's file may be written (its folder exists and the file is not read-only).</summary>
    public bool AllowOperationOnGlobal()
    {
      string folder = Path.GetDirectoryName(Path.GetFullPath(avatarFile.FilePath));
      return Directory.Exists(folder) && !(File.Exists(avatarFile.FilePath) && new FileInfo(avatarFile.FilePath).IsReadOnly);
    }

    /// <summary>
    /// Whether another avatar (of this or the local repository, other than avatarId and the
    /// excluded ids) holds an object of that name in a window of that title; info names it.
    /// </summary>
    public bool IsAvatarPresent(AvatarRepositoryManager localRepository, AvatarStructure avatarStructure, string avatarId, out AvatarCmdSaveInfo info, List<string> excludedAvatarIds)
    {
      info = new AvatarCmdSaveInfo { avatarId = string.Empty, objectId = string.Empty };
      IEnumerable<Avatar> avatars = avatarFile.Avatars.Where(a => IsAvatarExistsInList(a.ID))
        .Concat(localRepository.avatarFile.Avatars.Where(a => localRepository.IsAvatarExistsInList(a.ID)));
      foreach (Avatar avatar in avatars)
      {
        if (avatar.ID == avatarId || excludedAvatarIds.Contains(avatar.ID) || avatar.RootNode == null
          || avatar.WindowTitle != avatarStructure.SourceStructure.Title)
        {
          continue;
        }
        AAObjectNode node = FindNode(avatar.RootNode, n => n.objNode.Name == avatarStructure.ObjectNode.objNode.Name);
        if (node != null)
        {
          info.avatarId = avatar.ID;
          info.objectId = node.objNode.UniqueID;
          return true;
        }
      }
      return false;
    }

    /// <summary>Whether a window of that size may replace the avatar's image (asks when the size differs).</summary>
    public bool AllowToRecapture(string avatarId, Size windowSize, Form owner)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      if (avatar == null)
      {
        return false;
      }
      if (avatar.Image == null || avatar.Image.Size == windowSize)
      {
        return true;
      }
      return MessageBox.Show(owner, string.Format(MessageConstants.MessageBox_RecaptureSizeChanged, avatar.Image.Width, avatar.Image.Height, windowSize.Width, windowSize.Height),
        Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }
    #endregion

    #region Changes
    /// <summary>Marks an avatar with a state; ids the repository does not know are passed over.</summary>
    public void UpdateAvatarInfoToDictionary(string avatarId, AvatarState state)
    {
      if (avatarStates.ContainsKey(avatarId))
      {
        avatarStates[avatarId] = state;
      }
    }

    /// <summary>Forgets an avatar's state.</summary>
    public void DeleteAvatarInfoToDictionary(string avatarId)
    {
      avatarStates.Remove(avatarId);
    }

    /// <summary>Copies an avatar of another repository into this one and marks it replaced there.</summary>
    public void MoveAvatar(AvatarRepositoryManager sourceRepository, string avatarId)
    {
      if (IsAvatarExistsInList(avatarId) || !sourceRepository.IsAvatarExistsInList(avatarId))
      {
        return;
      }
      Add(AvatarFile.Copy(sourceRepository.GetAvatarFromId(avatarId)));
      sourceRepository.UpdateAvatarInfoToDictionary(avatarId, AvatarState.Old);
    }

    /// <summary>Creates an avatar from a capture; its ids are returned.</summary>
    public Avatar CreateNewAvatar(AvatarStructure avatarStructure, int avatarIndex, out string avatarId, out string objectId)
    {
      Avatar avatar = new Avatar { ID = Guid.NewGuid().ToString("N"), Type = Avatar.AvatarTypes.Traditional };
      Fill(avatar, avatarStructure);
      Add(avatar);
      avatarId = avatar.ID;
      objectId = avatar.RootNode == null ? string.Empty : avatar.RootNode.objNode.UniqueID;
      return avatar;
    }

    /// <summary>Replaces an avatar's capture; null if the repository does not hold it.</summary>
    public Avatar UpdateAvatar(AvatarStructure avatarStructure, string avatarId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      if (avatar == null)
      {
        return null;
      }
      Fill(avatar, avatarStructure);
      Save();
      return avatar;
    }

    /// <summary>Replaces an avatar's image.</summary>
    public void UpdateAvatarImage(string avatarId, Image image)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      if (avatar != null && image != null)
      {
        avatar.Image = image;
        Save();
      }
    }

    /// <summary>Gives an avatar another window title; false if the repository does not hold it.</summary>
    public bool UpdateAvatarTitle(string avatarId, string title)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      if (avatar == null)
      {
        return false;
      }
      avatar.WindowTitle = title;
      if (avatar.RootNode != null)
      {
        avatar.RootNode.objNode.WindowTitle = title;
        avatar.Name = avatar.RootNode.objNode.Parent + "_" + title;
      }
      Save();
      return true;
    }

    /// <summary>Stores an object's attributes and properties.</summary>
    public void SaveObject(string avatarId, string objectId, List<AAOABObjectProperty> attributes, List<AAOABObjectProperty> properties)
    {
      AAObjectNode node = GetObjectNodeFromObjectId(avatarId, objectId);
      if (node != null)
      {
        node.objNode.Attributes = attributes;
        node.objNode.Properties = properties;
        Save();
      }
    }
    #endregion

    #region Files
    /// <summary>
    /// Writes this (global) repository's file: its avatars that are not replaced or deleted,
    /// each in place of a local copy if one exists, then the local repository's new avatars.
    /// </summary>
    public void SyncAvatarFiles(AvatarRepositoryManager localRepository)
    {
      List<Avatar> avatars = localRepository.GetArrangedAvatarFile(this, 0, 0).Keys
        .Select(id => IsAvatarExistsInList(id) ? GetAvatarFromId(id) : localRepository.GetAvatarFromId(id)).ToList();
      avatarFile.Avatars.Clear();
      avatarFile.Avatars.AddRange(avatars);
      avatarFile.Save();
    }

    /// <summary>Reads the file again and gives every avatar the state.</summary>
    public void ResetRepository(AvatarState state)
    {
      avatarFile.Load();
      avatarStates.Clear();
      foreach (Avatar avatar in avatarFile.Avatars)
      {
        avatarStates[avatar.ID] = state;
      }
    }

    /// <summary>Deletes the repository's file.</summary>
    public void DeleteAvatarFile()
    {
      if (File.Exists(avatarFile.FilePath))
      {
        File.Delete(avatarFile.FilePath);
      }
    }

    /// <summary>Removes avatars from the repository and its file.</summary>
    public bool DeleteAvatarFromFile(string[] avatarIds)
    {
      avatarFile.Avatars.RemoveAll(a => avatarIds.Contains(a.ID));
      Save();
      return true;
    }

    /// <summary>
    /// Adds the avatars of an exported file (an avatar with an id already held replaces it);
    /// the ids of the imported avatars are returned.
    /// </summary>
    public bool ImportAvatarToFile(string filePath, Dictionary<string, string> globalAvatars, out List<string> importedAvatarIds)
    {
      importedAvatarIds = new List<string>();
      AvatarFile imported = new AvatarFile(filePath);
      imported.Load();
      foreach (Avatar avatar in imported.Avatars)
      {
        avatarFile.Avatars.RemoveAll(a => a.ID == avatar.ID);
        Add(avatar);
        importedAvatarIds.Add(avatar.ID);
      }
      return importedAvatarIds.Count > 0;
    }

    /// <summary>Adds copies of avatars to an export file (created if missing).</summary>
    public bool ExportAvatarToFile(string filePath, string[] avatarIds)
    {
      AvatarFile exported = new AvatarFile(filePath);
      exported.Load();
      foreach (string avatarId in avatarIds)
      {
        Avatar avatar = GetAvatarFromId(avatarId);
        if (avatar != null)
        {
          exported.Avatars.Add(AvatarFile.Copy(avatar));
        }
      }
      exported.Save();
      return true;
    }

    /// <summary>
    /// Closes the repository. Its file is read and written whole, so nothing is held open; the
    /// avatars stay, since a cancelled close leaves the form working on them.
    /// </summary>
    public void CloseRepository()
    {
    }

    /// <summary>Releases the repository: its avatars are let go.</summary>
    public void Dispose()
    {
      avatarStates.Clear();
    }
    #endregion

    #region Helpers
    private void Add(Avatar avatar)
    {
      avatarFile.Avatars.Add(avatar);
      avatarStates[avatar.ID] = AvatarState.New;
      Save();
    }

    private void Save()
    {
      avatarFile.Save();
    }

    private static void Fill(Avatar avatar, AvatarStructure avatarStructure)
    {
      avatar.Image = avatarStructure.AvatarImage;
      avatar.WindowTitle = avatarStructure.SourceStructure.Title;
      avatar.WindowClass = avatarStructure.SourceStructure.ClassName;
      avatar.ApplicationPath = avatarStructure.SourceStructure.ApplicationPath;
      avatar.RootNode = avatarStructure.ObjectNode;
      avatar.Technology = (avatarStructure.CreateTechnoloy ?? avatarStructure.ObjectNode.objNode.Technology).techType.ToString();
      avatar.Name = avatarStructure.ObjectNode.objNode.Parent + "_" + avatar.WindowTitle;
    }

    private static AAObjectNode FindNode(AAObjectNode node, string objectId)
    {
      return FindNode(node, n => n.objNode.UniqueID == objectId);
    }

    private static AAObjectNode FindNode(AAObjectNode node, Func<AAObjectNode, bool> match)
    {
      if (node == null || match(node))
      {
        return node;
      }
      foreach (AAObjectNode child in node.Children)
      {
        AAObjectNode found = FindNode(child, match);
        if (found != null)
        {
          return found;
        }
      }
      return null;
    }

    private static AAObjectNode FindNodeAt(AAObjectNode node, int x, int y)
    {
      if (node == null || !new Rectangle(node.objNode.Left, node.objNode.Top, node.objNode.Width, node.objNode.Height).Contains(x, y))
      {
        return null;
      }
      for (int i = node.Children.Count - 1; i >= 0; i--)
      {
        AAObjectNode found = FindNodeAt(node.Children[i], x, y);
        if (found != null)
        {
          return found;
        }
      }
      return node;
    }
    #endregion
  

    #region SMART recorder
    /// <summary>The description of an enum value (its Description attribute), or its name.</summary>
    public string GetValueDescription(Enum value)
    {
      System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
      System.ComponentModel.DescriptionAttribute[] attributes = field == null ? new System.ComponentModel.DescriptionAttribute[0]
        : (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
      return attributes.Length > 0 ? attributes[0].Description : value.ToString();
    }

    /// <summary>
    /// Whether the global avatar file can be used: true when there is none, or when it opens for
    /// reading (readOnly) or for writing; otherwise false, after a message when showMessage.
    /// </summary>
    public static bool IsGlobalAvatarFileAccessible(bool showMessage, bool readOnly, Form owner, bool reserved)
    {
      string path = Routines.GetGlobalAvatarFilePath();
      if (!File.Exists(path))
      {
        return true;
      }
      try
      {
        using (new FileStream(path, FileMode.Open, readOnly ? FileAccess.Read : FileAccess.ReadWrite, FileShare.ReadWrite))
        {
        }
        return true;
      }
      catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
      {
        if (showMessage)
        {
          MessageBox.Show(owner, string.Format(MessageConstants.MessageBox_GlobalAvatarFileInaccessible, path), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        return false;
      }
    }

    /// <summary>The number of avatars in the repository.</summary>
    public int GetTotalAvatar()
    {
      return avatarFile.Avatars.Count;
    }

    /// <summary>
    /// A stamp of the avatar's current capture (a hash of its image): it changes when the avatar
    /// is recaptured; empty for an unknown avatar.
    /// </summary>
    public string GetObjectAvtUniqueIdFromID(string avatarId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      if (avatar == null || avatar.Image == null)
      {
        return string.Empty;
      }
      using (MemoryStream stream = new MemoryStream())
      using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
      {
        avatar.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
        return BitConverter.ToString(md5.ComputeHash(stream.ToArray())).Replace("-", string.Empty);
      }
    }

    /// <summary>The window title of the avatar; empty for an unknown avatar.</summary>
    public string GetObjectAvtWindowTitleIdFromID(string avatarId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      return avatar == null ? string.Empty : avatar.WindowTitle;
    }

    /// <summary>The part of the avatar's image that shows the object; null when either is unknown.</summary>
    public Image GetObjectImageFromObjectID(string avatarId, string objectId)
    {
      Avatar avatar = GetAvatarFromId(avatarId);
      AAObjectNode node = GetObjectNodeFromObjectId(avatarId, objectId);
      if (avatar == null || avatar.Image == null || node == null)
      {
        return null;
      }
      Rectangle area = Rectangle.Intersect(new Rectangle(node.objNode.Left, node.objNode.Top, node.objNode.Width, node.objNode.Height), new Rectangle(Point.Empty, avatar.Image.Size));
      return area.Width <= 0 || area.Height <= 0 ? null : new Bitmap(avatar.Image).Clone(area, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
    }
    #endregion
  }
}
