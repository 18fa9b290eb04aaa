using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// A centralized shared ImageList to be accessed by all controls.
	/// </summary>
	public static class SharedImageList
	{
		/// <summary>
		/// Keyed by image index; entries are created on first request and never removed, so each
		/// Bitmap is shared by every caller.
		/// </summary>
		private static System.Collections.Hashtable _shadowedImageListCache = new System.Collections.Hashtable();
		private static ImageList _srcDpiImageList;

		#region Methods
		/// <summary>
		/// Draws the specified image at the specified location, scaled for the current DPI.
		/// </summary>
		/// <param name="g">Graphics object to be drawn on.</param>
		/// <param name="pt">Location to draw to.</param>
		/// <param name="index">Image index to draw.</param>
		public static void Draw(Graphics g, Point pt, int index)
		{
			Draw(g, pt.X, pt.Y, index);
		}
		/// <summary>
		/// Draws the specified image at the specified location, scaled for the current DPI.
		/// </summary>
		/// <param name="g">Graphics object to be drawn on.</param>
		/// <param name="x">X location to draw to.</param>
		/// <param name="y">Y location to draw to.</param>
		/// <param name="index">Image index to draw.</param>
		public static void Draw(Graphics g, int x, int y, int index)
		{

			// Scaling is needed only when the DPI factor is not 1; DpiAdjustSize(100) returning
			// 100 means the unscaled list can be drawn directly.
			if (_srcDpiImageList != null && 100 != ControlTools.DpiAdjustSize(100))
			{
				// Draws from the unscaled source so each call resamples from the original pixels
				// rather than the pre-scaled copies.
				Image img = _srcDpiImageList.Images[index];
				if (null != img)
				{
					Rectangle r = new Rectangle(
						x, y, ControlTools.DpiAdjustSize(_srcDpiImageList.ImageSize.Width), ControlTools.DpiAdjustSize(_srcDpiImageList.ImageSize.Height));
					InterpolationMode old = g.InterpolationMode;
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					// At 150% (for example 16 pixels becoming 24) the target is shrunk by 2 pixels
					// on each side, to 20 by 20, before drawing.
					if( 150 == ControlTools.DpiAdjustSize(100) )
						r.Inflate(-2,-2);
					g.DrawImage(img, r);
					// Restores the caller's interpolation mode so the Graphics is left as it was
					// passed in.
					g.InterpolationMode = old;
					return;
				}
			}
			// Fallback path, also taken when the source list or the indexed image is null.
			ImageList.Draw(g, x, y, index);
		}

		static ImageList imageList;
		public static ImageList OriginalImageList
		{
			get
			{
				// Reading ImageList first forces the lazy build, which is what creates
				// _srcDpiImageList on scaled displays.
				ImageList retVal = SharedImageList.ImageList;
				if (null != _srcDpiImageList)
					return _srcDpiImageList;
				else return retVal ;
			}
		}
		/// <summary>
		/// The actual underlying ImageList that holds all of the images.
		/// </summary>
		public static ImageList ImageList
		{
			get
			{
				if (null == imageList)
				{
					// On scaled displays the strip is kept unscaled in _srcDpiImageList, and
					// imageList holds copies resized once to the DPI-adjusted size.
					if (100 != ControlTools.DpiAdjustSize(100))
					{
						_srcDpiImageList = new ImageList();
						// Magenta (255, 0, 255) pixels in the strip are treated as transparent.
						_srcDpiImageList.TransparentColor = Color.FromArgb(255, 0, 255);
						_srcDpiImageList.Images.AddStrip(Ralbenex.Common.Controls.UI.Properties.Resources.ImageList);
						imageList = new ImageList();
						imageList.TransparentColor = Color.FromArgb(255, 0, 255);
						Size imgSize = new Size(
							ControlTools.DpiAdjustSize(_srcDpiImageList.ImageSize.Width)
							, ControlTools.DpiAdjustSize(_srcDpiImageList.ImageSize.Height));

						imageList.ImageSize = imgSize;
						foreach (Image img in _srcDpiImageList.Images)
							imageList.Images.Add(new Bitmap(img, imgSize));
					}
					else
					{
						imageList = new ImageList();
						imageList.TransparentColor = Color.FromArgb(255, 0, 255);
						imageList.Images.AddStrip(Ralbenex.Common.Controls.UI.Properties.Resources.ImageList);
					}
				}
				return imageList;
			}
		}

		/// <summary>
		/// Returns a shadow image for the specified image.  The resulting Bitmap is read-only.
		/// </summary>
		/// <param name="imageindex">The index of the image to shadow.</param>
		public static Bitmap GetShadowedImage(int imageindex)
		{
			// Callers must handle null: it is returned in low-resource mode and when the copy
			// fails.
			if (ControlTools.LowResources)
				return null;

			Bitmap retVal = (Bitmap)_shadowedImageListCache[imageindex];
			if (null == retVal)
			{
				// A bad index or failed copy is swallowed, leaving the result null and the cache
				// unchanged.
				try
				{
					retVal = new Bitmap(SharedImageList.ImageList.Images[imageindex]);
					_shadowedImageListCache[imageindex] = retVal;
				}
				catch { }
			}
			return retVal;
		}

		public static Bitmap GetShadowedImage(ZalsaRen.Common.Controls.UI.ImageSharedEnum image)
		{
			return GetShadowedImage((int)image);
		}

		/// <summary>
		/// Loads a fresh, unscaled ImageList from the embedded image strip.
		/// </summary>
		public static ImageList LoadImageListForBuilding()
		{
			ImageList imageList = new ImageList();
			imageList.TransparentColor = Color.FromArgb(255, 0, 255);
			imageList.Images.AddStrip(Ralbenex.Common.Controls.UI.Properties.Resources.ImageList);
			return imageList;
		}
		#endregion


	}

}
