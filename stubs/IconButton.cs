// Stand-in for FontAwesome.Sharp's IconButton, which no registry here serves. The icon font is not to be had,
// so the glyph is missing art: a blank placeholder of IconSize, and the button shows its text.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum FlipOrientation { Normal }

    public enum IconChar { File, FolderOpen, Save }

    public class IconButton : Button
    {
        private int iconSize;

        public IconChar IconChar { get; set; }

        public Color IconColor { get; set; }

        public int IconSize
        {
            get { return iconSize; }
            set { iconSize = value; Image = new Bitmap(value, value); }
        }

        public FlipOrientation Flip { get; set; }

        public double Rotation { get; set; }
    }
}
