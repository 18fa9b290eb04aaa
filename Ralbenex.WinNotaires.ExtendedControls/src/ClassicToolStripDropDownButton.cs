/*
 * Wraps the animated drop-down button so that an icon can be picked by index. Setting ImageIndex
 * loads the matching picture from ImageProvider, and the current skin's RibbonBarColorFullIcons
 * flag chooses the colour or the plain variant.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Creates own design to meet our requirements
    /// </summary>
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    [System.Drawing.ToolboxBitmap(typeof(ToolStripDropDownButton))]
    [System.ComponentModel.DefaultProperty("Items")]
    public class ClassicToolStripDropDownButton: AnimatedToolStripDropDownButton
    {
        public override Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        private int _imageIndex = -1;
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                // Only a changed index reloads the picture, so a later skin change leaves the
                // loaded icon as it is. The field starts at -1, so assigning -1 first does
                // nothing.
                if (_imageIndex != value)
                {
                    _imageIndex = value;
                    base.ImageIndex = value;
                    base.Image = ImageProvider.GetImage(ImageIndex,UIOptions.Skin.RibbonBarColorFullIcons);
                }
            }
        }
    }
}
