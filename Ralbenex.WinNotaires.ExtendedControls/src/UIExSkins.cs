/*
 * Three concrete skins subclass UISkin and override only appearance properties. Each getter either
 * returns a fixed colour, flag, font style or size, or forwards to another property of the same
 * skin. No member holds state, so any instance is as good as another, and UIOptions builds them
 * with Activator.CreateInstance from the picker list, from a stored class name or inside a
 * UISkinProxy record. Properties not overridden here keep the UISkin value.
 */
using ZalsaRen.Common.Controls;
using System.Drawing;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// GetSkins shows this attribute text; without it, the list falls back to the full type name.
    /// In UIOptions.SwitchSkins this class comes between UISkinNeo and UISkinObnodex, and because
    /// that check uses "is", a subclass of it would take the same step.
    /// </summary>
    [DisplayName("Retro decade")]
    public class UISkinEx : UISkin
    {
        /// <summary>
        /// The bottom value (68, 83, 156) is the same literal as TitleBarBottomColor, and the top
        /// value (103, 119, 183) reappears as NavigationBarCounterBackColor. These are separate
        /// literals, so changing one does not move the others.
        /// </summary>
        public override Color MainToolStripTextColor { get { return Color.FromArgb(255, 255, 255); } }
        public override Color MainToolStripTopColor { get { return Color.FromArgb(103, 119, 183); } }
        public override Color MainToolStripBottomColor { get { return Color.FromArgb(68, 83, 156); } }
        public override Color RibbonBarTextColor { get { return Color.FromArgb(2, 49, 155); } }
        public override Color RibbonBarTopColor { get { return Color.FromArgb(240, 245, 255); } }
        public override Color RibbonBarBottomColor { get { return Color.FromArgb(198, 217, 251); } }
        public override Color RibbonBarBorderColor { get { return Color.FromArgb(111, 127, 189); } }

        public override bool RibbonBarColorFullIcons { get { return true; } }
        public override int RibbonBarImageSize { get { return 16; } }

        /// <summary>
        /// The top value (252, 231, 152) is also the literal for NavigationBarSelectedTopColor, so
        /// the app button and the selected navigation item start from the same colour.
        /// </summary>
        public override Color AppButtonTopColor { get { return Color.FromArgb(252, 231, 152); } }
        public override Color AppButtonBottomColor { get { return Color.FromArgb(241, 163, 41); } }

        public override Color TitleBarTextColor { get { return Color.White; } }
        public override Color TitleBarTopColor { get { return Color.FromArgb(138, 156, 210); } }
        public override Color TitleBarBottomColor { get { return Color.FromArgb(68, 83, 156); } }
        public override FontStyle TitleBarFontStyle { get { return FontStyle.Bold; } }
        public override Color TitleBarBorderColor { get { return Color.FromArgb(178, 195, 225); } }

        public override bool NavigationBarInnerShadow { get { return false; } }
        public override Color NavigationBarTitleTextColor { get { return Color.FromArgb(65, 81, 154); } }
        public override Color NavigationBarTextColor { get { return Color.FromArgb(0, 0, 0); } }
        public override Color NavigationBarTopColor { get { return Color.FromArgb(240, 245, 255); } }
        public override Color NavigationBarBottomColor { get { return Color.FromArgb(226, 236, 254); } }
        public override Color NavigationBarBorderColor { get { return Color.FromArgb(171, 174, 180); } }

        public override Color NavigationBarCounterBackColor { get { return Color.FromArgb(103, 119, 183); } }
        public override Color NavigationBarCounterTextColor { get { return Color.White; } }

        public override Color NavigationBarSelectedBorderColor { get { return Color.FromArgb(219, 142, 16);  } }
        public override Color NavigationBarSelectedTopColor { get { return Color.FromArgb(252, 231, 152); } }
        public override Color NavigationBarSelectedBottomColor { get { return Color.FromArgb(239, 157, 32); } }
        public override Color NavigationBarSelectedTextColor { get { return Color.FromArgb(0, 0, 0); } }

        /// <summary>
        /// Both sizes call the inherited GetBestFontSize on every read instead of holding a number,
        /// so the value is worked out again each time a control asks for it.
        /// </summary>
        public override int NavigationBarCommandsFontSize { get { return GetBestFontSize(); } }
        public override int NavigationBarTabsFontSize { get { return GetBestFontSize(); } }
        public override bool NavigationBarColorFullIcons { get { return true; } }
        public override bool NavigationBarTabsShowIcons { get { return true; } }
        public override bool NavigationBarCommandsShowIcons { get { return true; } }
        public override FontStyle NavigationBarTitleFontStyle { get { return FontStyle.Bold; } }

        public override Color WindowBackground { get { return Color.FromArgb(247, 246, 242); } }

        /// <summary>
        /// This repeats NavigationBarBorderColor (171, 174, 180) as a second literal rather than
        /// forwarding to it.
        /// </summary>
        public override Color ControlBorderColor { get { return Color.FromArgb(171, 174, 180); } }

        public override Color GroupHeaderColor { get { return Color.FromArgb(4, 59, 150); } }

    }

    /// <summary>
    /// This skin is not in the SwitchSkins cycle, so switching from it goes to UISkinDark. Several
    /// getters here forward to other properties instead of repeating a value, so one edit carries
    /// through to them.
    /// </summary>
    [DisplayName("Humanity")]
    public class UISkinHumanity: UISkin
    {
        public override Color MainToolStripTextColor { get { return Color.FromArgb(223, 216, 200); } }
        public override Color MainToolStripTopColor { get { return Color.FromArgb(88, 87, 82); } }
        public override Color MainToolStripBottomColor { get { return Color.FromArgb(60, 59, 55); } }
        /// <summary>
        /// This reuses the ribbon text colour (58, 57, 53). The call is virtual, so a subclass that
        /// overrides RibbonBarTextColor changes both.
        /// </summary>
        public override Color MainToolStripSelectedTextColor { get { return RibbonBarTextColor; } }

        public override Color RibbonBarTextColor { get { return Color.FromArgb(58, 57, 53); } }
        public override Color RibbonBarTopColor { get { return Color.FromArgb(251, 250, 249); } }
        public override Color RibbonBarBottomColor { get { return Color.FromArgb(240, 235, 226); } }
        public override Color RibbonBarBorderColor { get { return Color.FromArgb(217, 206, 187); } }
        public override bool RibbonBarColorFullIcons { get { return false; } }

        /// <summary>
        /// The app button copies the tool strip gradient, (88, 87, 82) to (60, 59, 55), and has no
        /// colour of its own.
        /// </summary>
        public override Color AppButtonTopColor { get { return MainToolStripTopColor; } }
        public override Color AppButtonBottomColor { get { return MainToolStripBottomColor; } }

        public override Color TitleBarTextColor { get { return Color.FromArgb(255, 255, 255); } }
        /// <summary>
        /// Top and bottom are the same value, so a gradient between them comes out flat. The same
        /// (151, 136, 112) also fills the counter and the bottom of the selected item.
        /// </summary>
        public override Color TitleBarTopColor { get { return Color.FromArgb(151, 136, 112); } }
        public override Color TitleBarBottomColor { get { return Color.FromArgb(151, 136, 112); } }
        public override FontStyle TitleBarFontStyle { get { return FontStyle.Regular; } }
        public override Color TitleBarBorderColor { get { return Color.FromArgb(217, 206, 187); } }

        /// <summary>
        /// This forwards to GroupHeaderColor, so the navigation title is drawn in (98, 97, 82) and
        /// follows any change to the group header.
        /// </summary>
        public override Color NavigationBarTitleTextColor { get { return GroupHeaderColor; } }
        public override Color NavigationBarTextColor { get { return Color.FromArgb(58, 58, 58); } }
        public override Color NavigationBarTopColor { get { return Color.FromArgb(251, 250, 249); } }
        public override Color NavigationBarBottomColor { get { return Color.FromArgb(240, 235, 226); } }
        /// <summary>
        /// This forwards to ControlBorderColor and gives (200, 187, 165). The ribbon and title bar
        /// borders instead use the separate literal (217, 206, 187).
        /// </summary>
        public override Color NavigationBarBorderColor { get { return ControlBorderColor; } }

        public override Color NavigationBarCounterBackColor { get { return Color.FromArgb(151,136,112); } }
        public override Color NavigationBarCounterTextColor { get { return Color.White; } }

        public override Color NavigationBarSelectedBorderColor { get { return Color.FromArgb(152, 138, 116); } }
        public override Color NavigationBarSelectedTopColor { get { return Color.FromArgb(178, 164, 143); } }
        public override Color NavigationBarSelectedBottomColor { get { return Color.FromArgb(151, 136, 112); } }
        public override Color NavigationBarSelectedTextColor { get { return Color.FromArgb(255, 255, 255); } }

        public override bool NavigationBarInnerShadow { get { return false; } }
        public override bool NavigationBarTabsShowIcons { get { return true; } }
        public override bool NavigationBarCommandsShowIcons { get { return true; } }

        public override FontStyle NavigationBarTitleFontStyle { get { return FontStyle.Regular; } }
        /// <summary>
        /// The navigation title pairs regular weight with upper case, as C-Media does. UISkinEx
        /// uses bold and leaves the case setting to UISkin.
        /// </summary>
        public override bool NavigationBarTitleUpperCase { get { return true; } }

        public override Color WindowBackground { get { return Color.FromArgb(253, 252, 251); } }
        public override Color ControlBorderColor { get { return Color.FromArgb(200, 187, 165); } }
        public override Color GroupHeaderColor { get { return Color.FromArgb(98,97,82); } }
    }

    /// <summary>
    /// This skin is also outside the SwitchSkins cycle. Its navigation gradient runs from (245,
    /// 241, 234) at the top to the lighter (255, 254, 252) at the bottom, the reverse of the other
    /// two skins here, which darken downward.
    /// </summary>
    [DisplayName("C-Media")]
    public class UISkinCMedia : UISkin
    {
        public override bool NavigationBarInnerShadow { get { return false; } }
        public override Color NavigationBarTopColor { get { return Color.FromArgb(245, 241, 234); } }
        public override Color NavigationBarBottomColor { get { return Color.FromArgb(255, 254, 252); } }

        public override Color MainToolStripTextColor { get { return Color.FromArgb(72, 72, 72); } }
        public override Color MainToolStripTopColor { get { return Color.FromArgb(245, 241, 234); } }
        public override Color MainToolStripBottomColor { get { return Color.FromArgb(242, 234, 216); } }
        public override Color RibbonBarBorderColor { get { return Color.FromArgb(160, 116, 28); } }
        /// <summary>
        /// Ribbon text is near white because the ribbon gradient is dark, (209, 161, 57) down to
        /// (158, 114, 14). The selected navigation item and the counter repeat these two values as
        /// literals.
        /// </summary>
        public override Color RibbonBarTextColor { get { return Color.FromArgb(255, 253, 246); } }
        public override Color RibbonBarTopColor { get { return Color.FromArgb(209, 161, 57); } }
        public override Color RibbonBarBottomColor { get { return Color.FromArgb(158, 114, 14); } }
        public override bool RibbonBarColorFullIcons { get { return false; } }

        public override Color AppButtonTopColor { get { return Color.FromArgb(235, 197, 197); } }
        public override Color AppButtonBottomColor { get { return Color.FromArgb(218, 132, 132); } }

        public override Color TitleBarTextColor { get { return Color.FromArgb(100, 40, 28); } }
        /// <summary>
        /// The two title bar colours differ by one step in green and blue only, so the bar looks
        /// almost flat.
        /// </summary>
        public override Color TitleBarTopColor { get { return Color.FromArgb(245, 241, 234); } }
        public override Color TitleBarBottomColor { get { return Color.FromArgb(245, 242, 235); } }
        public override FontStyle TitleBarFontStyle { get { return FontStyle.Regular; } }
        public override Color TitleBarBorderColor { get { return Color.FromArgb(192, 191, 190); } }

        public override Color NavigationBarTextColor { get { return Color.Black; } }
        public override Color NavigationBarBorderColor { get { return Color.FromArgb(192, 191, 190); } }

        public override Color NavigationBarCounterBackColor { get { return Color.FromArgb(158, 114, 14); } }
        public override Color NavigationBarCounterTextColor { get { return Color.White; } }

        public override Color NavigationBarSelectedBorderColor { get { return Color.FromArgb(192, 162, 69); } }
        public override Color NavigationBarSelectedTextColor { get { return Color.FromArgb(255, 253, 252); } }
        public override Color NavigationBarSelectedTopColor { get { return Color.FromArgb(209, 161, 57); } }
        public override Color NavigationBarSelectedBottomColor { get { return Color.FromArgb(158, 114, 14); } }

        public override FontStyle NavigationBarTitleFontStyle { get { return FontStyle.Regular; } }
        public override bool NavigationBarTitleUpperCase { get { return true; } }

        public override Color WindowBackground { get { return Color.FromArgb(255, 253, 251); } }
        public override Color ControlBorderColor { get { return Color.FromArgb(192, 191, 190); } }
        /// <summary>
        /// GroupHeaderColor and NavigationBarTitleTextColor hold the same value (157, 41, 49) as
        /// two literals. Humanity instead forwards one to the other, so here both must be edited to
        /// stay matched.
        /// </summary>
        public override Color GroupHeaderColor { get { return Color.FromArgb(157, 41, 49); } }
        public override Color NavigationBarTitleTextColor { get { return Color.FromArgb(157, 41, 49); } }
        /// <summary>
        /// The group header and navigation title use a fixed size of 10, while the tab size comes
        /// from GetBestFontSize. The commands size is not overridden and comes from UISkin.
        /// </summary>
        public override int GroupHeaderFontSize { get { return 10; } }
        public override int NavigationBarTabsFontSize { get { return GetBestFontSize(); } }
        public override int NavigationBarTitleFontSize { get { return 10; } }

    }
}
