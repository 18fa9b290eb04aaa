/*
 * Defines a drop-down button that always shows text only. DisplayStyle ignores any assigned value
 * and both reports and sets Text, while the constructor adds nothing to the base setup.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Creates own design to meet our requirements
    /// </summary>
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    [System.Drawing.ToolboxBitmap(typeof(ToolStripButton))]
    [System.ComponentModel.DefaultProperty("Items")]
    public class UserToolStripButton : AnimatedToolStripDropDownButton
    {
        public UserToolStripButton()
            : base()
        {
        }

        /// <summary>
        /// Pinning both accessors stops designer settings from giving this button an icon display.
        /// </summary>
        public override ToolStripItemDisplayStyle DisplayStyle
        {
            get
            {
                return ToolStripItemDisplayStyle.Text;
            }
            set
            {
                base.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }
    }
}
