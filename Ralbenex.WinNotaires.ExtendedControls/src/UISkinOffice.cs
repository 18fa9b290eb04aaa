/*
 * Overrides UISkin with a small set of constants: two icon options, the inner shadow flag, the
 * window background, and colors for the app button, main tool strip, ribbon bar, title bar and
 * navigation bar. The ribbon bar and navigation bar share the same top, bottom and border
 * literals. The app button top matches the title bar top. Each of these is typed separately, so
 * keeping them equal means editing both. The title bar border, navigation text and selected-item
 * colors are not overridden and come from UISkin.
 */
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [System.ComponentModel.DisplayName("Light blue")]
    public class UISkinOffice : UISkin
    {
        /// <summary>
        /// Ribbon icons are full color at size 16.
        /// </summary>
        public override bool RibbonBarColorFullIcons
        {
            get
            {
                return true;
            }
        }

        public override int RibbonBarImageSize
        {
            get
            {
                return 16;
            }
        }

        public override Color WindowBackground
        {
            get { return Color.FromArgb(244, 248, 253); }
        }

        /// <summary>
        /// The inner shadow is off and tab icons are on; command icons are left to UISkin.
        /// </summary>
        public override bool NavigationBarInnerShadow
        {
            get { return false; }
        }

        public override bool NavigationBarTabsShowIcons
        {
            get { return true; }
        }

        /// <summary>
        /// The app button steps down from (78,145,240) at the top to (58,119,203) at the bottom and
        /// (32,73,160) at the border, falling on every channel at each step.
        /// </summary>
        public override System.Drawing.Color AppButtonTopColor
        {
            get { return Color.FromArgb(78, 145, 240); }
        }

        public override System.Drawing.Color AppButtonBottomColor
        {
            get { return Color.FromArgb(58, 119, 203); }
        }

        public override System.Drawing.Color AppButtonBorderColor
        {
            get { return Color.FromArgb(32, 73, 160); }
        }

        /// <summary>
        /// The main tool strip's top (209,223,235) is lower on every channel than its bottom
        /// (235,247,255). Its text is (65,87,115).
        /// </summary>
        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return Color.FromArgb(209, 223, 235); }
        }

        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return Color.FromArgb(235, 247, 255); }
        }

        public override System.Drawing.Color MainToolStripTextColor
        {
            get { return Color.FromArgb(65, 87, 115); }
        }

        public override System.Drawing.Color RibbonBarBorderColor
        {
            get { return Color.FromArgb(182, 186, 191); }
        }

        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return Color.FromArgb(245, 250, 255); }
        }

        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return Color.FromArgb(216, 228, 242); }
        }

        public override System.Drawing.Color RibbonBarTextColor
        {
            get { return Color.FromArgb(30, 57, 91); }
        }

        /// <summary>
        /// The title bar top (78,145,240) is the same literal as the app button top. Its bottom is
        /// (72,139,223) and its text (240,250,255).
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return Color.FromArgb(78, 145, 240); }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return Color.FromArgb(72, 139, 223); }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return Color.FromArgb(240, 250, 255); }
        }

        /// <summary>
        /// The navigation bar uses the same (245,250,255) over (216,228,242) pair and (182,186,191)
        /// border as the ribbon bar.
        /// </summary>
        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return Color.FromArgb(245, 250, 255); }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return Color.FromArgb(216, 228, 242); }
        }

        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return Color.FromArgb(182, 186, 191); }
        }
    }
}
