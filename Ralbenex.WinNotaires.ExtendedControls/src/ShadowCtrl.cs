/*
 * Paints a shadow strip by filling the whole client area with a gradient from black at alpha 80
 * along the top edge to fully transparent at the bottom, repainted on each resize.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class ShadowCtrl : Control
	{
		private IContainer components = null;

		public ShadowCtrl()
		{
			InitializeComponent();
			// Allows BackColor to be set to Transparent so the faded part can show what lies
			// behind.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Graphics g = pe.Graphics;
			using(LinearGradientBrush gb = new LinearGradientBrush(this.ClientRectangle, Color.FromArgb(80, Color.Black), Color.Transparent, 90f)) {
				g.FillRectangle(gb, this.ClientRectangle);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
