/*
 * Defines one fixed look for the shared UISkin contract. Each override returns either a constant
 * or the result of a base-class call, and every member not overridden keeps what UISkin defines.
 * Nothing is stored and no call order is required, because each getter builds its value on every
 * read. The colors come as top and bottom pairs for each area, and several areas reuse the same
 * literal values. They stay independent settings, so editing one area never moves another.
 */
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// The DisplayNameAttribute carries a label that differs from the class name, so code that
    /// lists skins through this attribute shows that text rather than the type name.
    /// </summary>
    [System.ComponentModel.DisplayName("Live")]
    public class UISkinMSCRM : UISkin
    {
        /// <summary>
        /// Ribbon images are requested at 16, the same size the UISkinOffice and UISkinOffice15
        /// skins ask for, while UISkinModernBlud asks for 22.
        /// </summary>
        public override int RibbonBarImageSize
        {
            get
            {
                return 16;
            }
        }

        public override bool RibbonBarColorFullIcons
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Group headers use size 10, one below the navigation title size of 11 set further down.
        /// </summary>
        public override int GroupHeaderFontSize
        {
            get
            {
                return 10;
            }
        }

        public override bool NavigationBarTabsShowIcons
        {
            get
            {
                return true;
            }
        }

        public override bool TitleBarImageOnRight
        {
            get
            {
                return true;
            }
        }

        public override bool NavigationBarColorFullIcons
        {
            get
            {
                return true;
            }
        }

        public override int NavigationBarTitleFontSize
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Tab and command font sizes both call GetBestFontSize on the base class on every read
        /// instead of fixing a number here, so both follow whatever that method returns at the
        /// time.
        /// </summary>
        public override int NavigationBarTabsFontSize
        {
            get
            {
                return GetBestFontSize();
            }
        }

        public override int NavigationBarCommandsFontSize
        {
            get
            {
                return GetBestFontSize();
            }
        }

        /// <summary>
        /// The app button runs from (112,165,224) at the top to (13,102,185) at the bottom. Its
        /// border (35,124,214) lies between the two on every channel: 13&lt;35&lt;112,
        /// 102&lt;124&lt;165 and 185&lt;214&lt;224.
        /// </summary>
        public override System.Drawing.Color AppButtonTopColor
        {
            get
            {
                return Color.FromArgb(112, 165, 224);
            }
        }

        public override System.Drawing.Color AppButtonBottomColor
        {
            get
            {
                return Color.FromArgb(13, 102, 185);
            }
        }

        public override System.Drawing.Color AppButtonBorderColor
        {
            get
            {
                return Color.FromArgb(35, 124, 214);
            }
        }

        /// <summary>
        /// The main tool strip goes from (209,224,236) at the top to pure white at the bottom. Its
        /// text (40,40,40) is the same literal used for the ribbon bar text.
        /// </summary>
        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return System.Drawing.Color.FromArgb(209, 224, 236); }
        }

        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 255); }
        }

        public override System.Drawing.Color MainToolStripTextColor
        {
            get { return System.Drawing.Color.FromArgb(40, 40, 40); }
        }

        /// <summary>
        /// The ribbon bar reverses the tool strip order, with white at the top and (230,234,242) at
        /// the bottom, so the two strips meet white to white if drawn one under the other.
        /// </summary>
        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 255); }
        }

        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return System.Drawing.Color.FromArgb(230, 234, 242); }
        }

        public override System.Drawing.Color RibbonBarTextColor
        {
            get { return System.Drawing.Color.FromArgb(40, 40, 40); }
        }

        /// <summary>
        /// The title bar and navigation bar use the same top (231,235,239) and bottom (207,212,218)
        /// literals, and their borders share (165,172,180). These are typed separately, so changing
        /// one area leaves the other as it is.
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return System.Drawing.Color.FromArgb(231, 235, 239); }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return System.Drawing.Color.FromArgb(207, 212, 218); }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return System.Drawing.Color.FromArgb(85, 95, 112); }
        }

        public override System.Drawing.Color TitleBarBorderColor
        {
            get { return System.Drawing.Color.FromArgb(165, 172, 180); }
        }

        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return System.Drawing.Color.FromArgb(231, 235, 239); }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return System.Drawing.Color.FromArgb(207, 212, 218); }
        }

        public override bool NavigationBarShowNavigationTitle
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

        /// <summary>
        /// This is the only boolean in the class that returns false; every other flag here turns
        /// its option on.
        /// </summary>
        public override bool NavigationBarInnerShadow
        {
            get
            {
                return false;
            }
        }

        public override System.Drawing.Color NavigationBarSelectedTextColor
        {
            get { return System.Drawing.Color.Black; }
        }

        /// <summary>
        /// Selected top and bottom are both (165,206,238), so the two ends of the selected item
        /// match. The text is black, and the border (177,182,188) is close to, but not equal to,
        /// the navigation border (165,172,180).
        /// </summary>
        public override System.Drawing.Color NavigationBarSelectedTopColor
        {
            get { return System.Drawing.Color.FromArgb(165, 206, 238); }
        }

        public override System.Drawing.Color NavigationBarSelectedBottomColor
        {
            get { return System.Drawing.Color.FromArgb(165, 206, 238); }
        }

        public override System.Drawing.Color NavigationBarSelectedBorderColor
        {
            get { return System.Drawing.Color.FromArgb(177, 182, 188); }
        }

        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return System.Drawing.Color.FromArgb(165, 172, 180); }
        }
    }
}
