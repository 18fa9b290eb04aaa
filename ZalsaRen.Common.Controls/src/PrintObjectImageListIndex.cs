/*
 * Draws one image from an image list, unscaled, at the object's top-left corner. When no list is
 * assigned, the getter falls back to SharedImageList.ImageList, so objects built without a list
 * still draw from the shared one. A negative index draws nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    public class PrintObjectImageListIndex : PrintObjectBase
    {
        private ImageList _imageList;
        private int _imageIndex;
        public PrintObjectImageListIndex() { }
        public PrintObjectImageListIndex(int imageIndex) { _imageIndex = imageIndex; }
        public PrintObjectImageListIndex(int imageIndex, ImageList imgs) { _imageList = imgs; _imageIndex = imageIndex; }

        public ImageList ImageList
        {
            get
            {
                if (_imageList == null) return SharedImageList.ImageList; else return _imageList;
            }
            set
            {
                _imageList = value;
            }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        public override void Draw(Graphics g)
        {
            // Only the rectangle's location is used; its size neither clips nor scales the image.
            Rectangle r = _position;

            if (_imageIndex>=0)
            {
                Image image = this.ImageList.Images[_imageIndex];
                if (image != null)
                    g.DrawImageUnscaled(image, r.Location);
            }
        }
    }
}
