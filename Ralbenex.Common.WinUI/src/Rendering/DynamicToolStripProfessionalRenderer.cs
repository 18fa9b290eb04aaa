using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ralbenex.Common.WinUI.Interop;
namespace Ralbenex.Common.WinUI.Rendering
{
    /// <summary>
	/// Provides a ToolStripProfessionalRenderer that paints colors from a MenuStyle class.
	/// </summary>
	internal class DynamicToolStripProfessionalRenderer : ToolStripProfessionalRenderer
	{
		/// <summary>
		/// Initializes a new instance of the DynamicToolStripProfessionalRenderer class using the
		/// specified MenuStyle class.
		/// </summary>
		/// <param name="menuStyle">
		/// The MenuStyle class that provides colors for the color table.
		/// </param>
		public DynamicToolStripProfessionalRenderer(RalbenexToolStripStyle menuStyle) :
			base(new DynamicColorTable(menuStyle))
		{
            // The base constructor has already stored the colour table, so MenuStyle can be read
            // here; a null style keeps the base rounded-edge setting.
            if (MenuStyle != null)
            {
                RoundedEdges = MenuStyle.RoundEdgeToolStrip;
            }
		}
		/// <summary>
		/// Gets or sets the MenuStyle class that provides colors for this
		/// renderer.
		/// </summary>
		[DescriptionAttribute("Obtient ou définit le style du menu.")]
		public RalbenexToolStripStyle MenuStyle
		{
			get
			{
				return CustomColorTable.MenuStyle;
			}
			set
			{
				CustomColorTable.MenuStyle = value;
			}
		}
		/// <summary>
		/// Raises the OnRenderToolStripBorder event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
            // RoundedEdges is re-read on every border paint so a style swapped through MenuStyle
            // after construction takes effect without a new renderer.
            if (MenuStyle != null)
            {
                RoundedEdges = MenuStyle.RoundEdgeToolStrip;
            }
			// Only drop-downs get the custom border; other tool strips fall through to the base
			// renderer, which applies RoundedEdges itself.
			ToolStripDropDown toolStripDropDown = e.ToolStrip as ToolStripDropDown;
			if (toolStripDropDown != null) 
            {
				Graphics g = e.Graphics;
				Rectangle r = new Rectangle (Point.Empty, toolStripDropDown.Size);
 
				// Draw custom border
				using (Pen borderPen = new Pen (ColorTable.MenuBorder)) 
				{
					// DrawRectangle covers Width + 1 by Height + 1 pixels, so one is taken from
					// each side to keep the right and bottom edges inside the drop-down.
					g.DrawRectangle (borderPen, r.X, r.Y, r.Width - 1, r.Height - 1);
				}

				// If we're not rendering the overflow ToolStrip, we'll paint the background of the ConnectedArea
				if (!(toolStripDropDown is ToolStripOverflow))
				{
					// The connected area is the gap where the drop-down touches its owning item;
					// filling it with the menu colour blends the two instead of leaving a border
					// line across the join.
					Color connectedColor = ColorTable.ToolStripDropDownBackground;
                    if (MenuStyle != null && MenuStyle.MenuBackColor != Color.Empty)
                    {
                        connectedColor = MenuStyle.MenuBackColor;
                    }
					using (Brush background = new SolidBrush(connectedColor))
					{
						g.FillRectangle(background, e.ConnectedArea);
					}

				}
			}
			else
			{
				base.OnRenderToolStripBorder (e);
			}
		}
		/// <summary>
		/// Raises the OnRenderToolStripBackground event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
            if (MenuStyle != null)
            {
                RoundedEdges = MenuStyle.RoundEdgeToolStrip;
            }
			// Draw base
			base.OnRenderToolStripBackground (e);

