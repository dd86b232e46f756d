using System.Windows.Forms;

namespace TA.EditorX.UI.AvatarRepository
{
  /// <summary>Helpers of the avatar repository's forms.</summary>
  public static class AvatarRepository
  {
    /// <summary>The innermost control that has the focus within a container (the container if none).</summary>
    public static Control FindFocusedControl(Control control)
    {
      ContainerControl container = control as ContainerControl;
      while (container != null && container.ActiveControl != null)
      {
        control = container.ActiveControl;
        container = control as ContainerControl;
      }
      return control;
    }
  }
}
