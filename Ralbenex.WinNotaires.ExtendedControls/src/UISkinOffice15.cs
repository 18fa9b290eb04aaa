/*
 * Builds a skin in which several areas have equal top and bottom colors. Two of these do it by
 * reading another property through a virtual call: MainToolStripBottomColor returns
 * MainToolStripTopColor, and RibbonBarBottomColor returns RibbonBarTopColor. A subclass that
 * overrides only the top color therefore moves both. Other shared values are separate literals:
 * (212,212,212) for control, ribbon and title borders, (0,114,198) for the app button and selected
 * tool strip text, (68,68,68) for ribbon, title and navigation text, and (225,225,225) for the
 * navigation border and selected item. The navigation counter background is Color.Empty.
 */
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [System.ComponentModel.DisplayName("Modern white")]
    public class UISkinOffice15 : UISkin
    {
        /// <summary>
        /// HighlightColor (125,162,206) is the same literal that UISkinNeo uses.
        /// </summary>
        public override Color HighlightColor
        {
            get { return Color.FromArgb(125, 162, 206); }
        }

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
            get { return Color.White; }
        }

        public override Color ControlBorderColor
        {
            get { return Color.FromArgb(212, 212, 212); }
        }

        public override Color GroupHeaderColor
        {
            get { return Color.FromArgb(102, 102, 102); }
        }

        /// <summary>
        /// Group headers use size 10 and (102,102,102), the same literal as the main tool strip
        /// text.
        /// </summary>
        public override int GroupHeaderFontSize
        {
            get
            {
                return 10;
            }
        }

        public override bool NavigationBarInnerShadow
        {
            get { return false; }
        }

        /// <summary>
        /// Navigation tab icons are off while command icons stay on.
        /// </summary>
        public override bool NavigationBarTabsShowIcons
        {
            get { return false; }
        }

        public override bool NavigationBarCommandsShowIcons
        {
            get { return true; }
        }

        /// <summary>
        /// Navigation titles are regular style and upper-cased, with no separators, drawn at size
        /// 10 in (68,68,68) as set further down.
        /// </summary>
        public override FontStyle NavigationBarTitleFontStyle
        {
            get
            {
                return FontStyle.Regular;
            }
        }

        public override bool NavigationBarTitleUpperCase
        {
            get
            {
                return true;
            }
        }

        public override bool NavigationBarTitleSeparators
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The selected tool strip entry is bold and (0,114,198), against (102,102,102) for the
        /// other entries.
        /// </summary>
        public override FontStyle MainToolStripSelectedFontStyle
        {
            get
            {
                return FontStyle.Bold;
            }
        }

        /// <summary>
        /// All three app button colors are the single value (0,114,198).
        /// </summary>
        public override System.Drawing.Color AppButtonTopColor
        {
            get { return Color.FromArgb(0, 114, 198); }
        }

        public override System.Drawing.Color AppButtonBottomColor
        {
            get { return Color.FromArgb(0, 114, 198); }
        }

        public override System.Drawing.Color AppButtonBorderColor
        {
            get { return Color.FromArgb(0, 114, 198); }
        }

        /// <summary>
        /// This is read through this.MainToolStripTopColor on every get, so it always returns
        /// whatever the top property yields, which here is (245,245,245). Declaring it before the
        /// top property has no effect on the result.
        /// </summary>
        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return this.MainToolStripTopColor; }
        }

        public override System.Drawing.Color MainToolStripTextColor
        {
            get { return Color.FromArgb(102, 102, 102); }
        }

        public override System.Drawing.Color MainToolStripSelectedTextColor
        {
            get { return Color.FromArgb(0, 114, 198); }
        }

        public override System.Drawing.Color RibbonBarBorderColor
        {
            get { return Color.FromArgb(212, 212, 212); }
        }

        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return Color.FromArgb(245, 245, 245); }
        }

        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// This mirrors RibbonBarTopColor the same way, so the ribbon is white at both ends unless
        /// a subclass changes the top.
        /// </summary>
        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return this.RibbonBarTopColor; }
        }

        public override System.Drawing.Color RibbonBarTextColor
        {
            get { return Color.FromArgb(68, 68, 68); }
        }

        /// <summary>
        /// The title bar is white at top and bottom with a (212,212,212) border and (68,68,68)
        /// text, in regular style at size 10 with the image on the right.
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return Color.White; }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return Color.White; }
        }

        public override System.Drawing.Color TitleBarBorderColor
        {
            get { return Color.FromArgb(212, 212, 212); }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return Color.FromArgb(68, 68, 68); }
        }

        public override bool TitleBarImageOnRight
        {
            get { return true; }
        }

        public override FontStyle TitleBarFontStyle
        {
            get { return FontStyle.Regular; }
        }

        public override int TitleBarFontSize
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// The navigation bar goes from white at the top to (245,245,245), the same value as the
        /// tool strip, with border (225,225,225).
        /// </summary>
        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return Color.White; }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return Color.FromArgb(245, 245, 245); }
        }

        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return Color.FromArgb(225, 225, 225); }
        }

        public override System.Drawing.Color NavigationBarTextColor
        {
            get { return Color.FromArgb(68, 68, 68); }
        }

        public override int NavigationBarTitleFontSize
        {
            get
            {
                return 10;
            }
        }

        public override System.Drawing.Color NavigationBarTitleTextColor
        {
            get { return Color.FromArgb(68, 68, 68); }
        }

        public override System.Drawing.Color NavigationBarSelectedTextColor
        {
            get { return Color.FromArgb(68, 68, 68); }
        }

        /// <summary>
        /// Selected top, bottom and border are all (225,225,225), matching the navigation bar
        /// border, so the selection shows no separate outline color.
        /// </summary>
        public override System.Drawing.Color NavigationBarSelectedTopColor
        {
            get { return Color.FromArgb(225, 225, 225); }
        }

        public override System.Drawing.Color NavigationBarSelectedBottomColor
        {
            get { return Color.FromArgb(225, 225, 225); }
        }
        public override System.Drawing.Color NavigationBarSelectedBorderColor
        {
            get { return Color.FromArgb(225, 225, 225); }
        }

        /// <summary>
        /// Color.Empty reports IsEmpty as true, which no FromArgb result does, so code reading this
        /// can tell it apart from a chosen color. How it is drawn depends on that code.
        /// </summary>
        public override System.Drawing.Color NavigationBarCounterBackColor
        {
            get
            {
                return Color.Empty;
            }
        }

        /// <summary>
        /// The counter text (42,141,212) is a literal of its own, not tied to the app button's
        /// (0,114,198).
        /// </summary>
        public override System.Drawing.Color NavigationBarCounterTextColor
        {
            get
            {
                return Color.FromArgb(42, 141, 212);
            }
        }
    }
}
