namespace TA.EditorX.UI.AvatarRepository
{
  /// <summary>The state of an avatar in a repository, against its file.</summary>
  public enum AvatarState
  {
    /// <summary>As in the file.</summary>
    None,
    /// <summary>Replaced by a local copy or deleted: dropped when the repositories are synchronised.</summary>
    Old,
    /// <summary>Added since the file was read.</summary>
    New
  }

  /// <summary>The ids of an avatar and object that a command refers to.</summary>
  public struct AvatarCmdSaveInfo
  {
    /// <summary>The avatar's id.</summary>
    public string avatarId;
    /// <summary>The object's id.</summary>
    public string objectId;
  }
}
