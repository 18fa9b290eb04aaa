/*
 * Holds the default appearance values for the link label: auto-size, font, link color and
 * text-rendering mode. The designer can expand it through ExpandableObjectConverter. The font
 * falls back to the normal font of the style given to the constructor, or else of the global
 * StyleManager.Style. The other values are fixed defaults that match their DefaultValue
 * attributes.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;

#endregion

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class RalbenexLinkLabelStyle
    {
        private Style _baseStyle;
        private bool _autosize = true;
        private Font _font;
        /// <summary>
        /// Must stay in step with the DefaultValue string below, which the designer uses to decide
        /// whether to serialize.
        /// </summary>
        private Color _linkColor = Color.FromArgb(107, 107, 107);
        private bool _useCompatibleTextRendering = true;

        public RalbenexLinkLabelStyle()
        {
        }

        public RalbenexLinkLabelStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }

        /// <summary>
        /// Resolved on every read, so with no base style the value follows the global style that is
        /// current at that moment.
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
        [DefaultValue(true)]
        [Browsable(false)]
        public bool AutoSize
        {
            get
            {
                return _autosize;
            }
            set
            {
                _autosize = value;
            }
        }
        #endregion

        #region Font
        public Font Font
        {
            get
            {
                return _font == null ? Style.FontsNormal : _font;
            }
            set
            {
                _font = value;
            }
        }

        private bool ShouldSerializeFont()
        {
            // Reads through the Font getter. When no font was set, the getter returns
            // Style.FontsNormal itself, Equals is then true and nothing is written. Unlike the
            // label style, this compares with Font.Equals rather than with string forms.
            return Font != null && Style.FontsNormal != null && !Font.Equals(Style.FontsNormal);
        }
        #endregion

        #region LinkColor
        [DefaultValue(typeof (Color), "107, 107, 107")]
        public Color LinkColor
        {
            get
            {
                return _linkColor;
            }

            set
            {
                _linkColor = value;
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
