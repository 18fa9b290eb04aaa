/*
 * Holds the theme values a combo box copies when it resets its own properties. Border style,
 * border colour and font are resolved against a theme when not set here: the style passed to the
 * constructor, or else the global StyleManager.Style. The other properties are plain stored values
 * whose defaults match their DefaultValue attributes. The ShouldSerialize methods write a resolved
 * value to designer code only when it was set and differs from the theme, so unset values keep
 * following the theme.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.UI;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Lets a property grid expand this object and edit its members in place.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexComboBoxStyle
    {
        #region Fields

        /// <summary>
        /// Optional theme this style reads from; when null, the current global theme is used.
        /// </summary>
        private Style _baseStyle;
        /// <summary>
        /// Null means "follow the theme's ControlBordersStyle".
        /// </summary>
        private BorderStyle? _borderStyle;
        private bool _customReadOnly;
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Color.Empty means "follow the theme's ControlBordersColor", so Empty itself cannot be
        /// stored as a border colour.
        /// </summary>
        private Color _flatBorderColor = Color.Empty;
        private Font _font;
        /// <summary>
        /// The default of true matches DefaultValue(true) below, so an unchanged style is not
        /// written to designer code.
        /// </summary>
        private bool _isValid = true;
        private System.Drawing.Color _labelBackGroundColor = Color.White;
        private bool _useCompatibleTextRendering = true;
        #endregion

        #region Constructors
        public RalbenexComboBoxStyle()
        { }

        public RalbenexComboBoxStyle(Style baseStyle)
        {
            this._baseStyle = baseStyle;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Re-read on every access rather than cached, so the fallback values follow whichever
        /// global theme is current at the time of the call.
        /// </summary>
        private Style Style
        {
            get
            {
                if (this._baseStyle != null)
                {
                    return this._baseStyle;
                }
                return StyleManager.Style;
            }
        }

        public BorderStyle BorderStyle
        {
            get
            {
                if (!_borderStyle.HasValue)
                {
                    // The theme's ControlBordersStyle is cast to the Janus BorderStyle here, so
                    // the two must stay compatible.
                    return (BorderStyle)this.Style.ControlBordersStyle;
                }
                return _borderStyle.Value;
            }
            set
            {
                _borderStyle = value;
            }
        }

        private bool ShouldSerializeBorderStyle()
        {
            // Saved only when explicitly set and different from the theme.
            return (_borderStyle.HasValue && _borderStyle.Value != (BorderStyle)this.Style.ControlBordersStyle);
        }

        [DefaultValue(false)]
        public bool CustomReadOnly
        {
            get
            {
                return this._customReadOnly;
            }
            set
            {
                this._customReadOnly = value;
            }
        }

        [DefaultValue("")]
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
            set
            {
                this._errorMessage = value;
            }
        }

        public Color FlatBorderColor
        {
            get
            {
                if (_flatBorderColor == Color.Empty)
                {
                    return this.Style.ControlBordersColor;
                }
                return _flatBorderColor;
            }
            set
            {
                _flatBorderColor = value;
            }
        }

        private bool ShouldSerializeFlatBorderColor()
        {
            // A colour set equal to the theme's is not saved. It still stays pinned in this
            // instance until reload, after which the field is Empty and follows the theme again.
            return _flatBorderColor != Color.Empty && _flatBorderColor != this.Style.ControlBordersColor;
        }

        public Font Font
        {
            // A null font falls back to the theme's FontsNormal.
            get
            {
                if (_font == null)
                {
                    // The result can still be null if the theme's FontsNormal is null.
                    // ShouldSerializeFont checks for that case.
                    return this.Style.FontsNormal;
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
            // Compares the resolved font, so a font set equal to the theme's is not written to
            // designer code.
            return this.Font != null && this.Style.FontsNormal != null && !this.Font.Equals(this.Style.FontsNormal);
        }

        [DefaultValue(true)]
        public bool IsValid
        {
            get
            {
                return this._isValid;
            }
            set
            {
                this._isValid = value;
            }
        }

        /// <summary>
        /// The colour is written as the string "White" because attribute arguments must be
        /// constants.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public Color LabelBackGroundColor
        {
            get
            {
                return this._labelBackGroundColor;
            }
            set
            {
                this._labelBackGroundColor = value;
            }
        }

        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            get
            {
                return this._useCompatibleTextRendering;
            }
            set
            {
                this._useCompatibleTextRendering = value;
            }
        }

        #endregion
    }
}
