/*
 * Paints WinForms controls in a blue Office 2003 style by overriding painting hooks and color
 * properties of Office2007BlueSkinRenderer. Each Paint override draws directly on the Graphics it
 * is given. It then either returns true or sets Handled on its argument object. For states or
 * alignments it does not handle, it returns false or hands off to the base implementation. The
 * shared colors come from fixed overridden properties such as ControlBorderColor and
 * TabControlBorder, and from inherited ones such as HighlightColor and ControlWindowColor. Every
 * Paint method reads these properties on each call, so a subclass that overrides them recolors all
 * of them.
 */
namespace ZalsaRen.Common.Controls
{
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing.Drawing2D;

	[DesignerCategory("Code"), DisplayName("Office 2003 Bleu")]
	public class Office2003BlueSkin : Office2007BlueSkinRenderer
	{
		/// <summary>
		/// Hands three fixed colors to the base renderer before any painting, so inherited values
		/// such as HighlightColor are already derived when the overrides read them.
		/// </summary>
		public Office2003BlueSkin()
		{
			SetBaseColors( Color.FromArgb(158,190,245), Color.FromArgb(213,230,251), Color.FromArgb(0,45,150));
		}

		#region "Changes within Office2007 renderer"
		public override bool PaintListItemBackground(Graphics g, Rectangle rcItem, bool selected, bool tracked, bool focusedItem, bool hasFocus, bool drawFocusStart, bool drawFocusEnd)
		{
			// With neither selection nor hot tracking there is nothing to draw, so the method
			// paints nothing and reports false.
			if ( !selected && !tracked )
				return false;

			// Horizontal border lines are shortened by these paddings so they do not overlap the
			// vertical end lines drawn for focus start or end. For rcItem (0,0,100,20) with
			// drawFocusEnd only, the top line runs from x 0 to 98 and the vertical line sits at x
			// 99.
			int paddingLeft = 0;
			int paddingRight = 1;
			if ( drawFocusEnd ) 
				paddingRight = 2;
			if ( drawFocusStart )
				paddingLeft = 1;

			Rectangle rect = rcItem;
			Color circleColor = HighlightColor;
			// An item that is selected but not focused gets a neutral gray gradient, so the
			// selection stays visible without the highlight color.
			if ( selected && !hasFocus && !tracked )
			{
				ControlTools.DrawGradient(g, rect, Color.FromArgb(248,248,248), Color.FromArgb(229,229,229));
				circleColor = Color.FromArgb(217,217,217);
			}
			else if ( selected )
			{
				// Selected and focused, or selected and tracked, items use the highlight color
				// shaded toward white, with a lighter bottom than top.
				ControlTools.DrawGradient(g, rect, ControlTools.ShadePixels(HighlightColor, Color.White, 25), ControlTools.ShadePixels(HighlightColor, Color.White, 45));
				circleColor = HighlightColor;
			}
			else if ( tracked )
			{
				// An item that is hot but not selected gets a partly transparent gradient, so the
				// content underneath still shows through.
				ControlTools.DrawGradient(g, rect, Color.FromArgb(135, ControlWindowColor), Color.FromArgb(80, HighlightColor));
				circleColor = Color.FromArgb(110, HighlightColor);
			}
			using ( Pen circlePen = new Pen(circleColor) )
			{
				g.DrawLine(circlePen, rect.Left+paddingLeft, rect.Top,    rect.Right-paddingRight, rect.Top);
				g.DrawLine(circlePen, rect.Left+paddingLeft, rect.Bottom-1, rect.Right-paddingRight, rect.Bottom-1);
				if ( drawFocusEnd )
					g.DrawLine(circlePen, rect.Right-1, rect.Top+1, rect.Right-1, rect.Bottom-2);
				if ( drawFocusStart )
					g.DrawLine(circlePen, rect.Left, rect.Top+1, rect.Left, rect.Bottom-2);
			}
			//Draw an internal rectangle highlight to add the lightened border
			//look
			rect.Inflate(-1,-1);
			// After inflating by -1 the rectangle lost a pixel on each side, so these paddings are
			// one less than the outer ones. With rcItem (0,0,100,20) and no focus flags, the inner
			// top line runs from x 0 to 99 at y 1.
			paddingLeft = -1;
			paddingRight = 0;
			if ( drawFocusEnd ) 
				paddingRight = 1;
			if ( drawFocusStart )
				paddingLeft = 0;
			// White at alpha 102 over the gradient gives the lightened inner border.
			using ( Pen circlePen2 = new Pen( Color.FromArgb(102, Color.White)) )
			{
				g.DrawLine(circlePen2, rect.Left+paddingLeft, rect.Top,    rect.Right-paddingRight, rect.Top);
				g.DrawLine(circlePen2, rect.Left+paddingLeft, rect.Bottom-1, rect.Right-paddingRight, rect.Bottom-1);
				if ( drawFocusEnd )
					g.DrawLine(circlePen2, rect.Right-1, rect.Top+1, rect.Right-1, rect.Bottom-2);
				if ( drawFocusStart )
					g.DrawLine(circlePen2, rect.Left, rect.Top+1, rect.Left, rect.Bottom-2);
			}
			return true;
		}
		#endregion

