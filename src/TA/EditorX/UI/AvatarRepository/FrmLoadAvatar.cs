namespace TA.EditorX.UI.AvatarRepository
{
  /// <summary>The window shown while an avatar is saved into the repository.</summary>
  public class FrmLoadAvatar : FrmLoading
  {
    /// <summary>Creates the window.</summary>
    public FrmLoadAvatar()
      : base(true, "Saving the Avatar. Please wait...")
    {
      Name = "FrmLoadAvatar";
    }
  }
}
