/*
 * Draws an etched horizontal separator: a shadow-coloured line across the vertical middle of the
 * control and a highlight-coloured line one pixel below it, both solid or dashed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace ZalsaRen.Common.Controls
{
	[ToolboxBitmap(typeof(LinkLabel))]
	public class HorizontalLine : Control
	{
		private bool _isDashed = false;

		[DefaultValue(false)]
		public bool IsDashed
		{
			get { return _isDashed; }
			set { if (_isDashed != value) { _isDashed = value; Invalidate(); } }
		}

		public HorizontalLine() 
			: base()
		{
			// Double buffering avoids flicker, and ResizeRedraw repaints on every resize so the
			// lines move to the new middle.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Pen right = SystemPens.ButtonShadow;
			Pen left = SystemPens.ButtonHighlight;

			if (IsDashed) {
				right = new Pen(new SolidBrush(SystemColors.ButtonShadow), 1.0f);
				right.DashStyle =System.Drawing.Drawing2D.DashStyle.Dash;

				left = new Pen(new SolidBrush(SystemColors.ButtonHighlight), 1.0f);
				left.DashStyle =System.Drawing.Drawing2D.DashStyle.Dash;
			}

			// For a client area with Top 0 and Height 20, the shadow line sits at y 10 and the
			// highlight line at y 11, each running from Left to Right.
			e.Graphics.DrawLine(right, new Point(ClientRectangle.Left, ClientRectangle.Top + ClientRectangle.Height / 2), new Point(ClientRectangle.Right, ClientRectangle.Top + ClientRectangle.Height / 2));
			e.Graphics.DrawLine(left, new Point(ClientRectangle.Left, ClientRectangle.Top + ClientRectangle.Height / 2+1), new Point(ClientRectangle.Right, ClientRectangle.Top + ClientRectangle.Height / 2+1));
		}
	}
}