		//*******************************************************
		public override void PaintButtonBackground(ISkinable sender, PaintStateArgs e)
		{
		Graphics g = e.Graphics;
		Rectangle r = e.Bounds;
		Color top = Color.FromArgb(252, 252, 254);			
		Color bottom = Color.FromArgb(226, 223, 214);			

			// None, Default and HotLight share the gradient fill and an inner rectangle one pixel
			// in from each edge. Only HotLight outlines it with a translucent border color; the
			// other two outline it in the top color, so it blends in.
			switch ( e.State )
			{
				case DrawItemState.None :	
				case DrawItemState.Default: 
				case DrawItemState.HotLight: 
					ControlTools.DrawGradient(g, r, top, bottom, true);
					CRect rb = r;
					rb.top++;
					rb.bottom--;
					rb.left++;
					rb.right--;
					if ( e.State == DrawItemState.HotLight )
					{			
						Color pen = Color.FromArgb(90, ControlBorderColor);
						ControlTools.Draw3dRect(g, rb, pen, pen);
					}
					else
					{
						ControlTools.Draw3dRect(g, rb, top, top);			 
					}
				break;

				case DrawItemState.Disabled: 
					// A disabled button gets a flat fill with the inherited TopGradient color
					// instead of a gradient.
					Color cl = TopGradient;
					using ( SolidBrush brush = new SolidBrush(cl) )
					{
						g.FillRectangle(brush, r);
					}
				break;

				case DrawItemState.Selected:
					ControlTools.DrawGradient(g, r, HighlightColor, HighlightColor, true);
				break;
			}	// end switch
			
			// The highlight frame goes on the outer edge for Selected and one pixel inside for
			// Default, so the dark outline drawn next does not hide it.
			if ( e.State == DrawItemState.Selected )
				ControlTools.Draw3dRect(g, r, HighlightColor, HighlightColor);
			else if ( e.State == DrawItemState.Default)
			{
				CRect r1 = r;
				r1.InflateRect(-1, -1);
				ControlTools.Draw3dRect(g, r1, HighlightColor, HighlightColor);				
			}
			// The outline's four lines stop one pixel short of each corner, which leaves the
			// corner pixels unpainted and gives rounded corners. Every state gets this outline,
			// and Handled is always set.
			Color darkPen = ControlTools.MakeGrayScale(TabControlBorder, 66);
			using ( Pen pe = new Pen(darkPen) )
			{
				g.DrawLine(pe, r.Left+1, r.Top, r.Right-2, r.Top);
				g.DrawLine(pe, r.Left, r.Top+1, r.Left, r.Bottom-2);
				g.DrawLine(pe, r.Right-1, r.Top+1, r.Right-1, r.Bottom-2);
				g.DrawLine(pe, r.Left+1, r.Bottom-1, r.Right-2, r.Bottom-1);
			}			
			e.Handled = true;
		}

		#region "Changes for the WinForms's ListView"
		//*******************************************************
		public override bool SupportsFocusedControlGlow()
		{
			// Returning false reports that this skin does not support the focused-control glow.
			return false;
		}

