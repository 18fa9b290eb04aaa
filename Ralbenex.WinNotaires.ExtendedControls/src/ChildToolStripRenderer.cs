/*
 * Draws tool strips in two modes, chosen by whether the strip or item belongs to a
 * ToolStripDropDown. Drop-down content is mostly left to the professional base renderer. Items on
 * the bar itself get colors, icon tinting and translucent hover or press overlays from
 * UIOptions.Skin. Icons are re-fetched from ImageProvider by index, and monochrome-compatible ones
 * are painted tinted through ApplicationToolStripRenderer.DrawSmoothImage. Checked
 * ToolStripButtons are treated as "tabbed" and get their own background and border whether or not
 * the pointer is over them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class ChildToolStripRenderer : ToolStripProfessionalRenderer
	{
		/// <summary>
		/// Used only for menu item backgrounds; the cast reaches the public DrawMenuItemBackground
		/// entry point, which runs that renderer's own drawing instead of this class's.
		/// </summary>
		readonly ToolStripRendererEx _defaultRenderer = new ToolStripRendererEx();

		/// <summary>
		/// Both initialization hooks hand the strip to ToolStripRendererEx.EnsureToolStripFont, so
		/// strips and items added later get the same font handling.
		/// </summary>
		protected override void Initialize(ToolStrip toolStrip)
		{
			base.Initialize(toolStrip);

			ToolStripRendererEx.EnsureToolStripFont(toolStrip);
		}

		protected override void InitializeItem(ToolStripItem item)
		{
			base.InitializeItem(item);

			ToolStripRendererEx.EnsureToolStripFont(item.Owner);
		}

		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			((ToolStripRenderer)_defaultRenderer).DrawMenuItemBackground(e);
		}

		private Color imageBaseColor = Color.FromArgb(72, 72, 72);

		public ChildToolStripRenderer()
		{
			// Turns off the base renderer's rounded strip corners; the color constructor chains
			// here so this always applies.
			RoundedEdges = false;
		}

		public ChildToolStripRenderer(Color clr) :this()
		{
			imageBaseColor = clr;
		}

		/// <summary>
		/// Arrows on the bar are recolored to the bar text color so they match the labels;
		/// drop-down arrows keep the base color.
		/// </summary>
		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
            if (e.Item.Owner is ToolStripDropDown)
            {
                base.OnRenderArrow(e);
            }
            else
            {
                e.ArrowColor = UIOptions.Skin.RibbonBarTextColor;
                base.OnRenderArrow(e);
            }
		}

		/// <summary>
		/// A separator on a drop-down with a Tag and fixed size is drawn as a group title. The Tag
		/// is cast to string, so any other Tag type throws.
		/// </summary>
		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			Rectangle rc = new Rectangle(Point.Empty, e.Item.Size);

			ToolStripDropDown p = e.ToolStrip as ToolStripDropDown;
			if (p != null && e.Item.Tag != null && e.Item.AutoSize == false)
			{
                
				Color clrTitle = UIOptions.Skin.GroupHeaderColor;
				clrTitle = ControlTools.ShadePixels(UIOptions.Skin.GroupHeaderColor, UIOptions.Skin.AppButtonBottomColor, 25);
                
				string s = (string)e.Item.Tag;
				if (UIOptions.Skin.NavigationBarTitleUpperCase)
					s = s.ToUpper();

				ToolStripDropDownMenuEx tsd = e.ToolStrip as ToolStripDropDownMenuEx;
					using (Font f = new Font(e.Item.Font.FontFamily.Name, 9f, UIOptions.Skin.NavigationBarTitleFontStyle))
					{
						// The text is inset 4 px and the rectangle restored, so the underline runs
						// from x=4 to Right-4 regardless of the inset.
						rc.Offset(4, 0);	
						TextRenderer.DrawText(e.Graphics, s, f, rc, clrTitle, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);

						rc.Offset(-4, 0);
						// The underline sits 9 px below the measured text height, e.g. text 15 px
						// tall on an item at top 0 gives a line at y=24.
						Size szMeasure = TextRenderer.MeasureText(e.Graphics, s, f);
						using (Pen pen = new Pen(Color.FromArgb(72, 96, 96, 96)))
							e.Graphics.DrawLine(pen, 4, rc.Top + szMeasure.Height + 9, rc.Right - 4, rc.Top + szMeasure.Height + 9);
					}
			}
			else
			{
				// A flat pure-white bar gets no vertical separators at all.
				if (e.Vertical && UIOptions.Skin.RibbonBarBottomColor == UIOptions.Skin.RibbonBarTopColor && UIOptions.Skin.RibbonBarBottomColor == Color.White)
					return;

				if (!e.Vertical)
				{
					base.OnRenderSeparator(e);
				}
				else
				{
					// Etched look: a dark line one pixel left of center and a light line at
					// center, inset 5 px at top and 6 at bottom. Width 6 puts them at x=2 and x=3.
					int ivCenter = rc.Left + rc.Width / 2;
					using (Pen pen = new Pen(Color.FromArgb(30, 0, 0, 0)))
						e.Graphics.DrawLine(pen, ivCenter - 1, rc.Top + 5, ivCenter - 1, rc.Bottom - 6);
					using (Pen pen = new Pen(Color.FromArgb(30, 255, 255, 255)))
						e.Graphics.DrawLine(pen, ivCenter, rc.Top + 5, ivCenter, rc.Bottom - 6);
				}
			}

		}

		/// <summary>
		/// Only drop-downs get a border; bar strips draw none.
		/// </summary>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			if (e.ToolStrip is ToolStripDropDown)
				base.OnRenderToolStripBorder(e);
		}

		/// <summary>
		/// True only for a drop-down item whose menu is currently open, since Pressed stays set
		/// while it shows.
		/// </summary>
		private static bool IsPopup(ToolStripItem item)
		{
			ToolStripDropDownItem i = item as ToolStripDropDownItem;
			if (i != null)
				return i.Pressed;
			return false;
		}

		/// <summary>
		/// Bar text is drawn here directly and base is never called for it, so the colors chosen
		/// below are the only ones used.
		/// </summary>
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			if(e.Item.Owner is ToolStripDropDown)
			{
				base.OnRenderItemText(e);
			}
			else
			{
				// Items owned by the bar but currently shown inside a drop-down keep their
				// rectangle untouched.
				if(e.Item.GetCurrentParent() is ToolStripDropDown == false)
				{
					Rectangle rcOffset = e.TextRectangle;
					rcOffset.Offset(0, e.Item.Padding.Top);
					if (e.Item.Image != null && e.Item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
						rcOffset.Offset(0, 1);

					// With monochrome icons the text shifts by the gap between a DPI-scaled 22 px
					// box and the strip's image size; if DpiAdjustSize(22) returns 22 and
					// ImageScalingSize is 16 high, text moves 6 px down.
					if (UIOptions.Skin.RibbonBarColorFullIcons == false)
					{
						Image img = e.Item.Image;
						if (e.Item.ImageIndex > 0 && ImageProvider.IsMonochromeCompatible(e.Item.ImageIndex))
							img = ImageProvider.GetImage(e.Item.ImageIndex, false);

						if (img != null)
							rcOffset.Offset(0, ControlTools.DpiAdjustSize(22) - e.ToolStrip.ImageScalingSize.Height);
					}

					e.TextRectangle = rcOffset;
				}

				// An open drop-down item gets fixed dark gray text, a disabled item a blend of
				// text and bar bottom colors, and any other item the plain bar text color.
				if (IsPopup(e.Item))
					e.TextColor = Color.FromArgb(64, 64, 64);
				else if(e.Item.Enabled == false)
					e.TextColor = ControlTools.ShadePixels(UIOptions.Skin.RibbonBarTextColor, UIOptions.Skin.RibbonBarBottomColor, 50);
				else
					e.TextColor = UIOptions.Skin.RibbonBarTextColor;

				Rectangle rc = e.TextRectangle;
				// Final 2 px downward nudge applied after all offsets above.
				rc.Offset(0,2);

				TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, rc, e.TextColor, e.TextFormat);
			}
		}

		protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
		{
			Rectangle rcImage = e.ImageRectangle;

			Image img = e.Image;
			// Classic buttons and drop-down buttons replace the event image with the ImageProvider
			// image for their index, in full color when the skin asks for it.
			ClassicToolStripButton tsb = e.Item as ClassicToolStripButton;
			if (tsb != null && tsb.ImageIndex >= 0)
				img = ImageProvider.GetImage(tsb.ImageIndex, UIOptions.Skin.RibbonBarColorFullIcons);

			ClassicToolStripDropDownButton drop = e.Item as ClassicToolStripDropDownButton;
			if (drop != null && drop.ImageIndex >= 0)
				img = ImageProvider.GetImage(drop.ImageIndex, UIOptions.Skin.RibbonBarColorFullIcons);

			if (img == null)
				return;

			// Image-above-text items move down by their top padding minus one.
			if (!string.IsNullOrEmpty(e.Item.Text) && e.Item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText && e.Item.TextImageRelation == TextImageRelation.ImageAboveText)
			{
				if (e.Item.Padding.Top > 0)
					rcImage.Offset(0, e.Item.Padding.Top - 1);
			}

			if (e.Item.DisplayStyle == ToolStripItemDisplayStyle.Image)
				rcImage.Offset(0, 1);
			else
				rcImage.Offset(0, -2);

			// On drop-down menus -1 replaces the item's own index, but Classic buttons always
			// supply their own index.
			int iix = e.ToolStrip is ToolStripDropDownMenu ? -1 : e.Item.ImageIndex;

			ClassicToolStripButton t = e.Item as ClassicToolStripButton;
			if (t != null)
				iix = t.ImageIndex;

			ClassicToolStripDropDownButton tdd = e.Item as ClassicToolStripDropDownButton;
			if (tdd != null)
				iix = tdd.ImageIndex;

			// Monochrome-compatible icons are tinted by hand; all others go to the base renderer
			// with the adjusted rectangle.
			if (img != null && ImageProvider.IsMonochromeCompatible(iix))
			{
				img = ImageProvider.GetImage(iix, false);
				// When display scaling is not 100, the icon box is recentered to a scaled 22 px
				// square, then shrunk by a scaled 2 px per side. If DpiAdjustSize(22) is 33 and
				// DpiAdjustSize(2) is 3, a box at X 0 and 40 wide becomes X 4, width 33, then X 7,
				// width 27.
				if (img != null && ControlTools.DpiAdjustSize(100) != 100)
				{
					if (e.Item is SmallToolStripButton)
						rcImage.Y = rcImage.Y + rcImage.Height / 2 - ControlTools.DpiAdjustSize(22) / 2;
					rcImage.X = rcImage.X + rcImage.Width / 2 - ControlTools.DpiAdjustSize(22) / 2;
					rcImage.Width = ControlTools.DpiAdjustSize(22);
					rcImage.Height = ControlTools.DpiAdjustSize(22);

					int iiSize = ControlTools.DpiAdjustSize(2);
					rcImage.Inflate(-iiSize, -iiSize);
				}

				// Skins with dark text (grayscale red below 130) draw hovered or pressed icons in
				// a blend of the app button colors. The previous smoothing mode is restored
				// afterwards.
				if ((e.Item.Selected || e.Item.Pressed) && ControlTools.MakeGrayScale(UIOptions.Skin.RibbonBarTextColor).R < 130)
				{
					System.Drawing.Drawing2D.SmoothingMode sm = e.Graphics.SmoothingMode;
					e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

					// Glow is five copies at offsets (0,0), (0,2), (2,2), (0,-2) and (-2,-2) in
					// the bar top color, drawn under the final icon. Pressed and checked items
					// skip it.
					if (e.Item.Selected && !e.Item.Pressed && !IsTabbed(e.Item))
					{
						Rectangle rcGlow = rcImage;
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.RibbonBarTopColor);
						rcGlow.Offset(0, 2);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.RibbonBarTopColor);
						rcGlow.Offset(2, 0);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.RibbonBarTopColor);
						rcGlow = rcImage;
						rcGlow.Offset(0, -2);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.RibbonBarTopColor);
						rcGlow.Offset(-2, 0);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.RibbonBarTopColor);
					}

					Color clrImage = ControlTools.ShadePixels(UIOptions.Skin.AppButtonBottomColor, UIOptions.Skin.AppButtonTopColor, 50);
					ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcImage, clrImage);

					e.Graphics.SmoothingMode = sm;
				}
				else
				{
					Color clrHilight = ControlTools.ShadePixels(UIOptions.Skin.RibbonBarTextColor, UIOptions.Skin.RibbonBarBottomColor, 50);
					if (ControlTools.MakeGrayScale(UIOptions.Skin.RibbonBarTextColor).R > 130)
						clrHilight = ControlTools.ShadePixels(UIOptions.Skin.RibbonBarTextColor, UIOptions.Skin.RibbonBarBottomColor, 90);
					clrHilight = UIOptions.Skin.RibbonBarTextColor;


					// Disabled icons blend toward the bar bottom color, weighted 60 for light text
					// and 20 for dark text.
					if (e.Item.Enabled == false)
					{
						if (ControlTools.MakeGrayScale(UIOptions.Skin.RibbonBarTextColor).R > 130)
							clrHilight = ControlTools.ShadePixels(UIOptions.Skin.RibbonBarTextColor, UIOptions.Skin.RibbonBarBottomColor, 60);
						else
							clrHilight = ControlTools.ShadePixels(UIOptions.Skin.RibbonBarTextColor, UIOptions.Skin.RibbonBarBottomColor, 20);
					}

					// On textured bars a hovered, unchecked icon gets the same five-copy glow in
					// the highlight color.
					if (e.Item.Selected && UIOptions.Skin.RibbonBarHasTexture && !IsTabbed(e.Item))
					{
						Rectangle rcGlow = rcImage;
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.HighlightColor);
						rcGlow.Offset(0, 2);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.HighlightColor);
						rcGlow.Offset(2, 0);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.HighlightColor);
						rcGlow = rcImage;
						rcGlow.Offset(0, -2);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.HighlightColor);
						rcGlow.Offset(-2, 0);
						ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcGlow, UIOptions.Skin.HighlightColor);
					}

					ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rcImage, clrHilight);
				}
			}
			else
			{
				// The event's image and rectangle cannot be reassigned, so a new args object
				// carries the replaced image and shifted box to the base renderer.
				ToolStripItemImageRenderEventArgs e2 = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, img, rcImage);
				base.OnRenderItemImage(e2);
			}
		}

		/// <summary>
		/// Left empty so drop-down menus draw no image margin column.
		/// </summary>
		protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
		{
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			// Drop-downs get the base background and then a vertical gradient from pale gray-blue
			// to white over it. Bounds are moved to the origin because drawing uses strip-local
			// coordinates.
			if (e.ToolStrip is ToolStripDropDown)
			{
				base.OnRenderToolStripBackground(e);

				Rectangle rc = e.ToolStrip.Bounds;
				rc.Offset(-rc.Left, -rc.Top);
				using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(rc, Color.FromArgb(240, 240, 245), Color.White, 90))
					e.Graphics.FillRectangle(b, rc);
			}
			else
				System.Windows.Forms.ButtonRenderer.DrawParentBackground(e.Graphics, e.AffectedBounds, e.ToolStrip);
		}

		/// <summary>
		/// A pressed drop-down button gets a gradient fill with rounded top corners of radius 3. An
		/// empty size returns early because a gradient brush cannot be built on an empty rectangle.
		/// An unpressed one falls back to normal button drawing.
		/// </summary>
		protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
		{
			if (e.Item.Pressed)
			{
				Rectangle rc = new Rectangle(Point.Empty, e.Item.Size);
				if (rc.Width == 0 || rc.Height == 0)
					return;

				System.Drawing.Drawing2D.SmoothingMode sm = e.Graphics.SmoothingMode;
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				using (System.Drawing.Drawing2D.GraphicsPath gp = ControlTools.CreateTopRoundRectangle(rc, 3))
				using (System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(rc, ColorTable.MenuItemPressedGradientBegin, Color.FromArgb(241, 241, 246), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
					e.Graphics.FillPath(br, gp);

				// The outline uses a rectangle one pixel smaller so its right and bottom edges
				// stay inside the item.
				rc.Width--;
				rc.Height--;
				using (System.Drawing.Drawing2D.GraphicsPath gp = ControlTools.CreateTopRoundRectangle(rc, 3))
				using (Pen pen = new Pen(ColorTable.MenuBorder))
					e.Graphics.DrawPath(pen, gp);

				e.Graphics.SmoothingMode = sm;
			}
			else
				OnRenderButtonBackground(e);
		}

		/// <summary>
		/// A checked ToolStripButton counts as tabbed; every other item type returns false.
		/// </summary>
		private static bool IsTabbed(ToolStripItem item)
		{
			ToolStripButton t = item as ToolStripButton;
			if (t != null)
				return t.Checked;
			return false;
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			// Overlay alpha: 32 when pressed, 16 when only hovered, 0 otherwise. Pressed wins even
			// when the item is also selected.
			int ii = 0;
			if (e.Item.Pressed)
				ii = 32;
			else if (e.Item.Selected)
				ii = 16;

			if (ii != 0)
			{
				// Converted to item-local coordinates and shrunk by one so pen outlines fit
				// inside.
				Rectangle rcOffset = e.Item.Bounds;
				rcOffset.Offset(-rcOffset.Left, -rcOffset.Top);
				rcOffset.Width--;
				rcOffset.Height--;

				// Small buttons get a square box centered vertically and raised 2 px. A box 23
				// wide and 39 high gets Y = 19 - 11 - 2 = 6 and height 23.
				if (e.Item is SmallToolStripButton)
				{
					int ivSquare = rcOffset.Width;
					rcOffset.Y = rcOffset.Height / 2 - ivSquare / 2 - 2;
					rcOffset.Height = ivSquare;
				}

				Color clr = Color.White;
				Color clrMask = Color.Black;

				if (IsTabbed(e.Item))
					clr = UIOptions.Skin.AppButtonBottomColor;

				// Hover uses a white wash, or the app button color when tabbed, at alpha 30 on
				// textured bars. Flat bars use alpha 70 plus a white inner outline. Pressed items
				// get a black wash at the alpha chosen above.
				if (e.Item.Selected == true && e.Item.Pressed == false)
				{
					if (UIOptions.Skin.RibbonBarHasTexture)
					{

						using (SolidBrush br = new SolidBrush(Color.FromArgb(30, clr)))
							e.Graphics.FillRectangle(br, rcOffset);

					}
					else
					{
						using (SolidBrush br = new SolidBrush(Color.FromArgb(70, clr)))
							e.Graphics.FillRectangle(br, rcOffset);

						Rectangle rcInner = rcOffset;
						rcInner.Inflate(-1, -1);
						using (Pen pen = new Pen(Color.FromArgb(110, Color.White)))
							e.Graphics.DrawRectangle(pen, rcInner);
					}
				}
				else
				{
					using (SolidBrush br = new SolidBrush(Color.FromArgb(ii, clrMask)))
						e.Graphics.FillRectangle(br, rcOffset);
				}

				// Flat bars add a rounded border, in the app button color when tabbed, otherwise
				// black at double the alpha: 32 on hover, 64 when pressed.
				if (!UIOptions.Skin.RibbonBarHasTexture)
				{
					if (IsTabbed(e.Item))
						ControlTools.DrawRoundedRect(e.Graphics, rcOffset, UIOptions.Skin.AppButtonBottomColor);
					else
						ControlTools.DrawRoundedRect(e.Graphics, rcOffset, Color.FromArgb(ii * 2, clrMask));

				}
			}
			else if (IsTabbed(e.Item))
			{
				Rectangle rc = e.Item.Bounds;
				rc.Offset(-rc.Left, -rc.Top);
				rc.Width--;
				rc.Height--;

				using (System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(rc, Color.FromArgb(25, UIOptions.Skin.AppButtonBottomColor), Color.FromArgb(60, UIOptions.Skin.AppButtonBottomColor), 90))
					e.Graphics.FillRectangle(br, rc);

				Rectangle rcInner = rc;
				rcInner.Inflate(-1, -1);

				using (Pen pen = new Pen(Color.FromArgb(110, Color.White)))
					e.Graphics.DrawRectangle(pen, rcInner);

				ControlTools.DrawRoundedRect(e.Graphics, rc, UIOptions.Skin.AppButtonBottomColor);
			}
		}
	}
}
