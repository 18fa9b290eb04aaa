/*
 * Supplies ToolStripProfessionalRenderer colours from the RalbenexContextMenuStrip section of
 * StyleManager.Style. Each getter reads that section again on every call, so a paint uses whatever
 * style StyleManager.Style holds at that moment. Nothing here checks for null or Color.Empty, so
 * the style values pass through unchanged.
 */
using System.Windows.Forms;
using System.Drawing;
using Ralbenex.Common.WinUI;

namespace Ralbenex.Common.WinUI.Rendering
{
    /// <summary>
    /// Pass an instance to a ToolStripProfessionalRenderer constructor so that its painting takes
    /// these colours.
    /// </summary>
    public class RalbenexColorTable : ProfessionalColorTable
    {
        public override Color ToolStripBorder
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ToolStripBorderColor; }
        }
        public override Color SeparatorDark
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.SeparatorDarkColor; }
        }
        public override Color SeparatorLight
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.SeparatorLigthColor; }
        }
        /// <summary>
        /// MenuItemSelected and MenuItemBorder give the fill and outline of a highlighted menu
        /// item.
        /// </summary>
        public override Color MenuItemSelected
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.MenuItemSelectedColor; }
        }
        public override Color MenuBorder
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.MenuBorderColor; }
        }
        public override Color MenuItemBorder
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.MenuItemBorderColor; }
        }
        /// <summary>
        /// Begin, Middle and End form the gradient painted behind the image column of drop-down
        /// menus.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ImageMarginGradientBeginColor; }
        }
        public override Color ImageMarginGradientMiddle
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ImageMarginGradientMiddleColor; }
        }
        public override Color ImageMarginGradientEnd
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ImageMarginGradientEndColor; }
        }
        /// <summary>
        /// These three colours make up the toolbar background gradient.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ToolStripGradientBeginColor; }
        }
        public override Color ToolStripGradientMiddle
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ToolStripGradientMiddleColor; }
        }
        public override Color ToolStripGradientEnd
        {
            get { return StyleManager.Style.RalbenexContextMenuStrip.ToolStripGradientEndColor; }
        }
        /// <summary>
        /// This colour is fixed and does not follow the style.
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get { return Color.White; }
        }
    }
}
