/*
 * Holds a masked text box's appearance and validation settings as an object the property grid can
 * expand. Border style, flat border colour and font are stored as "unset" markers (null or
 * Color.Empty). While unset, they are read from the base Style passed to the constructor, or from
 * the current StyleManager.Style when none was given. These three have ShouldSerialize methods, so
 * the designer writes a value only when it was set and differs from the inherited one. The
 * remaining settings are plain stored values with declared defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Ralbenex.Common.WinUI.Enumerations;
using Janus.Windows.GridEX;

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RalbenexMaskedTextBoxStyle
    {
        #region Private members

        private Style _baseStyle = null;
        private string _errorMessage = string.Empty;
        private BorderStyle? _borderStyle = null;
        private Color _flatBorderColor = Color.Empty;
        private Font _font = null;
        /// <summary>
        /// Read once from the global text box style when the instance is created, not from the base
        /// style passed to the constructor. Later style changes don't reach this field.
        /// </summary>
        private ImageHorizontalAlignment _imageHorizontalAlignmentWinUI = StyleManager.Style.RalbenexTextBox.ImageHorizontalAlignment;
        private bool _obligatoire = false;
        private ControlState _state = ControlState.Normal;
        private string _warningMessage = string.Empty;

        #endregion

        #region Constructor

        public RalbenexMaskedTextBoxStyle() { }

        public RalbenexMaskedTextBoxStyle(Style baseStyle)
            : this()
        {
            _baseStyle = baseStyle;
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Source of every inherited value: the base style when one was given, otherwise whatever
        /// StyleManager.Style is at the moment of the read. Inherited values therefore follow a
        /// global style swap.
        /// </summary>
        private Style Style
        {
            get
            {
                return _baseStyle != null ? _baseStyle : StyleManager.Style;
            }
        }

        #endregion

        #region Public member

        #region BorderStyleWinUI

        public BorderStyle BorderStyleWinUI
        {
            // A null field means "inherit". Once set, the value stays fixed even if the style
            // changes later.
            get { return _borderStyle.HasValue ? _borderStyle.Value : this.Style.ControlBordersStyle; }
            set { _borderStyle = value; }
        }

        private bool ShouldSerializeBorderStyleWinUI()
        {
            // False while unset, and also when the set value equals the inherited one, so the
            // designer writes nothing in either case.
            return _borderStyle.HasValue && _borderStyle.Value != this.Style.ControlBordersStyle;
        }

        #endregion

        #region ErrorMessage

        [DefaultValue("")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        #endregion

        #region FlatBorderColor

        public Color FlatBorderColor
        {
            // Color.Empty is the unset marker, so assigning Color.Empty restores the inherited
            // colour.
            get { return _flatBorderColor == Color.Empty ? this.Style.ControlBordersColor : _flatBorderColor; }
            set { _flatBorderColor = value; }
        }

        private bool ShouldSerializeFlatBorderColor()
        {
            return _flatBorderColor != Color.Empty && _flatBorderColor != this.Style.ControlBordersColor;
        }

        #endregion

        #region Font

        public Font Font
        {
            get { return _font == null ? this.Style.FontsNormal : _font; }
            set { _font = value; }
        }

        private bool ShouldSerializeFont()
        {
            // Goes through the Font getter, so an unset font compares the inherited font with
            // itself and returns false. Font.Equals compares by value, so a separate but identical
            // Font is not written either.
            return Font != null &&
                   this.Style.FontsNormal != null &&
                   !Font.Equals(this.Style.FontsNormal);
        }

        #endregion

        #region ImageHorizontalAlignmentWinUI

        [DefaultValue(typeof(ImageHorizontalAlignment), "AfterText")]
        public ImageHorizontalAlignment ImageHorizontalAlignmentWinUI
        {
            get { return _imageHorizontalAlignmentWinUI; }
            set { _imageHorizontalAlignmentWinUI = value; }
        }

        #endregion

        #region Obligatoire

        [DefaultValue(false)]
        public bool Obligatoire
        {
            get { return _obligatoire; }
            set { _obligatoire = value; }
        }

        #endregion

        #region State

        [DefaultValue(typeof(ControlState), "Normal")]
        public ControlState State
        {
            get { return _state; }
            set { _state = value; }
        }

        #endregion

        #region WarningMessage

        [DefaultValue("")]
        public string WarningMessage
        {
            get { return _warningMessage; }
            set { _warningMessage = value; }
        }

        #endregion

        #endregion
    }
}
