/*
 * Supplies an olive color scheme by overriding Office2003BlueSkin colors. TopGradient and
 * BottomGradient are the base colors: the tab gradients and ControlColor derive from them, and
 * TabControlBorder follows ControlBorderColor, so editing one property also changes its
 * dependents.
 */
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Office 2007 Olive Skin renderer derived from Office 2003
	/// </summary>
	[DesignerCategory("Code")]
	[DisplayName("Office 2003 Olive")]
	public class Office2007OliveRenderer : Office2003BlueSkin
	{
		public override bool PaintNavigationHeaderBackground(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, bool drawBorder)
		{
			// The default rendering for the header background will be rendered
			return(false);
		}
		
		public override System.Drawing.Color GroupTextColor
		{
			get { return System.Drawing.Color.DarkGreen; }
		}
		
		public override Color TabTopGradient
		{
			get
			{
				return TopGradient;
			}
		}
		
		public override Color TabBottomGradient
		{
			get
			{
				return BottomGradient;
			}
		}
		
		public override Color ControlBorderColor
		{
			get
			{
				return Color.FromArgb(140, 185, 40);
			}
		}
		
		
		public override Color ControlColor
		{
			get
			{
				// Mixes the two gradient colors through ControlTools.ShadePixels with 50, so it
				// changes whenever either gradient changes.
				return ControlTools.ShadePixels(BottomGradient, TopGradient, 50);
			}
		}
		
		public override Color BottomGradient
		{
			get
			{
				return Color.FromArgb(228, 247, 149 );
			}
		}
		public override Color TopGradient
		{
			get
			{
				return Color.FromArgb(248, 255, 209);
			}
		}
		
		public override Color TabControlBorder
		{
			// Reuses ControlBorderColor so tab control borders match other control borders.
			get { return ControlBorderColor; }
		}

	}
}
