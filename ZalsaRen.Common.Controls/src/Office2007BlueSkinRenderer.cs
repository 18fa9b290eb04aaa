#region Using Directives
//---------------------------------------------------------------------------------
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
//---------------------------------------------------------------------------------
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using ZalsaRen.Common.Controls.Welcome;
//---------------------------------------------------------------------------------
#endregion


namespace ZalsaRen.Common.Controls
{		
	//---------------------------------------------------------------------------
	/// <summary>
	/// This implements a skin renderer based for the office 2007 blue warm
	/// </summary>
	[DisplayName("Office 2007 Bleu")]
	[DesignerCategory("Code")]
	public class Office2007BlueSkinRenderer: SystemSkinRenderer
	{		
		//-----------------------------------------------------------------------
		#region Data Members

		/// <summary>
		///  The button bitmap used by this renderer	
		/// </summary>
		private Image _btn2k7;

		/// <summary>
		/// The cached form background bitmap
		/// </summary>
		private GdiBitmap gbFormBackground;
		/// <summary>
		/// The cached tab background bitmap
		/// </summary>
		private GdiBitmap gbTabBackground;

		/// <summary>
		/// Whether to draw round frames around the tabs (Both for TabControl and ToolStrip)
		/// </summary>
		private bool _drawRoundTabs = true;
		/// <summary>
		/// Paints buttons, check and radio boxes, scroll bars, tabs, list items, list view headers,
		/// tool strips, labels and form backgrounds by overriding the painting hooks of
		/// SystemSkinRenderer with a small palette held in the color fields below. Most paint
		/// methods either set Handled on their args or return true to tell the caller the part is
		/// drawn; leaving Handled false or returning false lets the caller's default painting run.
		/// Colors such as the tab gradients and group text color are worked out from the palette
		/// fields on every read. The form and tab-page backgrounds, by contrast, are rendered once
		/// into cached 64x64 GdiBitmaps that are stretched on each paint and released in Dispose.
		/// SetBaseColor derives the mixed color and the border from the current window color, so
		/// SetControlWindowColor has to run first for the mix to follow it. The tab size, spacing
		/// and text-rect overrides are sized to match the slanted tab outline that
		/// PaintTabItemBackground draws.
		/// </summary>
		private int _angleSize = 10;
		/// <summary>
		/// Width taken off the right end of a tab's top edge before the slanted right side starts
		/// in PaintTabItemBackground; with _angleSize 10 the top edge stops at Right - 16.
		/// </summary>
		private int _rightBottom = 8;

		// Base colors
		protected Color _highlightColor = Color.FromArgb(255, 192, 0);
		/// <summary>
		/// Backs ControlWindowColor, which fills control interiors, list item gradients and the
		/// white inner rings of check and radio boxes; set through SetControlWindowColor.
		/// </summary>
		private Color _clrWindow = Color.White;
		/// <summary>
		/// Backs TopGradient and feeds both tab gradient colors; SetBaseColor recomputes it from
		/// the window color and the new base color.
		/// </summary>
		private Color _clrWindowMixBtnFace = Color.FromArgb(228, 240, 255);
		/// <summary>
		/// Backs both ControlColor and BottomGradient, so changing it through SetBaseColor or
		/// SetBaseColors moves both properties together.
		/// </summary>
		private Color _clrBtnFace = Color.FromArgb(191, 219, 255);
		/// <summary>
		/// Backs ControlBorderColor; setting it to Color.Empty turns off SupportsCustomBorders, and
		/// with it the custom scroll bar and control border painting.
		/// </summary>
		private Color _clrControlBorder = Color.FromArgb(101, 147, 207);
		
		#endregion
		//-----------------------------------------------------------------------
		#region Renderer implementation

		/// <summary>
		/// Whether this controls renderer wants to paint custom button backgrounds
		/// </summary>
		/// <returns>True to indicate support</returns>
		public override bool SupportsCustomButtonBackground()
		{
			// Always true, so callers hand button backgrounds to PaintButtonBackground.
			return true;	
		}		


		/// <summary>
		/// Paint a titlelabel
		/// </summary>
		/// <param name="sender">The control being custom painted</param>
		/// <param name="args">Arguments to use for painting</param>
		public override void PaintTitleLabel(ISkinable sender, PaintTextArgs args)
		{			
			// The text color is shaded toward the border color with weight 50 through
			// ControlTools.ShadePixels and then drawn with a white glow.
			Color clrHighlight = ControlTools.ShadePixels(args.ForeColor, ControlBorderColor, 50);
			// The dark line at Bottom - 2 and the window-colored line at Bottom - 1 below it make
			// an etched underline along the label's lower edge.
			using(Pen pen = new Pen(ControlBorderColor))
				args.Graphics.DrawLine(pen, args.Bounds.Left, args.Bounds.Bottom - 2, 
					args.Bounds.Right, args.Bounds.Bottom-2);
			using(Pen pen = new Pen(this.ControlWindowColor))
				args.Graphics.DrawLine(pen, 
					args.Bounds.Left, 
					args.Bounds.Bottom - 1, 
					args.Bounds.Right, 
					args.Bounds.Bottom -1);
			// The text rectangle gives up one row so the text does not overlap the bottom line
			// drawn at Bottom - 1.
			Rectangle rect = args.Bounds;
			rect.Height--;
			// With Aero active the text uses a 9-point bold font of the same family, created and
			// disposed here; otherwise the caller's font is used as is.
			if(ControlTools.IsAeroThemeActive)
			{
				using(Font fontNew = new Font(args.Font.FontFamily.Name, 9, FontStyle.Bold))
					ControlTools.DrawGlowText(args.Graphics, rect, args.Text, fontNew,
						clrHighlight, Color.White, args.Format, 4);
			}
			else
				ControlTools.DrawGlowText(args.Graphics, 
				rect, args.Text, args.Font,
				clrHighlight, Color.White, 
				args.Format, 4);
				
			// Marking the args handled stops the caller from painting the label a second time.
			args.Handled = true;
		}
		
		/// <summary>
		/// Gets the foreground textcolor
		/// </summary>
		public override Color NavigationHeaderForeColor
		{
			get
			{
				// Header text uses the window color, which is white unless SetControlWindowColor
				// changed it.
				return this.ControlWindowColor;
			}
		}
		
		
		/// <summary>Perform some additional setup for a welcome item</summary>
		public override void SetupWelcomeItem(WelcomeItemBase item)
		{
			// An item that customizes its own colors keeps them, and this method leaves it
			// untouched.
			if(item.CustomizeColors())
				return;
			Color clrBorder = ControlBorderColor;
			Color clrGradTop = BottomGradient;
			Color clrGradBottom = clrBorder;
			Color clrText = SystemColors.Window;
			Color clrControl = ControlColor;
			// Builds an int with alpha zero and the channels in B, G, R order, so the control
			// color can be compared against the fixed 24-bit values below.
			int colorRef = Color.FromArgb(0, clrControl.B, clrControl.G, clrControl.R).ToArgb();
			// For the first pair of matching values the border gets a fixed gray-blue, the text
			// turns dark, and the gradient runs from a lightened BottomGradient down to
			// BottomGradient itself.
			if(colorRef == 0xF5E9DF || colorRef == 0xF2E4D8)
			{
				clrBorder = Color.FromArgb(159, 174, 194);
				clrText = SystemColors.WindowText;
				clrGradBottom = clrGradTop;
				clrGradTop = ControlTools.ShadePixels(clrGradTop, Color.White, 40);
			}				
			else if(colorRef == 0xFFDBBF || 
				colorRef == 0xD8E9EC)
			{
				clrText = SystemColors.WindowText;
				clrGradBottom = clrGradTop;
				clrGradTop = ControlTools.ShadePixels(clrGradTop, Color.White, 40);
			}
			else
			{
				// For any other control color both gradient ends are shaded toward the border
				// color: the top with weight 72, then the bottom from that result with weight 30.
				clrGradTop = ControlTools.ShadePixels(clrGradTop, clrBorder, 72);
				clrGradBottom = ControlTools.ShadePixels(clrGradTop, clrBorder, 30);
			}
			// The background is only assigned when it differs, which avoids a needless property
			// set on the item.
			if(item.BackColor != this.ControlWindowColor)
				item.BackColor = this.ControlWindowColor;
			item.TitleShadingOpacity = 0xff;
			item.ForeColor = this.GetWindowTextColor(null);
			item.BorderWidth = 1;
			item.BorderColor = clrBorder;
			item.GradientTop = clrGradTop;
			item.GradientBottom = clrGradBottom;
			item.TextColor = clrText;
			// The shadow takes the complementary color of whichever text color was picked above.
			item.TextShadowColor = ControlTools.GetComplementaryColor(clrText);
		}
				
