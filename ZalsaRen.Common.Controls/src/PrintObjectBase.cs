using System.Drawing;
using System.Xml.Serialization;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Base of the items of a PrintObjects layout: a position on the page, the colours the items
    /// draw with and an optional drop shadow. Each item draws itself in Draw.
    /// </summary>
    public abstract class PrintObjectBase
    {
        protected Rectangle _position;
        protected Color _color = Color.Black;
        protected Color _linecolor = Color.Black;
        protected Color _shadowcolor = Color.Transparent;
        private int _shadowSize;

        [XmlIgnore]
        public Rectangle ItemRect
        {
            get { return _position; }
            set { _position = value; }
        }

        [XmlAttribute]
        public int X { get { return _position.X; } set { _position.X = value; } }
        [XmlAttribute]
        public int Y { get { return _position.Y; } set { _position.Y = value; } }
        [XmlAttribute]
        public int Width { get { return _position.Width; } set { _position.Width = value; } }
        [XmlAttribute]
        public int Height { get { return _position.Height; } set { _position.Height = value; } }

        [XmlIgnore]
        public Color Color { get { return _color; } set { _color = value; } }

        [XmlIgnore]
        public Color LineColor { get { return _linecolor; } set { _linecolor = value; } }

        [XmlIgnore]
        public Color ShadowColor { get { return _shadowcolor; } set { _shadowcolor = value; } }

        [XmlAttribute]
        public int ShadowSize { get { return _shadowSize; } set { _shadowSize = value; } }

        public virtual void Draw(Graphics g)
        {
        }
    }
}
