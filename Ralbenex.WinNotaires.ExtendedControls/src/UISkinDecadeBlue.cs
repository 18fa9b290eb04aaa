/*
 * Supplies a blue skin in which most colours come from one reference colour. Strong areas such as
 * the title bar, main tool strip, selected navigation item and group headers return that colour
 * directly. Softer areas pass it with white and a step number to ControlTools.ShadePixels. Every
 * getter computes its value on each read, so nothing is cached. A few borders and texts use fixed
 * RGB values instead, and members not overridden keep the UISkin defaults.
 */
using ZalsaRen.Common.Controls;
using Ralbenex.WinNotaires.ExtendedControls;
using System.ComponentModel;
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Component-model tools show this name for the skin in place of the class name.
    /// </summary>
    [DisplayName("Bleu Decade")]
    public class UISkinDecadeBlue : UISkin
    {
        /// <summary>
        /// Changing this one value recolours every member below that returns it or shades it; the
        /// fixed RGB members are unaffected.
        /// </summary>
        private Color _clrRef = Color.FromArgb(60, 100, 160); // bluish

        /////////////////////////////////////////
        // NAVIGATION BAR
        /////////////////////////////////////////
        public override bool NavigationBarSelectionGlow { get { return false; } }
        public override bool NavigationBarTitleSeparators { get { return true; } }
        public override bool NavigationBarTabsShowIcons { get { return false; } }
        public override bool NavigationBarCommandsShowIcons { get { return false; } }

        /////////////////////////////////////////
        // Ribbon bar
        /////////////////////////////////////////
        public override Color RibbonBarTopColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 15); } }
        /// <summary>
        /// Top and bottom get the same shade, so the ribbon bar has a flat fill rather than a
        /// gradient. The window background and the navigation bar use the same step of 15.
        /// </summary>
        public override Color RibbonBarBottomColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 15); } }
        public override bool NavigationBarInnerShadow { get { return false; } }
            public override int RibbonBarImageSize { get { return 22;} }
        ///////////////////////////////
        // NavigationBar
        /////////////////////////////////////////
        public override bool NavigationBarTitleUpperCase { get { return true; } }
        public override FontStyle NavigationBarTitleFontStyle { get { return FontStyle.Bold; } }
        public override Color NavigationBarTitleTextColor { get { return _clrRef; } }
        public override int NavigationBarTitleFontSize { get { return 10; } }
        public override bool NavigationBarColorFullIcons { get { return false; } }
        /// <summary>
        /// The app button uses step 80 for its border, top and bottom alike, unlike the step of 15
        /// used by the ribbon and navigation bars.
        /// </summary>
        public override Color AppButtonBorderColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 80); } }
        public override Color AppButtonTopColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 80); } }
        public override Color AppButtonBottomColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 80); } }
        public override Color NavigationBarSelectedTopColor { get { return _clrRef; } }
        public override Color NavigationBarSelectedBottomColor { get { return _clrRef; } }
        public override Color NavigationBarSelectedBorderColor { get { return _clrRef; } }
        public override Color GroupHeaderColor { get { return _clrRef; } }
        public override Color MainToolStripTopColor { get { return _clrRef; } }
        public override Color MainToolStripBottomColor { get { return _clrRef; } }
        public override Color TitleBarTopColor { get { return _clrRef; } }
        public override Color TitleBarBottomColor { get { return _clrRef; } }
        public override Color NavigationBarTopColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 15); } }
        public override Color NavigationBarBottomColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 15); } }
        public override Color NavigationBarBorderColor { get { return ControlTools.ShadePixels(_clrRef, Color.White, 15); } }
        ////////////////////////////////////////
        // Modify Colors
        ////////////////////////////////////////
        public override Color NavigationBarSelectedTextColor { get { return Color.White; } }

        /// <summary>
        /// The white title text is drawn over a title bar whose TitleBarTopColor and
        /// TitleBarBottomColor are the reference colour itself.
        /// </summary>
        public override Color TitleBarTextColor { get { return Color.FromArgb(255, 255, 255); } }

        public override Color TitleBarBorderColor { get { return Color.FromArgb(192, 191, 197); } }
        public override bool TitleBarImageOnRight { get { return true; } }

        public override Color RibbonBarBorderColor { get { return Color.FromArgb(172, 171, 177); } }
        public override Color WindowBackground { get { return ControlTools.ShadePixels(_clrRef,Color.White, 15); } }
        public override Color ControlBorderColor { get { return Color.FromArgb(235, 237, 245); } }
    }
}