		/// <summary>
		/// Paints a ListView column header for the Pressed, Hot and Normal visual-style elements
		/// and returns true for those. Any other element is left undrawn and the method returns
		/// false.
		/// </summary>
		public override bool PaintListViewHeaderItem(Graphics g, Rectangle rect, VisualStyleElement element)
		{
			Color top = Color.FromArgb(252, 252, 254);
			Color bottom = Color.FromArgb(244, 243, 238);
			// A pressed header is a flat fill of the bottom color with borders on the bottom and
			// right only, which makes it look pushed in.
			if ( element == VisualStyleElement.Header.Item.Pressed ) 
			{
				using ( SolidBrush brush = new SolidBrush(bottom) )
				{
					g.FillRectangle(brush, rect);
				}
				Rectangle r = rect;
				r.Height = 3;
 				using (Pen pen = new Pen(TabControlBorder))			// Draw the lower border line
				{
					g.DrawLine(pen, rect.Left, rect.Bottom -1, rect.Right, rect.Bottom-1);	
				}
				using (Pen pen = new Pen(TabControlBorder))			// Draw the right side border line
				{
					g.DrawLine(pen, rect.Right-1, rect.Top, rect.Right-1, rect.Bottom-1);	
				}
				return true;
			}
			else if ( element == VisualStyleElement.Header.Item.Hot ) 
			{
				using (LinearGradientBrush br = new LinearGradientBrush(rect, top, bottom, 90))		// Draw the gradient color
				{
					g.FillRectangle(br, rect);
				}

				Rectangle r = rect;
				r.Height = 3;

				 
				// The header is split into two halves; for a height of 21, rhi covers rows 0 to 9
				// and rlo covers rows 10 to 20. The glow gradient is built on r1, rlo grown by one
				// pixel above and below, but only rlo is filled, so neither end color lands
				// exactly on the edge rows.
				Rectangle rhi = rect;			// Used to draw a glow in the top half
				Rectangle rlo = rect;			// Used to draw a glow in the bottom half
				rhi.Height = rhi.Height/2;
				rlo.Y = rhi.Bottom;
				rlo.Height = rlo.Height - rhi.Height;
				Color glowColor = ControlTools.ShadePixels(bottom, ControlWindowColor, 90);
				Rectangle r1 = rlo;			// A larger rect for the bottom half of the gradient glow
				r1.Inflate(0,1);
				using (LinearGradientBrush br2 = new LinearGradientBrush(r1, glowColor, bottom, 90))
				{
					g.FillRectangle(br2, rlo);
				}

				using ( Pen pen = new Pen(TabControlBorder))			// Draw the lower border line
				{
					g.DrawLine(pen, r.Left, rect.Bottom -1, rect.Right, rect.Bottom-1);	
				}

				
				// The right border is a one-pixel-wide gradient from the glow color down to the
				// border color, which fades it in toward the top.
				Rectangle r2 = rect;
				r2.X = rect.Right - 1;
				r2.Width = 1;
				using (LinearGradientBrush br3 = new LinearGradientBrush(r2, glowColor, TabControlBorder, 90))	// Draw the right line gradient using TabControlBorder 
				{
					g.FillRectangle(br3, r2);
				}
				
				// Shrinking by one pixel keeps the translucent white wash off the bottom row and
				// right column, so the border lines drawn above keep their full color.
				rect.Height--;
				rect.Width--;
				// Just enclose the whole space with a translucent white brush to emulate the old 2003 style hot button
				using ( SolidBrush brush = new SolidBrush( Color.FromArgb( 90, Color.White)) )
				{
					g.FillRectangle(brush, rect);
				}

				return true;
			}
			else if ( element == VisualStyleElement.Header.Item.Normal )
			{
				// LinearGradientBrush rejects a rectangle with zero width or height, so a
				// collapsed header column skips the gradient fills.
				if ( (rect.Width > 0) && (rect.Height > 0) ) 
				{
					using (LinearGradientBrush br = new LinearGradientBrush(rect, top, bottom, 90))		// Draw the gradient color
					{
						g.FillRectangle(br, rect);
					}
				}

				 
				Rectangle rhi = rect;			// Used to draw a glow in the top half
				Rectangle rlo = rect;			// Used to draw a glow in the bottom half
				rhi.Height = rhi.Height/2;
				rlo.Y = rhi.Bottom;
				rlo.Height = rlo.Height - rhi.Height;
				Color glowColor = ControlTools.ShadePixels(bottom, ControlWindowColor, 90);
				Rectangle r1 = rlo;			// A larger rect for the bottom half of the gradient glow
				r1.Inflate(0,1);
				if ( (r1.Width > 0) && (r1.Height > 0) ) 
				{
					using (LinearGradientBrush br2 = new LinearGradientBrush(r1, glowColor, bottom, 90))
					{
						g.FillRectangle(br2, rlo);
					}
				}

				using ( Pen pen = new Pen(TabControlBorder))			// Draw the lower border line
				{
					// Unlike the hot branch, this line ends at Right-1, so it stays inside the
					// header's own bounds.
					g.DrawLine(pen, rect.Left, rect.Bottom-1, rect.Right-1, rect.Bottom -1);	
				}

				
				Rectangle r2 = rect;
				r2.X = rect.Right - 1;
				r2.Width = 1;
				using (LinearGradientBrush br3 = new LinearGradientBrush(r2, glowColor, TabControlBorder, 90))	// Draw the right line gradient using TabControlBorder 
				{
					g.FillRectangle(br3, r2);
				}

				return true;
			}
            return false;
		}
		#endregion

