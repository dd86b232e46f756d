using System.Drawing;

namespace TA.EditorX.UI.Properties
{
  /// <summary>The images the forms show; the original images are missing, so each is a blank placeholder.</summary>
  internal static class Resources
  {
    /// <summary>The web recorder's tip picture.</summary>
    internal static Bitmap WebRecoTip3
    {
      get { return new Bitmap(256, 75); }
    }
  }
}
