/*
 * Builds a skin whose app button takes its colors from the main tool strip. AppButtonTopColor
 * returns MainToolStripTopColor, and both AppButtonBottomColor and AppButtonBorderColor return
 * MainToolStripBottomColor. With the values here the button runs from (58,58,58) to (16,16,16)
 * with a (16,16,16) border. NavigationBarBorderColor likewise returns ControlBorderColor,
 * (200,200,202). These reads go through virtual properties on this, so a subclass that overrides
 * the source changes the dependent color too. The rest are constants, and anything not overridden
 * comes from UISkin.
 */
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [System.ComponentModel.DisplayName("Green desktop")]
    public class UISkinTlw : UISkin
    {
        /// <summary>
        /// The forwarded colors are read afresh on every get, so the button and the tool strip
        /// cannot fall out of step.
        /// </summary>
        public override System.Drawing.Color AppButtonBottomColor
        {
            get { return this.MainToolStripBottomColor; }
        }

        public override System.Drawing.Color AppButtonTopColor
        {
            get { return this.MainToolStripTopColor; }
        }

        public override System.Drawing.Color AppButtonBorderColor
        {
            get { return this.MainToolStripBottomColor; }
        }

        /// <summary>
        /// The counter background (96,96,96) equals the title bar bottom but is typed separately.
        /// </summary>
        public override Color NavigationBarCounterBackColor
        {
            get
            {
                return Color.FromArgb(96, 96, 96);
            }
        }

        public override bool TitleBarImageOnRight
        {
            get { return true; }
        }

        /// <summary>
        /// Navigation titles use size 10 and are upper-cased, drawn in (119,119,119).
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
        /// The inner shadow is off; navigation tab icons are also turned off at the end of the
        /// class.
        /// </summary>
        public override bool NavigationBarInnerShadow
        {
            get { return false; }
        }

        public override System.Drawing.Color GroupHeaderColor
        {
            get { return Color.FromArgb(95, 108, 98); }
        }

        public override System.Drawing.Color ControlBorderColor
        {
            get { return Color.FromArgb(200, 200, 202); }
        }

        /// <summary>
        /// The window background (245,246,244) differs from the control border (200,200,202), which
        /// also serves as the navigation border.
        /// </summary>
        public override System.Drawing.Color WindowBackground
        {
            get { return Color.FromArgb(245, 246, 244); }
        }

        /// <summary>
        /// The main tool strip runs from (58,58,58) to (16,16,16) with text (215,219,236). These
        /// two colors also feed the app button.
        /// </summary>
        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return Color.FromArgb(58, 58, 58); }
        }

        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return Color.FromArgb(16, 16, 16); }
        }

        public override System.Drawing.Color MainToolStripTextColor
        {
            get { return Color.FromArgb(215, 219, 236); }
        }

        /// <summary>
        /// The ribbon runs from (125,196,0) to (72,145,22): red and green drop while blue rises
        /// from 0 to 22.
        /// </summary>
        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return Color.FromArgb(125, 196, 0); }
        }

        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return Color.FromArgb(72, 145, 22); }
        }

        public override System.Drawing.Color RibbonBarTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The ribbon border (12,31,90) is the same literal UISkinNeo uses for its ribbon border.
        /// </summary>
        public override System.Drawing.Color RibbonBarBorderColor
        {
            get { return Color.FromArgb(12, 31, 90); }
        }

        /// <summary>
        /// The navigation bar goes from (238,244,238) at the top to white at the bottom, so its top
        /// is the lower value, unlike the ribbon pair.
        /// </summary>
        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return Color.FromArgb(238, 244, 238); }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        public override System.Drawing.Color NavigationBarTextColor
        {
            get { return Color.FromArgb(24, 24, 24); }
        }

        public override System.Drawing.Color NavigationBarTitleTextColor
        {
            get { return Color.FromArgb(119, 119, 119); }
        }

        public override System.Drawing.Color NavigationBarSelectedTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The selected item runs from (119,190,2) to (77,150,20) with border (66,120,17) and white
        /// text. It is close to, but not equal to, the ribbon pair.
        /// </summary>
        public override System.Drawing.Color NavigationBarSelectedTopColor
        {
            get { return Color.FromArgb(119, 190, 2); }
        }

        public override System.Drawing.Color NavigationBarSelectedBottomColor
        {
            get { return Color.FromArgb(77, 150, 20); }
        }

        public override System.Drawing.Color NavigationBarSelectedBorderColor
        {
            get { return Color.FromArgb(66, 120, 17); }
        }

        /// <summary>
        /// This forwards to ControlBorderColor on each read, so any change to the control border
        /// also recolors the navigation border.
        /// </summary>
        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return this.ControlBorderColor; }
        }

        /// <summary>
        /// The title bar runs from (128,128,128) to (96,96,96) with white text. Its border
        /// (194,195,199) is the same literal UISkinNeo uses for its title border.
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return Color.FromArgb(128, 128, 128); }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return Color.FromArgb(96, 96, 96); }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return Color.White; }
        }

        public override System.Drawing.Color TitleBarBorderColor
        {
            get { return Color.FromArgb(194, 195, 199); }
        }

        public override bool NavigationBarTabsShowIcons
        {
            get { return false; }
        }
    }
}
