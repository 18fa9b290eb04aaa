using System.Windows.Controls;
using ZalsaRen.Common.Controls;

namespace Ralbenex.Common.Controls.WPF.UserControls
{
    /// <summary>An image showing the icon of the shared strip whose index is ImageIndex (-1: none).</summary>
    public class ImageEx : Image
    {
        private int _imageIndex = -1;

        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                Source = value >= 0 ? SharedImageList.GetShadowedImage(value).BitmapToBitmapImage() : null;
            }
        }
    }
}
