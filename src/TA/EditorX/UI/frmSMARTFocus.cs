using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;
using DesktopHost;

namespace TA.EditorX.UI
{
    /// <summary>
    /// The SMART recorder's object picker: it lies over the whole screen, and the object that the
    /// user clicks (the innermost object of the topmost window at that point) becomes
    /// <see cref="iObjectNode"/>, with its image in <see cref="imgObject"/>. Escape cancels.
    /// </summary>
    public class frmSMARTFocus : Form
    {
        #region Fields
        private readonly AAOABTechnology technology;
        private readonly Bitmap screenImage;
        #endregion

        #region Constructor
        /// <summary>Takes a picture of the screen to pick from.</summary>
        public frmSMARTFocus(AAOABTechnology technology)
        {
            this.technology = technology ?? new AAOABTechnology();
            Rectangle screen = SystemInformation.VirtualScreen;
            screenImage = new Bitmap(screen.Width, screen.Height);
            using (Graphics graphics = Graphics.FromImage(screenImage))
            {
                graphics.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
            }
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Bounds = screen;
            BackgroundImage = screenImage;
            Cursor = Cursors.Cross;
            KeyPreview = true;
        }
        #endregion

        #region Properties
        /// <summary>The product version that the object's avatar records (empty for none).</summary>
        public string AvatarVersion { get; set; }

        /// <summary>The object picked; null until one is.</summary>
        public AAObjectNode iObjectNode { get; private set; }

        /// <summary>The picked object's image.</summary>
        public Bitmap imgObject { get; private set; }
        #endregion

        #region Events
        /// <summary>Picks the object under the click.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && SelectObjectAt(PointToScreen(e.Location)))
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>Escape cancels.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region Helpers
        /// <summary>Finds the object at a screen point; false when no window is there.</summary>
        private bool SelectObjectAt(Point point)
        {
            IntPtr own = X11Desktop.GetTopLevel(Handle);
            IntPtr[] windows = X11Desktop.GetTopLevelWindows();
            for (int i = windows.Length - 1; i >= 0; i--)
            {
                Rectangle windowRect;
                if (windows[i] == own || !X11Desktop.GetWindowRect(windows[i], out windowRect) || !windowRect.Contains(point))
                {
                    continue;
                }
                CapturedObject tree = ObjectCapture.CaptureTree(windows[i]);
                if (tree == null)
                {
                    return false;
                }
                Point inWindow = new Point(point.X - windowRect.X, point.Y - windowRect.Y);
                CapturedObject found = FindAt(tree, inWindow);
                iObjectNode = ToNode(found, X11Desktop.GetWindowText(windows[i]), tree.Children.Count > 0);
                Rectangle area = Rectangle.Intersect(new Rectangle(found.Bounds.X + windowRect.X - Bounds.X, found.Bounds.Y + windowRect.Y - Bounds.Y, found.Bounds.Width, found.Bounds.Height), new Rectangle(Point.Empty, screenImage.Size));
                imgObject = area.Width > 0 && area.Height > 0 ? screenImage.Clone(area, screenImage.PixelFormat) : null;
                return true;
            }
            return false;
        }

        /// <summary>The innermost object of the tree at a point of its window.</summary>
        private static CapturedObject FindAt(CapturedObject node, Point point)
        {
            for (int i = node.Children.Count - 1; i >= 0; i--)
            {
                if (node.Children[i].Bounds.Contains(point))
                {
                    return FindAt(node.Children[i], point);
                }
            }
            return node;
        }

        /// <summary>The object node of a captured object, with its identity and properties.</summary>
        private AAObjectNode ToNode(CapturedObject captured, string windowTitle, bool ownWindow)
        {
            AAObjectNode node = FrmCreateAvatar.ToObjectNode(captured,
                ownWindow ? Path.GetFileNameWithoutExtension(Application.ExecutablePath) : string.Empty, windowTitle,
                ownWindow ? AAOABTechnologyType.AADotNet : technology.techType);
            AAOABObject obj = node.objNode;
            // The picker lists the role among the properties, before the bounds.
            obj.Properties.Insert(obj.Properties.Count - 1, new AAOABObjectProperty("Role", obj.Role.ToString()));
            if (!string.IsNullOrEmpty(AvatarVersion))
            {
                obj.Properties.Add(new AAOABObjectProperty("Version", AvatarVersion));
            }
            return node;
        }
        #endregion
    }
}
