/*
 * A tool strip menu item whose drop-down is a ToolStripDropDownMenuEx built from this item and
 * true.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [ToolboxBitmap(typeof(ToolStripMenuItem))]
    public class ClassicToolStripMenuItem : ToolStripMenuItem
    {
        protected override ToolStripDropDown CreateDefaultDropDown()
        {
            return new ToolStripDropDownMenuEx(this, true);
        }
    }
}
