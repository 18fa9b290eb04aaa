/*
 * Fills the splitter's client area with the skin's form background on each paint. When ShowBorders
 * is set, it also draws one-pixel lines down the left and right edges in the skin border color,
 * using ControlDark when the skin gives none.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
	[ToolboxBitmap(typeof(Splitter))]
	public class SplitterEx : Splitter
	{
		private bool _showBorders = false;

		public SplitterEx()
			: base()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ShowBorders
		{
			get { return _showBorders; }
			set
			{
				_showBorders = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;

			SkinManager.Renderer.PaintFormBackground(null, new PaintRectArgs(g, this.ClientRectangle));

			if (this.ShowBorders)
			{
				System.Drawing.Color borderColor = SkinManager.Renderer.ControlBorderColor;
				if (borderColor == System.Drawing.Color.Empty)
					borderColor = SystemColors.ControlDark;

				using (Pen p = new Pen(borderColor))
				{
					g.DrawLine(p, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Left, this.ClientRectangle.Bottom);
					// The lines are always vertical, whatever side the splitter docks to, and
					// Right minus 1 keeps the second line inside the client area.
					g.DrawLine(p, this.ClientRectangle.Right - 1, this.ClientRectangle.Top, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom);
				}

			}
		}
	}
}