		//*******************************************************
		#region "Changes for the WinForms"
		public override Color ControlBorderColor
		{
			get
			{
				return Color.FromArgb(142, 163, 181);
			}
		}

		public override Color TabControlBorder
		{			
			get
			{
				return Color.FromArgb(145, 155, 156);
			}
		}

		public override Color ControlColor
		{			
			get
			{
				return Color.FromArgb(236, 233, 216);
			}
		}

		public override void  PaintFormBackground(ISkinable sender, PaintRectArgs args)
		{
			ControlTools.DrawGradient(args.Graphics, args.Bounds, Color.FromArgb(244, 244, 240), Color.FromArgb(236, 233, 216));
			args.Handled = true;
		}

		/// <summary>
		/// A zero margin is returned for every tab alignment, including left and right tabs.
		/// </summary>
		public override int TabSpacing
		{
			//It appears that Windows Forms doesn't like a non-zero margin  
			//even for left and right tabs. (241825-541)
			get { return 0; }
		}

		/// <summary>
		/// Tab position and width are returned unchanged, and AdjustTabItemTextRect leaves the text
		/// rectangle as it is, so the base layout stands.
		/// </summary>
		public override int CalcTabItemDecal(int basePosition)
		{
			return basePosition;
		}

		public override int CalcTabItemSize(int baseWidth)
		{
			return baseWidth;
		}

		public override void AdjustTabItemTextRect(ref Rectangle rcItem)
		{
		}

