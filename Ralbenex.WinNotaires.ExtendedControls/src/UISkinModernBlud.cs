/*
 * Derives most of a skin from one reference color held in _clrRef. The title bar, main tool strip,
 * group headers, navigation title text and selected navigation item all return it directly. The
 * three app button colors pass it, with white and 80, to ControlTools.ShadePixels. Every getter
 * reads the field at call time, so changing its initializer recolors all of these together. The
 * ribbon and navigation bar backgrounds and the borders stay fixed literals, and members not
 * overridden keep the UISkin defaults.
 */
using ZalsaRen.Common.Controls;
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [System.ComponentModel.DisplayName("Bleu Moderne")]
    public class UISkinModernBlud : UISkin
    {
        /// <summary>
        /// Only its initializer assigns this private field; nothing in the class writes it later,
        /// so each instance keeps (60,100,160). Nine properties return it directly and three pass
        /// it to ShadePixels.
        /// </summary>
        private Color _clrRef = Color.FromArgb(60, 100, 160);

        /// <summary>
        /// Glow, title separators, tab icons and command icons are all switched off for the
        /// navigation bar.
        /// </summary>
        public override bool NavigationBarSelectionGlow
        {
            get { return false; }
        }

        public override bool NavigationBarTitleSeparators
        {
            get
            {
                return false;
            }
        }

        public override bool NavigationBarTabsShowIcons
        {
            get
            {
                return false;
            }
        }

        public override bool NavigationBarCommandsShowIcons
        {
            get
            {
                return false;
            }
        }

        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return System.Drawing.Color.FromArgb(254, 254, 254); }
        }

        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return System.Drawing.Color.FromArgb(238, 238, 242); }
        }

        public override bool NavigationBarInnerShadow
        {
            get { return false; }
        }

        /// <summary>
        /// Ribbon images are requested at 22, larger than the 16 that UISkinMSCRM, UISkinOffice and
        /// UISkinOffice15 use.
        /// </summary>
        public override int RibbonBarImageSize
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Navigation titles are upper-cased, drawn in regular style at size 11 and colored with
        /// _clrRef, which ties them to the title bar and tool strip color.
        /// </summary>
        public override bool NavigationBarTitleUpperCase
        {
            get
            {
                return true;
            }
        }

        public override FontStyle NavigationBarTitleFontStyle
        {
            get
            {
                return FontStyle.Regular;
            }
        }

        public override Color NavigationBarTitleTextColor
        {
            get { return _clrRef; }
        }

        public override int NavigationBarTitleFontSize
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// The control border and the navigation bar border share the literal (184,186,200) but are
        /// separate values, so editing one does not move the other.
        /// </summary>
        public override System.Drawing.Color ControlBorderColor
        {
            get { return System.Drawing.Color.FromArgb(184, 186, 200); }
        }

        public override bool NavigationBarColorFullIcons
        {
            get { return true; }
        }

        /// <summary>
        /// Border, top and bottom all make the same ShadePixels call with the same arguments on
        /// every read. They can differ only if that method returns different results for equal
        /// input.
        /// </summary>
        public override System.Drawing.Color AppButtonBorderColor
        {
            get { return ControlTools.ShadePixels(_clrRef, Color.White, 80); }
        }

        public override System.Drawing.Color AppButtonTopColor
        {
            get { return ControlTools.ShadePixels(_clrRef, Color.White, 80); }
        }

        public override System.Drawing.Color AppButtonBottomColor
        {
            get { return ControlTools.ShadePixels(_clrRef, Color.White, 80); }
        }

        /// <summary>
        /// Selected top, bottom and border all return _clrRef, so the selected item's fill and
        /// outline use the same color. Its text is set to white further down.
        /// </summary>
        public override System.Drawing.Color NavigationBarSelectedTopColor
        {
            get { return _clrRef; }
        }

        public override System.Drawing.Color NavigationBarSelectedBottomColor
        {
            get { return _clrRef; }
        }

        public override System.Drawing.Color NavigationBarSelectedBorderColor
        {
            get { return _clrRef; }
        }

        public override System.Drawing.Color GroupHeaderColor
        {
            get { return _clrRef; }
        }

        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return _clrRef; }
        }

        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return _clrRef; }
        }

        /// <summary>
        /// The title bar top and bottom are both _clrRef, with white text (255,255,255) and a
        /// separate border literal (192,191,197).
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return _clrRef; }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return _clrRef; }
        }

        /// <summary>
        /// The navigation bar top and bottom are both (240,240,242), so its two ends match.
        /// </summary>
        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return System.Drawing.Color.FromArgb(240, 240, 242); }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return System.Drawing.Color.FromArgb(240, 240, 242); }
        }

        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return System.Drawing.Color.FromArgb(184, 186, 200); }
        }

        public override System.Drawing.Color NavigationBarSelectedTextColor
        {
            get { return System.Drawing.Color.White; }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 255); }
        }

        public override System.Drawing.Color TitleBarBorderColor
        {
            get { return System.Drawing.Color.FromArgb(192, 191, 197); }
        }

        public override bool TitleBarImageOnRight
        {
            get { return true; }
        }

        /// <summary>
        /// The ribbon border (172,171,177) is a literal unrelated to _clrRef, like the ribbon top
        /// and bottom colors above.
        /// </summary>
        public override System.Drawing.Color RibbonBarBorderColor
        {
            get { return System.Drawing.Color.FromArgb(172, 171, 177); }
        }
    }
}
