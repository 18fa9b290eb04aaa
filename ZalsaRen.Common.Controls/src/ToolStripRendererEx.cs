/*
 * Customizes WinForms tool strip, menu strip, dropdown and status strip painting on top of
 * ToolStripProfessionalRenderer. Most render overrides first look up a skin renderer for the strip
 * through WinnotForm.FindControlRenderer and let it paint; a true return value or a set Handled
 * flag ends the override. Otherwise they fall back to fixed Aero drawing, theme gradients, classic
 * highlight drawing or the base renderer, in that order of checks. Initialization hooks cap strip
 * fonts, keep the image scaling size in step with the image list, and adjust item padding and
 * fonts through SkinManager.Renderer. All instances share one static VistaColorTable whose colors
 * are worked out on each read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Renderer class that handles a few issues in toolstrip/menustrip painting.
	/// </summary>
	[ToolboxItem(false)]
	public class ToolStripRendererEx : ToolStripProfessionalRenderer
	{
		/// <summary>
		/// Colors for current skin.
		/// </summary>
		public ProfessionalColorTable ColorTable
		{
			// Returns the same static table that the constructor hands to the base renderer, so
			// colors read here match the ones the base class paints with.
			get { return _colorTable; }
		}

		#region Construction / Initialization

		/// <summary>
		/// One table serves every renderer instance; its overridden properties read theme and skin
		/// state on each access, so a skin change needs no new table.
		/// </summary>
		private static ToolStripRendererEx.VistaColorTable _colorTable = new ToolStripRendererEx.VistaColorTable ();

		public ToolStripRendererEx () : base (_colorTable)
		{
			// Square corners: with RoundedEdges off, the base renderer does not round the strip's
			// outer corners.
			RoundedEdges = false;
		}

		/// <summary>
		/// Base initialization runs first, so the font cap below is applied to the strip after the
		/// base renderer has set it up.
		/// </summary>
		protected override void Initialize (ToolStrip toolStrip)
		{
			base.Initialize (toolStrip);
			EnsureToolStripFont (toolStrip);
		}

		/// <summary>
		/// Does nothing for a null strip. A font larger than 9 points is replaced by a 9-point
		/// regular font of the same family, so 11pt bold becomes 9pt regular, while a 9pt bold font
		/// is kept as it is.
		/// </summary>
		public static void EnsureToolStripFont (ToolStrip toolStrip)
		{
			if (toolStrip != null)
			{
				if (toolStrip.Font != null && toolStrip.Font.Size > 9)
					toolStrip.Font = new Font (toolStrip.Font.FontFamily.Name, 9f, FontStyle.Regular);

				// When DpiAdjustSize leaves 100 unchanged, the image scaling size is not touched;
				// it is only synced when the value is adjusted.
				if (ControlTools.DpiAdjustSize (100) == 100)
					return;

				// The strip's own image list is preferred; SharedImageList is the fallback, and
				// its ImageSize becomes the scaling size, assigned only when it differs from the
				// current one.
				var imageList = toolStrip.ImageList;

				if (imageList == null)
					imageList = SharedImageList.ImageList;

				if (toolStrip.ImageScalingSize != imageList.ImageSize)
					toolStrip.ImageScalingSize = imageList.ImageSize;
			}
		}

		/// <summary>
		/// Called for each item; the owner may be null here, which EnsureToolStripFont ignores.
		/// </summary>
		protected override void InitializeItem (ToolStripItem item)
		{
			base.InitializeItem (item);
			EnsureToolStripFont (item.Owner);

			if (item.Site == null)
			{
				// prevent infinite recursion loop, only run this code when
				// the item is not actually being displayed

				if (item is ToolStripMenuItem && item.Owner is ToolStripDropDownMenu)
				{
					// reduce padding for dropdown menu items
					var padding = new Padding (item.Padding.Left, item.Padding.Top, item.Padding.Right, item.Padding.Bottom);
					// The skin adjusts a copy of the current padding, but only its Top and Bottom
					// are kept. For example, padding (4,2,4,2) adjusted to (0,1,0,1) leaves the
					// item with (4,1,4,1).
					SkinManager.Renderer.AdjustToolStripItemPadding (item as ISkinable, ref padding);
					item.Padding = new Padding (item.Padding.Left, padding.Top, item.Padding.Right, padding.Bottom);
				}
				else if (item.Font != null && item.Font.Name == "Segoe UI" &&
					 !(item.Owner is MenuStrip) &&
					 !(item is ToolStripMenuItem))
				{
					// enlarge the padding for toolstrip items with this font
					var padding = new Padding (3);
					// Unlike the menu branch, the whole adjusted padding is applied, starting from
					// 3 on every side; the skin font replaces the item font only when one is
					// returned.
					SkinManager.Renderer.AdjustToolStripItemPadding (item as ISkinable, ref padding);
					item.Padding = padding;
					Font font = SkinManager.Renderer.GetToolStripFont ();
					if (font != null)
						item.Font = font;
				}
				else if (ControlTools.IsAeroThemeActive &&
					!(item.Owner is MenuStrip) &&
					!(item is ToolStripMenuItem))
				{
					// Padding is fixed at 1, while the skin-adjusted value of 2 on every side ends
					// up as the item's margin rather than its padding.
					item.Padding = new Padding (1);
					item.Margin = new Padding (2);
					var padding = new Padding (2);
					SkinManager.Renderer.AdjustToolStripItemPadding (item as ISkinable, ref padding);
					item.Font = SkinManager.Renderer.GetToolStripFont ();
					item.Margin = padding;
				}
			}

			// Runs for every item, sited or not, and after any padding or font change above, so
			// the skin sees the adjusted values.
			SkinManager.Renderer.InitializeToolStripItem (item);
		}

		/// <summary>
		/// Forces a fixed 26-pixel height with AutoSize off and recurses into nested menu items of
		/// any depth; separators and other non-menu children are skipped, together with anything
		/// below them.
		/// </summary>
		protected virtual void InitializeToolStripMenuItem (ToolStripMenuItem item)
		{
			item.AutoSize = false;
			item.Height = 26;
			item.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			foreach (ToolStripItem child in item.DropDownItems)
			{
				if (child is ToolStripMenuItem)
				{
					InitializeToolStripMenuItem (child as ToolStripMenuItem);
				}
			}
		}

		#endregion

		#region Vista

		/// <summary>
		/// Each override reads the current theme or skin on every access, so the colors follow
		/// changes without rebuilding the table.
		/// </summary>
		public class VistaColorTable : ProfessionalColorTable
		{
			#region Overrides

			public override Color ButtonSelectedGradientBegin
			{
				get
				{
					// Under Aero the selected-button gradient starts at white; that gradient is
					// drawn by the button, dropdown button and menu item hover code below.
					if (ControlTools.IsAeroThemeActive)
						return Color.White;
					else
						return base.ButtonSelectedGradientBegin;
				}
			}

			public override Color MenuItemSelectedGradientBegin
			{
				get
				{
					// Only an Office2007BlueSkinRenderer skin changes this color. Begin and end
					// shade the same highlight and window pair, with amounts 25 and 50, so the
					// selection gradient runs between two mixes of those colors.
					var skin = SkinManager.Renderer as Office2007BlueSkinRenderer;
					if (skin != null)
						return ControlTools.ShadePixels (skin.HighlightColor, ControlTools.ColorWindow, 25);
					else
						return base.MenuItemSelectedGradientBegin;
				}
			}

			public override Color MenuItemSelectedGradientEnd
			{
				get
				{
					var skin = SkinManager.Renderer as Office2007BlueSkinRenderer;
					if (skin != null)
						return ControlTools.ShadePixels (skin.HighlightColor, ControlTools.ColorWindow, 50);
					else
						return base.MenuItemSelectedGradientEnd;
				}
			}

			public override Color ButtonSelectedHighlightBorder
			{
				get
				{
					// The border uses the skin highlight color without shading.
					var skin = SkinManager.Renderer as Office2007BlueSkinRenderer;
					if (skin != null)
						return skin.HighlightColor;
					else
						return base.ButtonSelectedHighlightBorder;
				}
			}

			#endregion
		}

		protected void DrawVistaBackground (Graphics g, Rectangle rect, bool menubar)
		{
			// Callers pass ToolStrip.Bounds, which are in parent coordinates, while the graphics
			// draw relative to the strip, so the rectangle is moved to the origin first.
			rect.Offset (-rect.X, -rect.Y);

			Rectangle rectTop = rect, rectBottom = rect;
			// The rectangle is split at its middle; for a height of 25, the top part is 12 rows at
			// Y 0 and the bottom part starts at 12 with 13 rows, so an odd row goes to the bottom.
			rectTop.Height /= 2;
			rectBottom.Y = rectTop.Bottom;
			rectBottom.Height -= rectTop.Height;

			// The three colors are mixes of the window color with the table's gradient colors;
			// under Aero they are replaced by fixed values.
			var colorTop = ControlTools.ShadePixels (SystemColors.Window, ColorTable.ToolStripGradientBegin, 80);
			var colorBottom = ControlTools.ShadePixels (SystemColors.Window, ColorTable.ToolStripGradientEnd, 40);
			var colorMid = ControlTools.ShadePixels (SystemColors.Window, ColorTable.ToolStripGradientEnd, 35);

			if (ControlTools.IsAeroThemeActive)
			{
				colorTop = Color.White;
				colorBottom = Color.FromArgb (212, 219, 237);
				colorMid = Color.FromArgb (225, 230, 246);
			}

			// Gradient background
			if (menubar)
			{
				// The menu bar gets a horizontal gradient across the full width, from the middle
				// color on the left to the top color on the right.
				using (var brush = new LinearGradientBrush (rect, colorMid, colorTop,
					LinearGradientMode.Horizontal))
				{
					g.FillRectangle (brush, rect);
				}
			}
			else
			{
				// The tool bar is filled solid with the middle color, then its top half is
				// overlaid with a vertical gradient.
				using (var brush = new SolidBrush (colorMid))
				{
					g.FillRectangle (brush, rect);
				}

				// Adjust height of gradient background
				using (var brush = new LinearGradientBrush (rect, colorTop, colorMid,
					LinearGradientMode.Vertical))
				{
					g.FillRectangle (brush, rectTop);
				}
			}
		}

		private static Size FlipSize (Size size)
		{
			// Swaps the two dimensions, so 16x32 becomes 32x16; Size is a struct, so the caller's
			// value stays unchanged.
			int temp = size.Width;
			size.Width = size.Height;
			size.Height = temp;
			return size;
		}

		#endregion

		protected override void OnRenderItemText (ToolStripItemTextRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);

			if (skin.SupportsToolStripButtonBackground ())
			{
				// handle CustomSkinrenderer drawing
				DrawItemState state = DrawItemState.None;
				// State priority is disabled, then pressed, then selected; a disabled item under
				// the mouse is reported as Disabled.
				if (!e.Item.Enabled)
					state = DrawItemState.Disabled;
				else if (e.Item.Pressed)
					state = DrawItemState.Selected;
				else if (e.Item.Selected)
					state = DrawItemState.HotLight;

				// ensure that the item rectangle has no offset
				Rectangle bounds = e.Item.Bounds;
				bounds.Offset (-bounds.Left, -bounds.Top);
				bounds.Width--;
				bounds.Height--;

				// An item at rest in a dropdown menu is reported as Default instead of None.
				if (e.ToolStrip is ToolStripDropDownMenu && state == DrawItemState.None)
					state = DrawItemState.Default;

				// A pressed dropdown button is reported as Focus instead of Selected.
				if (state == DrawItemState.Selected && e.Item is ToolStripDropDownButton)
					state = DrawItemState.Focus;

				// pass padding to custom renderer

				Font font = e.TextFont;

				// The skin font takes precedence over the font the event supplies.
				if (skin.Font != null)
					font = skin.Font;

				if (e.ToolStrip is MenuStrip)
				{
					if (skin.PaintMenuStripButtonText (e.Graphics, e.Text, font, e.TextRectangle, e.TextFormat, state))
						return;
				}
				else
				{
					// A dropdown menu item first tries PaintMenuItemText and then
					// PaintToolStripButtonText; any true result skips the base text drawing, and
					// the base renderer draws only when no skin call handled the text.
					if (e.ToolStrip is ToolStripDropDownMenu)
						if (skin.PaintMenuItemText (e.Graphics, e.Text, font, e.TextRectangle, e.TextFormat, state))
							return;

					if (skin.PaintToolStripButtonText (e.Graphics, e.Text, font, e.TextRectangle, e.TextFormat, state))
						return;
				}
			}

			base.OnRenderItemText (e);
		}

		protected override void OnRenderSeparator (ToolStripSeparatorRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);
			Rectangle rect = new Rectangle (Point.Empty, e.Item.Size);

			if (e.Item is ToolStripSeparator && !(e.ToolStrip is ToolStripDropDownMenu))
			{
				// not a dropdown menu - toolstrip style separator
				if (e.ToolStrip != null)	// protect against the toolstrip being null
				if (skin.PaintToolStripSeparator (e.Graphics, rect.Right - 3, rect.Top + 5, rect.Right - 3, rect.Bottom - 6))
					return;
			}
			else if (e.Item is ToolStripSeparator && e.ToolStrip is ToolStripDropDownMenu)
			{
				// menuitem separator
				if (skin.PaintToolStripSeparator (e.Graphics, 24, rect.Top + 3, rect.Right - 4, rect.Top + 3))
					return;
			}

			// in Windows 7
			if (ControlTools.IsAeroThemeActive && e.ToolStrip is ToolStripDropDownMenu)
			{
				// Reached under Aero in a dropdown menu only when the skin did not paint the
				// separator: a light grey line with a window-colored line directly below it. Every
				// other case goes to the base renderer.
				using (Pen pen = new Pen (Color.FromArgb (224, 224, 224)))
				{
					e.Graphics.DrawLine (pen, 24, rect.Top + 3, rect.Right - 4, rect.Top + 3);
				}
				e.Graphics.DrawLine (SystemPens.Window, 24, rect.Top + 4, rect.Right - 4, rect.Top + 4);
			}
			else
				base.OnRenderSeparator (e);
		}

		protected override void OnRenderImageMargin (ToolStripRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);
			// AffectedBounds is the image column of the dropdown.
			var rect = e.AffectedBounds;

			// 3. Dropdown menu background
			if (!skin.PaintToolStripDropDownImageMargin (e.Graphics, rect))
			{
				// in Windows 7
				if (ControlTools.IsAeroThemeActive)
				{
					// The Aero fallback fills the column with the control color, then draws a grey
					// line one pixel inside its right edge and a window-colored line at the edge
					// itself.
					e.Graphics.FillRectangle (SystemBrushes.Control, e.AffectedBounds);

					rect = e.AffectedBounds;
					using (Pen pen = new Pen (Color.FromArgb (224, 224, 224)))
					{
						e.Graphics.DrawLine (pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
					}

					e.Graphics.DrawLine (SystemPens.Window, rect.Right, rect.Top, rect.Right, rect.Bottom);
				}
				else
					base.OnRenderImageMargin (e);
			}
		}
		
		protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
		{
			// In low-resource mode the base renderer always draws the image, and the shared image
			// list is never used.
			if (ControlTools.LowResources)
			{
				base.OnRenderItemImage (e);
				return;
			}

			// Icon dropdown buttons are checked first. An enabled button with a valid index draws
			// the shadowed shared image at the image rectangle's corner; a missing shadowed image,
			// a disabled button or a negative index falls back to the base renderer.
			ToolStripIconDropDownButton dropdown = e.Item as ToolStripIconDropDownButton;
			if (dropdown != null)
			{
				if (dropdown.Enabled && dropdown.ImageIndex >= 0)
				{
					var image = SharedImageList.GetShadowedImage (dropdown.ImageIndex);
					if (image != null) e.Graphics.DrawImage (image, e.ImageRectangle.X, e.ImageRectangle.Y);
					else base.OnRenderItemImage (e);
				}
				else base.OnRenderItemImage (e);

				return;
			}

			// Enabled icon menu items and icon buttons with an index draw directly from the shared
			// image list; disabled ones go to the base renderer.
			if ((e.Item is ToolStripIconMenuItem || e.Item is ToolStripIconButton)
				&& e.Item.Enabled && e.Item.ImageIndex >= 0)
			{
				SharedImageList.Draw (e.Graphics, e.ImageRectangle.X, e.ImageRectangle.Y, e.Item.ImageIndex);
				return;
			}

			base.OnRenderItemImage (e);
		}

		protected override void OnRenderToolStripBorder (ToolStripRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);
			// The skin border call is chosen by strip type; when it sets Handled, nothing else is
			// drawn.
			PaintRectArgs args = new PaintRectArgs (e.Graphics, e.AffectedBounds);

			// render skin specific borders
			if (e.ToolStrip is ToolStripDropDownMenu)
				skin.PaintDropDownMenuBorder (e.ToolStrip as ISkinable, args);
			else if (e.ToolStrip is MenuStrip)
				skin.PaintMenuStripBorder (e.ToolStrip as ISkinable, args);
			else
				skin.PaintToolStripBorder (e.ToolStrip as ISkinable, args);

			if (args.Handled)
				return;

			// toolstrip borders

			Color borderColor = SystemColors.ControlDark;

			// ControlDark is the border color unless the skin supplies one.
			if (skin.ControlBorderColor != Color.Empty)
				borderColor = skin.ControlBorderColor;

			if (ControlTools.IsAeroThemeActive)
			{
				// Windows 7 - use skin custom border color

				Rectangle rect = e.AffectedBounds;
				// Shrinking by one keeps a DrawRectangle outline, which covers width plus one
				// pixels, inside the bounds; for a width of 100 the outline spans X 0 to 99.
				rect.Width--;
				rect.Height--;

				if (e.ToolStrip is ToolStripDropDownMenu)
				{
					if (skin.ControlBorderColor != Color.Empty)
					{
						using (Pen border = new Pen (borderColor))
						{
							e.Graphics.DrawRectangle (border, rect);
						}

						// With a custom skin border, the area where the dropdown meets its owning
						// item is filled with the skin window color.
						using (Brush background = new SolidBrush (skin.ControlWindowColor))
						{
							e.Graphics.FillRectangle (background, e.ConnectedArea);
						}
					}
					else
					{
						// let the professional renderer handle the standard color
						base.OnRenderToolStripBorder (e);
					}
				}
				else if (e.ToolStrip is MenuStrip)
				{
					// don't have to paint the menu strip separator - nothing to connect it to
				}
				else
				{
					// For a plain tool strip the width is restored, and only a bottom line is
					// drawn on the last row; for a height of 25 that is Y 24.
					rect.Width++;

					using (Pen border = new Pen (borderColor))
					{
						e.Graphics.DrawLine (border, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
					}
				}
			}
			else
			{
				base.OnRenderToolStripBorder (e);

				// This extra bottom line is drawn only with no visual theme, for strips other than
				// menu strips placed directly on a form.
				if (!ControlTools.IsThemeActive && !(e.ToolStrip is MenuStrip))
				{
					Form parent = e.ToolStrip.Parent as Form;

					if (parent != null)
					{
						// A strip at index 0 of the form's controls gets no line. For any other
						// index, every control at a lower index is checked, and any one docked Top
						// or Fill that is a bordered ListView or an InformationPanel suppresses
						// the line.
						int index = parent.Controls.IndexOf (e.ToolStrip);

						if (index - 1 >= 0)
						{
							bool draw = true;

							for (int i = index - 1; i >= 0; i--)
							{
								Control top = parent.Controls[i];

								if (top.Dock == DockStyle.Fill || top.Dock == DockStyle.Top)
								{
									if (top is ListView && (top as ListView).BorderStyle != BorderStyle.None)
										draw = false;

									if (top is InformationPanel)
										draw = false;
								}
							}

							if (draw)
							{
								// draw bottom border
								Rectangle rect = e.AffectedBounds;
								rect.Width--;
								rect.Height--;

								using (Pen border = new Pen (borderColor))
								{
									e.Graphics.DrawLine (border, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
								}
							}
						}
					}
				}
			}
		}

		protected override void OnRenderToolStripBackground (ToolStripRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);
			ToolStrip strip = e.ToolStrip;
			Rectangle rect = e.AffectedBounds;

			if (strip != null)
			{
				// With a strip present, painting uses the strip's full bounds moved to the origin
				// instead of only the invalidated area.
				rect = e.ToolStrip.Bounds;
				rect.Offset (-rect.Left, -rect.Top);
			}

			// Dropdowns try the skin first; under Aero they fall back to the control color, and
			// otherwise to the base renderer.
			if (strip is ToolStripDropDown)
			{
				// dropdown menus
				if (!skin.PaintToolStripDropDownBackground (e.Graphics, rect))
				{
					if (ControlTools.IsAeroThemeActive)
						e.Graphics.FillRectangle (SystemBrushes.Control, e.AffectedBounds);
					else
						base.OnRenderToolStripBackground (e);
				}
			}
			else if (strip is MenuStrip)
			{
				// menu strip background

				if (strip.BackColor == Color.Transparent)
				{
					// A transparent menu strip always uses the base renderer, and the skin is not
					// consulted.
					base.OnRenderToolStripBackground (e);
				}
				else if (!skin.PaintMenuStripBackground (e.Graphics, rect))
				{
					if (ControlTools.IsAeroThemeActive)
						DrawVistaBackground (e.Graphics, e.ToolStrip.Bounds, true);
					else
						base.OnRenderToolStripBackground (e);
				}
			}
			else if (strip is StatusStrip)
			{
				// status strip background - professional system default?
				base.OnRenderToolStripBackground (e);
			}
			else
			{
				// toolstrip background
				PaintRectArgs args = new PaintRectArgs (e.Graphics, rect);

				// Plain tool strips use the PaintRectArgs handshake; when the skin leaves them
				// unhandled, any active theme, not only Aero, gets the vista-style background.
				skin.PaintToolStripBackground (e.ToolStrip as ISkinable, args);

				if (!args.Handled)
				{
					if (ControlTools.IsThemeActive)
						DrawVistaBackground (e.Graphics, e.ToolStrip.Bounds, false);
					else
						base.OnRenderToolStripBackground (e);
				}
			}
		}

		private bool DrawVistaButton (ToolStripItemRenderEventArgs e)
		{
			// Only under Aero, for a selected or pressed item; returning true tells the caller the
			// background is finished.
			if (ControlTools.IsAeroThemeActive && e.Item != null &&
				(e.Item.Selected || e.Item.Pressed))
			{
				// Menu items are left to the caller's own drawing.
				if (e.Item is ToolStripMenuItem)
					return false;

				Rectangle rect = e.Item.Bounds;
				rect.Offset (-rect.Left, -rect.Top);
				Graphics g = e.Graphics;

				// Pressed takes priority over hot when an item is both.
				if (e.Item.Pressed)
					ControlTools.DrawVisualStyleElement (e.Graphics, rect,
						System.Windows.Forms.VisualStyles.VisualStyleElement.ToolBar.Button.Pressed);
				else if (e.Item.Selected)
					ControlTools.DrawVisualStyleElement (e.Graphics, rect,
						System.Windows.Forms.VisualStyles.VisualStyleElement.ToolBar.Button.Hot);

				return true;
			}

			return false;
		}

		protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);

			if (skin.SupportsToolStripButtonBackground ())
			{
				// handle CustomSkinrenderer drawing
				DrawItemState state = DrawItemState.None;
				// State priority here is pressed, then selected, then disabled, then checked,
				// which differs from the text and menu item order.
				if (e.Item.Pressed)
					state = DrawItemState.Selected;
				else if (e.Item.Selected)
					state = DrawItemState.HotLight;
				else if (!e.Item.Enabled)
					state = DrawItemState.Disabled;
				else if (e.Item is ToolStripButton && (e.Item as ToolStripButton).Checked)
					state = DrawItemState.Checked;

				Rectangle rect = e.Item.Bounds;
				rect.Offset (-rect.Left, -rect.Top);
				rect.Width--;
				rect.Height--;

				// A pressed item always returns from this block: it gets a skin-colored fill and
				// border when both skin colors are set, and the base drawing otherwise, so the
				// skin button background never receives Selected from here.
				if (e.Item.Pressed)
				{
					if (skin.ControlBorderColor != Color.Empty && skin.ControlWindowColor != Color.Empty)
					{
						using (Brush brush = new SolidBrush (skin.ControlWindowColor))
						{
							// use the same colors as a pressed button
							e.Graphics.FillRectangle (brush, rect);
						}

						using (Pen pen = new Pen (skin.ControlBorderColor))
						{
							// use the same colors as a pressed button
							e.Graphics.DrawRectangle (pen, rect);
						}
					}
					else
					{
						base.OnRenderDropDownButtonBackground (e);
					}

					return;
				}

				if (e.ToolStrip is MenuStrip)
				{
					if (skin.PaintMenuStripButtonBackground (e.Graphics, rect, state))
						return;
				}
				else
				{
					if (skin.PaintToolStripButtonBackground (e.Graphics, rect, state))
						return;
				}
			}

			// Reached when the skin is not used or did not paint.
			if (DrawVistaButton (e))
				return;

			// Hover without press under a theme draws the color table's selected gradient and
			// border, shrunk by one pixel so the outline stays inside.
			if (ControlTools.IsThemeActive && e.Item.Selected && !e.Item.Pressed)
			{
				// XP->7 - gradient - winnot does this logic too so it wants the bgradients too

				// ensure that the item rectangle has no offset
				Rectangle buttonRect = e.Item.Bounds;
				buttonRect.Offset (-buttonRect.Left, -buttonRect.Top);
				buttonRect.Width--;
				buttonRect.Height--;

				using (Brush brush = new LinearGradientBrush (buttonRect,
					ColorTable.ButtonSelectedGradientBegin,
					ColorTable.ButtonSelectedGradientEnd,
					LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle (brush, buttonRect);
				}

				using (Pen pen = new Pen (ColorTable.ButtonSelectedBorder))
				{
					e.Graphics.DrawRectangle (pen, buttonRect);
				}
			}
			else
				base.OnRenderDropDownButtonBackground (e);
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);

			if (skin.SupportsToolStripButtonBackground ())
			{
				// handle CustomSkinrenderer drawing
				DrawItemState state = DrawItemState.None;
				// Same state order as the dropdown button, but pressed items are passed to the
				// skin like any other state.
				if (e.Item.Pressed)
					state = DrawItemState.Selected;
				else if (e.Item.Selected)
					state = DrawItemState.HotLight;
				else if (!e.Item.Enabled)
					state = DrawItemState.Disabled;
				else if (e.Item is ToolStripButton && (e.Item as ToolStripButton).Checked)
					state = DrawItemState.Checked;

				// ensure that the item rectangle has no offset
				Rectangle rect = e.Item.Bounds;
				rect.Offset (-rect.Left, -rect.Top);
				rect.Width--;
				rect.Height--;

				// in menu strip, this should now work.
				if (e.ToolStrip is MenuStrip)
				{
					if (skin.PaintMenuStripButtonBackground (e.Graphics, rect, state))
						return;
				}
				else
				{
					if (skin.PaintToolStripButtonBackground (e.Graphics, rect, state))
						return;
				}
			}

			if (DrawVistaButton (e))
				return;

			// With classic styling, a hovered tool strip button gets a top-to-bottom highlight mix
			// gradient, at an angle of 90 degrees, with a highlight-colored border.
			if (!ControlTools.IsThemeActive && e.Item is ToolStripButton && e.Item.Selected && !e.Item.Pressed)
			{
				// classic Windows

				Rectangle rect = e.Item.Bounds;
				rect.Offset (-rect.Left, -rect.Top);
				rect.Width--;
				rect.Height--;

				using (Brush brush = new LinearGradientBrush (rect,
					ControlTools.ColorMixHighLight,
					ControlTools.ColorMixHighLightDark, 90f))
				{
					e.Graphics.FillRectangle (brush, rect);
				}

				e.Graphics.DrawRectangle (SystemPens.Highlight, rect);
			}
			else if (ControlTools.IsThemeActive && e.Item is ToolStripButton && e.Item.Selected && !e.Item.Pressed)
			{
				// XP->7 - gradient - winnot does this logic too so it wants the bgradients too

				// ensure that the item rectangle has no offset
				Rectangle buttonRect = e.Item.Bounds;
				buttonRect.Offset (-buttonRect.Left, -buttonRect.Top);
				buttonRect.Width--;
				buttonRect.Height--;

				// Under a theme, the selected gradient and border come from the shared color
				// table, so Aero and Office2007Blue skins tint them.
				using (Brush brush = new LinearGradientBrush (buttonRect,
					ColorTable.ButtonSelectedGradientBegin,
					ColorTable.ButtonSelectedGradientEnd,
					LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle (brush, buttonRect);
				}

				using (Pen pen = new Pen (ColorTable.ButtonSelectedBorder))
				{
					e.Graphics.DrawRectangle (pen, buttonRect);
				}
			}
			else
				base.OnRenderButtonBackground (e);
		}

		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			// user-drawing is on for this toolstrip item
			var skin = WinnotForm.FindControlRenderer (e.ToolStrip);

			if (skin.SupportsToolStripButtonBackground ())
			{
				// handle CustomSkinrenderer drawing
				DrawItemState state = DrawItemState.None;
				// Disabled is checked before pressed here, so a disabled menu item is never
				// reported as Selected.
				if (!e.Item.Enabled)
					state = DrawItemState.Disabled;
				else if (e.Item.Pressed)
					state = DrawItemState.Selected;
				else if (e.Item.Selected)
					state = DrawItemState.HotLight;
				else if (e.Item is ToolStripButton && (e.Item as ToolStripButton).Checked)
					state = DrawItemState.Checked;

				// ensure that the item rectangle has no offset
				Rectangle rect = e.Item.Bounds;
				rect.Offset (-rect.Left, -rect.Top);
				rect.Width--;
				rect.Height--;

				bool paint = true;

				// A pressed menu strip item skips the skin entirely, so the drawing below or the
				// base renderer handles it.
				if (e.ToolStrip is MenuStrip && e.Item.Pressed)
					paint = false;	// don't allow pressed properties of the menustrip - let WF handle the drawing

				if (paint)
				{
					if (e.ToolStrip is MenuStrip)
					{
						if (skin.PaintMenuStripButtonBackground (e.Graphics, rect, state))
							return;
					}
					else
					{
						if (skin.PaintMenuItemBackground (e.Graphics, rect, state))
							return;
					}
				}
			}

			// Under Aero, a pressed top-level menu item is drawn as a framed box: skin window fill
			// and border when both colors are set, or else the control color with the menu border
			// color.
			if (ControlTools.IsAeroThemeActive && e.ToolStrip is MenuStrip && e.Item is ToolStripMenuItem && e.Item.Pressed)
			{
				// style MenuStrip items like they were toolstrip dropdown buttons - Win7 specific

				// ensure that the item rectangle has no offset
				Rectangle rectItem = e.Item.Bounds;
				rectItem.Offset (-rectItem.Left, -rectItem.Top);

				// enlarge rect - prevent repaint errors
				rectItem.Width--;
				rectItem.Height--;

				if (skin.ControlBorderColor != Color.Empty && skin.ControlWindowColor != Color.Empty)
				{
					using (Brush brush = new SolidBrush (skin.ControlWindowColor))
					{
						// use the same colors as a pressed button
						e.Graphics.FillRectangle (brush, rectItem);
					}

					using (Pen pen = new Pen (skin.ControlBorderColor))
					{
						// use the same colors as a pressed button
						e.Graphics.DrawRectangle (pen, rectItem);
					}
				}
				else
				{
					// Windows 8
					e.Graphics.FillRectangle (SystemBrushes.Control, rectItem);

					using (Pen pen = new Pen (ColorTable.MenuBorder))
					{
						// use the same colors as a pressed button
						e.Graphics.DrawRectangle (pen, rectItem);
					}
				}
			}
			else if (ControlTools.IsAeroThemeActive && !(e.ToolStrip is MenuStrip) && (e.Item.Selected || e.Item.Pressed))
			{
				// in Windows 7 - border for dropdown items
				
				// ensure that the item rectangle has no offset
				Rectangle rectItem = e.Item.Bounds;
				rectItem.Offset (-rectItem.Left, -rectItem.Top);

				// enlarge rect - prevent repaint errors
				if (e.ToolStrip is MenuStrip)
				{
					rectItem.Width--;
					rectItem.Height--;
				}
				else
				{
					// Dropdown highlights are inset 2 pixels on each side, so a 150-pixel-wide
					// item gets a box from X 2 that is 146 pixels wide, drawn with fixed blue
					// gradient and border colors.
					rectItem.X += 2;
					rectItem.Width -= 4;
					rectItem.Height--;
				}

				using (Brush brush = new LinearGradientBrush (rectItem,
					Color.FromArgb (231, 239, 243),
					Color.FromArgb (218, 235, 243),
					LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle (brush, rectItem);
				}

				using (Pen pen = new Pen (Color.FromArgb (168, 216, 235)))
				{
					e.Graphics.DrawRectangle (pen, rectItem);
				}
			}
			else
			{
				// For menu items this returns false, so the hover drawing below still runs.
				if (DrawVistaButton (e))
					return;

				// Only hover without press is drawn here; a pressed item outside Aero goes to the
				// base renderer.
				if (e.Item.Selected && !e.Item.Pressed)
				{
					// Vista only - for dropdown button

					// ensure that the item rectangle has no offset
					Rectangle rectItem = e.Item.Bounds;
					rectItem.Offset (-rectItem.Left, -rectItem.Top);

					// enlarge rect - prevent repaint errors
					if (e.ToolStrip is MenuStrip)
					{
						rectItem.Width--;
						rectItem.Height--;
					}
					else
					{
						rectItem.X += 2;
						rectItem.Width -= 4;
						rectItem.Height--;
					}

					// Themed systems use the color table gradient, and classic systems use the
					// highlight mix gradient with a highlight border, as for tool strip buttons.
					if (ControlTools.IsThemeActive)
					{
						using (Brush brush = new LinearGradientBrush (rectItem,
							ColorTable.ButtonSelectedGradientBegin,
							ColorTable.ButtonSelectedGradientEnd,
							LinearGradientMode.Vertical))
						{
							e.Graphics.FillRectangle (brush, rectItem);
						}

						using (Pen pen = new Pen (ColorTable.ButtonSelectedBorder))
						{
							e.Graphics.DrawRectangle (pen, rectItem);
						}
					}
					else
					{
						using (Brush brush = new LinearGradientBrush (rectItem,
							ControlTools.ColorMixHighLight,
							ControlTools.ColorMixHighLightDark, 90f))
						{
							e.Graphics.FillRectangle (brush, rectItem);
						}

						e.Graphics.DrawRectangle (SystemPens.Highlight, rectItem);
					}
				}
				else
					base.OnRenderMenuItemBackground (e);
			}
		}
	}
}
