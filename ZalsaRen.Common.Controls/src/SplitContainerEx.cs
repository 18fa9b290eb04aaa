/*
 * Adds optional lines along both edges of the splitter bar, drawn in the skin's border color with
 * ControlDark as the fallback. The base container's own painting is held back: it runs only on the
 * first repaint after a mouse press and is then locked again, while the border lines are drawn on
 * every paint. After a press, every splitter move repaints the whole control.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
	[ToolboxBitmap(typeof(SplitContainer))]
	public class SplitContainerEx : SplitContainer
	{
		private bool _showSplitBorders = false;

		/// <summary>
		/// Set by a mouse press and never cleared in this class, so every splitter move after the
		/// first press invalidates the control.
		/// </summary>
		private bool _invalidateFirstMove = false;
		/// <summary>
		/// While true, OnPaint skips the base painting, and only OnMouseDown sets it to false.
		/// </summary>
		private bool _lockPaint = true;

		public SplitContainerEx()
			: base()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SplitterMoving += this.OnSplitterMoving;
		}

		private void OnSplitterMoving(object sender, SplitterCancelEventArgs e)
		{
			if (_invalidateFirstMove)
				this.Invalidate();
		}

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ShowSplitBorders
		{
			get { return _showSplitBorders; }
			set
			{
				if (_showSplitBorders != value)
				{
					_showSplitBorders = value;
					this.Invalidate();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!_lockPaint)
			{
				base.OnPaint(e);
				// Relocking here means later paints draw only the border lines until the next
				// mouse press.
				_lockPaint = true;
			}

			if (_showSplitBorders)
			{
				Graphics g = e.Graphics;

				System.Drawing.Color borderColor = SkinManager.Renderer.ControlBorderColor;
				if (borderColor == System.Drawing.Color.Empty)
					borderColor = SystemColors.ControlDark;

				using (Pen p = new Pen(borderColor))
				{
					if (this.Orientation == System.Windows.Forms.Orientation.Vertical)
					{
						g.DrawLine(p, this.SplitterRectangle.Left, this.SplitterRectangle.Top, this.SplitterRectangle.Left, this.SplitterRectangle.Bottom);
						// Right is exclusive, so for a splitter at Left 100 with width 4 the two
						// lines fall at x 100 and x 103.
						g.DrawLine(p, this.SplitterRectangle.Right - 1, this.SplitterRectangle.Top, this.SplitterRectangle.Right - 1, this.SplitterRectangle.Bottom);
					}
					else
					{
						g.DrawLine(p, this.SplitterRectangle.Left, this.SplitterRectangle.Top, this.SplitterRectangle.Right, this.SplitterRectangle.Top);
						g.DrawLine(p, this.SplitterRectangle.Left, this.SplitterRectangle.Bottom - 1, this.SplitterRectangle.Right, this.SplitterRectangle.Bottom - 1);
					}
				}

			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_lockPaint = false;
			base.OnMouseDown(e);
			this.Invalidate();
			_invalidateFirstMove = true;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_lockPaint = true;
			base.OnMouseUp(e);
			this.Invalidate();
		}
	}
}