		/// <summary>
		/// Only top and bottom tabs are painted here, keyed on state: Grayed, Disabled and None get
		/// a plain gradient, HotLight a gradient with an orange top band, and Selected a flat fill
		/// with that band. Any other state leaves Handled unset.
		/// </summary>
		public override void PaintTabItemBackground(ISkinable sender, PaintTabItemArgs e)
		{
			switch(e.Alignment)
			{
				case TabAlignment.Left :
				case TabAlignment.Right :
				{
					base.PaintTabItemBackground(sender, e);		//Base class colors are already correct
				}
				break;
				default:
				{
					Color top = Color.FromArgb(252, 252, 254);
					Color bottom = Color.FromArgb(244, 243, 238);				
					Graphics g = e.Graphics;
					Rectangle r = e.Bounds;
					// r2 is inset by one pixel on the left, top and right, but Height++ brings its
					// bottom back to the original bottom edge. For bounds (0,0,80,24), r2 is
					// (1,1,78,23).
					Rectangle r2 = r;					// Used on some draws
					r2.Inflate(-1, -1);					// Use for smaller rect BG colors
					r2.Height++;						// Same as above but for background

					if ( (e.State == DrawItemState.Grayed) || (e.State == DrawItemState.Disabled) || (e.State == DrawItemState.None) ) 
					{
						using (LinearGradientBrush brush = new LinearGradientBrush(r2, top, bottom, 90))
						{
							g.FillRectangle(brush, r2);
						}
						// Width-- moves Right onto the last pixel column, for example x 79 for
						// width 80, so the right line stays inside the tab. The bottom edge is
						// left open to join the tab page.
						r.Width--;
						//Draw the border stuff
						using ( Pen pe = new Pen(TabControlBorder))
						{
							g.DrawLine(pe, r.Left+1, r.Top, r.Right-1, r.Top);		// Top
							g.DrawLine(pe, r.Left, r.Top+1, r.Left, r.Bottom-1);		// Left
							g.DrawLine(pe, r.Right, r.Top+1, r.Right, r.Bottom-1);	// Right
						}
						e.Handled = true;
					}
					else if ( e.State == DrawItemState.HotLight  )
					{
						using (LinearGradientBrush brush = new LinearGradientBrush(r2, top, bottom, 90))
						{
							g.FillRectangle(brush, r2);
						}
						Rectangle r3 = r2;									// Re-use r2
						// A four-pixel band shading from orange into the top color marks a hot or
						// selected tab.
						r3.Height = 4;										// Much small than the whole tab button
						using (LinearGradientBrush brush = new LinearGradientBrush(r3, Color.Orange, top, 90))
						{
							g.FillRectangle(brush, r3);
						}
						r.Width--;											// Draw the border stuff
						using ( Pen pe = new Pen(TabControlBorder))
						{
							g.DrawLine(pe, r.Left+1, r.Top, r.Right-1, r.Top);		// Top
							g.DrawLine(pe, r.Left, r.Top+1, r.Left, r.Bottom-1);		// Left
							g.DrawLine(pe, r.Right, r.Top+1, r.Right, r.Bottom-1);	// Right
						}
						e.Handled = true;
					}
					else if ( e.State == DrawItemState.Selected)
					{
						using (SolidBrush brush = new SolidBrush(top))
						{
							g.FillRectangle(brush, r2);
						}
						Rectangle r3 = r2;									// Re-use r2 
						r3.Height = 4;										// Much small than the whole tab button
						using (LinearGradientBrush brush = new LinearGradientBrush(r3, Color.Orange, top, 90))
						{
							g.FillRectangle(brush, r3);
						}
						r.Width--;
						// A selected tab also shortens its side lines by one pixel, so they end
						// one row higher than on the other tabs.
						r.Height--;											// Special case for height for tab selected
						using ( Pen pe = new Pen(TabControlBorder))
						{
							g.DrawLine(pe, r.Left+1, r.Top, r.Right-1, r.Top);		// Top
							g.DrawLine(pe, r.Left, r.Top+1, r.Left, r.Bottom-1);		// Left
							g.DrawLine(pe, r.Right, r.Top+1, r.Right, r.Bottom-1);	// Right
						}
						e.Handled = true;
					}
				}
				break;
			}
		}

		public override void PaintTabPageBackground(ISkinable sender, PaintTabArgs e)
		{
			// Left and right tab pages keep the base painting; all other alignments get a gradient
			// and, if PaintBorders is set, a border and shadow.
			switch(e.Alignment)
			{
				case TabAlignment.Left :
				case TabAlignment.Right :
				{
					base.PaintTabPageBackground(sender, e);	// Colors are correct, so no special work
				}
				break;
				default:
				{
					Rectangle r = e.Bounds;
					Color top = Color.FromArgb(252, 252, 254);
					Color bottom = Color.FromArgb(244, 243, 238);				

					ControlTools.DrawGradient(e.Graphics, e.Bounds, top, bottom);
					if ( e.PaintBorders )
					{
						// Width and height are reduced so the rectangle outline fits inside the
						// bounds. A remaining height of 1 means the page was two pixels high, so a
						// single line is drawn instead of a rectangle.
						r.Width--;
						r.Height--;
						using (Pen pen = new Pen(TabControlBorder))
						{
							if (r.Height == 1) 
								e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
							else
								e.Graphics.DrawRectangle(pen, r);
						}

						// Shadows are drawn only when the page keeps a width and more than one
						// row.
						if ( (r.Width > 0) && (r.Height > 1) )
							ControlTools.DrawShadows(e.Graphics, r, 2);
					}
					e.Handled = true;
				}
				break;
			}
		}
		#endregion

