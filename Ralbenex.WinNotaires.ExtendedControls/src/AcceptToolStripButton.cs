/*
 * Toolbar button, labelled OK by default, that fades its hover background in and out on a timer
 * when a theme is active. Mouse enter and leave set the fade direction and start the timer. Each
 * tick steps _opacity and repaints until the value leaves 0..255, then resets it to -1 and stops.
 * OnPaint chooses the background state from the fade level or from Pressed and Selected, draws a
 * skin tinted by the brightness of the skin's text color, then an optional image and white centred
 * text.
 */
using System.Windows.Forms;
using System.Drawing;
using ZalsaRen.Common.Controls;
using System.Drawing.Imaging;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class AcceptToolStripButton : ClassicToolStripButton
	{
		Timer	_timer = new Timer();
		/// <summary>
		/// -1 means no fade is running; otherwise the current fade level from 0 to 255.
		/// </summary>
		int		_opacity = -1;
		/// <summary>
		/// Step added to _opacity on each tick: +105 while fading in, -30 while fading out.
		/// </summary>
		int		_direction = -1;
		bool	isMouseInside = false;

		public AcceptToolStripButton()
		{
			Text = "OK";
			AutoToolTip = false;
			ImageIndex = 998;
			_timer = new Timer ();
			_timer.Interval = 20;
			_timer.Tick += new System.EventHandler (OnTimer);
			_timer.Enabled = false;
		}

		protected override void Dispose (bool disposing)
		{
			if (_timer != null) _timer.Dispose ();
			_timer = null;
			base.Dispose(disposing);
		}

		void OnTimer(object sender, System.EventArgs e)
		{
			if (_opacity >= 0)
			{
				_opacity += _direction;
				// Fading in from 0 goes 105, 210, 315 and ends on the third tick; fading out from
				// 255 ends at -15 after nine ticks.
				if (_opacity <= 0 || _opacity >= 255)
				{
					_opacity = -1;
					_timer.Enabled = false;
				}
				Invalidate ();
				ControlTools.DispatchPaintMessages ();
			}
		}

		void FadeOut ()
		{
			if (ControlTools.IsThemeActive)
			{
				// A start value is set only when no fade is running, so reversing mid-fade
				// continues from the current level.
				if (_opacity < 0) _opacity = 255;
				_direction = -30;
				_timer.Enabled = true;
			}
		}

		void FadeIn ()
		{
			if (ControlTools.IsThemeActive)
			{
				if (_opacity < 0) _opacity = 0;
				_direction = 105;
				_timer.Enabled = true;
			}
		}

		protected override void OnMouseLeave (System.EventArgs e)
		{
			isMouseInside = false;
			FadeOut ();
			base.OnMouseLeave (e);
		}

		protected override void OnMouseEnter (System.EventArgs e)
		{
			isMouseInside = true;
			FadeIn ();
			base.OnMouseEnter (e);
		}

		static void PaintButtonBackground (Graphics g, Rectangle rect, bool pressed, bool selected, int hoverPercent)
		{
			int skinHeight = 15;

			// Test luminance of the skin text color;
			Color clr = ControlTools.MakeGrayScale (UIOptions.Skin.RibbonBarTextColor);
			// If color is dark
			if (clr.R < 130)
			{
				// With dark text the skin is recoloured through colour matrices, and mixMatrix
				// blends the bottom and text colours by hoverPercent.
				ColorMatrix darkMatrix	= ControlTools.ColorizeMatrix (UIOptions.Skin.RibbonBarTextColor);
				ColorMatrix mixMatrix	= ControlTools.ColorizeMatrix (
													ControlTools.ShadePixels (
														UIOptions.Skin.AppButtonBottomColor, 
														UIOptions.Skin.RibbonBarTextColor, 
														hoverPercent)
													);
				ColorMatrix hlMatrix	= ControlTools.ColorizeMatrix (UIOptions.Skin.AppButtonBottomColor, 200);

				if (pressed) ControlTools.DrawSkin (g, rect, Properties.Resources.button_back_touch, 0, 1, skinHeight, 4, true, Color.Empty, hlMatrix);
				else
					if (selected) ControlTools.DrawSkin (g, rect, Properties.Resources.button_back_touch, 0, 1, skinHeight, 4, true, Color.Empty, mixMatrix);
					else ControlTools.DrawSkin (g, rect, Properties.Resources.button_back_touch, 0, 1, skinHeight, 4, true, Color.Empty, darkMatrix);
			}
			else
			{
				// With light text only alpha varies: selected goes from 255 at hoverPercent 0 to
				// 170 at 100, e.g. 50 gives 170 + 42 = 212.
				if (pressed) ControlTools.DrawSkin (g, rect, Properties.Resources.button_back_touch, 0, 1, skinHeight, 4, true, Color.Empty, 255);
				else
					if (selected) ControlTools.DrawSkin (g, rect, Properties.Resources.button_back, 0, 1, skinHeight, 4, true, Color.Empty, 170 + 85 * (100 - hoverPercent) / 100);
					else ControlTools.DrawSkin (g, rect, Properties.Resources.button_back, 0, 1, skinHeight, 4, true, Color.Empty, 255);

			}
		}

		protected override void OnPaint (PaintEventArgs	e)
		{
			Rectangle rect = Bounds;
			// Bounds is in the parent's coordinates, so moving it to the origin gives a rectangle
			// local to the item.
			rect.Offset (-rect.Left, -rect.Top);
			Graphics g = e.Graphics;

			rect.Inflate (0, -ControlTools.DpiAdjustSize(12));
			rect.Width -= ControlTools.DpiAdjustSize(4);
			int margins = ControlTools.DpiAdjustSize(14);

			// While fading and not pressed, the background is drawn as selected, with opacity
			// scaled to a percent, e.g. 210 gives 82.
			if (!Pressed && _opacity >= 0 && _opacity <= 255) PaintButtonBackground (g, rect, false, true, _opacity * 100 / 255);
			else
				if (Selected) PaintButtonBackground (g, rect, Pressed, isMouseInside, 100);
				else PaintButtonBackground (g, rect, Pressed, Selected, 100);

			if (Image != null)
			{
				Rectangle imageRect = rect;
				imageRect.X += margins + ControlTools.DpiAdjustSize(4);
				imageRect.Width = ControlTools.DpiAdjustSize (16);
				imageRect.Y += ControlTools.DpiAdjustSize (8);
				imageRect.Height = ControlTools.DpiAdjustSize (16);
				g.DrawImage (Image, imageRect);

				// The text area starts after the image margin and shrinks by the same amount plus
				// extra right padding.
				rect.X += margins + ControlTools.DpiAdjustSize (22);
				rect.Width -= margins + ControlTools.DpiAdjustSize (26);
			}
			else
			{
				rect.X += margins + ControlTools.DpiAdjustSize(2);
				rect.Width -= margins + ControlTools.DpiAdjustSize(6);
			}
			
			rect.Offset (-1, -1);

			TextRenderer.DrawText (g, Text, Font, rect, Color.White, Color.Transparent,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
		}

		public override Size GetPreferredSize(Size constrainingSize)
		{
			Size sz = base.GetPreferredSize (constrainingSize);
			// Only the width is replaced, from the measured text plus fixed scaled padding; the
			// base height is kept.
			sz.Width = TextRenderer.MeasureText(Text, Font).Width + ControlTools.DpiAdjustSize(56);
			return sz;
		}
	}
}
