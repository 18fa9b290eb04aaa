/*
 * Draws a picture into the object's position rectangle, loading it from a file whose path is the
 * serialized attribute, while the Image itself stays out of XML. Setting ImageFile disposes any
 * image already held before loading the new one. A failed load leaves no image, and Draw then
 * paints a crossed-box placeholder instead.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace ZalsaRen.Common.Controls
{
    public class PrintObjectImage : PrintObjectBase
    {
        private Image _image;
        private string _imageFilename;

        [XmlIgnore]
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        [XmlAttribute]
        public string ImageFile
        {
            get { return _imageFilename; }
            set 
            {
                _imageFilename = value;
                // The old image is disposed first so a failed load cannot leave a stale picture
                // behind.
                if (_image != null) { _image.Dispose(); _image = null; }
                // Any load error, such as a missing file or a null path, is swallowed and leaves
                // _image null.
                try
                {
                    _image = Image.FromFile(_imageFilename);
                }
                catch { }
            }
        }

        public override void Draw(Graphics g)
        {
            Rectangle r = _position;

            // With a 100x50 position and ShadowSize 4, the shadow is 96x46 at offset (4,4) and the
            // image is 96x46 at the origin, so together they span 100x50.
            if (ShadowSize > 0 && _shadowcolor != Color.Transparent)
            {
                Rectangle shadowR = _position;
                shadowR.Offset(ShadowSize, ShadowSize);
                shadowR.Width -= ShadowSize;
                shadowR.Height -= ShadowSize;
                using (SolidBrush b = new SolidBrush(ShadowColor))
                {
                    g.FillRectangle(b, shadowR);
                }
                r.Width -= ShadowSize;
                r.Height -= ShadowSize;
            }

            // The placeholder is both diagonals plus the border.
            if (this._image != null) g.DrawImage(this._image, r); else
            {
                g.DrawLine(Pens.Black, r.Location, new Point(r.Right, r.Bottom));
                g.DrawLine(Pens.Black, new Point(r.Left, r.Bottom), new Point(r.Right, r.Top));
                g.DrawRectangle(Pens.Black, r);
            }
        }
    }
}