		//*******************************************************
		#region "Changes for the ToolStrip"
		public override bool PaintToolStripButtonText(Graphics g, string text, System.Drawing.Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
		{
			// Button text is always drawn in black on a transparent background, whatever the
			// state, and the method reports it as handled.
			TextRenderer.DrawText(g, text, font, r, Color.Black, Color.Transparent, alignement);
			return true;
		}

		public override bool PaintToolStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
		{
			Color c = HighlightColor;
			// c2 and c3 are the window color shaded toward the highlight color by different
			// amounts. Hot buttons use a vertical gradient from c2 to c3, and pressed buttons use
			// a flat c3.
			Color c2 = ControlTools.ShadePixels(ControlWindowColor, HighlightColor, 90);
			Color c3 = ControlTools.ShadePixels(ControlWindowColor, HighlightColor, 45);

			if ( state == DrawItemState.HotLight )
			{
				using (LinearGradientBrush br = new LinearGradientBrush(r, c2, c3, 90))
				{
					g.FillRectangle(br, r);
				}
			}
			else if ( state == DrawItemState.Selected )
			{
				using (SolidBrush br = new SolidBrush(c3))
				{
					g.FillRectangle(br, r);
				}
			}

			// Only hot and selected buttons get the highlight border and return true; every other
			// state is left to the base renderer.
			if ( (state == DrawItemState.Selected) || (state == DrawItemState.HotLight) )
			{
				using (Pen pen = new Pen(c))
				{
					g.DrawRectangle(pen, r);
				}
				return true;
			}
			else
				return base.PaintToolStripButtonBackground (g, r, state);
		}
		#endregion

		//*******************************************************
		#region "Changes for the Navigation control"
		public override bool PaintNavigationHeaderBackground(Graphics g, Rectangle bounds, bool drawBorder)
		{
			Color topc = Color.FromArgb(78, 126, 208);
			Color botc = Color.FromArgb(13, 59, 153);

			// The blend from ControlTools.GetBlend reshapes how the gradient moves from the
			// lighter top blue to the dark bottom blue, and a darker blue frame is drawn over it.
			using ( LinearGradientBrush pen = new LinearGradientBrush(bounds, topc, botc, 90) )
			{
				pen.Blend = ControlTools.GetBlend(50, 15);
				g.FillRectangle(pen, bounds);
			}
			using ( Pen pen = new Pen(Color.FromArgb(13, 45, 127)) )
			{
				g.DrawRectangle(pen, bounds);
			}
			return true;
		}
		#endregion

		//*******************************************************
		#region "Changes for the Welcome controls"
		public override void SetupWelcomeItem( Welcome.WelcomeItemBase item )
		{
			// The base setup runs first, and the assignments below then override the values it
			// set.
			base.SetupWelcomeItem(item);

			item.TitleShadingOpacity = 160;
			Color backColor = Color.Empty;
			Color borderColor = Color.Empty;
			
			backColor = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 66);
			borderColor = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 33);

			// The blue gradient is skipped when this instance is an Office2007OliveRenderer, which
			// keeps the gradient the base setup gave it.
			if ( !(this is Office2007OliveRenderer) )
			{
				item.GradientTop = Color.FromArgb(78, 126, 208);
				item.GradientBottom = Color.FromArgb(13, 59, 153);
			}
			// The border uses this skin's fixed ControlBorderColor, and titles are drawn in white
			// with a black shadow. The fore color comes from GetWindowTextColor with a null
			// argument.
			item.BorderColor = ControlBorderColor;
			item.TextColor = Color.White;
			item.TextShadowColor = Color.Black;
			item.ForeColor = this.GetWindowTextColor(null);
		}		
		#endregion
	}
}
