/*
 * Paints the application's main tool strip and its drop-downs with colours taken from
 * UIOptions.Skin. Items tagged "APPBUTTON" get their own gradient button look. An item whose Tag
 * matches its owning strip's string Tag is painted as the selected tab, and a pressed drop-down
 * item is painted as an open popup. Icons are recoloured pixel by pixel into one foreground colour
 * through DrawSmoothImage, so they follow the text colour. Text rendering asks the parent strip
 * for the windows registered under the item's tag and draws a count badge when there is more than
 * one. RenderInDWM switches the background, text and icons to a dark-on-light scheme and draws
 * text through GlassTextRenderer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalsaRen.Common.Controls;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	/// <summary>
	/// Ruban Custom ToolStrip renderer.
	/// </summary>
	public class ApplicationToolStripRenderer : ToolStripProfessionalRenderer
	{


		#region Operations
		/// <summary>
		/// Chooses how CreateSmoothImage and DrawSmoothImage derive each output pixel's alpha; the
		/// RGB always comes from the target colour. UseImageAlpha and Plus both fall to the final
		/// branch, which keeps the source pixel's alpha unchanged.
		/// </summary>
		public enum SmoothImageMode
		{
			FullColorAlpha,
			GrayAsAlpha,
			UseImageAlpha,
			Plus
		}
		/// <summary>
		/// Read only in OnRenderItemText, where GetRegisteredWnds is called on it for every
		/// top-level item's text, so it must be set before any text is painted.
		/// </summary>
		private WinnotApplicationToolStrip _parent;

		/// <summary>
		/// The base renderer receives MyColorTable, which is where
		/// ColorTable.MenuItemPressedGradientBegin and ColorTable.MenuBorder, used by the
		/// pressed-state painting below, come from.
		/// </summary>
		public ApplicationToolStripRenderer(WinnotApplicationToolStrip parent, bool renderInDWM)
            :base(new MyColorTable())
		{
			_parent = parent;
			RenderInDWM = renderInDWM;
			// Turns off the professional renderer's rounded strip corners; the top-rounded item
			// shapes below are drawn by this class itself.
			RoundedEdges = false;
		}

		/// <summary>
		/// The attribute only informs designers and serialization; the constructor argument sets
		/// the actual value.
		/// </summary>
		[DefaultValue(false)]
		public bool RenderInDWM { get; set; }

		#endregion

		#region Implementation
		#region Private fields
		/// <summary>
		/// Menu item backgrounds are handed to this helper instead of the professional renderer.
		/// </summary>
		private ToolStripRendererEx _defaultRenderer = new ToolStripRendererEx();
		private int _angleSize = 10;
		private int _rightBottom =  8;
		#endregion

		#region Private helper methods
		/// <summary>
		/// The font helper runs both when a strip is attached and again in InitializeItem for each
		/// item's owner, so items added later go through it as well.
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

		/// <summary>
		/// An item counts as the current tab when its owner's string Tag equals the item's Tag,
		/// ignoring case: owner Tag "Clients" and item Tag "CLIENTS" match. A missing owner or a
		/// null or empty owner tag gives false. The item's Tag is cast to string, so it must be a
		/// string or null, and null never matches.
		/// </summary>
		private static bool IsTabbed(ToolStripItem item)
		{
			if (item.Owner == null)
				return false;
			string itemTag = item.Owner.Tag as string;
			if (string.IsNullOrEmpty(itemTag))
				return false;
			return itemTag.Equals((string)item.Tag, StringComparison.InvariantCultureIgnoreCase);
		}

        /// <summary>
        /// Only drop-down items can be popups, and only while Pressed; any other item type gives
        /// false.
        /// </summary>
        private static bool IsPopup(ToolStripItem item)
        {
            var stripItem = item as ToolStripDropDownItem;
            if (stripItem != null)
                return stripItem.Pressed;
            return false;
        }
		#endregion

		/// <summary>
		/// Works in item-local coordinates, so the rectangle is moved to 0,0 before painting. It
		/// fills a vertical gradient of the text colour shaded toward the strip's top colour, draws
		/// a dark line down the left edge, and puts the arrow in the lower half.
		/// </summary>
		protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
		{
			Rectangle rect = e.Item.Bounds;
			rect.Offset(-rect.Left, -rect.Top);
			// Example: a 24-pixel-high button gives a 23-pixel fill; the arrow rectangle then
			// starts at Y 11 and is 11 high.
			rect.Height--;
			using (LinearGradientBrush b = new LinearGradientBrush(rect,
				UIOptions.Skin.MainToolStripTextColor.ShadePixels(UIOptions.Skin.MainToolStripTopColor, 55),
				UIOptions.Skin.MainToolStripTextColor.ShadePixels(UIOptions.Skin.MainToolStripTopColor, 20), 90))
			{
				e.Graphics.FillRectangle(b, rect);
			}
			using (Pen p = new Pen(Color.Black.ShadePixels(UIOptions.Skin.MainToolStripTopColor, 30)))
				e.Graphics.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom);
			rect.Y += rect.Height / 2;
			rect.Height = rect.Height / 2;
			// ArrowColor is overwritten with the strip text colour, so the White passed here never
			// shows; DoRenderArrow draws the down chevron from it.
			var arrowArgs = new ToolStripArrowRenderEventArgs(e.Graphics, e.Item, rect, Color.White, ArrowDirection.Down);
			arrowArgs.ArrowColor = UIOptions.Skin.MainToolStripTextColor;
			DoRenderArrow(arrowArgs);
		}

		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			_defaultRenderer.DrawMenuItemBackground(e);
		}

		/// <summary>
		/// Uses GrayAsAlpha, the same default as the DrawSmoothImage overload.
		/// </summary>
		public static Image CreateSmoothImage(Image img, Color defColor)
		{
			return CreateSmoothImage(img, defColor, SmoothImageMode.GrayAsAlpha);
		}

		/// <summary>
		/// Copies the image into a bitmap and reads and writes every pixel with GetPixel/SetPixel,
		/// so the cost grows with the pixel count. The result keeps the source size, has defColor's
		/// RGB in every pixel and varies only in alpha. The caller owns and must dispose the
		/// returned bitmap; the source image is left untouched.
		/// </summary>
		public static Image CreateSmoothImage(Image img, Color defColor, SmoothImageMode colorMode)
		{
			using (var bimp = new Bitmap(img))
			{
				Bitmap retBmp = new Bitmap(bimp.Width, bimp.Height);
				for (int x = 0; x < bimp.Width; x++)
				{
					for (int y = 0; y < bimp.Height; y++)
					{
						Color c = bimp.GetPixel(x, y);
						int a = c.A;
						if (colorMode == SmoothImageMode.FullColorAlpha) {
							// Luminance with weights 0.3/0.59/0.11, which add up to 1, so grey
							// stays within 0–255.
							int grey = (int)(c.R * 0.3 + c.G * 0.59 + c.B * 0.11);
							// Pixels with alpha 10 or less are cleared. Visible ones take their
							// alpha from luminance, depending on how bright the target colour is.
							if (a > 10)
							{
								// Only the red component of this grey is read below; all three are
								// the same brightness of defColor.
								Color DefGray = Color.FromArgb(
									(int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11),
									(int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11),
									(int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11));
								// For a dark target, darker source pixels become more opaque: grey
								// 0 gives 280, clamped to 255, and grey 255 gives 25. For a light
								// target alpha equals grey, so white is opaque and black is
								// invisible. Neither result can go below zero, so only the top is
								// clamped.
								if (DefGray.R < 128)
									a = 280 - grey;
								else
									a = grey;
								if (a > 255) a = 255;
							}
							else 
								a = 0;
							Color c2 = Color.FromArgb(a, defColor);
							retBmp.SetPixel(x, y, c2);
						}
						else if (colorMode == SmoothImageMode.GrayAsAlpha) {
							// Alpha below 10 gives a transparent pixel; an alpha of exactly 10 is
							// kept here, whereas FullColorAlpha clears it. Above the threshold the
							// source alpha is ignored. A dark target gives 319 − grey (grey 100 →
							// 219, white → 64). A light target gives 383 − grey (white → 128, grey
							// 100 → 283, clamped to 255). The result is clamped to 0–255.
							if (a < 10)
								retBmp.SetPixel(x, y, Color.Transparent);
							else
							{
								int grey = (int)(c.R * 0.3 + c.G * 0.59 + c.B * 0.11);
								int defg = (int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11);
								if (defg < 128)
									a = 319 - grey;
								else
								{
									a = 383 - grey;
								}
								if (a > 255) a = 255;
								if (a < 0) a = 0;
								retBmp.SetPixel(x, y, Color.FromArgb(a, defColor));
							}
						}
						else
							retBmp.SetPixel(x, y, Color.FromArgb(a, defColor));
					}
				}
				return retBmp;
			}
		}

		/// <summary>
		/// Uses GrayAsAlpha, the same default as the CreateSmoothImage overload.
		/// </summary>
		public static void DrawSmoothImage(Graphics g, Image img, Rectangle rect, Color defColor)
		{
			DrawSmoothImage(g, img, rect, defColor, SmoothImageMode.GrayAsAlpha);
		}

		/// <summary>
		/// Applies the same per-pixel mapping as CreateSmoothImage, but draws the result straight
		/// into rect and disposes both working bitmaps. The two copies must change together for
		/// icons to look the same either way. A null image draws nothing.
		/// </summary>
		public static void DrawSmoothImage(Graphics g, Image img, Rectangle rect, Color defColor, SmoothImageMode colorMode)
		{
			if (img == null) return;
			using (Bitmap bimp = new Bitmap(img))
			using (Bitmap retBmp = new Bitmap(bimp.Width, bimp.Height))
			{
				for (int x = 0; x < bimp.Width; x++)
				{
					for (int y = 0; y < bimp.Height; y++)
					{
						Color c = bimp.GetPixel(x, y);
						int a = c.A;
						if (colorMode == SmoothImageMode.FullColorAlpha) {
							int grey = (int)(c.R * 0.3 + c.G * 0.59 + c.B * 0.11);
							if (a > 10)
							{
								Color DefGray = Color.FromArgb(
									(int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11),
									(int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11),
									(int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11));
								if (DefGray.R < 128)
									a = 280 - grey;
								else
									a = grey;
								if (a > 255) a = 255;
							}
							else 
								a = 0;
							Color c2 = Color.FromArgb(a, defColor);
							retBmp.SetPixel(x, y, c2);
						}
						else if (colorMode == SmoothImageMode.GrayAsAlpha) {
							if (a < 10)
								retBmp.SetPixel(x, y, Color.Transparent);
							else
							{
								int grey = (int)(c.R * 0.3 + c.G * 0.59 + c.B * 0.11);
								int defg = (int)(defColor.R * 0.3 + defColor.G * 0.59 + defColor.B * 0.11);
								if (defg < 128)
									a = 319 - grey;
								else
								{
									a = 383 - grey;
								}
								if (a > 255) a = 255;
								if (a < 0) a = 0;
								retBmp.SetPixel(x, y, Color.FromArgb(a, defColor));
							}
						}
						else
							retBmp.SetPixel(x, y, Color.FromArgb(a, defColor));
					}
				}
				// The recoloured bitmap is scaled to fill rect, whatever the source size.
				g.DrawImage(retBmp, rect);
			}
		}
		/// <summary>
		/// Builds the 5×5 product matrix2 × matrix1: cell [i][j] is row i of matrix2 dotted with
		/// column j of matrix1. With GDI+'s row-vector colours this applies matrix2 first and then
		/// matrix1. Both inputs must be at least 5×5.
		/// </summary>
		private static ColorMatrix MultiplyColorMatrix(float[][] matrix1, float[][] matrix2) {
			int size = 5;
			float [][] temp = new float[size][];
			for (int i = 0; i < size; i++) {
				temp[i] = new float[size];
			}
			float[] column = new float[size];
			for (int j = 0; j < size; j++) {
				for (int k = 0; k < size; k++) {
					column[k] = matrix1[k][j];
				}
				for (int i2 = 0; i2 < size; i2++) {
					float[] row = matrix2[i2];
					float s = 0;
					for (int k = 0; k < size; k++) {
						s += row[k] * column[k];
					}
					temp[i2][j] = s;
				}
			}
			return new ColorMatrix(temp);
		}
		/// <summary>
		/// Filled lazily by the property below on first use and shared by every call to
		/// CreateDisabledImage.
		/// </summary>
		static ColorMatrix disabledImageColorMatrix;
		private static ColorMatrix DisabledImageColorMatrix {
			get {
				if (disabledImageColorMatrix == null) {
					// The first three rows give every output channel the same mix, 0.2125R +
					// 0.2577G + 0.0361B. The fifth row adds 0.38 to each channel. These weights
					// add up to about 0.506, so black maps to 0.38 and white to about 0.886:
					// colours are flattened into a light grey band.
					float[][] grayMatrix = {
						new float[] {0.2125f,0.2125f,0.2125f, 0, 0},
						new float[] {0.2577f,0.2577f,0.2577f, 0, 0},
						new float[] {0.0361f,0.0361f,0.0361f, 0, 0},
						new float[] {      0,       0,       0, 1, 0},
						new float[] {   0.38f,    0.38f,   0.38f, 0, 1}
					};
					// Passes colour through unchanged and scales alpha to 70%.
					float[][] otherMatrix = {
						new float[] {1,0,0,0,0},
						new float[] {0,1,0,0,0},
						new float[] {0,0,1,0,0},
						new float[] {0,0,0,0.7f,0},
						new float[] {0,0,0,0,0}
					};
					// The argument order makes the grey conversion run first and the alpha scaling
					// second.
					disabledImageColorMatrix = MultiplyColorMatrix(otherMatrix, grayMatrix);
				}
				return disabledImageColorMatrix;
			}
		}

		/// <summary>
		/// Draws the image once, pixel for pixel at its own size, through the disabled matrix into
		/// a new bitmap. The result is a lightened grey copy at 70% opacity, and the caller owns
		/// it.
		/// </summary>
		public static Image CreateDisabledImage(Image normalImage) {
			ImageAttributes imageAttributes = new ImageAttributes();
			imageAttributes.ClearColorKey();
			imageAttributes.SetColorMatrix(DisabledImageColorMatrix);
			Size s = normalImage.Size;
			Bitmap bitmap = new Bitmap(s.Width, s.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.DrawImage(normalImage, new Rectangle(0, 0, s.Width, s.Height),
				0, 0, s.Width, s.Height, GraphicsUnit.Pixel, imageAttributes);
			graphics.Dispose();
			return bitmap;
		}


		/// <summary>
		/// Icon-menu items keep the professional rendering, shifted 2 pixels right. Every other
		/// image is redrawn as a one-colour silhouette in the item's text colour, except the app
		/// button, which is drawn as is. When ImageIndex is set, ImageProvider's image replaces
		/// e.Image. When there is no image, nothing is drawn.
		/// </summary>
		protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
		{
			if(e.Item is ToolStripIconMenuItem)
			{
				Rectangle r = e.ImageRectangle;
				r.Offset(2, 0);
				base.OnRenderItemImage(new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, r));
			}
			else
			{
				Image img = e.Image;
				if (e.Item.ImageIndex >= 0)
					img = ImageProvider.GetImage(e.Item.ImageIndex, false);
				if (img == null) return;
				Rectangle rect = e.ImageRectangle;
				// On the main strip, an image-before-text item that shows both image and text
				// moves its image by Padding.Left − 4; OnRenderItemText moves the text by
				// Padding.Left, so the two stay together.
				if (!(e.ToolStrip is ToolStripDropDown))
					if (!"APPBUTTON".Equals(e.Item.Tag))
						if (e.Item.TextImageRelation == TextImageRelation.ImageBeforeText)
							if(e.Item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
								rect.Offset(e.Item.Padding.Left-4, 0);
				if("APPBUTTON".Equals(e.Item.Tag))
				{
					// Grows the image rectangle evenly to the DPI-adjusted 28 pixels. Example: if
					// DpiAdjustSize(28) returns 28 and the rectangle is 16 wide, w is 6 and the
					// rectangle grows 12 in each direction before moving 4 right.
					int w = (ControlTools.DpiAdjustSize(28) - rect.Width) / 2;
					rect.Inflate(w, w);
					rect.Offset(4 ,0);
					e.Graphics.DrawImage(e.Image, rect);
				}
				else
				{

					// The icon colour follows the text colour rules. Popups and drop-downs use
					// dark grey and the selected tab uses the selected-text colour, while DWM mode
					// forces dark grey for everything except the app button. A disabled icon is
					// then blended 50 toward white on light surfaces, or toward the strip's bottom
					// colour on the strip itself.
					Color foreColor = UIOptions.Skin.MainToolStripTextColor;
					if (IsPopup(e.Item) || e.ToolStrip is ToolStripDropDown)
						foreColor = Color.FromArgb(64,64,64);
					else if (IsTabbed(e.Item))
						foreColor = UIOptions.Skin.MainToolStripSelectedTextColor;
					if (RenderInDWM && !"APPBUTTON".Equals(e.Item.Tag))
						foreColor = Color.FromArgb(64,64,64);
					if (!e.Item.Enabled)
					{
						if ((IsTabbed(e.Item) || IsPopup(e.Item)) || e.ToolStrip is ToolStripDropDown)
							foreColor = foreColor.ShadePixels(Color.White, 50);
						else
							foreColor = foreColor.ShadePixels(UIOptions.Skin.MainToolStripBottomColor, 50);
					}

					ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, rect, foreColor);
				}


			}
		}

		/// <summary>
		/// A pressed item gets a shape with rounded top corners: radius 3 for the app button, which
		/// is inset by 2 and extended 4 downward, and radius 4 for other items. The app button is
		/// filled with its bottom colour plus an 8-pixel band at the bottom fading to a near-white.
		/// Other items get the pressed menu gradient. An item that is not pressed falls back to
		/// OnRenderButtonBackground.
		/// </summary>
		protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
		{
			if (e.Item.Pressed)
			{
				Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
				// A zero-width or zero-height rectangle would make the LinearGradientBrush
				// constructor throw, so painting stops here.
				if (rect.Width == 0 || rect.Height == 0) return;
				if ("APPBUTTON".Equals(e.Item.Tag))
				{
					rect.Inflate(-2, -2);
					rect.Height += 4;
				}
				else
				{
					rect.Y += 1;
					rect.Height -= 1;
				}
				// Anti-aliasing is turned on for the curved corners, and the previous mode is put
				// back at the end.
				SmoothingMode smt = e.Graphics.SmoothingMode;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				using(GraphicsPath path = rect.CreateTopRoundRectangle("APPBUTTON".Equals(e.Item.Tag) ? 3 : 4))
				{
					if ("APPBUTTON".Equals(e.Item.Tag))
					{
						using (SolidBrush b = new SolidBrush(UIOptions.Skin.AppButtonBottomColor))
							e.Graphics.FillPath(b, path);
						Rectangle colorRect = rect;
						colorRect.Y = colorRect.Bottom - 9;
						colorRect.Height = 8;
						using (LinearGradientBrush b = new LinearGradientBrush(colorRect, UIOptions.Skin.AppButtonBottomColor, Color.FromArgb(241, 241, 246), LinearGradientMode.Vertical))
							e.Graphics.FillRectangle(b, colorRect);
					}
					else
					{
						using (LinearGradientBrush b = new LinearGradientBrush(rect, ColorTable.MenuItemPressedGradientBegin,
							Color.FromArgb(241, 241, 246), LinearGradientMode.Vertical))
						{
							e.Graphics.FillPath(b, path);
						}
					}
				}
				// The outline path is rebuilt 1 pixel smaller because the path's right and bottom
				// edges lie on Width and Height, one past the last visible pixel.
				rect.Width -= 1;
				rect.Height -= 1;
				using(GraphicsPath path = rect.CreateTopRoundRectangle("APPBUTTON".Equals(e.Item.Tag) ? 3 : 4))
				{
					using (Pen p = new Pen(ColorTable.MenuBorder))
						e.Graphics.DrawPath(p, path);
				}
				e.Graphics.SmoothingMode = smt;
			}
			else
				OnRenderButtonBackground(e);
		}



		/// <summary>
		/// Returns a closed path with arcs of diameter 2 × radius at the top corners and square
		/// bottom corners. Example: (0,0,40,20) with radius 4 gives arcs in the boxes (0,0,8,8) and
		/// (32,0,8,8), a top edge from x 4 to 36, and sides down to y 20. The right edge is on left
		/// + width, so callers shrink Width by 1 before outlining. The caller disposes the path.
		/// </summary>
		private static GraphicsPath CreateTopRoundRectangle(Rectangle rectangle, int radius)
		{
			GraphicsPath path = new GraphicsPath();
			int left = rectangle.Left;
			int top = rectangle.Top;
			int width = rectangle.Width;
			int height = rectangle.Height;
			int radius2 = radius << 1;
			path.AddArc(left, top, radius2, radius2, 180f, 90f);
			path.AddLine(left + radius, top, left + width - radius, top);
			path.AddArc(left + width - radius2, top, radius2, radius2, 270f, 90f);
			path.AddLine(left + width, top + radius, left + width, top + height);
			path.AddLine(left + width, top + height, left, top + height);
			path.AddLine(left, top + height, left, top + radius);
			path.CloseFigure();
			return path;
		}

		/// <summary>
		/// In drop-downs, a separator with a non-null Tag becomes a group title: the Tag is cast to
		/// string, upper-cased if the skin asks for it, drawn 4 pixels in, and underlined 4 pixels
		/// above the bottom. An untagged one is drawn as two lines at y 3 and 4. On the main strip
		/// it is a faint dark and light vertical pair 6 and 5 pixels from the right edge.
		/// </summary>
		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
			if (e.ToolStrip is ToolStripDropDown)
			{
				if (e.Item.Tag != null)
				{
					Color c = Color.FromArgb(45, 87, 172);
					c = UIOptions.Skin.GroupHeaderColor;
					string title = (string)e.Item.Tag;
					if (UIOptions.Skin.NavigationBarTitleUpperCase)
						title = title.ToUpper();
					using (Font font = new Font(e.Item.Font, UIOptions.Skin.NavigationBarTitleFontStyle))
					{
						rect.Offset(4, 0);
						TextRenderer.DrawText(e.Graphics, title,font, rect, c, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
						rect.Offset(-4, 0);
						Size sz = TextRenderer.MeasureText(e.Graphics, title, font);
						// The underline is the title colour blended halfway toward the window
						// background, so it is lighter than the text.
						Color c1 = c.ShadePixels(UIOptions.Skin.WindowBackground, 50);
						using(Pen p = new Pen(c1))
							e.Graphics.DrawLine(p, 4, rect.Top + rect.Height - 4, rect.Right - 4, rect.Top + rect.Height - 4);
					}
				}
				else
				{
					using(Pen p = new Pen(Color.FromArgb(170, 187, 222)))
						e.Graphics.DrawLine(p, 4, rect.Top + 3, rect.Right - 4, rect.Top + 3);
					e.Graphics.DrawLine(SystemPens.Window, 4, rect.Top + 4, rect.Right - 4, rect.Top + 4);
				}
			}
			else
			{
				using(Pen p = new Pen(Color.FromArgb(33, Color.Black)))
					e.Graphics.DrawLine(p, rect.Right - 6, rect.Top + 5, rect.Right - 6, rect.Bottom - 6);
				using(Pen p = new Pen(Color.FromArgb(33, Color.White)))
					e.Graphics.DrawLine(p, rect.Right - 5, rect.Top + 5, rect.Right - 5, rect.Bottom - 6);
			}

		}
		/// <summary>
		/// Only drop-downs get the professional border; the main strip has none.
		/// </summary>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			if (e.ToolStrip is ToolStripDropDown)
			{
				base.OnRenderToolStripBorder(e);
			}
		}

		/// <summary>
		/// Left empty so no image margin column is painted in drop-downs.
		/// </summary>
		protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
		{
		}

		/// <summary>
		/// Drop-downs paint the base background, then a white-to-pale vertical gradient over it.
		/// When the drop-down belongs to the app button, a 64-pixel watermark is added near the
		/// bottom-right corner. The main strip gets a top-to-bottom skin gradient, or in DWM mode a
		/// translucent white gradient, and in both cases a one-pixel border line along the bottom.
		/// </summary>
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			if (e.ToolStrip is ToolStripDropDown)
			{
				base.OnRenderToolStripBackground(e);
				Rectangle rect = e.ToolStrip.Bounds;
				rect.Offset(-rect.Left, -rect.Top);
				using (LinearGradientBrush b = new LinearGradientBrush(rect, Color.White,
					Color.FromArgb(245, 245, 252), 90))
				{
					e.Graphics.FillRectangle(b, rect);
				}
				var iconDropDown = e.ToolStrip as ToolStripDropDown;
				if (iconDropDown.OwnerItem != null && "APPBUTTON".Equals(iconDropDown.OwnerItem.Tag))
				{
					// The 64-pixel square is measured back from the right and bottom edges and
					// then moved 8 pixels further up and left.
					CRect r = (CRect)rect;
					r.left = r.right - 64;
					r.top = r.bottom - 64;
					r.OffsetRect(-8, -8);
					int alpha = 30;
					using (var attr = new ImageAttributes())
					{
						// The identity matrix with alpha scaled by 30/255, about 12%, gives a
						// faint watermark without changing its colours.
						ColorMatrix matrix = new ColorMatrix(
							new float[][] 
			                { 
			                    new float[] {1, 0, 0, 0, 0}, 
			                    new float[] {0, 1, 0, 0, 0}, 
			                    new float[] {0, 0, 1, 0, 0}, 
			                    new float[] {0, 0, 0, (float)(alpha/255.0), 0}, 
			                    new float[] {0, 0, 0, 0, 1}
			                });
						attr.SetColorMatrix(matrix);
						Image img = Properties.Resources.w4;
						e.Graphics.DrawImage(img, (Rectangle)r,
							0, 0, img.Width, img.Height,
							GraphicsUnit.Pixel, attr);
					}
				}
			}
			else
			{
				Rectangle rect = e.ToolStrip.Bounds;
				rect.Offset(-rect.Left, -rect.Top);
				if (RenderInDWM)
				{
					ControlTools.DrawGradient(e.Graphics, rect, Color.FromArgb(75, 255, 255, 255), Color.FromArgb(252,255,255,255));
					rect.Y = rect.Bottom - 1;
					rect.Height = 1;
					using(var pen = new Pen(UIOptions.Skin.RibbonBarBorderColor))
						e.Graphics.DrawRectangle(pen, rect);
				}
				else
				{
					using (LinearGradientBrush b = new LinearGradientBrush(rect, UIOptions.Skin.MainToolStripTopColor,
						UIOptions.Skin.MainToolStripBottomColor, 90))
					{
						e.Graphics.FillRectangle(b, rect);
					}

					rect.Y = rect.Bottom - 1;
					rect.Height = 1;
					using(var pen = new Pen(UIOptions.Skin.RibbonBarBorderColor))
						e.Graphics.DrawRectangle(pen, rect);			
				}
			}
		}

		/// <summary>
		/// There are three looks: a filled tab with rounded top corners for the selected tab, a
		/// gradient button for "APPBUTTON", and a translucent hover or pressed overlay for
		/// everything else. Items on the overflow menu get an extra fill and border at the end,
		/// painted over whichever look was drawn.
		/// </summary>
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			if (IsTabbed(e.Item))
			{
				// The tab starts 2 pixels lower and is 1 pixel narrower, so its outline fits
				// inside the item.
				Rectangle rect = e.Item.Bounds;
				rect.Offset(-rect.Left, -rect.Top);
				rect.Y += 2;
				rect.Height -= 2;
				rect.Width -= 1;
				using(GraphicsPath path = CreateTopRoundRectangle(rect, 4))
				{
					SmoothingMode smt = e.Graphics.SmoothingMode;
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					using (SolidBrush b = new SolidBrush(UIOptions.Skin.RibbonBarTopColor))
						e.Graphics.FillPath(b, path);
					using (Pen p = new Pen(UIOptions.Skin.RibbonBarBorderColor))
						e.Graphics.DrawPath(p, path);
					e.Graphics.SmoothingMode = smt;
				}
			}
			else if ("APPBUTTON".Equals(e.Item.Tag))
			{
				Rectangle rect = e.Item.Bounds;
				rect.Offset(-rect.Left, -rect.Top);
				// While hovered, the app button first gets a radial glow from its centre in the
				// top colour, fading to alpha 10 at the edge.
				if (e.Item.Selected)
				{
					using (GraphicsPath path = CreateTopRoundRectangle(rect, 4))
					{
						using (PathGradientBrush b = new PathGradientBrush(path))
						{
							b.CenterPoint = new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height /2);
							b.CenterColor = UIOptions.Skin.AppButtonTopColor;
							b.SurroundColors = new Color[] {Color.FromArgb(10, UIOptions.Skin.AppButtonTopColor)};
							e.Graphics.FillPath(b, path);
						}
					}
				}
				// Example: a 60×26 item becomes (3,4,53,21) after the inset, width and height
				// changes. rect2 keeps this shape for the outer border, and rect3 is one pixel
				// further in for the faint white inner line.
				rect.Inflate(-3, -4);
				rect.Width--;
				rect.Height += 3;
				Rectangle rect2 = rect;
				using (GraphicsPath path = CreateTopRoundRectangle(rect, 3))
				{
					Color c1 = UIOptions.Skin.AppButtonTopColor;
					Color c2 = UIOptions.Skin.AppButtonBottomColor;
					if (e.Item.Selected)
					{
						// Hovering blends both gradient ends 15 toward white, which lightens the
						// button.
						c1 = Color.White.ShadePixels(c1, 15);
						c2 = Color.White.ShadePixels(c2, 15);
					}
					using (LinearGradientBrush b = new LinearGradientBrush(rect, c1, c2, 90))
					{
						b.Blend = ControlTools.GetBlend(50, 33);
						e.Graphics.FillPath(b, path);
					}
				}
				Rectangle rect3 = rect2;
				rect3.Inflate(-1, -1);
				using(GraphicsPath path = CreateTopRoundRectangle(rect3, 3))
				{
					using(Pen p = new Pen(Color.FromArgb(30, Color.White)))
						e.Graphics.DrawPath(p, path);
				}
				using(GraphicsPath path = CreateTopRoundRectangle(rect2, 3))
				{
					using(Pen p = new Pen(UIOptions.Skin.AppButtonBorderColor))
						e.Graphics.DrawPath(p, path);
				}
			}
			else
			{
				Rectangle innerRect = e.Item.Bounds;
				innerRect.Offset(-innerRect.Left, -innerRect.Top);
				Rectangle outerRect = innerRect;
				innerRect.Inflate(-2, -2);
				// White overlays lighten a hovered item, and black darkens a pressed one or a
				// split button whose main part is pressed.
				Color baseColor = Color.White;
				if (e.Item.Pressed)
					baseColor = Color.Black;
				ToolStripSplitButton splitButton = e.Item as ToolStripSplitButton;
				if (splitButton != null)
				{
					if (splitButton.ButtonPressed)
						baseColor = Color.Black;
				}
				// When a split button's arrow part is pressed, the whole item gets the same
				// pressed gradient and border as OnRenderDropDownButtonBackground.
				if (splitButton != null && splitButton.DropDownButtonPressed)
				{
					outerRect.Width -= 1;
					outerRect.Height -= 1;
					using (GraphicsPath path = outerRect.CreateTopRoundRectangle(4))
					{
						SmoothingMode smt = e.Graphics.SmoothingMode;
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
						using (LinearGradientBrush b = new LinearGradientBrush(outerRect, ColorTable.MenuItemPressedGradientBegin,
								Color.FromArgb(241, 241, 246), LinearGradientMode.Vertical))
						{
							e.Graphics.FillPath(b, path);
						}
						outerRect.Width -= 1;
						outerRect.Height -= 1;
						using(Pen p = new Pen(ColorTable.MenuBorder))
							e.Graphics.DrawPath(p, path);
						e.Graphics.SmoothingMode = smt;
					}
				}
				else if (e.Item.Selected || e.Item.Pressed || (splitButton != null && splitButton.ButtonPressed))
				{
					using (GraphicsPath path = CreateTopRoundRectangle(innerRect, 4))
					{
						// The clip keeps the square gradient fill inside the rounded shape.
						// ResetClip afterwards removes the clip completely.
						e.Graphics.SetClip(path);
						SmoothingMode smt = e.Graphics.SmoothingMode;
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
						using (LinearGradientBrush b = new LinearGradientBrush(innerRect,
							Color.FromArgb(8, baseColor),
							Color.FromArgb(56, baseColor), 90))
						{
							e.Graphics.FillRectangle(b, innerRect);
						}
						if (splitButton != null)
						{
							// The divider is drawn 3 pixels left of the drop-down part, from 4
							// pixels below its top to its bottom.
							Rectangle itemRect = splitButton.DropDownButtonBounds;
							itemRect.X -= 3;
							using (LinearGradientBrush b = new LinearGradientBrush(innerRect,
								Color.FromArgb(20, UIOptions.Skin.MainToolStripTextColor),
								Color.FromArgb(90, UIOptions.Skin.MainToolStripTextColor), 90))
							{
								using (Pen p = new Pen(b))
									e.Graphics.DrawLine(p, itemRect.Left, itemRect.Top + 4, itemRect.Left, itemRect.Bottom);
							}
						}
						Rectangle borderRect = innerRect;
						borderRect.Width -= 1;
						using (GraphicsPath bp = CreateTopRoundRectangle(borderRect, 4))
						{
							using (Pen p = new Pen(Color.FromArgb(32, baseColor)))
							{
								e.Graphics.DrawPath(p, bp);
							}
						}
						e.Graphics.SmoothingMode = smt;
						e.Graphics.ResetClip();
					}
				}
			}
			if (e.Item.IsOnOverflow)
			{
				Rectangle rect = e.Item.Bounds;
				rect.Offset(-rect.Left, -rect.Top);
				if(e.Item.Selected)
					e.Graphics.FillRectangle(Brushes.LightGray, rect);
				rect.Width--;
				rect.Height--;
				using (Pen p = new Pen(Color.FromArgb(240, 240, 240)))
				{
					e.Graphics.DrawRectangle(p, rect);
				}
			}
		}

		/// <summary>
		/// Draws a small outlined ellipse with the count centred in 8-point Arial. The ellipse is
		/// 19×17 and sits 31 pixels left of rect.Right and 4 below rect.Top, so its position
		/// depends only on the right edge. Anti-aliasing applies to the ellipse alone. The text box
		/// moves 1 pixel right for centring.
		/// </summary>
		public static void DrawFlatCounter(Graphics g, Rectangle rect, Color foreColor, int itemCount)
		{
			using (GraphicsPath p = new GraphicsPath())
			{
				SmoothingMode mode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				int d = 1;
				Rectangle r = new Rectangle(rect.Right - 30 - d, rect.Top + 4, 18 + d, 17);
				p.AddEllipse(r);
				p.CloseFigure();
				using (Pen b = new Pen(foreColor))
					g.DrawPath(b, p);
				g.SmoothingMode = mode;
				r.Offset(1, 0);
				using (StringFormat sf = new StringFormat())
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					using (Font f = new Font("Arial", 8, FontStyle.Regular))
					using (Brush b = new SolidBrush(foreColor))
					{
						g.DrawString(itemCount.ToString(), f, b, r, sf);
					}
				}
			}
		}

		/// <summary>
		/// Drop-down items use the default text rendering. Top-level items choose their colour in
		/// this order: selected tab, then overflow or popup (dark grey), then DWM mode (dark grey),
		/// then the app button (white), then the strip text colour. They then get position offsets,
		/// disabled shading, an optional window-count badge, a bold tab font and the glass or
		/// normal text path.
		/// </summary>
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			if (e.Item.Owner is ToolStripDropDown)
			{
				base.OnRenderItemText(e);
				return;
			}
			if (IsTabbed(e.Item))
				e.TextColor = UIOptions.Skin.MainToolStripSelectedTextColor;
			else if (e.Item.IsOnOverflow || (IsPopup(e.Item) && !"APPBUTTON".Equals(e.Item.Tag)))
				e.TextColor = Color.FromArgb(64, 64, 64);
			else
			{
				if (RenderInDWM && !"APPBUTTON".Equals(e.Item.Tag))
					e.TextColor = Color.FromArgb(64, 64, 64);
				else if("APPBUTTON".Equals(e.Item.Tag))
					e.TextColor = Color.White;
				else
					e.TextColor = UIOptions.Skin.MainToolStripTextColor;
			}
			Rectangle textRectangle = e.TextRectangle;
			// The Padding.Left shift matches the Padding.Left − 4 shift of the image in
			// OnRenderItemImage.
			if ("APPBUTTON".Equals(e.Item.Tag))
				textRectangle.Offset(6, 1);
			else if (e.Item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
				if (e.Item.TextImageRelation == TextImageRelation.ImageBeforeText)
					textRectangle.Offset(e.Item.Padding.Left, 0);
			if (!e.Item.Enabled)
			{
				if ((IsTabbed(e.Item) || IsPopup(e.Item)) || e.ToolStrip is ToolStripDropDown)
					e.TextColor = e.TextColor.ShadePixels(Color.White, 50);
				else
					e.TextColor = e.TextColor.ShadePixels(UIOptions.Skin.MainToolStripBottomColor, 50);
			}
			// The item Tag is cast to string and the result's Length is read, so GetRegisteredWnds
			// must return an array for every tag, including null.
			RegisteredWindow[] wnds = _parent.GetRegisteredWnds((string)e.Item.Tag);
			if (wnds.Length > 1)
			{
				Rectangle rect = textRectangle;
				// Example: text from X 20, 50 wide, places the badge rectangle at X 80, 14 wide,
				// so its right edge is 94. DrawFlatCounter then puts the ellipse from 63 to 82,
				// and the text itself moves 10 pixels left.
				rect.X = textRectangle.Right + 10;
				rect.Width = 14;
				rect.Offset(0, -5);
				if (e.Item is ToolStripDropDownButton)
					rect.Offset(-2, 0);
				if (e.Item is ToolStripSplitButton)
					rect.Offset(4, 0);
				DrawFlatCounter(e.Graphics, rect, e.TextColor, wnds.Length);
				textRectangle.Offset(-10, 0);
			}
			if (e.Item is ToolStripSplitButton)
			{
				textRectangle.Offset(4, 0);
			}
			// The selected tab switches to the skin's selected font style only when it differs;
			// the new font is built on every paint.
			if (IsTabbed(e.Item))
				if (e.TextFont.Style != UIOptions.Skin.MainToolStripSelectedFontStyle)
					e.TextFont = new Font(e.TextFont, UIOptions.Skin.MainToolStripSelectedFontStyle);
			// Text under an image is always drawn in 8-point regular type of the same family,
			// whatever the item's font.
			if (e.Item.TextImageRelation == TextImageRelation.ImageAboveText)
				using (Font font = new Font(e.TextFont.FontFamily, 8, FontStyle.Regular))
				{
					if (RenderInDWM)
						GlassTextRenderer.DrawText(e.Graphics, e.Text, font, textRectangle, 0, e.TextColor, Color.White, e.TextFormat);
					else
						TextRenderer.DrawText(e.Graphics, e.Text, font, textRectangle, e.TextColor, Color.Transparent, e.TextFormat);
				}
			else
			{
				if (RenderInDWM)
					GlassTextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, textRectangle, 0, e.TextColor, Color.White, e.TextFormat);
				else
					TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, textRectangle, e.TextColor, Color.Transparent, e.TextFormat);
			}
		}

		/// <summary>
		/// DropDownButtonWidth is reset to 18 on every paint. The body is painted by
		/// OnRenderButtonBackground, and the arrow is then drawn in the rightmost 16 pixels;
		/// OnRenderArrow moves it a further 5 pixels left.
		/// </summary>
		protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
		{
			ToolStripSplitButton splitButton = e.Item as ToolStripSplitButton;
			if (splitButton != null)
				splitButton.DropDownButtonWidth = 18;
			this.OnRenderButtonBackground(e);
			Rectangle rectangle = e.Item.Bounds;
			rectangle.Offset(-rectangle.Left, -rectangle.Top);
			rectangle.X = rectangle.Right - 16;
			rectangle.Width = 16;
			this.OnRenderArrow(new ToolStripArrowRenderEventArgs(e.Graphics,
				e.Item,
				rectangle,
				Color.White,
				ArrowDirection.Down));
		}

		/// <summary>
		/// Draws a small glyph around the centre of ArrowRectangle. Right fills a triangle 4 pixels
		/// wide and 8 high. The default case, used for Down, strokes two nested V shapes one pixel
		/// apart: with centre (8,8), the outer V runs (5,7)–(8,10)–(11,7) and the inner one
		/// (6,7)–(8,9)–(10,7).
		/// </summary>
		private void DoRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle dropDownRect = e.ArrowRectangle;
			using (Brush b = new SolidBrush(e.ArrowColor))
			{
				Point middle = new Point(dropDownRect.Left +
				dropDownRect.Width / 2, dropDownRect.Top + dropDownRect.Height / 2);
				Point[] arrow2 = null;
				switch (e.Direction)
				{
					case ArrowDirection.Left:
						arrow2 = new Point[] {
							new Point(middle.X + 2, middle.Y - 4),
							new Point(middle.X + 2, middle.Y + 4),
							new Point(middle.X - 2, middle.Y)
						};
						break;

					case ArrowDirection.Up:
						arrow2 = new Point[] {
							new Point(middle.X - 2, middle.Y + 1),
							new Point(middle.X + 3, middle.Y + 1),
							new Point(middle.X , middle.Y - 2)
						};
						break;

					case ArrowDirection.Right:
						arrow2 = new Point[] {
							new Point(middle.X - 2, middle.Y - 4),
							new Point(middle.X - 2, middle.Y + 4),
							new Point(middle.X + 2, middle.Y)
						};
						g.FillPolygon(b, arrow2);
						break;

					default:
						arrow2 = new Point[] {
							new Point(middle.X - 2, middle.Y - 1),
							new Point(middle.X + 3, middle.Y - 1),
							new Point(middle.X , middle.Y + 2)
						};
						using(System.Drawing.Pen p = new Pen(e.ArrowColor))
						{
							g.DrawLine(p, middle.X - 3, middle.Y - 1, middle.X, middle.Y + 2);
							g.DrawLine(p, middle.X, middle.Y + 2, middle.X + 3, middle.Y - 1);

							g.DrawLine(p, middle.X - 2, middle.Y - 1, middle.X, middle.Y + 1);
							g.DrawLine(p, middle.X, middle.Y + 1, middle.X + 2, middle.Y - 1);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Menu items use the professional arrow and the app button draws none. Items inside a
		/// drop-down only get disabled shading before the arrow is drawn. Items on the main strip
		/// pick an arrow colour from their state, and may get a hover highlight over a split
		/// button's arrow part. Their arrow is then moved 5 pixels left.
		/// </summary>
		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			if(e.Item is ToolStripMenuItem)
				base.OnRenderArrow(e);
			else
			{
				if ("APPBUTTON".Equals(e.Item.Tag))
					return;
				if (e.Item.Owner is ToolStripDropDown)
				{
					if (!e.Item.Enabled)
					{
						if ((IsTabbed(e.Item) || IsPopup(e.Item)))
							e.ArrowColor = e.ArrowColor.ShadePixels(Color.White, 50);
						else
							e.ArrowColor = e.ArrowColor.ShadePixels(UIOptions.Skin.MainToolStripBottomColor, 50);
					}
					DoRenderArrow(e);
					return;
				}
				else
				{
					if ("APPBUTTON".Equals(e.Item.Tag))
						e.ArrowColor = UIOptions.Skin.AppButtonTextColor;
					else if (e.Item.IsOnOverflow || IsTabbed(e.Item))
						e.ArrowColor = UIOptions.Skin.MainToolStripSelectedTextColor;
					else if (IsPopup(e.Item))
						e.ArrowColor = Color.FromArgb(64, 64, 64);
					else
						e.ArrowColor = UIOptions.Skin.MainToolStripTextColor;
					var splitButton = e.Item as ToolStripSplitButton;
					if (splitButton != null)
					{
						if (splitButton.DropDownButtonSelected)
						{
							if (!splitButton.DropDownButtonPressed)
							{
								// Converts the cursor from screen coordinates to item-local ones.
								// Example: an item at (120,0) and the cursor at (150,10) in the
								// owner give (30,10). The highlight is drawn only when that point
								// is inside the item and to the right of SplitterBounds.X.
								Point pos = splitButton.Owner.PointToClient(Cursor.Position);
								pos.Offset(-splitButton.Bounds.Location.X, -splitButton.Bounds.Location.Y);
								Rectangle r = e.Item.Bounds;
								r.Offset(-r.Left, -r.Top);
								if (splitButton.DropDownButtonPressed || (r.Contains(pos) && pos.X > splitButton.SplitterBounds.X))
								{
									Graphics g = e.Graphics;
									Rectangle rect = e.ArrowRectangle;
									rect.Offset(-5, 0);
									rect.Inflate(-2, 0);
									rect.Y = rect.Height / 2 - 8;
									rect.Height = 14;
									rect.Inflate(1, 1);
									using (GraphicsPath path = new GraphicsPath())
									{
										SmoothingMode sm = g.SmoothingMode;
										Color c = Color.White;
										if (IsTabbed(e.Item))
											c = Color.FromArgb(64, 64, 64);
										Rectangle rect2 = splitButton.DropDownButtonBounds;
										rect2.Y++;
										rect2.Height -= 1;
										rect2.X -= 3;
										rect2.Width += 2;
										Rectangle rect3 = e.Item.Bounds;
										rect3.Offset(-rect3.Left, -rect3.Top);
										rect3.Inflate(-2, -2);
										// On the selected tab the highlight is shorter and
										// narrower. Its colour depends on the ribbon's grey index:
										// above 180 it blends the app button colours, otherwise it
										// uses the ribbon text colour.
										if (IsTabbed(splitButton))
										{
											rect2.Y += 4;
											rect2.Height -= 7;
											rect2.Width -= 2;
											if (UIOptions.Skin.RibbonBarTopColor.GetGrayIndex() > 180)
												c = UIOptions.Skin.AppButtonBottomColor.ShadePixels(UIOptions.Skin.AppButtonTopColor, 50);
											else
												c = UIOptions.Skin.RibbonBarTextColor;
										}
										// The highlight is clipped to the item's rounded inner
										// shape, inset 2 pixels. Its alpha runs from 16, or 25 on
										// the tab, to 64.
										using (GraphicsPath path3 = CreateTopRoundRectangle(rect3, 4))
										{
											e.Graphics.SetClip(path3);
											using (LinearGradientBrush b = new LinearGradientBrush(rect2,
												Color.FromArgb(IsTabbed(splitButton) ? 25 : 16, c),
												Color.FromArgb(64, c), 90))
											{
												e.Graphics.FillRectangle(b, rect2);
											}
											e.Graphics.ResetClip();
										}
									}
								}
							}
						}
					}
					if (!e.Item.Enabled)
					{
						if ((IsTabbed(e.Item) || IsPopup(e.Item)))
							e.ArrowColor = e.ArrowColor.ShadePixels(Color.White, 50);
						else
							e.ArrowColor = e.ArrowColor.ShadePixels(UIOptions.Skin.MainToolStripBottomColor, 50);
					}
					// The arrow is moved 5 pixels left before drawing, and the caller's arguments
					// carry the moved rectangle afterwards.
					Rectangle rect4 = e.ArrowRectangle;
					rect4.Offset(-5, 0);
					e.ArrowRectangle = rect4;
					DoRenderArrow(e);
				}
			}
		}
		#endregion
	}
}