			// Draw custom background
			if (e.ToolStrip is ToolStripDropDownMenu && MenuStyle != null &&
				MenuStyle.MenuBackColor != Color.Empty)
			{
				// Painted after the base background so a set MenuBackColor always covers it; with
				// Color.Empty the base background is left as is.
				using (SolidBrush background = new SolidBrush (MenuStyle.MenuBackColor))
				{
					e.Graphics.FillRectangle (background, e.AffectedBounds);
				}
			}
		}
		/// <summary>
		/// Raises the OnRenderSeparator event.
		/// </summary>
		/// <param name="e">A ToolStripSeparatorRenderEventArgs containing the event data.</param>
		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			if (MenuStyle == null)
			{
				base.OnRenderSeparator(e);
				return;
			}

			// Item-local coordinates: the separator paints from its own top-left, not its position
			// in the strip.
			Rectangle bounds = new Rectangle (Point.Empty, e.Item.Size);

			if (e.Item is ToolStripSeparator && e.ToolStrip is ToolStripDropDownMenu)
			{
				using (Pen p = new Pen(ColorTable.SeparatorDark))
				{
					// Horizontal line starting at x = 28 to clear the image margin, inset 4 pixels
					// on the right and 3 pixels down from the item top.
					e.Graphics.DrawLine(p, 28, bounds.Top + 3, bounds.Right - 4, bounds.Top  + 3);
				}
			}
			else if (e.Item is ToolStripSeparator && e.ToolStrip != null)
			{
				using (Pen p = new Pen(ColorTable.SeparatorDark))
				{
					// Vertical toolbar separator drawn as a dark line with a light line one pixel
					// to its right, giving an etched look; 5 pixels are left above and 6 below.
					e.Graphics.DrawLine(p, bounds.Right - 6, bounds.Top + 5, bounds.Right - 6, bounds.Bottom - 6);
				}
				using (Pen p = new Pen(ColorTable.SeparatorLight))
				{
					e.Graphics.DrawLine(p, bounds.Right - 5, bounds.Top + 5, bounds.Right - 5, bounds.Bottom - 6);
				}
			}
		}
		/// <summary>
		/// Raises the OnRenderImageMargin event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
		{
			if (MenuStyle != null && MenuStyle.ImageMarginGradientBeginColor != Color.Empty &&
				MenuStyle.ImageMarginGradientEndColor != Color.Empty)
			{
				Graphics g = e.Graphics;
				Rectangle bounds = e.AffectedBounds;
				// A LinearGradientBrush throws on a zero-width or zero-height rectangle, so empty
				// margins skip the fill.
				if (bounds.Width > 0 && bounds.Height > 0)
				{
					using (Brush back = new LinearGradientBrush (bounds,
						MenuStyle.ImageMarginGradientBeginColor, MenuStyle.ImageMarginGradientEndColor,
						LinearGradientMode.Horizontal))
					{
						g.FillRectangle (back, bounds);
					}
				}

				// If the right vertical line is not transparent, paint it
				if (MenuStyle.ImageMarginRightVerticalLineColor != Color.Empty)
				{
					using (Pen borderPen = new Pen (MenuStyle.ImageMarginRightVerticalLineColor))
					{
						// Drawn at bounds.Right, one pixel past the filled area, so the line sits
						// just outside the gradient.
						g.DrawLine(borderPen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
					}
				}
			}
			else
			{
				base.OnRenderImageMargin (e);
			}
		}
		/// <summary>
		/// Raises the OnRenderMenuItemBackground event.
		/// </summary>
		/// <param name="e">A ToolStripItemRenderEventArgs containing the event data.</param>
		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			// Selected or pressed items in drop-downs get the custom highlight; MenuStrip items
			// and idle items go to RenderButton or the base.
			if (!(e.ToolStrip is MenuStrip) && (e.Item.Selected || e.Item.Pressed))
			{
				// Both the border and selected colours are required; if either is Color.Empty the
				// stock highlight is used.
				if (MenuStyle == null || MenuStyle.MenuItemBorderColor == Color.Empty ||
					MenuStyle.MenuItemSelectedColor == Color.Empty)
				{
					base.OnRenderMenuItemBackground (e);
					return;
				}

				Graphics g = e.Graphics;
				Rectangle bounds = e.Item.Bounds;
				// Moves the rectangle to item-local coordinates, since the Graphics is already
				// translated to the item.
				bounds.Offset(-bounds.Left, -bounds.Top);

				// The outer test already excludes MenuStrip, so only the else branch runs here.
				if (e.ToolStrip is MenuStrip)
				{
					bounds.Width -= 1;
					bounds.Height -= 1;
				}
				else
				{
					// For a 100 x 22 item: X 2, width 96, height 21; after Inflate(-1, 0) and
					// Width += 1 the fill is X 3, width 95.
					bounds.X += 2;
					bounds.Width -= 4;
					bounds.Height -= 1;
				}

				bounds.Inflate (-1, 0);
				bounds.Width += 1;
				if (MenuStyle.MenuItemSelectedGradientTopColor != Color.Empty)
				{
					if (MenuStyle.RoundEdgesButtons)
					{
						Rectangle upper = bounds;
						upper.Y += 1;
						// Rounded buttons split the fill: the top third is solid top colour, the
						// rest a gradient down to the selected colour.
						upper.Height /= 3;

						Rectangle lower = bounds;
						// The lower part starts one pixel above the upper bottom so no gap shows
						// between the two fills.
						lower.Y = upper.Bottom - 1;
						lower.Height = bounds.Bottom - lower.Y;

						if (upper.Width > 0 && upper.Height > 0)
						{
							Rectangle r = upper;
							// The brush rectangle is one pixel larger than the filled area so the
							// gradient edges do not wrap colour at the rectangle border.
							r.Inflate (1, 1);
							using (Brush upperBack = new LinearGradientBrush (r,
								MenuStyle.MenuItemSelectedGradientTopColor,
								MenuStyle.MenuItemSelectedGradientTopColor, LinearGradientMode.Vertical))
							{
								g.FillRectangle (upperBack, upper);
							}
						}

						if (lower.Width > 0 && lower.Height > 0)
						{
							Rectangle r = lower;
							r.Inflate (1, 1);
							using (Brush lowerBack = new LinearGradientBrush (r,
									   MenuStyle.MenuItemSelectedGradientTopColor, MenuStyle.MenuItemSelectedColor,
							           LinearGradientMode.Vertical))
							{
								g.FillRectangle (lowerBack, lower);
							}
						}
					}
					else
					{
						using (Brush back = new LinearGradientBrush (bounds,
							MenuStyle.MenuItemSelectedGradientTopColor, MenuStyle.MenuItemSelectedColor,
							LinearGradientMode.Vertical))
						{
							g.FillRectangle (back, bounds);
						}
					}
				}
				else
				{
					using (Brush back = new SolidBrush (MenuStyle.MenuItemSelectedColor))
					{
						g.FillRectangle (back, bounds);
					}
				}

				// Undoes the fill adjustments so the border is drawn at X 2, width 95 in the
				// example above, one pixel wider than the fill on each side.
				bounds.Width -= 1;
				bounds.Inflate(1, 0);
				if (MenuStyle.RoundEdgesButtons) 
				{
					if (MenuStyle.MenuItemSelectedGradientTopColor != Color.Empty)
					{
						// An inner rounded rectangle in the top colour gives a highlight edge just
						// inside the outer border.
						bounds.Inflate (-1, -1);
						ControlTools.DrawRoundedRect (g, bounds,
							MenuStyle.MenuItemSelectedGradientTopColor);
					}
					bounds.Inflate (1, 1);
					ControlTools.DrawRoundedRect (g, bounds, MenuStyle.MenuItemBorderColor);
				} 
				else 
				{
					using (Pen border = new Pen (MenuStyle.MenuItemBorderColor))
					{
						g.DrawRectangle (border, bounds);
					}
				}

				return;
			}
			// Reached for MenuStrip items and unselected drop-down items; RenderButton returns
			// false only when it draws nothing.
			if (RenderButton (e.Graphics, e.Item))
				return;

			base.OnRenderMenuItemBackground (e);
		}
		/// <summary>
		/// Raises the OnRenderArrow event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			// A null style leaves the base arrow colour.
			if (MenuStyle != null && MenuStyle.ButtonTextColor != Color.Empty && !e.Item.Pressed && !e.Item.Selected)
			{
				// The custom arrow colour applies only at rest; hovered or pressed arrows keep the
				// base colour to match the highlight.
				e.ArrowColor = MenuStyle.ButtonTextColor;
			}

			base.OnRenderArrow (e);
		}
        /// <summary>
        /// Raises the OnRenderDropDownButtonBackground event.
        /// </summary>
        /// <param name="e">A ToolStripItemRenderEventArgs containing the event data.</param>
        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (RenderButton(e.Graphics, e.Item))
                return;

            base.OnRenderDropDownButtonBackground(e);
        }

		/// <summary>
		/// Raises the OnRenderButtonBackground event.
		/// </summary>
		/// <param name="e">A ToolStripItemRenderEventArgs containing the event data.</param>
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			if (RenderButton (e.Graphics, e.Item))
				return;

			base.OnRenderButtonBackground (e);
		}
		/// <summary>
		/// Renders a button.
		/// </summary>
		/// <param name="g">The Graphics object used to paint the background.</param>
		/// <param name="item">ToolStripItem being rendered.</param>
		/// <returns>true if the button was rendered, otherwise false.</returns>
		private bool RenderButton(Graphics g, ToolStripItem item)
		{
			if (MenuStyle == null) 
			{
				return false;
			}

			// Pressed menu items and drop-down buttons look like the open menu: menu background
			// with a menu border, so the button joins its drop-down.
			if (item.Pressed && (item is ToolStripMenuItem || item is ToolStripDropDownButton))
			{
				if (MenuStyle != null && MenuStyle.MenuBackColor != Color.Empty)
				{
					Rectangle bounds = item.Bounds;
					bounds.Offset(-bounds.Left, -bounds.Top);
					bounds.Width -= 1;
					bounds.Height -= 1;

					using (SolidBrush back = new SolidBrush (MenuStyle.MenuBackColor))
					{
						g.FillRectangle (back, bounds);
					}

					using (Pen border = new Pen (ColorTable.MenuBorder))
					{
						g.DrawRectangle (border, bounds);
					}

					// Returns true only when MenuBackColor is set; otherwise false lets the base
					// renderer draw the pressed state.
					return true;
				}
				else
					return false;
			}

            if (item.Pressed)
            {
                Rectangle bounds = item.Bounds;
                bounds.Offset(-bounds.Left, -bounds.Top);
                bounds.Width -= 1;
                bounds.Height -= 1;
                Rectangle pressed = bounds;

                using (Brush pressedBack = new SolidBrush(ColorTable.ButtonPressedGradientBegin))
                {
                    g.FillRectangle(pressedBack, pressed);
                }

                if (MenuStyle.RoundEdgesButtons)
                {
                    ControlTools.DrawRoundedRect(g, bounds, ColorTable.ButtonSelectedBorder);
                }
                else
                {
                    using (Pen border = new Pen(ColorTable.ButtonSelectedBorder))
                    {
                        g.DrawRectangle(border, bounds);
                    }
                }
            }
			else if (item.Selected)
			{
				Rectangle bounds = item.Bounds;
				bounds.Offset(-bounds.Left, -bounds.Top);
				bounds.Width -= 1;
				bounds.Height -= 1;
				Rectangle upper = bounds;

				upper.Y += 1;
				// Selected buttons use a two-part gradient: begin to middle over the top half,
				// middle to end over the rest.
				upper.Height /= 2;

				Rectangle lower = bounds;
				lower.Y = upper.Bottom - 1;
				lower.Height = bounds.Bottom - lower.Y;

				if (upper.Width > 0 && upper.Height > 0)
				{
					Rectangle r = upper;
					r.Inflate(1, 1);
					using (Brush upperBack = new LinearGradientBrush (r,
						   ColorTable.ButtonSelectedGradientBegin,
						   ColorTable.ButtonSelectedGradientMiddle,
						   LinearGradientMode.Vertical))
					{
						g.FillRectangle (upperBack, upper);
					}
				}

				if (lower.Width > 0 && lower.Height > 0)
				{
					Rectangle r = lower;
					r.Inflate(1, 1);
					using (Brush lowerBack = new LinearGradientBrush (r,
								ColorTable.ButtonSelectedGradientMiddle,
								ColorTable.ButtonSelectedGradientEnd,
							    LinearGradientMode.Vertical))
					{
						g.FillRectangle (lowerBack, lower);
					}
				}

				// Top Inner border
				bounds.Inflate (-1, -1);
				if (MenuStyle.ButtonSelectedGradientMiddle != Color.Empty)
				{
					using (Pen border = new Pen (MenuStyle.ButtonSelectedGradientMiddle))
					{
						g.DrawRectangle (border, bounds);
					}
				}

				bounds.Inflate(1, 1);
				if (MenuStyle.RoundEdgesButtons)
				{
					ControlTools.DrawRoundedRect (g, bounds, ColorTable.ButtonSelectedBorder);
				}
				else
				{
					using (Pen border = new Pen (ColorTable.ButtonSelectedBorder))
					{
						g.DrawRectangle (border, bounds);
					}
				}
			}

			// False for items neither pressed nor selected, so the base background is drawn for
			// them.
			return item.Pressed || item.Selected;
		}

		/// <summary>
		/// Raises the OnRenderItemImage event.
		/// </summary>
		/// <param name="e">A ToolStripItemImageRenderEventArgs containing the event data.</param>
		protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
		{
			// A label whose text starts with "@" and whose image is at most 2 pixels high is drawn
			// as a horizontal divider fading from left to right instead of its image.
			if (e.Item is ToolStripLabel && e.Image != null && e.Image.Height <= 2 &&
				e.Item.Text.StartsWith("@") && MenuStyle.SeparatorDarkColor != Color.Empty)
			{
				Rectangle r = e.Item.Bounds;
				if (r.Width > 0 && r.Height > 0)
				{
					r.Offset (-r.Left, -r.Top);

					Graphics g = e.Graphics;
					if (MenuStyle.SeparatorLightColor != Color.Empty)
					{
						using (Brush backDark = new LinearGradientBrush (r,
							MenuStyle.SeparatorDarkColor, Color.FromArgb (1,
														  MenuStyle.SeparatorDarkColor),
							LinearGradientMode.Horizontal))
						{
							// Two one-pixel lines at the item bottom: dark above, light below, for
							// an etched rule.
							g.FillRectangle (backDark, r.Left, r.Bottom - 2, r.Width, 1);
						}

						using (Brush backLight = new LinearGradientBrush (r,
							Color.FromArgb (220, MenuStyle.SeparatorLightColor), Color.FromArgb (1,
																				 MenuStyle.SeparatorLightColor),
							LinearGradientMode.Horizontal))
						{
							g.FillRectangle (backLight, r.Left, r.Bottom - 1, r.Width, 1);
						}
					}
					else
					{
						using (Brush back = new LinearGradientBrush (r,
							MenuStyle.SeparatorDarkColor, Color.FromArgb (1,
						    MenuStyle.SeparatorDarkColor), LinearGradientMode.Horizontal))
						{
							g.FillRectangle (back, r.Left, r.Bottom - 1, r.Width, 1);
						}
					}
				}

				return;
			}

			base.OnRenderItemImage (e);
		}
		/// <summary>
		/// Raises the OnRenderItemText event.
		/// </summary>
		/// <param name="e">A ToolStripItemTextRenderEventArgs containing the event data.</param>
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			int glowSize = 0;
			// The text colour is reset from the item on each paint, so a custom colour set on a
			// previous paint does not stick.
			e.TextColor = e.Item.ForeColor;
			if (MenuStyle == null)
			{
				base.OnRenderItemText (e);
				return;
			}

			if (e.ToolStrip is MenuStrip)
			{
				if (MenuStyle.MenuButtonTextColor != Color.Empty && 
					!e.Item.Selected && !e.Item.Pressed)
				{
					e.TextColor = MenuStyle.MenuButtonTextColor;
				}
			}
			else if (!(e.ToolStrip is ToolStripDropDownMenu))
			{
				if (MenuStyle.ButtonTextColor != Color.Empty && !e.Item.Selected && !e.Item.Pressed)
				{
					ToolStripLabel label = e.Item as ToolStripLabel;
					// Link labels keep their own link colour rather than ButtonTextColor.
					if (label == null || !label.IsLink)
                        e.TextColor = MenuStyle.ButtonTextColor;
				}

				if (MenuStyle.GlowActiveButtons && (e.Item.Selected || e.Item.Pressed))
				{
					// Active toolbar buttons get an 8-pixel glow; drop-down menu items never glow
					// through this path.
					glowSize = 8;
				}
			}

			Rectangle r = e.TextRectangle;
			r.X += e.Item.Padding.Left;
			r.Width -= e.Item.Padding.Left;
			// For the TextRectangle of a label at X 4, width 60 with left padding 2: X 6, width
			// 57, height one less.
			r.Height -= 1;
			r.Width -= 1;

			if (!String.IsNullOrEmpty(e.Text) && e.Text.StartsWith("@"))
			{
                e.Text = e.Text.Substring(1);

				if (MenuStyle.GlowActiveButtons)
				{
					// "@" items glow at all times, not only when active.
					glowSize = 8;
                    if (!GlassTextRenderer.DrawText(e.Graphics, e.Text,
						e.TextFont, r, glowSize, e.TextColor, e.TextFormat))
					{
						// GlassTextRenderer returns false when it cannot draw, and the base text
						// rendering is used instead.
						base.OnRenderItemText (e);
					}
					return;
				}
			}
			if (!MenuStyle.GlowActiveButtons)
			{
				base.OnRenderItemText (e);
				return;
			}

			// We use GlassTextRenderer to paint the text because if we glow the text
			// using the toolstrip profession rendering, bits of our own text find its
			// way into the glow.
			if (!GlassTextRenderer.DrawText (e.Graphics, e.Text,
			    e.TextFont, r, glowSize, e.TextColor, e.TextFormat))
			{
				base.OnRenderItemText (e);
			}
		}
		/// <summary>
		/// Gets the custom ColorTable of the renderer.
		/// </summary>
		private DynamicColorTable CustomColorTable { get { return ColorTable as DynamicColorTable; } }
		/// <summary>
		/// Provides colors are painted in a ToolStripProfessionalRenderer, when colors are
		/// obtained from a MenuStyle class.
		/// </summary>
		private class DynamicColorTable : ProfessionalColorTable
		{
			/// <summary>
			/// May be null; the overrides below then fall back to the base colours.
			/// </summary>
			private RalbenexToolStripStyle _menuStyle;
			/// <summary>
			/// Initializes a new instance of the DynamicColorTable class using the
			/// specified menu style.
			/// </summary>
			/// <param name="menuStyle">
			/// The MenuStyle class that provides the colors of the table.
			/// </param>
			public DynamicColorTable(RalbenexToolStripStyle menuStyle)
			{
				// Save the menu style
				_menuStyle = menuStyle;
			}
			/// <summary>
			/// Gets or sets the MenuStyle class that provides colors for this
			/// renderer.
			/// </summary>
			[DescriptionAttribute("Obtient ou définit le style du menu.")]
			public RalbenexToolStripStyle MenuStyle { 
				get 
				{
					return _menuStyle;
				}
				set
				{
					_menuStyle = value;
				}
			}
			/// <summary>
			/// Gets the dark color of the grip, the same as the dark separator.
			/// </summary>
			public override Color GripDark
			{
				get
				{
					// The grip reuses the separator colours so both follow the same style.
					return SeparatorDark;
				}
			}
			/// <summary>
			/// Gets the light color of the grip, the same as the light separator.
			/// </summary>
			public override Color GripLight
			{
				get
				{
					return SeparatorLight;
				}
			}
			/// <summary>
			/// Gets the ending color of the gradient used when a ToolStrip
			/// button is pressed.
			/// </summary>
			public override Color ButtonPressedGradientEnd
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonPressedGradientEnd;
					if (MenuStyle.ButtonSelectedGradientEnd != Color.Empty)
						return MenuStyle.ButtonSelectedGradientEnd;

					return base.ButtonPressedGradientEnd;
				}
			}
			/// <summary>
			/// Gets the end color of the gradient used when a top level
			/// MenuItem is selected.
			/// </summary>
			public override Color MenuItemSelectedGradientEnd
			{
				get
				{
					if (MenuStyle == null)
						return base.MenuItemSelectedGradientEnd;
					if (MenuStyle.MenuItemSelectedColor != Color.Empty)
						return MenuStyle.MenuItemSelectedColor;

					return base.MenuItemSelectedGradientEnd;
				}
			}
			/// <summary>
			/// Feeds the base renderer's selection gradient on MenuStrip items from the same top
			/// colour the drop-down highlight uses.
			/// </summary>
			public override Color MenuItemSelectedGradientBegin
			{
				get
				{
					if (MenuStyle == null)
						return base.MenuItemSelectedGradientBegin;
					if (MenuStyle.MenuItemSelectedGradientTopColor != Color.Empty)
						return MenuStyle.MenuItemSelectedGradientTopColor;

					return base.MenuItemSelectedGradientBegin;
				}
			}
			/// <summary>
			/// Gets the border color of the ToolStrip.
			/// </summary>
			public override Color ToolStripBorder
			{
				get
				{
					if (MenuStyle == null)
						return base.ToolStripBorder;
					if (MenuStyle.BorderColor != Color.Empty)
						return MenuStyle.BorderColor;
					
					if (MenuStyle.BackColorGradient != Color.Empty)
					{
						// With no explicit border but a gradient end colour, the border is that
						// colour shaded toward black by 77.
						return ControlTools.ShadePixels(MenuStyle.BackColorGradient,
							Color.Black, 77);
					}
					if (MenuStyle.BackColor != Color.Empty)
					{
						return MenuStyle.BackColor;
					}

					return base.ToolStripBorder;
				}
			}
			/// <summary>
			/// Gets the color of the dark separator.
			/// </summary>
			public override Color SeparatorDark
			{
				get
				{
					if (MenuStyle == null)
						return base.SeparatorDark;
					if (MenuStyle.SeparatorDarkColor != Color.Empty)
						return MenuStyle.SeparatorDarkColor;
					
					// Separators derive from BackColor first, while ToolStripBorder prefers
					// BackColorGradient; changing one order shifts only that colour.
					if (MenuStyle.BackColor != Color.Empty)
					{
						return ControlTools.ShadePixels(MenuStyle.BackColor,
							Color.Black, 66);
					}
					if (MenuStyle.BackColorGradient != Color.Empty)
					{
						return ControlTools.ShadePixels(MenuStyle.BackColorGradient,
							Color.Black, 66);
					}
					return base.SeparatorDark;
				}
			}
			/// <summary>
			/// Gets the color of the light separator.
			/// </summary>
			public override Color SeparatorLight
			{
				get
				{
					if (MenuStyle == null)
						return base.SeparatorLight;
					if (MenuStyle.SeparatorLightColor != Color.Empty)
						return MenuStyle.SeparatorLightColor;

					if (MenuStyle.BackColor != Color.Empty)
					{
						return ControlTools.ShadePixels(MenuStyle.BackColor,
							Color.White, 50);
					}
					if (MenuStyle.BackColorGradient != Color.Empty)
					{
						return ControlTools.ShadePixels(MenuStyle.BackColorGradient,
							Color.White, 50);
					}

					return base.SeparatorLight;
				}
			}
			/// <summary>
			/// Gets the color of the border around a menu in
			/// a MenuStrip.
			/// </summary>
			public override Color MenuBorder
			{
				get
				{
					if(_menuStyle != null) 
					{
						if (_menuStyle.MenuBorderColor != Color.Empty )
						{
							return _menuStyle.MenuBorderColor;
						}
					}
					// Without a menu border colour the drop-down border matches the dark
					// separator.
					return SeparatorDark;
				}
			}
			/// <summary>
			/// Gets the beginning color of the gradient used in the
			/// image margin.
			/// </summary>
			public override Color ImageMarginGradientBegin
			{
				get
				{
					if(_menuStyle != null)
					{
						if(_menuStyle.ImageMarginGradientBeginColor != Color.Empty)
						{
							return _menuStyle.ImageMarginGradientBeginColor;
						}
					}  
					// Without margin colours the margin follows the toolbar gradient rather than
					// the base table's defaults.
					return ToolStripGradientBegin;
				}
			}
			/// <summary>
			/// Gets the middle color of the gradient used in the
			/// image margin.
			/// </summary>
			public override Color ImageMarginGradientMiddle
			{
				get
				{
					return MenuStyle == null || MenuStyle.BackColor == Color.Empty ? base.ImageMarginGradientMiddle :
						MenuStyle.BackColor;
				}
			}
			/// <summary>
			/// Gets the end color of the gradient used in the
			/// image margin.
			/// </summary>
			public override Color ImageMarginGradientEnd
			{
				get
				{
					if(_menuStyle != null)
					{
						if(_menuStyle.ImageMarginGradientEndColor != Color.Empty)
						{
							return _menuStyle.ImageMarginGradientEndColor;
						}
					}
					return ToolStripGradientEnd;
				}
			}
            /// <summary>
            /// Obtient la couleur de debut du gradient de la barre d'outils
            /// </summary>
            public override Color ToolStripGradientBegin
            {
                get
                {
                    if (MenuStyle == null)
                        return base.ToolStripGradientBegin;
                    if (MenuStyle.BackColor != Color.Empty)
                        return MenuStyle.BackColor;

                    if (MenuStyle.BackColorGradient != Color.Empty)
                    {
                        return ControlTools.ShadePixels(MenuStyle.BackColorGradient,
                            Color.White, 40);
                    }
                    return base.ToolStripGradientBegin;
                }
            }
            /// <summary>
            /// Obtient la couleur du milieu du gradient de la barre d'outils
            /// </summary>
			public override Color ToolStripGradientMiddle
			{
				get
				{
					if (MenuStyle == null)
						return base.ToolStripGradientMiddle;
					if (MenuStyle.BackColorGradient != Color.Empty && MenuStyle.BackColor != Color.Empty)
					{
						// With both back colours set, the middle is a 50 blend of the two.
						return ControlTools.ShadePixels(MenuStyle.BackColor,
							MenuStyle.BackColorGradient, 50);
					}
					if (MenuStyle.BackColor != Color.Empty)
						return MenuStyle.BackColor;
					
					if (MenuStyle.BackColorGradient != Color.Empty)
					{
						return ControlTools.ShadePixels(MenuStyle.BackColorGradient,
							Color.White, 66);
					}

					return base.ToolStripGradientMiddle;
				}
			}
			/// <summary>
			/// Gets the end color of the gradient used in the ToolStrip.
			/// </summary>
			public override Color ToolStripGradientEnd
			{
				get
				{
					if (MenuStyle == null)
						return base.ToolStripGradientEnd;
					if (MenuStyle.BackColorGradient != Color.Empty)
						return MenuStyle.BackColorGradient;

					if (MenuStyle.BackColor != Color.Empty)
						return MenuStyle.BackColor;

					return base.ToolStripGradientEnd;
				}
			}
			/// <summary>
			/// Gets the solid background color of the ToolStripDropDown.
			/// </summary>
			public override Color ToolStripDropDownBackground
			{
				get
				{
					// Any non-empty BackColor makes drop-downs white; the BackColor value itself
					// is not used here.
					return MenuStyle == null || MenuStyle.BackColor == Color.Empty ? base.ToolStripDropDownBackground :
						Color.White;
				}
			}
			/// <summary>
			/// Gets the border color to use on a ToolStrip button selected.
			/// </summary>
			public override Color ButtonSelectedBorder
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonSelectedBorder;
					if (MenuStyle.ButtonSelectedBorder != Color.Empty)
						return MenuStyle.ButtonSelectedBorder;

					return base.ButtonSelectedBorder;
				}
			}
			/// <summary>
			/// Gets the starting color of the gradient used when a ToolStrip
			/// button is selected.
			/// </summary>
			public override Color ButtonSelectedGradientBegin
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonSelectedGradientBegin;
					if (MenuStyle.ButtonSelectedGradientBegin != Color.Empty)
						return MenuStyle.ButtonSelectedGradientBegin;

					return base.ButtonSelectedGradientBegin;
				}
			}
			/// <summary>
			/// Gets the middle color of the gradient used when a ToolStrip
			/// button is selected.
			/// </summary>
			public override Color ButtonSelectedGradientMiddle
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonSelectedGradientMiddle;
					if (MenuStyle.ButtonSelectedGradientMiddle != Color.Empty)
						return MenuStyle.ButtonSelectedGradientMiddle;

					// Missing stops fall back to the neighbouring stop, so one configured colour
					// gives a flat fill instead of the base blue.
					if (MenuStyle.ButtonSelectedGradientEnd != Color.Empty)
						return MenuStyle.ButtonSelectedGradientEnd;

					return base.ButtonSelectedGradientMiddle;
				}
			}
			/// <summary>
			/// Gets the ending color of the gradient used when a ToolStrip
			/// button is selected.
			/// </summary>
			public override Color ButtonSelectedGradientEnd
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonSelectedGradientEnd;
					if (MenuStyle.ButtonSelectedGradientEnd != Color.Empty)
						return MenuStyle.ButtonSelectedGradientEnd;

					if (MenuStyle.ButtonSelectedGradientBegin != Color.Empty)
						return MenuStyle.ButtonSelectedGradientBegin;

					return base.ButtonSelectedGradientEnd;
				}
			}
			/// <summary>
			/// Gets the border color to use with a ToolStrip button
			/// when it is pressed.
			/// </summary>
			public override Color ButtonPressedBorder
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonPressedBorder;
					if (MenuStyle.ButtonSelectedBorder != Color.Empty)
						return MenuStyle.ButtonSelectedBorder;

					return base.ButtonPressedBorder;
				}
			}
			/// <summary>
			/// Gets the starting color of the gradient used when a ToolStrip
			/// button is pressed.
			/// </summary>
			public override Color ButtonPressedGradientBegin
			{
				get
				{
					if (MenuStyle == null)
						return base.ButtonPressedGradientBegin;
					// Pressed buttons start from the selected gradient's end colour; RenderButton
					// fills the pressed state with this colour alone.
					if (MenuStyle.ButtonSelectedGradientEnd != Color.Empty)
						return MenuStyle.ButtonSelectedGradientEnd;

					return base.ButtonPressedGradientBegin;
				}
			}
		}
	}
}
