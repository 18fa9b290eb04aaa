using System.Windows.Forms;
using System.Drawing;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Classe ToolStripButton affichant le logo Ralbenex.
    /// </summary>
    [ToolboxBitmap(typeof(ToolStripButton))]
    public class RalbenexLogoToolStripButton : ClassicToolStripButton
    {

        /// <summary>
        /// Retourne la dimension du boutton.
        /// </summary>
        public override Size GetPreferredSize(Size constrainingSize)
        {
            // Only the width is fixed, at 100 scaled for DPI; the height keeps the size the base
            // class works out.
            Size retVal = base.GetPreferredSize(constrainingSize);
            retVal.Width = ControlTools.DpiAdjustSize(100);
            return retVal;
        }

        /// <summary>
        /// Override qui trace le logo Ralbenex.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // On ne dessine pas le fond, ni les bords

            Rectangle bounds = this.Bounds;
            // Bounds are relative to the owner, so they are moved to the item's own origin at 0,0.
            bounds.Offset(-bounds.Left, -bounds.Top);

            Graphics g = e.Graphics;

            int marginBorder = ControlTools.DpiAdjustSize(6);
            // Leaves a 6-pixel margin, scaled for DPI, on every side of the logo.
            bounds.Inflate(-marginBorder, -marginBorder);

            Rectangle imageRect = bounds;

            // The resource getter hands back a new image on each read, which is why it is disposed
            // here.
            using (Image imageLogo = Properties.Resources.logoRalbenex)
            {
                imageRect = ControlTools.GetPictureRect(imageLogo, imageRect);
                // The logo is tinted with the skin's ribbon text color through its alpha channel.
                // It is stretched to the inner bounds, not to the aspect-fitted imageRect.
                ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, imageLogo, bounds, UIOptions.Skin.RibbonBarTextColor, ApplicationToolStripRenderer.SmoothImageMode.UseImageAlpha);
            }
        }
    }
}
