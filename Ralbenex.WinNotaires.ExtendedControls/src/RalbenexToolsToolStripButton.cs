/*
 * Defines an icon-only drop-down button that starts with a fixed icon index. The constructor sets
 * ImageIndex, which loads the picture from ImageProvider using the skin's RibbonBarColorFullIcons
 * flag, and DisplayStyle is pinned to Image.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;
using ZalsaRen.Common.Controls;
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Creates own design to meet our requirements
    /// </summary>
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    [System.Drawing.ToolboxBitmap(typeof(ToolStripButton))]
    [System.ComponentModel.DefaultProperty("Items")]
    public class RalbenexToolsToolStripButton : AnimatedToolStripDropDownButton
    {
        public RalbenexToolsToolStripButton()
            : base()
        {
            // The field starts at -1, so this assignment is a change and loads the picture
            // straight away.
            this.ImageIndex = 88;
            DisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        /// <summary>
        /// Both accessors ignore the requested style, so neither designer nor code settings can
        /// make this button show text.
        /// </summary>
        public override ToolStripItemDisplayStyle DisplayStyle
        {
            get
            {
                return ToolStripItemDisplayStyle.Image;
            }
            set
            {
                base.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        }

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
                // An unchanged index is skipped, so the picture is not reloaded when the skin
                // changes.
                if (_imageIndex != value)
                {
                    _imageIndex = value;
                    base.ImageIndex = value;
                    base.Image = ImageProvider.GetImage(ImageIndex, UIOptions.Skin.RibbonBarColorFullIcons);
                }
            }
        }
    }
}