		/// <summary>
		///  PaintScrollbarGradient
		/// </summary>		
		protected static void PaintScrollbarGradient(
			Graphics g, Rectangle rect, Color clrTop, Color clrBottom, bool vertical)
		{
			// The brush rectangle is one pixel larger on each side than the filled area, so the
			// fill stays inside the brush's gradient span.
			Rectangle shadingRect = rect;
			shadingRect.Inflate(1,1);
			// Guarded because LinearGradientBrush throws on a zero-width or zero-height rectangle;
			// an empty rectangle simply paints nothing.
			if(shadingRect.Height > 0 && shadingRect.Width > 0)
			{
				// Callers pass e.Horizontal as the vertical flag, so horizontal bars get a
				// 90-degree top-to-bottom gradient and vertical bars a 0-degree left-to-right one,
				// always across the bar.
				using(LinearGradientBrush brush = new LinearGradientBrush(
						  shadingRect, clrTop, clrBottom, vertical?90:0))
				{
					g.FillRectangle(brush, rect);	
				}
			}
		}

		/// <summary>
		///  Paint a scroll bar
		/// </summary>
		public override void PaintScollBar(ISkinable skin, PaintScrollBarArgs e)
		{
			// When ControlBorderColor is Color.Empty nothing is drawn and Handled stays false, so
			// the default scroll bar appears instead.
			if(SupportsCustomBorders())
			{				
				Rectangle rect = e.Bounds;
				Graphics g = e.Graphics;
				switch(e.Part)
				{
				case ScrollBarPart.Background:			
					PaintScrollbarGradient(g, rect, ControlTools.ColorMixBtnFace,
						ControlTools.ColorWindow, e.Horizontal);
					using(Pen pen = new Pen(ControlTools.ColorDarkMixBtnFace))
					{
						// Shrinking by one pixel keeps DrawRectangle's right and bottom edges
						// inside the bounds, since GDI+ draws the outline one pixel past Width and
						// Height.
						rect.Width--;
						rect.Height--;
						g.DrawRectangle(pen, rect);	
					}
					break;	
				
				case ScrollBarPart.Thumb:
					// The gradient is inset by one pixel so the rounded outline drawn afterwards
					// on the full bounds does not cover it.
					rect.Inflate(-1,-1);
					Color gtop = this.ControlWindowColor;
					Color gbot = this.ControlColor;
					
					// A pressed thumb is filled solid with the highlight color; a hot thumb keeps
					// the window color at the top and fades to the highlight at the bottom.
					if(e.State == DrawItemState.Selected)
					{
						gtop = this.HighlightColor;
						gbot = this.HighlightColor;
					}
					else if(e.State == DrawItemState.HotLight)
						gbot = this.HighlightColor;

					PaintScrollbarGradient(g, rect, gtop, gbot, e.Horizontal);
					rect.Inflate(1,1);
					rect.Width--;
					rect.Height--;
					ControlTools.DrawRoundedRect(g, rect, this.ControlBorderColor);
					// The grip, three 2-pixel bars, is drawn only when the thumb is longer than 15
					// pixels. Example: a horizontal thumb with Left 0 and Width 40 has x = 20, so
					// bars span 17 to 19, 20 to 22 and 23 to 25, each 4 pixels in from top and
					// bottom.
					if(e.Horizontal)
					{
						if(rect.Width > 15)
						{
							int x = rect.Left + rect.Width / 2;							
							ControlTools.Draw3dRect(g, 
								Rectangle.FromLTRB(x, rect.Top + 4, x + 2, rect.Bottom - 4), 
								this.ControlBorderColor, this.ControlWindowColor);
							ControlTools.Draw3dRect(g, 
								Rectangle.FromLTRB(x + 3, rect.Top + 4, x + 2 + 3, rect.Bottom - 4), 
								this.ControlBorderColor, this.ControlWindowColor);
							ControlTools.Draw3dRect(g, 
								Rectangle.FromLTRB(x - 3, rect.Top + 4, x + 2 - 3, rect.Bottom - 4), 
								this.ControlBorderColor, this.ControlWindowColor);
						}
					}
					else
					{
						if(rect.Height > 15)
						{
							// Same grip as the horizontal case turned 90 degrees: bars at y - 3, y
							// and y + 3 around the vertical center, inset 4 pixels from left and
							// right.
							int y = rect.Top + rect.Height / 2;							
							ControlTools.Draw3dRect(g, 
								Rectangle.FromLTRB(rect.Left + 4, y, rect.Right - 4, y + 2), 
								this.ControlBorderColor, this.ControlWindowColor);
							ControlTools.Draw3dRect(g, 
								Rectangle.FromLTRB(rect.Left + 4, y - 3, rect.Right - 4, y - 3 + 2), 
								this.ControlBorderColor, this.ControlWindowColor);
							ControlTools.Draw3dRect(g, 
								Rectangle.FromLTRB(rect.Left + 4, y + 3, rect.Right - 4, y + 3 + 2), 
								this.ControlBorderColor, this.ControlWindowColor);
						}
					}
					break;	

				case ScrollBarPart.TopButton:
				case ScrollBarPart.BottomButton:
					// An inactive arrow button gets no frame and rect stays at full bounds, but
					// the arrow below is still drawn.
					if(e.State != DrawItemState.Inactive)
					{
						rect.Inflate(-1,-1);
						gtop = this.ControlWindowColor;
						gbot = this.ControlColor;
					
						if(e.State == DrawItemState.Selected)
						{
							gtop = this.HighlightColor;
							gbot = this.HighlightColor;
						}
						else if(e.State == DrawItemState.HotLight)
							gbot = this.HighlightColor;

						PaintScrollbarGradient(g, rect, gtop, gbot, e.Horizontal);
						rect.Inflate(1,1);
					
						rect.Width--;
						rect.Height--;
						ControlTools.DrawRoundedRect(g, rect, this.ControlBorderColor);
					}
					// The arrow normally uses the control text color; a disabled button switches
					// to the border color so it reads as dimmed.
					Color clrText = GetControlTextColor(skin);
					if(e.State == DrawItemState.Disabled)
						clrText = this.ControlBorderColor;
					// TopButton points the arrow as Ascending and BottomButton as Descending; the
					// last argument is true for vertical bars so the arrow points up or down.
					using(Pen pen = new Pen(clrText))
						ControlTools.DrawHeaderArrow(g, rect, 
							(e.Part == ScrollBarPart.TopButton) ? 
							(SortOrder.Ascending) : (SortOrder.Descending), 
							pen, 4, !e.Horizontal);
					break;
				}
				// Reached for every part, including parts none of the cases match, so the caller
				// skips its own scroll bar painting whenever custom borders are on.
				e.Handled = true;
			}
		}
		
		/// <summary>
		///  PaintRadioButton
		/// </summary> 		
		public override void PaintRadioButton(ISkinable sender, PaintRadioButtonArgs e)
		{
			Graphics g = e.Graphics;
			// The current smoothing mode is saved so it can be put back at the end; the ellipses
			// are drawn antialiased.
			SmoothingMode oldMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle rect = e.Bounds;
			// Width and height lose a pixel so the outline drawn at the end stays inside the
			// bounds.
			rect.Width--;
			rect.Height--;
			Rectangle rectBorder = rect;
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(rect);
				using(LinearGradientBrush brush = new LinearGradientBrush(rect, 
					ControlWindowColor, TopGradient, 90))
					g.FillPath(brush, path);
			}
			// The window-colored ring one pixel inside the outline gives the circle its inner
			// highlight.
			rect.Inflate(-1,-1);
			using(Pen pen = new Pen(this.ControlWindowColor))
				g.DrawEllipse(pen, rect);

