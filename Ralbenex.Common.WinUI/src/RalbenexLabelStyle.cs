/*
 * Holds the default appearance values for a label: auto-size, font, fore and back colors and the
 * text-rendering mode. The designer can expand it in the property grid through
 * ExpandableObjectConverter. Only the font has no fixed default: when none was set, it is read
 * from the normal font of the style passed to the constructor, or else from the global
 * StyleManager.Style. The other defaults match their DefaultValue attributes, so the designer
 * writes them only when they are changed.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;

#endregion

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class RalbenexLabelStyle
    {
        private Style _baseStyle;
        private bool _autoSize = true;
        private Font _font;
        private Color _foreColor = Color.Black;
        private Color _backColor = Color.Transparent;
        private bool _useCompatibleTextRendering = true;
        public RalbenexLabelStyle()
        {
        }

        public RalbenexLabelStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }

        /// <summary>
        /// Resolved on each read rather than stored, so a style object built with the parameterless
        /// constructor follows whatever global style is current at that moment.
        /// </summary>
        private Style Style
        {
            get
            {
                if (_baseStyle != null)
                {
                    return _baseStyle;
                }

                return StyleManager.Style;
            }
        }

        #region AutoSize
        /// <summary>
        /// Hidden from the property grid but still kept and serialized like the other values.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        public bool AutoSize
        {
            get
            {
                return _autoSize;
            }
            set
            {
                _autoSize = value;
            }
        }
        #endregion

        #region Font
        public Font Font
        {
            get
            {
                // Falls back to the base or global style's normal font when no font was set.
                if (_font == null)
                {
                    return Style.FontsNormal;
                }
                return _font;
            }
            set
            {
                _font = value;
            }
        }

        private bool ShouldSerializeFont()
        {
            // The designer writes the font only when one was set explicitly and its string form
            // differs from the base normal font. Two separate Font instances describing the same
            // face and size therefore count as equal and are not written.
            return _font != null && Style.FontsNormal != null && _font.ToString() != Style.FontsNormal.ToString();
        }
        #endregion

        #region ForeColor
        [DefaultValue(typeof(Color), "Black")]
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }
        #endregion

        #region BackColor
        [DefaultValue(typeof(Color), "Transparent")]
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }
        #endregion

        #region UseCompatibleTextRendering
        [DefaultValue(true)]
        public Boolean UseCompatibleTextRendering
        {
            get
            {
                return _useCompatibleTextRendering;
            }

            set
            {
                _useCompatibleTextRendering = value;
            }
        }
        #endregion
    }
}
