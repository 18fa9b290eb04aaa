/*
 * A tool strip button whose preferred size is always a square of 28 by 28, scaled for DPI,
 * whatever size the base class computes from its text and image.
 */
using ZalsaRen.Common.Controls;
using System.Windows.Forms;
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [ToolboxBitmap(typeof(ToolStripButton))]
    public class SmallToolStripButton : ClassicToolStripButton
    {
        public override Size GetPreferredSize(Size constrainingSize)
        {
            Size retVal = base.GetPreferredSize(constrainingSize);

            retVal.Width = ControlTools.DpiAdjustSize(28);
            retVal.Height = ControlTools.DpiAdjustSize(28);

            return retVal;
        }
    }
}