			// Hot states lay a highlight overlay at alpha 90 over the inner circle; pressed states
			// use alpha 190 for a stronger tint.
			if(e.State == RadioButtonState.CheckedHot || 
				e.State == RadioButtonState.UncheckedHot)
			{
				using(GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(rect);
					using(SolidBrush brush = new SolidBrush(Color.FromArgb(90, HighlightColor)))
						g.FillPath(brush, path);
				}
			}
			else if(e.State == RadioButtonState.CheckedPressed ||
				e.State == RadioButtonState.UncheckedPressed)
			{
				using(GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(rect);
					using(SolidBrush brush = new SolidBrush(Color.FromArgb(190, HighlightColor)))
						g.FillPath(brush, path);
				}
			}
			
			// All four checked states, disabled included, get a solid dot 2 pixels inside the
			// inner ring, drawn in the window text color.
			if(e.State == RadioButtonState.CheckedDisabled ||
				e.State == RadioButtonState.CheckedHot ||
				e.State == RadioButtonState.CheckedNormal ||
				e.State == RadioButtonState.CheckedPressed)
			{
				rect.Inflate(-2,-2);
				using(SolidBrush brush = new SolidBrush(this.GetWindowTextColor(sender)))
					g.FillEllipse(brush, rect);
			}				
			// The outer outline is drawn last, on the rectangle saved before any insets, so no
			// overlay or dot covers it.
			using(Pen pen = new Pen(ControlBorderColor))
				g.DrawEllipse(pen, rectBorder);

			g.SmoothingMode = oldMode;
			
			e.Handled = true;
		}
		
		/// <summary>
		///  PaintCheckBox
		/// </summary> 		
		public override void PaintCheckBox(ISkinable sender, PaintCheckBoxArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = e.Bounds;
			rect.Width--;
			rect.Height--;
			// The three disabled states share one look: a gradient from BottomGradient and a
			// lighter border with no inner white ring.
			bool disabled = e.State == CheckBoxState.CheckedDisabled ||
				e.State == CheckBoxState.MixedDisabled ||
				e.State == CheckBoxState.UncheckedDisabled;

			ControlTools.DrawGradient(g, rect, disabled?BottomGradient:this.ControlWindowColor, 
				TopGradient);
			using(Pen pen = new Pen(disabled?
				ControlTools.ShadePixels(ControlColor, ControlBorderColor, 50):ControlBorderColor))
				g.DrawRectangle(pen, rect);

			rect.Inflate(-1,-1);
			if(!disabled)
				using(Pen pen = new Pen(this.ControlWindowColor))
					g.DrawRectangle(pen, rect);
			// After the inner ring the rectangle grows back by one pixel in width and height, so
			// the hot and pressed overlays fill the full inner area.
			rect.Width++;
			rect.Height++;
			if(e.State == CheckBoxState.CheckedHot ||
				e.State == CheckBoxState.MixedHot ||
				e.State == CheckBoxState.UncheckedHot)
			{
				using(SolidBrush brush = new SolidBrush(Color.FromArgb(90, HighlightColor)))
					g.FillRectangle(brush, rect);
			}
			else if(e.State == CheckBoxState.CheckedPressed ||
					e.State == CheckBoxState.MixedPressed ||
					e.State == CheckBoxState.UncheckedPressed)
			{
				using(SolidBrush brush = new SolidBrush(Color.FromArgb(190, HighlightColor)))
					g.FillRectangle(brush, rect);
			}

			if(e.State == CheckBoxState.CheckedDisabled ||
				e.State == CheckBoxState.CheckedHot ||
				e.State == CheckBoxState.CheckedNormal ||
				e.State == CheckBoxState.CheckedPressed)
			{
				// Antialiasing is turned on only while the check mark is drawn, and the old mode
				// is restored right after.
				SmoothingMode oldMode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				rect.Inflate(-2,-2);
				rect.Width--;
				rect.Height--;
				using(Pen pen = new Pen(this.GetWindowTextColor(sender), 2))
				{
					// The check is two 2-pixel lines: left-middle to bottom-center, then up to
					// top-right. Example: 13x13 bounds at the origin end up as (3,3,6,6), giving
					// (3,6) to (6,9) to (9,3).
					g.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, 
						rect.Left + rect.Width / 2, rect.Bottom);
					g.DrawLine(pen, rect.Left + rect.Width / 2, rect.Bottom,
						rect.Right, rect.Top);					
				}
				rect.Width++;
				rect.Height++;
				rect.Inflate(2,2);
				g.SmoothingMode = oldMode;
			}
			else if(e.State == CheckBoxState.MixedDisabled ||
				e.State == CheckBoxState.MixedHot ||
				e.State == CheckBoxState.MixedNormal ||
				e.State == CheckBoxState.MixedPressed)
			{
				// Mixed states show a filled square in the border color, 2 pixels inside the
				// overlay area, instead of a check mark.
				rect.Inflate(-2,-2);
				using(SolidBrush brush = new SolidBrush(this.ControlBorderColor))
					g.FillRectangle(brush, rect);
				rect.Inflate(2,2);
			}							
						
