/*
 * Wraps another UISkin and returns its settings with a colour adjustment. Flags, sizes, font
 * styles and display styles are forwarded unchanged. Every colour member goes through AlterColor,
 * which shifts hue, saturation and luminance by the three offset properties. The wrapped skin and
 * the offsets are read on each property access, so changing Skin or an offset takes effect on the
 * next read without rebuilding anything. Any UISkin member not overridden here comes from the
 * proxy's own base class, not from the wrapped skin.
 */
using ZalsaRen.Common.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.GlobalsProject;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Component-model tools show this as the name of the adjustable skin.
    /// </summary>
    [DisplayName("Personnalisé")]
    public class UISkinProxy : UISkin
    {
        /// <summary>
        /// Source of every forwarded value. It must not be null, since each overridden getter
        /// dereferences it.
        /// </summary>
        private UISkin _uiSkin;

        /// <summary>
        /// With no argument the proxy wraps a plain UISkin, so its results are the base defaults
        /// passed through AlterColor.
        /// </summary>
        public UISkinProxy()
            : base()
        {
            _uiSkin = new UISkin();
        }

        /// <summary>
        /// The given skin reference is stored, not copied, so later changes to that skin's own
        /// state show through the proxy.
        /// </summary>
        public UISkinProxy(UISkin root)
            : base()
        {
            _uiSkin = root;
        }

        /// <summary>
        /// Replacing the wrapped skin here changes all forwarded values at once, and the offsets
        /// are kept.
        /// </summary>
        public UISkin Skin
        {
            get { return _uiSkin; }
            set { _uiSkin = value; }
        }

        /// <summary>
        /// Color adjustments
        /// </summary>
        public double HueOffset { get; set; }
        /// <summary>
        /// Color adjustments
        /// </summary>
        public double SaturationOffset { get; set; }
        /// <summary>
        /// Color adjustments
        /// </summary>
        public double LuminanceOffset { get; set; }

        /// <summary>
        /// Converts the colour to HSV through ControlTools, adds the offsets, brings each component
        /// back into range and converts back. For example, hue 350 with HueOffset 20 gives 370,
        /// which is above 360 and becomes 10. Hue 10 with HueOffset -30 gives -20, which becomes
        /// 340.
        /// </summary>
        private Color AlterColor(Color color)
        {
            double hue, sat, lum;

            // Hue is handled in degrees from 0 to 360 and the other two components as fractions
            // from 0 to 1, as the range checks below assume.
            ControlTools.ColorToHSV(color, out hue, out sat, out lum);

            // Hue is circular, so it wraps by 360 instead of being clamped like the other two
            // components.
            hue += HueOffset;
            if (hue > 360) hue -= 360;
            if (hue < 0) hue += 360;

            // For example, saturation 0.8 with SaturationOffset 0.5 gives 1.3, which is cut to 1,
            // so large offsets push many colours to the same full saturation.
            sat += SaturationOffset;
            // Kept within 0..1, the range ColorFromHSV expects.
            if (sat < 0) sat = 0;
            if (sat > 1) sat = 1;

            lum += LuminanceOffset;
            // As with saturation, the value is kept within 0..1.
            if (lum < 0) lum = 0;
            if (lum > 1) lum = 1;

            // With all three offsets at zero the components come back as read, so the output is
            // just the HSV round trip of the input.
            return ControlTools.ColorFromHSV(hue, sat, lum);
        }

        /// <summary>
        /// Non-colour members, from here down to MainToolStripButtonDisplayStyle, are returned
        /// straight from the wrapped skin with no change.
        /// </summary>
        public override bool NavigationBarSelectionGlow { get { return _uiSkin.NavigationBarSelectionGlow; } }
        public override bool NavigationBarHasTexture { get { return _uiSkin.NavigationBarHasTexture; } }
        public override bool TitleBarHasTexture { get { return _uiSkin.TitleBarHasTexture; } }
        public override bool RibbonBarHasTexture { get { return _uiSkin.RibbonBarHasTexture; } }
        public override bool UseCenturyGothic { get { return _uiSkin.UseCenturyGothic; } }
        public override bool TitleBarImageOnRight { get { return _uiSkin.TitleBarImageOnRight; } }
        public override FontStyle TitleBarFontStyle { get { return _uiSkin.TitleBarFontStyle; } }
        public override int TitleBarFontSize { get { return _uiSkin.TitleBarFontSize; } }
        public override int RibbonBarImageSize { get { return _uiSkin.RibbonBarImageSize; } }
        public override bool RibbonBarColorFullIcons { get { return _uiSkin.RibbonBarColorFullIcons; } }
        public override bool NavigationBarTitleUpperCase { get { return _uiSkin.NavigationBarTitleUpperCase; } }
        public override bool NavigationBarTitleSeparators { get { return _uiSkin.NavigationBarTitleSeparators; } }
        public override FontStyle NavigationBarTitleFontStyle { get { return _uiSkin.NavigationBarTitleFontStyle; } }
        public override int NavigationBarTitleFontSize { get { return _uiSkin.NavigationBarTitleFontSize; } }
        public override bool NavigationBarTabsShowIcons { get { return _uiSkin.NavigationBarTabsShowIcons; } }
        public override int NavigationBarTabsFontSize { get { return _uiSkin.NavigationBarTabsFontSize; } }
        public override bool NavigationBarShowNavigationTitle { get { return _uiSkin.NavigationBarShowNavigationTitle; } }
        public override bool NavigationBarSelectionArrow { get { return _uiSkin.NavigationBarSelectionArrow; } }
        public override bool NavigationBarInnerShadow { get { return _uiSkin.NavigationBarInnerShadow; } }
        public override bool NavigationBarCommandsShowIcons { get { return _uiSkin.NavigationBarCommandsShowIcons; } }
        public override int NavigationBarCommandsFontSize { get { return _uiSkin.NavigationBarCommandsFontSize; } }
        public override bool NavigationBarColorFullIcons { get { return _uiSkin.NavigationBarColorFullIcons; } }
        public override FontStyle MainToolStripSelectedFontStyle { get { return _uiSkin.MainToolStripSelectedFontStyle; } }
        public override int MainToolStripImageSize { get { return _uiSkin.MainToolStripImageSize; } }
        public override TextImageRelation MainToolStripButtonTextImageRelation { get { return _uiSkin.MainToolStripButtonTextImageRelation; } }
        public override int GroupHeaderFontSize { get { return _uiSkin.GroupHeaderFontSize; } }
        public override ToolStripItemDisplayStyle MainToolStripButtonDisplayStyle { get { return _uiSkin.MainToolStripButtonDisplayStyle; } }
        /// <summary>
        /// Every colour member from here to the end reads the wrapped skin's value and passes it
        /// through AlterColor, so one set of offsets recolours the whole skin consistently.
        /// </summary>
        public override Color WindowBackground { get { return AlterColor(_uiSkin.WindowBackground); } }
        public override Color RibbonBarBorderColor { get { return AlterColor(_uiSkin.RibbonBarBorderColor); } }
        public override Color RibbonBarBottomColor { get { return AlterColor(_uiSkin.RibbonBarBottomColor); } }
        public override Color RibbonBarTextColor { get { return AlterColor(_uiSkin.RibbonBarTextColor); } }
        public override Color RibbonBarTopColor { get { return AlterColor(_uiSkin.RibbonBarTopColor); } }
        public override Color TitleBarTextColor { get { return AlterColor(_uiSkin.TitleBarTextColor); } }
        public override Color TitleBarBorderColor { get { return AlterColor(_uiSkin.TitleBarBorderColor); } }
        public override Color NavigationBarTitleTextColor { get { return AlterColor(_uiSkin.NavigationBarTitleTextColor); } }
        public override Color NavigationBarTopColor { get { return AlterColor(_uiSkin.NavigationBarTopColor); } }
        public override Color NavigationBarTextColor { get { return AlterColor(_uiSkin.NavigationBarTextColor); } }
        public override Color NavigationBarSelectedTextColor { get { return AlterColor(_uiSkin.NavigationBarSelectedTextColor); } }
        public override Color NavigationBarSelectedTopColor { get { return AlterColor(_uiSkin.NavigationBarSelectedTopColor); } }
        public override Color NavigationBarSelectedBorderColor { get { return AlterColor(_uiSkin.NavigationBarSelectedBorderColor); } }
        public override Color NavigationBarSelectedBottomColor { get { return AlterColor(_uiSkin.NavigationBarSelectedBottomColor); } }
        public override Color NavigationBarCounterTextColor { get { return AlterColor(_uiSkin.NavigationBarCounterTextColor); } }
        public override Color NavigationBarBorderColor { get { return AlterColor(_uiSkin.NavigationBarBorderColor); } }
        public override Color NavigationBarBottomColor { get { return AlterColor(_uiSkin.NavigationBarBottomColor); } }
        public override Color NavigationBarCounterBackColor { get { return AlterColor(_uiSkin.NavigationBarCounterBackColor); } }
        public override Color MainToolStripTextColor { get { return AlterColor(_uiSkin.MainToolStripTextColor); } }
        public override Color MainToolStripSelectedTextColor { get { return AlterColor(_uiSkin.MainToolStripSelectedTextColor); } }
        public override Color HighlightColor { get { return AlterColor(_uiSkin.HighlightColor); } }
        public override Color GroupHeaderColor { get { return AlterColor(_uiSkin.GroupHeaderColor); } }
        public override Color ControlBorderColor { get { return AlterColor(_uiSkin.ControlBorderColor); } }
        public override Color AppButtonTextColor { get { return AlterColor(_uiSkin.AppButtonTextColor); } }
        public override Color AppButtonTopColor { get { return AlterColor(_uiSkin.AppButtonTopColor); } }
        public override Color AppButtonBottomColor { get { return AlterColor(_uiSkin.AppButtonBottomColor); } }
        public override Color AppButtonBorderColor { get { return AlterColor(_uiSkin.AppButtonBorderColor); } }
        public override Color TitleBarTopColor { get { return AlterColor(_uiSkin.TitleBarTopColor); } }
        public override Color TitleBarBottomColor { get { return AlterColor(_uiSkin.TitleBarBottomColor); } }
        public override Color MainToolStripBottomColor { get { return AlterColor(_uiSkin.MainToolStripBottomColor); } }
        public override Color MainToolStripTopColor { get { return AlterColor(_uiSkin.MainToolStripTopColor); } }

    }
}
