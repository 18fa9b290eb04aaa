/*
 * Defines UI skins as sets of virtual read-only properties returning colors, font sizes, font
 * styles, image sizes and display flags for the title bar, main tool strip, ribbon bar, navigation
 * bar, group headers and app button. The base class holds every default. Many of its getters read
 * other getters, so overriding one property also changes the properties derived from it: the title
 * bar defaults follow the main tool strip, and the navigation bar selection follows the title bar.
 * The derived skin overrides only some properties and inherits the rest. Navigation tab and
 * command font sizes depend on the system icon title font.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.ExtendedControls {
	/// <summary>
	/// Default skin. It has no fields and every getter computes its value on each read, so callers
	/// may read properties in any order at any time.
	/// </summary>
	[DisplayName("Classic gray")]
	public class UISkin {
		public virtual bool NavigationBarSelectionGlow {
			get {
				return true;
			}
		}

		/// <summary>
		/// Returns 9 when the system icon title font family is named exactly "Segoe UI" and 8 for
		/// any other family, since the string comparison is ordinal and case-sensitive. The method
		/// is not virtual, so a skin changes tab and command sizes by overriding the properties
		/// that call it.
		/// </summary>
		public int GetBestFontSize() {
			if (SystemFonts.IconTitleFont.FontFamily.Name == "Segoe UI")
				return 9;
			else
				return 8;
		}

		public virtual Color HighlightColor {
			get {
				// The exact type test gives the fixed color (71, 168, 255) only to a plain UISkin
				// instance. Any subclass, including UISkinDark and anything derived from it, falls
				// through to NavigationBarSelectedBottomColor, which is (80, 161, 185) for
				// UISkinDark.
				if (this.GetType() == typeof(UISkin))
					return Color.FromArgb(71, 168, 255);
				else
					return this.NavigationBarSelectedBottomColor;
			}
		}

		public virtual bool NavigationBarHasTexture {
			get {
				return false;
			}
		}

		public virtual bool TitleBarHasTexture {
			get {
				return false;
			}
		}

		public virtual bool RibbonBarHasTexture {
			get {
				return false;
			}
		}

		public virtual bool UseCenturyGothic {
			get {
				return false;
			}
		}

		public virtual int RibbonBarImageSize {
			get {
				return 22;
			}
		}

		public virtual Color RibbonBarTextColor {
			get {
				return Color.FromArgb(70, 80, 96);
			}
		}

		public virtual Color ControlBorderColor {
			get {
				return Color.FromArgb(171, 173, 179);
			}
		}

		public virtual Color WindowBackground {
			get {
				return Color.FromArgb(250, 250, 252);
			}
		}

		public virtual Color GroupHeaderColor {
			get {
				// Follows the navigation bar title color, (85, 95, 112) in the base skin.
				// UISkinDark overrides this property directly instead.
				return this.NavigationBarTitleTextColor;
			}
		}

		public virtual int GroupHeaderFontSize {
			get {
				// Follows the navigation bar title size, giving 11 in the base skin and 10 in
				// UISkinDark, which overrides only NavigationBarTitleFontSize.
				return this.NavigationBarTitleFontSize;
			}
		}

		public virtual Color MainToolStripTopColor {
			get {
				return Color.FromArgb(85, 95, 112);
			}
		}

		public virtual Color MainToolStripBottomColor {
			get {
				return Color.FromArgb(85, 95, 112);
			}
		}

		public virtual Color MainToolStripTextColor {
			get {
				return Color.White;
			}
		}

		public virtual Color MainToolStripSelectedTextColor {
			get {
				// Falls back to the ribbon bar text color, (70, 80, 96) in both skins, because
				// UISkinDark overrides neither property.
				return this.RibbonBarTextColor;
			}
		}

		public virtual FontStyle MainToolStripSelectedFontStyle {
			get {
				return FontStyle.Regular;
			}
		}

		public virtual int MainToolStripImageSize {
			get {
				return 28;
			}
		}

		public virtual TextImageRelation MainToolStripButtonTextImageRelation {
			get {
				return TextImageRelation.ImageBeforeText;
			}
		}

		public virtual ToolStripItemDisplayStyle MainToolStripButtonDisplayStyle {
			get {
				return ToolStripItemDisplayStyle.Text;
			}
		}

		public virtual Color RibbonBarTopColor {
			get {
				return Color.FromArgb(254, 254, 254);
			}
		}

		public virtual Color RibbonBarBottomColor {
			get {
				return Color.FromArgb(216, 219, 226);
			}
		}

		public virtual Color RibbonBarBorderColor {
			get {
				return Color.FromArgb(114, 114, 114);
			}
		}

		public virtual bool RibbonBarColorFullIcons {
			get {
				return false;
			}
		}

		/// <summary>
		/// The title bar properties default to the main tool strip colors and the ribbon bar
		/// border. In the base skin, the title bar therefore gets (85, 95, 112) with border (114,
		/// 114, 114).
		/// </summary>
		public virtual Color TitleBarTopColor {
			get {
				return MainToolStripTopColor;
			}
		}

		public virtual Color TitleBarBottomColor {
			get {
				return MainToolStripBottomColor;
			}
		}

		public virtual Color TitleBarTextColor {
			get {
				return MainToolStripTextColor;
			}
		}

		public virtual Color TitleBarBorderColor {
			get {
				return RibbonBarBorderColor;
			}
		}

		public virtual FontStyle TitleBarFontStyle {
			get {
				return FontStyle.Bold;
			}
		}

		public virtual int TitleBarFontSize {
			get {
				return 11;
			}
		}

		public virtual bool TitleBarImageOnRight {
			get {
				return false;
			}
		}

		public virtual Color AppButtonTopColor {
			get {
				return Color.FromArgb(91, 201, 211);
			}
		}

		public virtual Color AppButtonBottomColor {
			get {
				return Color.FromArgb(58, 142, 166);
			}
		}

		public virtual Color AppButtonTextColor {
			get {
				return Color.White;
			}
		}

		public virtual Color AppButtonBorderColor {
			get {
				// Black at alpha 70 out of 255, giving a partly transparent border color.
				return Color.FromArgb(70, Color.Black);
			}
		}

		public virtual Color NavigationBarTopColor {
			get {
				return Color.FromArgb(220, 223, 229);
			}
		}

		public virtual Color NavigationBarBottomColor {
			get {
				return Color.FromArgb(210, 213, 219);
			}
		}

		public virtual Color NavigationBarBorderColor {
			get {
				return Color.FromArgb(114, 114, 114);
			}
		}

		public virtual Color NavigationBarTextColor {
			get {
				return Color.FromArgb(64, 64, 64);
			}
		}

		public virtual Color NavigationBarTitleTextColor {
			get {
				return Color.FromArgb(85, 95, 112);
			}
		}

		public virtual FontStyle NavigationBarTitleFontStyle {
			get {
				return FontStyle.Bold;
			}
		}

		public virtual bool NavigationBarTitleUpperCase {
			get {
				return false;
			}
		}

		public virtual bool NavigationBarTitleSeparators {
			get {
				return true;
			}
		}

		/// <summary>
		/// The selected navigation item takes its text, gradient and border from the title bar
		/// getters, which in turn read the tool strip ones. Overriding TitleBarBottomColor alone
		/// thus also changes NavigationBarSelectedBottomColor and, in any subclass, HighlightColor.
		/// </summary>
		public virtual Color NavigationBarSelectedTextColor {
			get {
				return TitleBarTextColor;
			}
		}

		public virtual Color NavigationBarSelectedTopColor {
			get {
				return TitleBarTopColor;
			}
		}

		public virtual Color NavigationBarSelectedBottomColor {
			get {
				return TitleBarBottomColor;
			}
		}

		public virtual Color NavigationBarSelectedBorderColor {
			get {
				return TitleBarBorderColor;
			}
		}

		public virtual Color NavigationBarCounterBackColor {
			get {
				return Color.FromArgb(135, 145, 162);
			}
		}

		public virtual Color NavigationBarCounterTextColor {
			get {
				return Color.White;
			}
		}

		public virtual bool NavigationBarShowNavigationTitle {
			get {
				return true;
			}
		}

		public virtual bool NavigationBarCommandsShowIcons {
			get {
				return true;
			}
		}

		public virtual bool NavigationBarTabsShowIcons {
			get {
				return true;
			}
		}

		public virtual bool NavigationBarColorFullIcons {
			get {
				return true;
			}
		}
		
		/// <summary>
		/// Tab and command sizes both come from GetBestFontSize, so each access reads the system
		/// font again and yields 9 or 8.
		/// </summary>
		public virtual int NavigationBarTabsFontSize {
			get {
				return this.GetBestFontSize();
			}
		}

		public virtual int NavigationBarCommandsFontSize {
			get {
				return this.GetBestFontSize();
			}
		}
		
		public virtual int NavigationBarTitleFontSize {
			get {
				return 11;
			}
		}

		public virtual bool NavigationBarInnerShadow {
			get {
				return false;
			}
		}

		public virtual bool NavigationBarSelectionArrow {
			get {
				return true;
			}
		}
	}

	/// <summary>
	/// Overrides part of the base skin. Properties it leaves alone, such as the app button colors,
	/// the navigation counter colors and MainToolStripTextColor, come from UISkin unchanged.
	/// </summary>
	[DisplayName("Classic blue")]
	public class UISkinDark : UISkin {
		public override Color RibbonBarTopColor {
			get {
				return Color.FromArgb(254, 254, 254);
			}
		}

		public override Color RibbonBarBottomColor {
			get {
				return Color.FromArgb(238, 238, 242);
			}
		}

		public override bool NavigationBarInnerShadow {
			get {
				return false;
			}
		}

		public override int RibbonBarImageSize {
			get {
				return 22;
			}
		}

		public override bool NavigationBarTitleUpperCase {
			get {
				return true;
			}
		}

		/// <summary>
		/// Also lowers GroupHeaderFontSize to 10, since that base getter reads this property.
		/// </summary>
		public override int NavigationBarTitleFontSize {
			get {
				return 10;
			}
		}


		public override Color ControlBorderColor {
			get {
				return Color.FromArgb(184, 186, 200);
			}
		}

		public override Color GroupHeaderColor {
			get {
				return Color.FromArgb(80, 161, 185);
			}
		}

		public override bool NavigationBarTabsShowIcons {
			get {
				return true;
			}
		}

		public override bool NavigationBarColorFullIcons {
			get {
				return true;
			}
		}

		public override Color MainToolStripTopColor {
			get {
				return Color.FromArgb(72, 78, 96);
			}
		}

		public override Color MainToolStripBottomColor {
			get {
				return Color.FromArgb(72, 78, 96);
			}
		}

		public override Color NavigationBarTopColor {
			get {
				return Color.FromArgb(240, 240, 242);
			}
		}

		public override Color NavigationBarBottomColor {
			get {
				return Color.FromArgb(240, 240, 242);
			}
		}

		public override Color NavigationBarBorderColor {
			get {
				return Color.FromArgb(184, 186, 200);
			}
		}

		/// <summary>
		/// The selected navigation item is set here directly rather than through the title bar
		/// chain. It uses the same (80, 161, 185) as the title bar, and the bottom value is also
		/// what HighlightColor returns for this skin.
		/// </summary>
		public override Color NavigationBarSelectedTextColor {
			get {
				return Color.White;
			}
		}

		public override Color NavigationBarSelectedTopColor {
			get {
				return Color.FromArgb(80, 161, 185);
			}
		}

		public override Color NavigationBarSelectedBottomColor {
			get {
				return Color.FromArgb(80, 161, 185);
			}
		}

		public override Color NavigationBarSelectedBorderColor {
			get {
				return Color.FromArgb(108, 112, 130);
			}
		}

		public override Color TitleBarTopColor {
			get {
				return Color.FromArgb(80, 161, 185);
			}
		}

		public override Color TitleBarBottomColor {
			get {
				return Color.FromArgb(80, 161, 185);
			}
		}

		public override Color TitleBarTextColor {
			get {
				return Color.FromArgb(255, 255, 255);
			}
		}

		/// <summary>
		/// Overridden directly, so the title bar border no longer follows RibbonBarBorderColor,
		/// which this class sets to (172, 171, 177).
		/// </summary>
		public override Color TitleBarBorderColor {
			get {
				return Color.FromArgb(192, 191, 197); ;
			}
		}

		public override bool TitleBarImageOnRight {
			get {
				return true;
			}
		}
		
		public override Color RibbonBarBorderColor {
			get {
				return Color.FromArgb(172, 171, 177);
			}
		}
	}
}
