/*
 * Sets a full palette for UISkin through constant overrides. It covers the group header, control
 * border and window background, then top, bottom, border and text colors for the app button, main
 * tool strip, ribbon bar, navigation bar and title bar. Each getter returns its value on every
 * read and shares no state. Only two booleans change: the title bar image goes on the right and
 * navigation tabs lose their icons. Fonts, sizes and all other flags come from UISkin.
 */
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [System.ComponentModel.DisplayName("Pale day")]
    public class UISkinObnodex : UISkin
    {
        public override System.Drawing.Color GroupHeaderColor
        {
            get { return Color.FromArgb(128, 128, 133); }
        }

        public override Color ControlBorderColor
        {
            get { return Color.FromArgb(163, 163, 163); }
        }

        /// <summary>
        /// The window background is pure white (255,255,255), the same as the ribbon top.
        /// </summary>
        public override Color WindowBackground
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The app button runs from (121,158,210) at the top to (68,116,185) at the bottom. Its
        /// border (38,64,101) is lower than both on every channel.
        /// </summary>
        public override System.Drawing.Color AppButtonTopColor
        {
            get { return Color.FromArgb(121, 158, 210); }
        }

        public override System.Drawing.Color AppButtonBottomColor
        {
            get { return Color.FromArgb(68, 116, 185); }
        }

        public override System.Drawing.Color AppButtonBorderColor
        {
            get { return Color.FromArgb(38, 64, 101); }
        }

        /// <summary>
        /// The main tool strip's top (222,224,239) and bottom (222,224,237) differ only in blue, by
        /// 2. Its text is (32,45,64).
        /// </summary>
        public override System.Drawing.Color MainToolStripTopColor
        {
            get { return Color.FromArgb(222, 224, 239); }
        }

        public override System.Drawing.Color MainToolStripBottomColor
        {
            get { return Color.FromArgb(222, 224, 237); }
        }

        public override System.Drawing.Color MainToolStripTextColor
        {
            get { return Color.FromArgb(32, 45, 64); }
        }

        public override System.Drawing.Color RibbonBarTopColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        public override System.Drawing.Color RibbonBarBottomColor
        {
            get { return Color.FromArgb(239, 239, 247); }
        }

        /// <summary>
        /// The counter background (58,124,190) is declared among the ribbon colors but belongs to
        /// the navigation bar.
        /// </summary>
        public override System.Drawing.Color NavigationBarCounterBackColor
        {
            get { return Color.FromArgb(58, 124, 190); }
        }

        /// <summary>
        /// Ribbon text (28,84,160) is drawn on a ribbon that runs from white to (239,239,247), with
        /// border (190,190,198).
        /// </summary>
        public override System.Drawing.Color RibbonBarTextColor
        {
            get { return Color.FromArgb(28, 84, 160); }
        }

        public override System.Drawing.Color RibbonBarBorderColor
        {
            get { return Color.FromArgb(190, 190, 198); }
        }

        public override System.Drawing.Color NavigationBarTopColor
        {
            get { return Color.FromArgb(254, 252, 255); }
        }

        public override System.Drawing.Color NavigationBarBottomColor
        {
            get { return Color.FromArgb(238, 236, 241); }
        }

        /// <summary>
        /// Navigation text is pure black and navigation titles are (102,109,115).
        /// </summary>
        public override System.Drawing.Color NavigationBarTextColor
        {
            get { return Color.FromArgb(0, 0, 0); }
        }

        public override System.Drawing.Color NavigationBarTitleTextColor
        {
            get { return Color.FromArgb(102, 109, 115); }
        }

        public override System.Drawing.Color NavigationBarBorderColor
        {
            get { return Color.FromArgb(180, 175, 179); }
        }

        public override System.Drawing.Color NavigationBarSelectedTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The selected item runs from (164,159,193) to (140,138,139) with white text. Its border
        /// (200,198,201) is higher on every channel than both fill colors.
        /// </summary>
        public override System.Drawing.Color NavigationBarSelectedTopColor
        {
            get { return Color.FromArgb(164, 159, 193); }
        }

        public override System.Drawing.Color NavigationBarSelectedBottomColor
        {
            get { return Color.FromArgb(140, 138, 139); }
        }

        public override System.Drawing.Color NavigationBarSelectedBorderColor
        {
            get { return Color.FromArgb(200, 198, 201); }
        }

        /// <summary>
        /// The title bar top (11,101,224) is lower on every channel than its bottom (96,176,245).
        /// This is the reverse of the ribbon and navigation bar pairs, whose top is the higher
        /// value.
        /// </summary>
        public override System.Drawing.Color TitleBarTopColor
        {
            get { return Color.FromArgb(11, 101, 224); }
        }

        public override System.Drawing.Color TitleBarBottomColor
        {
            get { return Color.FromArgb(96, 176, 245); }
        }

        public override System.Drawing.Color TitleBarBorderColor
        {
            get { return Color.FromArgb(28, 95, 186); }
        }

        public override System.Drawing.Color TitleBarTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        public override bool TitleBarImageOnRight
        {
            get { return true; }
        }

        /// <summary>
        /// Tab icons are off. NavigationBarCommandsShowIcons is not overridden, so it follows
        /// UISkin.
        /// </summary>
        public override bool NavigationBarTabsShowIcons
        {
            get { return false; }
        }

    }
}
