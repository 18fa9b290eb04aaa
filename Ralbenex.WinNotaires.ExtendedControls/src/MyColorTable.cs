/*
 * Supplies a ProfessionalColorTable for tool strips, with a dark blue selected-button gradient, an
 * empty border color and a background gradient whose middle comes from the current skin and whose
 * ends are computed from it.
 */
using System.Windows.Forms;
using System.Drawing;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class MyColorTable : ProfessionalColorTable
	{
		public override Color ToolStripBorder
		{
			get
			{
				return Color.Empty;
			}
		}
		public override Color ButtonSelectedGradientBegin
		{
			get
			{
				return Color.DarkBlue;
			}
		}
		public override Color ButtonSelectedGradientEnd
		{
			get
			{
				return Color.DarkBlue;
			}
		}
		public override Color ToolStripGradientMiddle
		{
			get
			{
				return UIOptions.Skin.MainToolStripBottomColor;
			}
		}
		public override Color ToolStripGradientBegin
		{
			get
			{
				// Goes through ToolStripGradientMiddle on each get, so both gradient ends follow
				// the skin's current color.
				return ControlTools.ShadePixels(ToolStripGradientMiddle, Color.White, 85);

			}
		}
		public override Color ToolStripGradientEnd
		{
			get
			{
				return ControlTools.ShadePixels(ToolStripGradientMiddle, Color.Black, 85);
			}
		}
	}
}