			e.Handled = true;
		}

		/// <summary>
		///  Whether this control wants to paint tool strip dropdown backgrounds
		/// </summary>		
		public override bool PaintToolStripDropDownBackground(Graphics g, Rectangle r)
		{
			// Fills the whole dropdown with the window color and returns true so the caller draws
			// no background of its own.
			using(Brush brush = new SolidBrush(this.ControlWindowColor))
				g.FillRectangle(brush, r);
			return true;
		}

		/// <summary>
		/// Paint a toolstrip separator
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="l">Left</param>
		/// <param name="t">Top</param>
		/// <param name="r">Right</param>
		/// <param name="b">Bottom</param>		
		public override bool PaintToolStripSeparator(Graphics g, int l, int t, int r, int b)
		{			
			// The line color sits halfway between BottomGradient and the border color via
			// ShadePixels with weight 50.
			Color clrLines = ControlTools.ShadePixels(
				BottomGradient, ControlBorderColor, 50);
			using(Pen pen = new Pen(clrLines))				
				g.DrawLine(pen, l,t,r,b);
			// A white line one pixel to the right of a vertical separator, or one pixel below a
			// horizontal one, gives the etched look; a diagonal separator gets only the dark line.
			if(l == r)
			{
				using(Pen pen = new Pen(Color.White))				
					g.DrawLine(pen, l+1,t,r+1,b);
			}
			else if(t == b)
			{
				using(Pen pen = new Pen(Color.White))				
					g.DrawLine(pen, l, t+1,r,b+1);
			}
			return true;
		}
		
		/// <summary>
		/// Paint the ImageMargin
		/// </summary>
		/// <param name="g">Graphisc object</param>
		/// <param name="r">Rectangle</param>
		public override bool PaintToolStripDropDownImageMargin(Graphics g, Rectangle r)
		{						
			// The margin fades from TopGradient to a color shaded only 10 toward TopGradient from
			// BottomGradient; the false flag passed to DrawGradient sets the gradient's direction.
			Color clrLast = ControlTools.ShadePixels(
				BottomGradient, TopGradient, 10);
			ControlTools.DrawGradient(g, r, 
				TopGradient, clrLast, false);
			// The BottomGradient line on the margin's last column separates the image margin from
			// the item text area.
			using(Pen pen = new Pen(BottomGradient))								
				g.DrawLine(pen, r.Right - 1, r.Top,	r.Right - 1, r.Bottom);
			
			return true;
		}

		/// <summary>
		///  Image used for drawing the button
		/// </summary>
		private Image btn2k7
		{
			get
			{
				// The button skin image is loaded from resources on first use and kept for the
				// renderer's lifetime.
				if(_btn2k7 == null)
				{
					_btn2k7 = Ralbenex.Common.Controls.UI.Properties.Resources.btn2k7;
				}					
				return _btn2k7;				
			}
		}
			
		
		/// <summary>
		/// Paint a control button
		/// </summary>
		/// <param name="sender">The control being painted</param>
		/// <param name="e">The args indicating the part and the state</param>
		public override void PaintButtonBackground(ISkinable sender, PaintStateArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = e.Bounds;
			// The switch matches exact state values, so combined flags other than the ones listed
			// get no fill, though the rounded border below is still drawn.
			switch(e.State)
			{
				case DrawItemState.None:
				case DrawItemState.Default:
					// The button is split into two horizontal halves, one pixel in from each side,
					// and each half gets its own gradient. Example: a height of 21 puts the split
					// at top + 10.
					CRect rectTop = (CRect)rect;
					CRect rectBottom = (CRect)rect;
					rectTop.left++;rectBottom.left++;
					rectTop.right--;rectBottom.right--;
					rectTop.bottom = rectTop.top + rectTop.Height() / 2;
					rectBottom.top = rectTop.bottom;
					
					// Top and bottom start colors are each shaded 80 toward the other of window
					// and control color, then the bottom and border colors are passed through
					// MakeGrayScale with 85.
					Color clrGradTop = this.ControlWindowColor;					
					clrGradTop = ControlTools.ShadePixels(clrGradTop, this.ControlColor, 80);
					
					Color clrGradBottom = this.ControlColor;
					clrGradBottom = ControlTools.ShadePixels(clrGradBottom,
						this.ControlWindowColor, 80);
					Color clrBorder = ControlTools.ShadePixels(this.ControlWindowColor, 
						ControlTools.ColorMixBtnFace, 40);
					
					clrGradBottom = ControlTools.MakeGrayScale(clrGradBottom, 85);
					clrBorder = ControlTools.MakeGrayScale(clrBorder, 85);
					ControlTools.DrawGradient(g, (Rectangle)rectTop, clrGradTop, 
						clrBorder, true);
					ControlTools.DrawGradient(g, (Rectangle)rectBottom, clrGradBottom, 
						clrBorder, true);
					// A TopGradient-colored 3D frame one pixel inside the bounds gives the inner
					// highlight on top of the two gradient halves.
					CRect rectLiner = (CRect)rect;
					rectLiner.top++;
					rectLiner.bottom--;
					rectLiner.left++;
					rectLiner.right--;
					ControlTools.Draw3dRect(g, (Rectangle)rectLiner, 
						TopGradient, TopGradient);
					break;
					
				case DrawItemState.Disabled:				
					Color clrDisabled = TopGradient;
					using(SolidBrush brush = new SolidBrush(clrDisabled))
						g.FillRectangle(brush, rect);
					break;
				
				case DrawItemState.Selected:
					ControlTools.DrawGradient(g, rect, HighlightColor, 
						HighlightColor, true);	
					break;
				
				case DrawItemState.HotLight:
					// The skin rectangle grows by one pixel right and down before drawing, likely
					// so it lines up with the outline drawn below; this draws frame index 0 of the
					// button image.
					CRect glowRect = (CRect)rect;
					glowRect.bottom++;glowRect.right++;
					ControlTools.DrawSkin(g, (Rectangle)glowRect, btn2k7, 0, 4, 4, 4, true, 
						Color.FromArgb(255, 0,255), 255);
					glowRect.bottom--;glowRect.right--;
					break;
				case DrawItemState.Grayed:
				case DrawItemState.Grayed | DrawItemState.Selected:
					break;
			}
			// After the fill, a selected button gets a highlight frame on its outer edge and a
			// default button gets a frame one pixel in.
			if(e.State == DrawItemState.Selected)
				ControlTools.Draw3dRect(g, rect, HighlightColor, HighlightColor);
			else if(e.State == DrawItemState.Default)
			{
				CRect rc = (CRect)rect;
				rc.InflateRect(-1,-1);
				ControlTools.Draw3dRect(g, (Rectangle)rc, 
					ControlTools.ColorMixHighlightBtnFace,
					ControlTools.ColorMixHighlightBtnFace);
			}
			Color clrRoundingBorder = ControlTools.MakeGrayScale(this.ControlBorderColor, 66);
			// The four edges leave out their corner pixels, so the outline reads as rounded; every
			// state the switch reaches gets this outline.
			using(Pen pen = new Pen(clrRoundingBorder))
			{
				g.DrawLine(pen, rect.Left + 1, rect.Top, rect.Right - 2, rect.Top);
				g.DrawLine(pen, rect.Left, rect.Top + 1, rect.Left, rect.Bottom - 2);
				g.DrawLine(pen, rect.Right - 1, rect.Top + 1, rect.Right - 1, rect.Bottom - 2);
				g.DrawLine(pen, rect.Left + 1, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 1);
			}
			e.Handled = true;
		}
		
	
		/// <summary>
		///  Paint links
		/// </summary>
		/// <param name="sender">The control to draw</param>
		/// <param name="e">The args indicating the part and the state</param>
		public override void PaintHyperLinkText(ISkinable sender, PaintStateTextArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle textRect = e.Bounds;
			Font font = e.Font;
			string text = e.Text;			
			// The glow width passed to DrawGlowText rises with the state: 0 for None, 4 for
			// Default, 8 for HotLight and 10 for Selected. Any other state leaves Handled false so
			// the caller draws the link.
			switch(e.State)
			{
				case DrawItemState.None:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						e.ForeColor, Color.White, e.Format, 0);
					e.Handled =true;
					break;

				case DrawItemState.Default:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						e.ForeColor, Color.White, e.Format, 4);
					e.Handled =true;
					break;
				case DrawItemState.Selected:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						e.ForeColor, Color.White, e.Format, 10);
					e.Handled =true;
					break;

				case DrawItemState.HotLight:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						e.ForeColor, Color.White, e.Format, 8);
					e.Handled =true;
					break;
			}
		}
		
	
		/// <summary>
		///  Paint button texts
		/// </summary>
		/// <param name="sender">The control to draw</param>
		/// <param name="e">The args indicating the part and the state</param>
		public override void PaintButtonText(ISkinable sender, PaintStateTextArgs e)
		{			
			// A separate button renderer, when set, gets the first try; only when it leaves the
			// args unhandled does this skin draw the text.
			if(this.ButtonRenderer != null)
			{
				this.ButtonRenderer.PaintButtonText(sender, e);
				if(e.Handled)
					return;
			}
			Graphics g = e.Graphics;
			Rectangle textRect = e.Bounds;
			Font font = e.Font;
			Color clrText = e.ForeColor;
			string text = e.Text;			
			switch(e.State)
			{
				case DrawItemState.None:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						clrText, Color.White, e.Format, 0);
					e.Handled =true;
					break;

				case DrawItemState.Default:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						clrText, Color.White, e.Format, 4);
					e.Handled =true;
					break;
				// Disabled text is drawn with TextRenderer in plain gray with no glow.
				case DrawItemState.Disabled:
					TextRenderer.DrawText(g, text, font, textRect, 
						Color.Gray, Color.Transparent, e.Format);
					e.Handled = true;
					break;
				// Selected and hot buttons draw black text whatever the caller's fore color, since
				// their backgrounds use the highlight fill or skin.
				case DrawItemState.Selected:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						Color.Black, Color.White, e.Format, 10);
					e.Handled =true;
					break;

				case DrawItemState.HotLight:
					ControlTools.DrawGlowText(g, textRect, text, font, 
						Color.Black, Color.White, e.Format, 8);
					e.Handled =true;
					break;

				// Grayed states leave Handled false, so the caller's default text painting runs.
				case DrawItemState.Grayed:
				case DrawItemState.Grayed | DrawItemState.Selected:
					break;
			}
		}
		
		/// <summary>
		/// Whether this controls renderer wants to paint tool strip dropdown backgrounds
		/// </summary>
		/// <returns>True to indicate support</returns>
		public override bool SupportsToolStripButtonBackground()
		{
			return true;	
		}
		
		/// <summary>
		/// Paint the background for a toolstrip button
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="r">Rectangle</param>
		/// <param name="state">The state</param>		
		public override bool PaintToolStripButtonBackground(Graphics g, Rectangle r, 
			DrawItemState state) 
		{
			switch(state)
			{
				// None, Default and Disabled return true with nothing drawn, so the strip
				// background shows through and the caller draws nothing either.
				case DrawItemState.None:
				case DrawItemState.Default:
					return true;										
				case DrawItemState.Disabled:
					return true;	

				case DrawItemState.Selected:
				case DrawItemState.Checked:
					// Selected and checked buttons use frame index 1 of the button skin; hot
					// buttons below use index 0, the same frame PaintButtonBackground uses for hot
					// buttons.
					ControlTools.DrawSkin(g, r, btn2k7, 1, 4, 4, 4, true, 
						Color.FromArgb(255, 0,255), 255);
					return true;
					
				case DrawItemState.HotLight:			
					ControlTools.DrawSkin(g, r, btn2k7, 0, 4, 4, 4, true, 
						Color.FromArgb(255, 0,255), 255);
					return true;
			}
			// States not listed, such as combined flags, return false so the caller paints the
			// button itself.
			return false;
		}

		/// <summary>
		/// Paints a toolstrip button's text
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="text">The text</param>
		/// <param name="font">The Font</param>
		/// <param name="r">The destination rectangle</param>
		/// <param name="alignement">The alignement to use</param>
		/// <param name="state">The state</param>	
		public override bool PaintToolStripButtonText(Graphics g, 
			string text, Font font, Rectangle r, 
			TextFormatFlags alignement, DrawItemState state)
		{
			// Follows the same glow widths as PaintButtonText but always in black, with disabled
			// text in gray without glow; grayed states return false.
			switch(state)
			{
				case DrawItemState.None:
					ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.White, 
						alignement, 0);
					return true;
				case DrawItemState.Default:
					ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.White, 
						alignement, 4);
					return true;
				case DrawItemState.Disabled:
					ControlTools.DrawGlowText(g, r, text, font, Color.Gray, Color.Transparent, 
						alignement, 0);
					return true;
				case DrawItemState.Selected:
					ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.White, 
						alignement, 10);
					return true;
				case DrawItemState.HotLight:
					ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.White, 
						alignement, 8);
					return true;
				case DrawItemState.Grayed:
				case DrawItemState.Grayed | DrawItemState.Selected:
					break;
			}
			return false;			
		}

		/// <summary>
		/// Defines whether the renderer allows to paint list item
		/// backgrounds by itself
		/// </summary>
		/// <returns>Whether listitem background painting is allowed</returns>
		public override bool SupportsCustomListItemBackground()
		{
			return true;
		}
		
		/// <summary>
		/// Performs Gradient painting in Vista GDI Painter in fast vista mode
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rect"></param>
		/// <param name="top"></param>
		/// <param name="bottom"></param>
		protected void DrawVistaGradient(Graphics g, Rectangle rect, Color top, Color bottom)
		{
			// The top and bottom halves are worked out, but the gradient is drawn once across the
			// whole rectangle.
			Rectangle rectTop = rect;
			Rectangle rectBottom = rect;
			rectTop.Height = rectTop.Height / 2;
			rectBottom.Y = rectTop.Bottom;
			rectBottom.Height = rectBottom.Height - rectTop.Height;
			ControlTools.DrawGradient(g, rect, top, bottom, true);
		}
		
		/// <summary>
		/// Paint listviewitem background
		/// </summary>
		public override bool PaintListItemBackground(Graphics g, Rectangle rcItem, 
			bool selected, bool tracked, bool focusedItem, bool hasFocus, 
			bool drawFocusStart, bool drawFocusEnd)
		{
			// Items that are neither selected nor hot-tracked return false and keep the caller's
			// default background.
			if(!selected && !tracked)
				return false;		

			// Top and bottom lines end one pixel short on the right unless the item's last column
			// is reached (drawFocusEnd), and start one pixel in on the left only when
			// drawFocusStart also draws a left edge, so the corners stay open.
			int xAdjustLeft = 0;
			int xAdjustRight = 1;
			if(drawFocusEnd)
				xAdjustRight = 2;
			if(drawFocusStart)
				xAdjustLeft = 1;
					
			Rectangle rect = rcItem;
			Color clrBorder = this.HighlightColor;
			// A selected item in an unfocused list, not under the mouse, gets a neutral gray
			// gradient and gray border instead of the highlight colors.
			if(selected && !hasFocus && !tracked)
			{
				using(Brush fillBrush = new LinearGradientBrush(rect, 
						  Color.FromArgb(248,248,248), 
						  Color.FromArgb(229,229,229),
						  LinearGradientMode.Vertical))
					g.FillRectangle(fillBrush, rect);
				clrBorder = Color.FromArgb(217, 217, 217);
			}
			else if(selected)
			{
				// A selected item in a focused list, or one also hot-tracked, gets a gradient
				// toward the highlight at alpha 135; a hot-tracked, unselected item uses alpha 80
				// and a fainter border at alpha 110.
				this.DrawVistaGradient(g, rect, this.ControlWindowColor, 
					Color.FromArgb(135, HighlightColor));					
				clrBorder = this.HighlightColor;
			}
			else if(tracked)
			{								
				clrBorder = Color.FromArgb(110, HighlightColor);
				this.DrawVistaGradient(g, rect, this.ControlWindowColor, 
					Color.FromArgb(80, HighlightColor));
			}			
			using(Pen pen = new Pen(clrBorder))
			{
				g.DrawLine(pen, rect.Left + xAdjustLeft, rect.Top, rect.Right - xAdjustRight, rect.Top);
				g.DrawLine(pen, rect.Left + xAdjustLeft, rect.Bottom - 1, rect.Right - xAdjustRight, rect.Bottom - 1);
				if(drawFocusEnd)
					g.DrawLine(pen, rect.Right - 1, rect.Top + 1, rect.Right - 1, rect.Bottom - 2);
				if(drawFocusStart)
					g.DrawLine(pen, rect.Left, rect.Top + 1, rect.Left, rect.Bottom - 2);
			}
			// A translucent white inner line is drawn one pixel inside the border; its ends are
			// pushed back out by one pixel where no side edge is drawn, so it runs to the item's
			// outer edge there.
			rect.Inflate(-1, -1);
			
			xAdjustLeft = -1;
			xAdjustRight = 0;
			if(drawFocusEnd)
				xAdjustRight = 1;
			if(drawFocusStart)
				xAdjustLeft = 0;
			using(Pen pen = new Pen(Color.FromArgb(102, Color.White)))
			{
				g.DrawLine(pen, rect.Left + xAdjustLeft, rect.Top, rect.Right - xAdjustRight, rect.Top);
				g.DrawLine(pen, rect.Left + xAdjustLeft, rect.Bottom - 1, rect.Right - xAdjustRight, rect.Bottom - 1);
				if(drawFocusEnd)
					g.DrawLine(pen, rect.Right - 1, rect.Top + 1, rect.Right - 1, rect.Bottom - 2);
				if(drawFocusStart)
					g.DrawLine(pen, rect.Left, rect.Top + 1, rect.Left, rect.Bottom - 2);
			}			
			return true;			
		}

		/// <summary>
		/// Paints a label
		/// </summary>
		/// <param name="sender">The control to paint</param>	
		/// <param name="args">The args</param>		
		public override void PaintLabel(ISkinable sender, PaintStateTextArgs args)
		{						
			// The text color is shaded halfway toward dark blue and drawn with a white glow of
			// size 7.
			Color shade = ControlTools.ShadePixels(
				args.ForeColor, Color.DarkBlue, 50);

			// glowWidth is worked out for ellipsized text but is not passed to DrawGlowText.
			int glowWidth = -1;
			if((args.Format & TextFormatFlags.EndEllipsis) == TextFormatFlags.EndEllipsis)
				glowWidth = args.Bounds.Width;				
			ControlTools.DrawGlowText(args.Graphics, 
				args.Text, args.Font, 
				args.Bounds, shade, Color.White,
				7, args.Format, 1);		
			args.Handled = true;
		}
		
				
		/// <summary>
		/// Defines whether the renderer allows to paint the dwm toolstrips
		/// </summary>
		/// <returns>Dwm support</returns>
		public override	bool SupportsDwmToolStrips()
		{
			// Returns false, so tool strips are not painted through the DWM path by this renderer.
			return false;
		}
		
		
		/// <summary>
		/// Defines whether the renderer allows to paint tab control backgrounds
		/// </summary>
		/// <returns>Tab control background painting support</returns>
		public override bool SupportsTabControlBackgroundPainting()
		{
			return true;
		}


		/// <summary>
		/// The overridden SupportsFormBackgroundPainting
		/// </summary>
		/// <returns>True</returns>
		public override bool SupportsFormBackgroundPainting()
		{
			return true;
		}

		/// <summary>
		/// Overridden Dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Both cached backgrounds are released and set to null, so calling Dispose again does
			// nothing to them; the button image field is left as is.
			if(gbFormBackground != null)
			{
				gbFormBackground.Dispose();
				gbFormBackground = null;
			}
			if(gbTabBackground != null)
			{
				gbTabBackground.Dispose();
				gbTabBackground = null;
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Paint a forms background
		/// </summary>
		public override void PaintFormBackground(ISkinable sender, PaintRectArgs args) 
		{				
			Graphics g = args.Graphics;
			Rectangle rect = args.Bounds;
			Rectangle rectTop = rect;
			// The top three quarters fade from TopGradient to BottomGradient, and the last quarter
			// fades from BottomGradient to a color shaded back 35 toward TopGradient. Example with
			// Y 0 and height 100: top is 0 to 74, bottom starts at 74 with height 27, overlapping
			// one row.
			rectTop.Height = (rectTop.Height * 3) / 4;
			Rectangle rectBottom = rect;
			rectBottom.Y = rectTop.Bottom - 1;
			rectBottom.Height = rect.Height - rectBottom.Y + 1;
			ControlTools.DrawGradient(g, rectTop, TopGradient, BottomGradient);
			
			Color clrBottom = ControlTools.ShadePixels(BottomGradient, TopGradient, 35);
			ControlTools.DrawGradient(g, rectBottom, BottomGradient, clrBottom);
			
			args.Handled = true;
		}
		
		/// <summary>
		/// Paint a forms background
		/// </summary>
		public void PaintFormBackgroundBitmapped(ISkinable sender, PaintRectArgs args)
		{
			// The background is rendered once into a 64x64 bitmap and stretched to the form on
			// every paint; the cache is built from the colors current at that moment, and the
			// setter methods do not clear it.
			if(gbFormBackground == null)
			{
				using(Bitmap bmp = new Bitmap(64, 64))
				{
					using(Graphics g = Graphics.FromImage(bmp))
					{
						// The drawing rectangle is 65x65, one larger than the bitmap, so the
						// gradient runs past the last row and column. Top height is 65 * 3 / 4 =
						// 48, the bottom band starts at 47 with height 19.
						Rectangle rect = new Rectangle(0,0, bmp.Width + 1, bmp.Height + 1);
						Rectangle rectTop = rect;
						rectTop.Height = (rectTop.Height * 3) / 4;
						Rectangle rectBottom = rect;
						rectBottom.Y = rectTop.Bottom - 1;
						rectBottom.Height = rect.Height - rectBottom.Y + 1;
						if(rectTop.Height > 0 && rectTop.Width > 0)
						{
							using(LinearGradientBrush brush = new LinearGradientBrush(
									  rectTop, TopGradient, BottomGradient, 90f))
							{
								g.FillRectangle(brush, rectTop);
							}
						}
						Color endBottom = ControlTools.ShadePixels(BottomGradient, TopGradient, 35);
						Rectangle rectShadedBottom = rectBottom;
						// The bottom brush is built on a rectangle one pixel larger on every side
						// than the area it fills, so the filled band stays within the gradient
						// span.
						rectShadedBottom.Inflate(1,1);
						if(rectShadedBottom.Height > 0 && rectShadedBottom.Width > 0)
						{
							using(LinearGradientBrush brush = new LinearGradientBrush(
									  rectShadedBottom, BottomGradient, endBottom, 90f))
							{
								g.FillRectangle(brush, rectBottom);				
							}
						}
					}
					gbFormBackground = GdiBitmap.FromBitmap(bmp);					
				}
			}
			// Always true after the block above, so Handled is set and the method returns at this
			// point.
			if(gbFormBackground != null)
			{								
				gbFormBackground.Stretch(
					args.Graphics, args.Bounds);								
				args.Handled = true;
				return;				
			}
		}

		/// <summary>
		/// Paint a tab pages background
		/// </summary>
		public override void PaintTabPageBackground(ISkinable sender, PaintTabArgs e)
		{
			// Left and right aligned tab controls fall back to the base renderer; only top and
			// bottom tabs use the cached gradient.
			if(e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right) 
				base.PaintTabPageBackground (sender, e);
			else
			{
				// The tab gradient is rendered once into a 64x64 bitmap from TabTopGradient and
				// TabBottomGradient and stretched on each paint; it is rebuilt only after Dispose
				// clears it.
				if(gbTabBackground == null)
				{
					using(Bitmap bmp = new Bitmap(64, 64))
					{
						using(Graphics g = Graphics.FromImage(bmp))
						{
							Rectangle rectBitmap = new Rectangle(0,0, bmp.Width + 1, bmp.Height + 1);					
							ControlTools.DrawGradient(g, rectBitmap, TabTopGradient, TabBottomGradient);
						}
						gbTabBackground = GdiBitmap.FromBitmap(bmp);					
					}
				}
				Rectangle rect = e.Bounds;
				// With borders on, the stretched area leaves 2 pixels on the right and bottom,
				// which the outline and the DrawShadows call then use.
				if(e.PaintBorders)
				{					
					rect.Width -= 2;
					rect.Height -= 2;
				}

				if(gbTabBackground != null)
					gbTabBackground.Stretch(e.Graphics, rect);						
				if(e.PaintBorders)
				{				
					rect.Width--;
					rect.Height--;
					// A page only one pixel high after shrinking gets a single line instead of a
					// rectangle; shadows need a width above 0 and a height above 1.
					using(Pen pen = new Pen(TabControlBorder))
						if(rect.Height == 1)
							e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
						else
							e.Graphics.DrawRectangle(pen, rect);				
					if(rect.Width > 0 && rect.Height > 1)
						ControlTools.DrawShadows(e.Graphics, rect, 2);
				}
								
				e.Handled = true;
			}			
	   }

		/// <summary>
		/// Defines whether the renderer allows to paint listview headers
		/// </summary>
		/// <returns>True</returns>
		public override bool SupportsCustomListViewHeaders()
		{
			return true;
		}

		/// <summary>
		/// Static listview header painting
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rect">Rectangle bounds</param>
		/// <param name="element">The element to paint</param>
		public override bool PaintListViewHeaderItem(Graphics g, Rectangle rect, VisualStyleElement element)
		{			
			// Only the Pressed, Hot and Normal header items are painted here; any other element
			// returns false for default header painting.
			if(element == VisualStyleElement.Header.Item.Pressed)
			{	
				// A pressed header is filled solid with TabBottomGradient and gets the border on
				// its bottom row and right column.
				using(SolidBrush brush = new SolidBrush(TabBottomGradient))
					g.FillRectangle(brush, rect);
				Rectangle topRect = rect;
				topRect.Height = 3;								
				using(Pen pen = new Pen(TabControlBorder))
					g.DrawLine(pen, rect.Left, rect.Bottom - 1, 
						rect.Right, rect.Bottom - 1);

				using(Pen pen = new Pen(TabControlBorder))
					g.DrawLine(pen, rect.Right - 1, rect.Top, 
						rect.Right - 1, rect.Bottom - 1);

				return true;
			}
			else if(element == VisualStyleElement.Header.Item.Hot)
			{
				// A hot header paints the tab gradient, then its lower half again from a lighter
				// color, then a translucent white wash over everything except the last row and
				// column.
				using(LinearGradientBrush brush = new LinearGradientBrush(rect, 
					TabTopGradient, TabBottomGradient, 90f))
				{
					g.FillRectangle(brush, rect);
				}
				
				Rectangle topRect = rect;
				topRect.Height = 3;
				
				Rectangle rectTop = rect;
				Rectangle rectBottom = rect;
				rectTop.Height = rectTop.Height / 2;
				rectBottom.Y = rectTop.Bottom;
				rectBottom.Height = rectBottom.Height - rectTop.Height;
				// clrActiveTop is TabBottomGradient shaded toward the window color with weight 90,
				// used to lighten the lower half and start the right separator.
				Color clrActiveTop = ControlTools.ShadePixels(
					TabBottomGradient, ControlWindowColor, 90);
				Rectangle rectBottomShade = rectBottom;
				// The shade rectangle is one pixel taller at top and bottom than the band it
				// fills, so the filled band stays within the gradient span.
				rectBottomShade.Inflate(0,1);
				using(LinearGradientBrush brush = new LinearGradientBrush(
					rectBottomShade, clrActiveTop, TabBottomGradient, 90))
					g.FillRectangle(brush, rectBottom);

				using(Pen pen = new Pen(TabControlBorder))
					g.DrawLine(pen, rect.Left, rect.Bottom - 1, 
						rect.Right, rect.Bottom - 1);
				// The right separator is a 1-pixel column fading from the light color to the
				// border color, giving each header a soft divider.
				Rectangle rectLast = rect;
				rectLast.X = rect.Right - 1;
				rectLast.Width = 1;
				using(LinearGradientBrush brush = new LinearGradientBrush(
					rectLast, clrActiveTop, TabControlBorder, 90))
					g.FillRectangle(brush, rectLast);

				rect.Height--;
				rect.Width--;
				using(SolidBrush brush = new SolidBrush(
						  Color.FromArgb(90, Color.White)))
					g.FillRectangle(brush, rect);
				return true;
			}			
			else if(element == VisualStyleElement.Header.Item.Normal)
			{
				// Normal headers follow the same layering as hot ones without the white wash; the
				// separator is only filled when the header has a height, since a gradient brush
				// throws on an empty rectangle.
				ControlTools.DrawGradient(g, rect, TabTopGradient, TabBottomGradient);
				
				Rectangle rectTop = rect;
				Rectangle rectBottom = rect;
				rectTop.Height = rectTop.Height / 2;
				rectBottom.Y = rectTop.Bottom;				
				rectBottom.Height = rectBottom.Height - rectTop.Height;
				Color clrActiveTop = ControlTools.ShadePixels(
					TabBottomGradient, ControlWindowColor, 90);
				ControlTools.DrawGradient(g, rectBottom, clrActiveTop, 
					TabBottomGradient);
				
				using(Pen pen = new Pen(TabControlBorder))
					g.DrawLine(pen, rect.Left, rect.Bottom - 1, 
						rect.Right-1, rect.Bottom - 1);
				Rectangle rectLast = rect;
				rectLast.X = rect.Right - 1;
				rectLast.Width = 1;
				if(rectLast.Height > 0)									
					using(LinearGradientBrush brush = new LinearGradientBrush(
							  rectLast, clrActiveTop, TabControlBorder, 90))
						g.FillRectangle(brush, rectLast);
				return true;
			}					
			return false;
		}
		
		/// <summary>
		/// Calculate the increment for a tabitems size
		/// </summary>
		/// <param name="baseWidth">The base width</param>
		public override int CalcTabItemSize(int baseWidth)
		{
			// The 16 extra pixels make room for the rounded left corner and slanted right side in
			// PaintTabItemBackground; with round tabs off the width is unchanged.
			if(_drawRoundTabs)
				return baseWidth + 16;
			return baseWidth;
		}
		
		/// <summary>
		/// Calculate the offset of a tabitems position
		/// </summary>
		/// <param name="basePosition">The base position</param>
		public override int CalcTabItemDecal(int basePosition)
		{
			return basePosition;
		}
		
		/// <summary>
		/// Gets the overlap between tabitems (pixels negated!)
		/// </summary>
		public override int TabSpacing
		{
			get
			{
				// Negative spacing makes neighboring tabs overlap by 7 pixels, so the slanted
				// right edge of one tab slides under the next.
				return -7;
			}
		}
		
		/// <summary>
		/// Adjust TabItem Text Rect
		/// </summary>
		/// <param name="rcItem"></param>
		public override void AdjustTabItemTextRect(ref Rectangle rcItem)
		{
			// The text area loses 10 pixels on the right so the caption stays clear of the slanted
			// right edge.
			rcItem.Width -= 10;
		}
		
		/// <summary>
		/// Paint tabitem
		/// </summary>
		/// <param name="sender">TheControl</param>
		/// <param name="e">The args</param>
		public override void PaintTabItemBackground(ISkinable sender, PaintTabItemArgs e)
		{			
			// Left and right aligned tabs use the base renderer; only top and bottom tabs get the
			// slanted outline.
			if(e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
				base.PaintTabItemBackground(sender, e);
			else
			{
				Graphics g = e.Graphics;
				Rectangle rcItem = e.Bounds;
				if(e.State != DrawItemState.Selected)
				{
					// Unselected tabs are drawn 1 px from the top (of their own bounds for bottom
					// tabs) and 20 px high, so the selected tab, which keeps its full bounds,
					// stands out.
					if(e.Alignment == TabAlignment.Bottom)
						rcItem.Y += 1;
					else
						rcItem.Y = 1;
					rcItem.Height = 20;	
				}
				// The gradient brush rectangle is one pixel inside the tab, one pixel taller, and
				// widened by 4 further down; it only sets the gradient's span, while the path
				// decides what gets filled.
				Rectangle rect = rcItem;
				rect.Inflate(-1,-1);
				rect.Height++;
				
				using(GraphicsPath path = new GraphicsPath())
				{
					// The outline starts at the bottom-left, climbs to Top + 4, rounds the corner
					// with a 10x10 arc, runs along the top to Right - 16, then slopes from (Right
					// - 13, Top + 2) down to (Right - 1, Bottom) and closes.
					path.AddLine(rcItem.Left, rcItem.Bottom, rcItem.Left, 
						rcItem.Top + _angleSize / 2 - 1);
					path.AddArc(rcItem.Left, rcItem.Top, _angleSize, _angleSize, 
						180f, 90f);
					path.AddLine(rcItem.Left + _angleSize / 2 - 1, rcItem.Top,
						rcItem.Right - _angleSize / 2 - _rightBottom - 3, rcItem.Top);
					path.AddLine(rcItem.Right - _angleSize / 2 - _rightBottom, 
						rcItem.Top + 2, rcItem.Right - 1, rcItem.Bottom);	
					path.CloseFigure();	
					rect.Width += 4;
				
					// A hot tab is filled solid with a mix of both tab colors at weight 66, a
					// selected tab solid with TabTopGradient, and any other tab with the vertical
					// gradient.
					if(e.State == DrawItemState.HotLight)
					{
						Color clrFill = ControlTools.ShadePixels(
							TabTopGradient, TabBottomGradient, 66);
						using(SolidBrush brush = new SolidBrush(clrFill))
							g.FillPath(brush, path);
					}
					else if(e.State == DrawItemState.Selected)
					{
						using(SolidBrush brush = new SolidBrush(TabTopGradient)) 
							g.FillPath(brush, path);																		
					}
					else
					{
						using(LinearGradientBrush brush = new LinearGradientBrush(
							      rect, TabTopGradient, TabBottomGradient, 90f))
							g.FillPath(brush, path);
					}
               // The outline is drawn after the fill so it stays on top.
               using(Pen pen = new Pen(TabControlBorder))
						g.DrawPath(pen, path);
				}
				// Handled is set only for top and bottom tabs; the base renderer path handles the
				// rest.
				e.Handled = true;
			}			
		}
		
		/// <summary>
		/// Paint a menu strip background
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rect">Rectangle</param>
		public override bool PaintMenuStripBackground(Graphics g, Rectangle rect)
		{			
			// Draws the same BottomGradient-to-TopGradient gradient regardless of state; clrLast
			// is not used.
			Color clrLast = ControlTools.ShadePixels(
				BottomGradient, TopGradient, 50);
			ControlTools.DrawGradient(g, rect, 
				BottomGradient, TopGradient, false);
			return true;			
		}	
				
		/// <summary>
		/// Paint a toolstrip background
		/// </summary>
		/// <param name="sender">The control being painted</param>
		/// <param name="e">The args</param>
		public override void PaintToolStripBackground(ISkinable sender, PaintRectArgs e)
		{	
			// A background already drawn by an earlier handler is left alone.
			if(e.Handled)
				return;

			Rectangle rect = e.Bounds;
			if(rect.Width > 0 && rect.Height > 0)
			{
				// The rectangle is moved to the origin so the gradient starts at the strip's own
				// top edge whatever its bounds offset.
				rect.Offset(-rect.Left, -rect.Top);
				using(LinearGradientBrush brush = new LinearGradientBrush(rect, 
						  TopGradient, BottomGradient, 90f))
				{
					// The blend from ControlTools.GetBlend(50, 15) changes how the colors spread
					// along the gradient instead of using an even fade.
					brush.Blend = ControlTools.GetBlend(50, 15);
					e.Graphics.FillRectangle(brush, rect);
				}
			}
			// Set even for an empty rectangle, so the caller never paints the background itself.
			e.Handled = true;
		}

		/// <summary>
		/// Whether this renderer paints the borders of controls
		/// </summary>
		public override bool SupportsCustomBorders()
		{
			// Color equality compares more than the ARGB value, so only Color.Empty itself turns
			// custom borders off; a transparent color built from ARGB values does not.
			return this.ControlBorderColor != Color.Empty;
		}
		
		/// <summary>
		/// Paint the border of a control
		/// </summary>
		public override bool PaintControlBorder(ISkinable sender, Graphics g, 
			Rectangle rect, ControlState state, int borderWidth)
		{
			if(!SupportsCustomBorders())
				return false;
			// The interior, one pixel inside the edge, is filled with the window color before the
			// 1-pixel outline; the outline rectangle loses a pixel in width and height so GDI+
			// keeps it inside the bounds.
			rect.Inflate(-1,-1);
			using(Brush brush = new SolidBrush(this.ControlWindowColor))
				g.FillRectangle(brush, rect);
			rect.Inflate(1,1);
			rect.Width--;rect.Height--;
			using(Pen pen = new Pen(ControlBorderColor))
				g.DrawRectangle(pen, rect);
			return true;
		}


		/// <summary>
		///  Draw line
		/// </summary>
		public override void PaintLine(ISkinable sender, PaintLineArgs e) 
		{				
			// The line runs between opposite corners of the bounds, so a horizontal line needs
			// bounds of zero height and a vertical one zero width.
			int x1 = e.Bounds.Left;
			int x2 = e.Bounds.Right;
			int y1 = e.Bounds.Top;
			int y2 = e.Bounds.Bottom;
			using(Pen pen = new Pen(ControlBorderColor))
				e.Graphics.DrawLine(pen, x1, y1, x2, y2);	
			// A white copy offset one pixel down, or one to the right for vertical lines, gives
			// the etched look also used by the toolstrip separator.
			if(e.Horizontal)
			{
				using(Pen pen = new Pen(Color.White))
					e.Graphics.DrawLine(pen, x1, y1 + 1, x2, y2 + 1);
			}
			else
			{
				using(Pen pen = new Pen(Color.White))
					e.Graphics.DrawLine(pen, x1 + 1, y1, x2 + 1, y2);
			}
			e.Handled = true;			
		}

		/// <summary>Gets the color to use for groupbox text</summary>
		public override Color GroupTextColor
		{
			get
			{			
				// Shaded halfway from the tab border color toward black, so group text follows any
				// change to the border color.
				return ControlTools.ShadePixels(TabControlBorder, Color.Black, 50);
			}
		}

		/// <summary>Gets the color to use for borders</summary>
		public override System.Drawing.Color ControlBorderColor
		{
			get
			{
				return _clrControlBorder;
			}
		}
		
		/// <summary>Gets the color to use for controls' window area gradient top</summary>
		public virtual Color TopGradient
		{
			get
			{
				return _clrWindowMixBtnFace;				
			}
		}

		/// <summary>Gets the color to use for controls' backgrounds gradient bottom</summary>
		public virtual Color BottomGradient
		{
			get
			{
				return _clrBtnFace;
			}
		}

		/// <summary>Gets the color to use for tabcontrol borders</summary>
		public virtual Color TabControlBorder
		{
			get
			{
				return this.ControlBorderColor;
			}
		}

		/// <summary>Gets the color to use for active tabitem gradient top</summary>
		public virtual Color TabTopGradient
		{
			get
			{
				// Worked out on each read, halfway between the window color and the mixed color,
				// so palette changes show up without any cache.
				return ControlTools.ShadePixels(ControlWindowColor, _clrWindowMixBtnFace, 50);
			}
		}

		/// <summary>Gets the color to use for active tabitem gradient bottom</summary>
		public virtual Color TabBottomGradient
		{
			get
			{
				// Halfway between the mixed color and the base color, worked out on each read.
				return ControlTools.ShadePixels(_clrWindowMixBtnFace, _clrBtnFace, 50);
			}
		}

		/// <summary>Gets the color to use for the windows of controls</summary>		
		public override Color ControlWindowColor
		{
			get
			{
				return _clrWindow;
			}
		}

		/// <summary>Gets the color to use for controls</summary>		
		public override Color ControlColor
		{
			get
			{
				return _clrBtnFace;
			}
		}


		
		/// <summary>Gets the color to use to highlight elements (hot/ pushed/ etc..)</summary>		
		public override Color HighlightColor
		{
			get
			{
				return _highlightColor;
			}
		}
		
		/// <summary>Specifies whether the renderer should paint a focused control glow</summary>
		public override bool SupportsFocusedControlGlow()
		{
			return true;
		}
		
		#endregion
		
				
		//-----------------------------------------------------------------------
		#region Public Methods & Properties

		/// <summary>
		/// Use this method to configure the basecolor of the skin
		/// </summary>
		public virtual void SetBaseColor(Color color)
		{
			// The base color becomes the control color and bottom gradient; the mixed color is
			// shaded 65 from the current window color toward it, and the border 60 toward black.
			_clrBtnFace = color;
			_clrWindowMixBtnFace = ControlTools.ShadePixels(ControlWindowColor, color, 65);
			_clrControlBorder = ControlTools.ShadePixels(color, Color.Black, 60);
		}
		
		/// <summary>
		/// Use this method to configure the skins colors
		/// </summary>
		public void SetBaseColors(Color clrBtnFace, Color clrWindowMixBtnFace, Color clrControlBorder)
		{
			// Sets all three palette colors directly with no derivation; the cached form and tab
			// backgrounds keep their old colors.
			_clrBtnFace = clrBtnFace;
			_clrWindowMixBtnFace = clrWindowMixBtnFace;
			_clrControlBorder = clrControlBorder;
		}

		/// <summary>
		/// Use this method to set the highlight color
		/// </summary>
		/// <param name="color"></param>
		public void SetHighlightColor(System.Drawing.Color color)
		{
			_highlightColor = color;
		}
		
		/// <summary>
		/// Use this method to configure the skins control border color
		/// </summary>
		public void SetControlBorderColor(Color color)
		{
			// Passing Color.Empty turns off SupportsCustomBorders.
			_clrControlBorder = color;
		}

		/// <summary>
		/// Use this method to configure the skins Control Window Colore (Stuff like listview backcolor)
		/// </summary>
		public void SetControlWindowColor(Color color)
		{
			// The window color is also what SetBaseColor mixes from, so call this before
			// SetBaseColor when both change.
			_clrWindow = color;
		}
		
		#endregion
	}
	//---------------------------------------------------------------------------	
}
