/*
 * Draws text into the item rectangle after the base drawing, with set alignment, optional
 * single-line ellipsis trimming and an optional offset shadow. Font and shadow colour are excluded
 * from XML. FontXml and xmlTextShadowColor stand in for them, converting to a name/size/style
 * record and to a colour name or ARGB number. Fonts read back from XML come from the shared cache
 * in PrintObjects, with the size truncated to whole points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalsaRen.Common.Controls
{
    public class PrintObjectText : PrintObjectBase
    {
        /// <summary>
        /// Defaults centre the text vertically and align it to the near (left) edge horizontally.
        /// </summary>
        private StringAlignment _lineAlignment = StringAlignment.Center;
        private StringAlignment _alignment = StringAlignment.Near;
        /// <summary>
        /// Color.Empty means no shadow is drawn.
        /// </summary>
        protected Color _textShadowColor = Color.Empty;
        private bool _multiLine = false;

        private string _text;
        private Font _font;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        [XmlIgnore]
        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        [Browsable(false)] // this is added so this property stay not viseble on property bar when instanse is PropertyGrid.SelectedObjects
        [XmlElement("font")]
        public xmlFont FontXml
        {
            // Needs _font to be set; PrintObjects.Add assigns a default font to text items that
            // have none.
            get { return new xmlFont(_font.Name, _font.Size, _font.Style); }
            // A null value keeps the current font. The int cast drops fractions, so a stored size
            // of 10.5 reloads as a 10-point font.
            set { if (value != null) _font = PrintObjects.GetFont(value.Name, (int)value.Size, value.Style); }
        }

        [XmlAttribute]
        public StringAlignment LineAlignment
        {
            get { return _lineAlignment; }
            set { _lineAlignment = value; }
        }

        [XmlAttribute]
        public StringAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        [XmlAttribute]
        public bool MultiLine
        {
            get { return _multiLine; }
            set { _multiLine = value; }
        }

        [XmlIgnore]
        public Color TextShadowColor
        {
            get { return _textShadowColor; }
            set { _textShadowColor = value;}
        }

        [Browsable(false)] // this is added so this property stay not viseble on property bar when instanse is PropertyGrid.SelectedObjects
        [XmlAttribute("textShadowColor")]
        public string xmlTextShadowColor
        {
            // Known colours are written by name, such as "Red", and others as their signed ARGB
            // integer; Color.Empty is written as "0".
            get { return (_textShadowColor.IsKnownColor) ? _textShadowColor.Name : _textShadowColor.ToArgb().ToString(); }
            set
            {
                // Names are tried first, then an integer; text that is neither becomes black.
                Color c = Color.FromName(value);
                if (c.IsKnownColor) _textShadowColor = c; else
                {
                    int cc = 0;
                    if (Int32.TryParse(value,out cc)) _textShadowColor = Color.FromArgb(cc); else _textShadowColor = Color.Black;
                }
            }
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if (!string.IsNullOrEmpty(_text))
            {
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = _alignment;
                    sf.LineAlignment = _lineAlignment;
                    // In single-line mode wrapping is turned off and overflowing text ends in an
                    // ellipsis.
                    if (!_multiLine)
                    {
                        sf.Trimming = StringTrimming.EllipsisCharacter;
                        sf.FormatFlags = StringFormatFlags.NoWrap;
                    }
                    // The shadow is drawn first, 2 pixels right and down, so the main text paints
                    // over it.
                    if (this.TextShadowColor != System.Drawing.Color.Empty)
                    {
                        Rectangle shadowRect = this.ItemRect;
                        shadowRect.Offset(2, 2);
                        using (System.Drawing.SolidBrush shadowBrush = new System.Drawing.SolidBrush(this.TextShadowColor))
                            g.DrawString(_text, _font, shadowBrush, shadowRect,sf);
                    }
                    using (SolidBrush brush = new SolidBrush(_color))
                        g.DrawString(_text, _font, brush, ItemRect, sf);
                }
            }
        }

        /// <summary>
        /// A plain record of name, size and style written as XML attributes, standing in for Font,
        /// which XmlSerializer cannot write.
        /// </summary>
        [XmlRoot("Font")]
        public class xmlFont
        {
            public xmlFont() { }
            public xmlFont(string name, float size, FontStyle style) { _name = name; _size = size; _style = style; }
            private string _name;
            private float _size;
            private FontStyle _style;
            [XmlAttribute]
            public string Name { get { return _name; } set { _name = value; } }
            [XmlAttribute]
            public float Size { get { return _size; } set { _size = value; } }
            [XmlAttribute]
            public FontStyle Style { get { return _style; } set { _style = value; } }
        }
    }
}
