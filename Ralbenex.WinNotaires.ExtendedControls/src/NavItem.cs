/*
 * Holds the data for one navigation entry: text, image index, item count, and enabled, visible and
 * bold state. A setter that receives a different value raises PropertyChanged with that property's
 * name, so a bound control can redraw. GetImage turns the image index into a picture through
 * ImageProvider, using the skin's navigation-bar icon style.
 */
using Ralbenex.WinNotaires.Data;
using System.ComponentModel;
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class NavItem : INotifyPropertyChanged
	{
		string _text = "";
		bool _enabled = true;
		bool _visible = true;
		int _itemCount = 0;
		bool _bold = false;

		public NavItem() { }
		/// <summary>
		/// An image index of -1 means no image, because GetImage returns null for any negative
		/// index.
		/// </summary>
		public NavItem(string text) : this(text, -1, 0) { }
		public NavItem(string text, int imgIndex) : this(text, imgIndex, 0) { }
		public NavItem(string text, int imgIndex, int itemCount)
		{
			Text = text;
			ImageIndex = imgIndex;
			ItemCount = itemCount;
			Enabled = true;
			Visible = true;
		}

		[DefaultValue("")]
		public string Text {
			get { return _text; }
			set {
				// Assigning the same value raises no event; the same check guards every notifying
				// setter below.
				if (_text != value) {
					_text = value;
					NotityPropertyChanged("Text");
				}
			}
		}

		public Image GetImage()
		{
			if (_imageIndex >= 0) return ImageProvider.GetImage(_imageIndex, UIOptions.Skin.NavigationBarColorFullIcons);
			else return null;
		}

		int _imageIndex = -1;
		[DefaultValue(-1)]
		public int ImageIndex {
			get { return _imageIndex; }
			set {
				if (_imageIndex != value) {
					_imageIndex = value;
					NotityPropertyChanged("ImageIndex");
				}
			}
		}

		[DefaultValue(true)]
		public bool Enabled {
			get { return _enabled; }
			set {
				if (_enabled != value) {
					_enabled = value;
					NotityPropertyChanged("Enabled");
				}
			}
		}

		[DefaultValue(true)]
		public bool Visible {
			get { return _visible; }
			set {
				if (_visible != value) {
					_visible = value;
					NotityPropertyChanged("Visible");
				}
			}
		}

		[DefaultValue(false)]
		public bool Bold {
			get { return _bold; }
			set {
				if (_bold != value) {
					_bold = value;
					NotityPropertyChanged("Bold");
				}
			}
		}

		[DefaultValue(0)]
		public int ItemCount {
			get { return _itemCount; }
			set {
				if (_itemCount != value) {
					_itemCount = value;
					NotityPropertyChanged("ItemCount");
				}
			}
		}

		public object Tag { get; set; }

		/// <summary>
		/// Layout rectangle with no change notification, so setting it never raises
		/// PropertyChanged.
		/// </summary>
		internal Rectangle Rect { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		void NotityPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

	}
}
