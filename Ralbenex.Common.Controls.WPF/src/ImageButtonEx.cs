/*
 * A button that sets its icons from an image index in one of two ways. One way draws a single
 * shadowed image from the shared list. When the skin does not use full-color ribbon icons, it
 * instead builds four state icons tinted from the skin's text color. It listens for skin changes
 * from construction until unload and redraws the ImageIndexEx icons when the skin changes.
 */
using System;
using Ralbenex.WinNotaires.ExtendedControls;
using ZalsaRen.Common.Controls;
using System.Windows;
using Ralbenex.Common.Controls.WPF;

namespace Ralbenex.Common.Controls.WPF
{
	public class ImageButtonEx : ImageButton
	{
		/// <summary>
		/// A value of -1 means no index is set; both setters act only when the value actually
		/// changes.
		/// </summary>
		private Int32 _imageIndex = -1;
		private Int32 _imageIndexEx = -1;

		public ImageButtonEx()
			:base()
		{
			Unloaded += OnUnloaded;

			UIOptions.SkinChanged += OnSkinChanged;
		}

		#region IDisposable

		/// <summary>
		/// Both handlers are attached only in the constructor, so after the first unload this
		/// button stops following skin changes.
		/// </summary>
		private void OnUnloaded(Object sender, RoutedEventArgs e)
		{
			Unloaded -= OnUnloaded;

			UIOptions.SkinChanged -= OnSkinChanged;
		}

		#endregion

		#region Internal

		private void OnSkinChanged(Object sender, EventArgs e)
		{
			if (_imageIndexEx >= 0)
			{
				Int32 imageIndex = _imageIndexEx;

				// The setter ignores an unchanged value, so the field is cleared first. For
				// example, with 5 saved the field becomes -1 and setting 5 redraws for the new
				// skin.
				_imageIndexEx = -1;

				ImageIndexEx = imageIndex;
			}
		}

		#endregion

		#region ImageIndex Property

		public Int32 ImageIndex
		{
			get { return _imageIndex; }
			set
			{
				if (_imageIndex != value)
				{
					_imageIndex = value;

					Icon = Common.Controls.WPF.Converter.BitmapToBitmapImage(SharedImageList.GetShadowedImage(_imageIndex));
					SupportsStateIcon = false;
				}
			}
		}

		#endregion

		#region ImageIndexEx Property

		public Int32 ImageIndexEx
		{
			get { return _imageIndexEx; }
			set
			{
				if (_imageIndexEx != value)
				{
					_imageIndexEx = value;

					// The monochrome path tints one source image per button state.
					if (!UIOptions.Skin.RibbonBarColorFullIcons)
					{
						Icon = Common.Controls.WPF.Converter.BitmapToBitmapImage(ApplicationToolStripRenderer.CreateSmoothImage(
							ImageProvider.GetImage(ImageIndexEx, UIOptions.Skin.RibbonBarColorFullIcons), UIOptions.Skin.RibbonBarTextColor, ApplicationToolStripRenderer.SmoothImageMode.Plus));
						// This picks the hover tint. A text color whose grayscale red is below 130
						// counts as dark and uses AppButtonBottomColor; otherwise the text color
						// is kept.
						HoveredIcon = Common.Controls.WPF.Converter.BitmapToBitmapImage(ApplicationToolStripRenderer.CreateSmoothImage(
							ImageProvider.GetImage(ImageIndexEx, UIOptions.Skin.RibbonBarColorFullIcons), ControlTools.MakeGrayScale(UIOptions.Skin.RibbonBarTextColor).R < 130 ? UIOptions.Skin.AppButtonBottomColor : UIOptions.Skin.RibbonBarTextColor, ApplicationToolStripRenderer.SmoothImageMode.Plus));
						PressedIcon = Common.Controls.WPF.Converter.BitmapToBitmapImage(ApplicationToolStripRenderer.CreateSmoothImage(
							ImageProvider.GetImage(ImageIndexEx, UIOptions.Skin.RibbonBarColorFullIcons), UIOptions.Skin.RibbonBarTextColor, ApplicationToolStripRenderer.SmoothImageMode.Plus));
						// The darkness test is the same as for hover, but a light text color gives
						// black here.
						DropDownIcon = Common.Controls.WPF.Converter.BitmapToBitmapImage(ApplicationToolStripRenderer.CreateSmoothImage(
							ImageProvider.GetImage(ImageIndexEx, UIOptions.Skin.RibbonBarColorFullIcons), ControlTools.MakeGrayScale(UIOptions.Skin.RibbonBarTextColor).R < 130 ? UIOptions.Skin.AppButtonBottomColor : System.Drawing.Color.Black, ApplicationToolStripRenderer.SmoothImageMode.Plus));

						SupportsStateIcon = true;
					}
					else
					{
						Icon = Common.Controls.WPF.Converter.BitmapToBitmapImage(SharedImageList.GetShadowedImage(ImageIndexEx));
						SupportsStateIcon = false;
					}
				}
			}
		}

		#endregion

		protected override void OnStyleChanged(Style oldStyle, Style newStyle)
		{
			base.OnStyleChanged(oldStyle, newStyle);
		}
	}
}
