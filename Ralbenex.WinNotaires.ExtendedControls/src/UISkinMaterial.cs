/*
 * Supplies a skin built mostly from fixed RGB colours: a blue main tool strip and title bar, a
 * very pale ribbon bar, a white navigation bar and window, and a yellow-to-orange gradient for the
 * selected navigation item. Only the app button colours go through ControlTools.ShadePixels. The
 * navigation font sizes come from GetBestFontSize on each read. Members left out keep the UISkin
 * defaults.
 */
using ZalsaRen.Common.Controls;
using Ralbenex.WinNotaires.ExtendedControls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Component-model tools show this display name, which differs from the class name.
    /// </summary>
    [DisplayName("Modern Decade")]
    public class UISkinMaterial : UISkin
    {

        /////////////////////////////////////////
        // Main TOOLBAR
        /////////////////////////////////////////
        public override Color MainToolStripTextColor { get { return Color.FromArgb(255, 255, 255); } }

        /// <summary>
        /// Equal top and bottom colours give the main tool strip a flat fill with no gradient, and
        /// the ribbon and title bars below do the same.
        /// </summary>
        public override Color MainToolStripTopColor { get { return Color.FromArgb(103, 119, 183); } }
        public override Color MainToolStripBottomColor { get { return Color.FromArgb(103, 119, 183); } }

        /////////////////////////////////////////
        // Ribbon bar
        /////////////////////////////////////////
        public override Color RibbonBarTextColor { get { return Color.FromArgb(2, 49, 155); } }

        public override Color RibbonBarTopColor { get { return Color.FromArgb(240, 245, 255); } }
        public override Color RibbonBarBottomColor { get { return Color.FromArgb(240, 245, 255); } }

        /// <summary>
        /// The ribbon border matches its fill, so no separate edge shows around the ribbon bar.
        /// </summary>
        public override Color RibbonBarBorderColor { get { return Color.FromArgb(240, 245, 255); } }
        /// <summary>
        /// Tool strip buttons in this library read this flag through UIOptions.Skin when their
        /// ImageIndex changes. With this skin active, they load the non-colour icon variant.
        /// </summary>
        public override bool RibbonBarColorFullIcons { get { return false; } }
            public override int RibbonBarImageSize { get { return 16;} }
        /////////////////////////////////////////
        // App button
        /////////////////////////////////////////
        public override Color AppButtonTopColor { get { return ControlTools.ShadePixels(Color.FromArgb(252, 231, 152), Color.White, 15); } }
        /// <summary>
        /// Both ends of the app button shade the warm base that NavigationBarSelectedTopColor uses
        /// unshaded, with the same step of 15, so the app button has a flat fill.
        /// </summary>
        public override Color AppButtonBottomColor { get { return ControlTools.ShadePixels(Color.FromArgb(252, 231, 152), Color.White, 15); } }
  

        /////////////////////////////////////////
        // TITLEBAR
        /////////////////////////////////////////
        public override Color TitleBarTextColor { get { return Color.White; } }
                /// <summary>
                /// The title bar fill is a lighter tone of the main tool strip's blue, with every
                /// RGB component higher; its text and border are white.
                /// </summary>
                public override Color TitleBarTopColor { get { return  Color.FromArgb(138, 156, 210); } }
        public override Color TitleBarBottomColor { get { return Color.FromArgb(138, 156, 210); } }
        public override FontStyle TitleBarFontStyle { get { return FontStyle.Bold; } }
        public override Color TitleBarBorderColor { get { return Color.White; } }

        /////////////////////////////////////////
        // NavigationBar
        /////////////////////////////////////////
        public override bool NavigationBarInnerShadow { get { return false; } }
        public override Color NavigationBarTitleTextColor { get { return Color.FromArgb(65, 81, 154); } }
        public override Color NavigationBarTextColor { get { return Color.FromArgb(0, 0, 0); } }
        public override Color NavigationBarTopColor { get { return Color.White; } }
        public override Color NavigationBarBottomColor { get { return Color.White; } }
        public override Color NavigationBarBorderColor { get { return Color.White; } }
        public override Color NavigationBarCounterBackColor { get { return Color.FromArgb(4, 59, 150); } }
        public override Color NavigationBarCounterTextColor { get { return Color.BlanchedAlmond; } }

        /// <summary>
        /// For the selected item, the top (252, 231, 152) and bottom (239, 157, 32) form a vertical
        /// gradient from pale yellow to orange. The border (219, 142, 16) is darker than both.
        /// </summary>
        public override Color NavigationBarSelectedBorderColor { get { return Color.FromArgb(219, 142, 16); } }
        public override Color NavigationBarSelectedTopColor { get { return Color.FromArgb(252, 231, 152);} }
        public override Color NavigationBarSelectedBottomColor { get { return Color.FromArgb(239, 157, 32); } }

        public override Color NavigationBarSelectedTextColor { get { return Color.FromArgb(0, 0, 0); } }
        /// <summary>
        /// Commands and tabs share GetBestFontSize, which is evaluated on every read, so both
        /// report the same value returned at the time of the read.
        /// </summary>
        public override int NavigationBarCommandsFontSize { get { return GetBestFontSize(); } }
        public override int NavigationBarTabsFontSize { get { return GetBestFontSize(); } }
        public override bool NavigationBarColorFullIcons { get { return true; } }
        public override bool NavigationBarTabsShowIcons { get { return true; } }
        public override bool NavigationBarCommandsShowIcons { get { return true; } }
        public override FontStyle NavigationBarTitleFontStyle { get { return FontStyle.Bold; } }

        /////////////////////////////////////////
        // WINDOW
        /////////////////////////////////////////
        public override Color WindowBackground { get { return Color.White; } }

        /////////////////////////////////////////
        // CONTROLS
        /////////////////////////////////////////
        public override Color ControlBorderColor { get { return Color.FromArgb(235, 237, 245); } }
                public override Color GroupHeaderColor { get { return Color.FromArgb(4, 59, 150); } }

    }
}
