using System.Drawing;
using System.Windows.Forms;

namespace TA.EditorX.UI
{
    /// <summary>
    /// A small picture control of the editor's dialogs: it shows an image, or its background
    /// image, and reacts to clicks as a button does.
    /// </summary>
    public class ImageViewer : UserControl
    {
        #region Fields
        private Image image;
        #endregion

        #region Constructor
        /// <summary>Creates an empty viewer.</summary>
        public ImageViewer()
        {
            DoubleBuffered = true;
            BackgroundImageLayout = ImageLayout.Center;
        }
        #endregion

        #region Properties
        /// <summary>The image shown, scaled into the control.</summary>
        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        /// <summary>Where the image was loaded from.</summary>
        public string ImageLocation { get; set; }

        /// <summary>Whether the viewer shows its active state.</summary>
        public bool IsActive { get; set; }

        /// <summary>Whether the image is shown as a thumbnail (scaled) or at its size.</summary>
        public bool IsThumbnail { get; set; }
        #endregion

        #region Events
        /// <summary>Draws the image over the background.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
            {
                if (IsThumbnail)
                {
                    e.Graphics.DrawImage(image, ClientRectangle);
                }
                else
                {
                    e.Graphics.DrawImage(image, Point.Empty);
                }
            }
        }
        #endregion
    }
}
