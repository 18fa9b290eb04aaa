/*
 * A menu item whose icon is rebuilt from a shared image list whenever its image index is set.
 */
using System.Windows.Controls;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common;

namespace Ralbenex.Common.Controls.WPF
{
    public class MenuItemEx : MenuItem
    {
        private int _imageIndex = -1;

        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                // The default of -1 sets no icon until the first assignment; each later assignment
                // creates a new Icon.
                _imageIndex = value;
                this.Icon = new Image
                {
                   Source = Converter.BitmapToBitmapImage(SharedImageList.GetShadowedImage(_imageIndex))
                };
            }
        }
    }
}
