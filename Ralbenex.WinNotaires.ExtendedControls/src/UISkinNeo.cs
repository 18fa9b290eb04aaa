/*
 * Fixes a complete skin by overriding UISkin members with constants: texture and shadow flags,
 * navigation and title options, and top, bottom, border and text colors for each bar. Many values
 * repeat across areas as separate literals. For example, (32,32,40) serves the app button, both
 * main tool strip colors and the navigation bar bottom. The ribbon bar's top and bottom pair is
 * reused for the selected navigation item. Each getter returns its value on every read with no
 * stored state, and members not overridden fall back to UISkin.
 */
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [System.ComponentModel.DisplayName("Neo concept")]
    public class UISkinNeo : UISkin
    {
        /// <summary>
        /// HighlightColor (125,162,206) is the same literal UISkinOffice15 uses.
        /// </summary>
        public override Color HighlightColor
        {
            get { return Color.FromArgb(125, 162, 206); }
        }

        /// <summary>
        /// Texture is on for the navigation and ribbon bars and off for the title bar. How a
        /// texture is drawn is up to the code that reads these flags.
        /// </summary>
        public override bool NavigationBarHasTexture
        {
            get { return true; }
        }

        public override bool RibbonBarHasTexture
        {
            get { return true; }
        }

        public override bool TitleBarHasTexture
        {
            get { return false; }
        }

        /// <summary>
        /// The inner shadow is on here, while UISkinMSCRM, UISkinModernBlud, UISkinOffice,
        /// UISkinOffice15 and UISkinTlw all return false.
        /// </summary>
        public override bool NavigationBarInnerShadow
        {
            get { return true; }
        }

        /// <summary>
        /// The counter background (75,115,178) sits between the ribbon's top (89,119,182) and
        /// bottom (59,89,152) on every channel.
        /// </summary>
        public override Color NavigationBarCounterBackColor
        {
            get
            {
                return Color.FromArgb(75, 115, 178);
            }
        }

        public override bool TitleBarImageOnRight
        {
            get { return true; }
        }

        /// <summary>
        /// Navigation titles use size 10 and are upper-cased, drawn in (148,175,215) as set further
        /// down.
        /// </summary>
        public override int NavigationBarTitleFontSize
        {
            get
            {
                return 10;
            }
        }

        public override bool NavigationBarTitleUpperCase
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// GroupHeaderColor equals RibbonBarBottomColor and NavigationBarSelectedBottomColor at
        /// (59,89,152). Each is typed separately, so all three must be edited to keep them
        /// matching.
        /// </summary>
        public override System.Drawing.Color GroupHeaderColor
        {
            get { return Color.FromArgb(59, 89, 152); }
        }

        public override System.Drawing.Color ControlBorderColor
        {
            get { return Color.FromArgb(190, 190, 196); }
        }

        public override System.Drawing.Color WindowBackground
        {
            get { return Color.FromArgb(252, 252, 253); }
        }

        /// <summary>
        /// The app button's bottom, top and border are all (32,32,40), as are both main tool strip
        /// colors and the navigation bar bottom, so these areas have matching ends.
        /// </summary>
        public override System.Drawing.Color AppButtonBottomColor
        {
            get { return Color.FromArgb(32, 32, 40); }
        }

        public override System.Drawing.Color AppButtonTopColor
        {
            get { return Color.FromArgb(32, 32, 40); }
        }

        public override System.Drawing.Color AppButtonBorderColor
        {
            get { return Color.FromArgb(32, 32, 40); }
        }

        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return Color.FromArgb(32, 32, 40); }
        }

        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return Color.FromArgb(32, 32, 40); }
        }

        /// <summary>
        /// The tool strip text (220,220,229) has high channel values set against the (32,32,40)
        /// tool strip background.
        /// </summary>
        public override System.Drawing.Color MainToolStripTextColor
        {
            get { return Color.FromArgb(220, 220, 229); }
        }

        /// <summary>
        /// The ribbon bar runs from (89,119,182) at the top to (59,89,152) at the bottom, and each
        /// channel drops by exactly 30.
        /// </summary>
        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return Color.FromArgb(59, 89, 152); }
        }

        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return Color.FromArgb(89, 119, 182); }
        }

        public override System.Drawing.Color RibbonBarTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The ribbon border (12,31,90) is the same literal that UISkinTlw uses for its ribbon
        /// border.
        /// </summary>
        public override System.Drawing.Color RibbonBarBorderColor
        {
            get { return Color.FromArgb(12, 31, 90); }
        }

        /// <summary>
        /// The navigation bar goes from (56,56,69) at the top to (32,32,40) at the bottom. Its
        /// border and the selected-item border are both (65,66,72).
        /// </summary>
        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return Color.FromArgb(56, 56, 69); }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return Color.FromArgb(32, 32, 40); }
        }

        public override System.Drawing.Color NavigationBarTextColor
        {
            get { return Color.FromArgb(218, 226, 234); }
        }

        public override System.Drawing.Color NavigationBarTitleTextColor
        {
            get { return Color.FromArgb(148, 175, 215); }
        }

        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return Color.FromArgb(65, 66, 72); }
        }

        public override System.Drawing.Color NavigationBarSelectedTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The selected item reuses the ribbon pair, (89,119,182) over (59,89,152), with white
        /// text.
        /// </summary>
        public override System.Drawing.Color NavigationBarSelectedTopColor
        {
            get { return Color.FromArgb(89, 119, 182); }
        }

        public override System.Drawing.Color NavigationBarSelectedBottomColor
        {
            get { return Color.FromArgb(59, 89, 152); }
        }

        public override System.Drawing.Color NavigationBarSelectedBorderColor
        {
            get { return Color.FromArgb(65, 66, 72); }
        }

        /// <summary>
        /// The title bar runs from (247,248,249) to (231,233,234) with text (82,82,102). Its border
        /// (194,195,199) is the same literal UISkinTlw uses for its title border.
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return Color.FromArgb(247, 248, 249); }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return Color.FromArgb(231, 233, 234); }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return Color.FromArgb(82, 82, 102); }
        }

        public override System.Drawing.Color TitleBarBorderColor
        {
            get { return Color.FromArgb(194, 195, 199); }
        }

        /// <summary>
        /// Icons are shown on both navigation tabs and navigation commands.
        /// </summary>
        public override bool NavigationBarTabsShowIcons
        {
            get
            {
                return true;
            }
        }

        public override bool NavigationBarCommandsShowIcons
        {
            get
            {
                return true;
            }
        }
    }
}
