#region References

using System;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using Janus.Windows.GridEX;

#endregion

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Decrit les propriétés fonctionnelles du composant.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexCheckedComboBoxStyle
    {
        /// <summary>
        /// Null means the global StyleManager.Style is used for fallbacks; see the Style property
        /// below.
        /// </summary>
        private Style _baseStyle;

        /// <summary>
        /// Style de bordure du composant.
        /// </summary>
        public BorderStyle BorderStyleWinUI
        {
            // Null means "not set", and the base style's border is returned then. After a value
            // has been assigned, it can no longer be cleared back to null.
            get { return (_borderStyle == null ? this.Style.ControlBordersStyle : (BorderStyle)_borderStyle); }
            set { _borderStyle = value; }
        } private BorderStyle? _borderStyle;
        
        private bool ShouldSerializeBorderStyleWinUI()
        {
            // An explicit value equal to the base style is not serialized, so it keeps following
            // the theme.
            return (_borderStyle != null && _borderStyle != this.Style.ControlBordersStyle);
        }

        /// <summary>
        /// Couleur du style du composant.
        /// </summary>
        public Color FlatBorderColor
        {
            // Color.Empty means "inherit": the base style's border colour is returned. Assigning
            // Color.Empty restores that fallback.
            get { return (_flatBorderColor == Color.Empty ? this.Style.ControlBordersColor : _flatBorderColor); }
            set { _flatBorderColor = value; }
        } private Color _flatBorderColor = Color.Empty;

        private bool ShouldSerializeFlatBorderColor()
        {
            return (_flatBorderColor != Color.Empty && _flatBorderColor != this.Style.ControlBordersColor);
        }

        /// <summary>
        /// Police du control.
        /// </summary>
        public Font Font
        {
            // A null font falls back to the base style's FontsNormal. Assigning null returns to
            // inheriting.
            get { return (_font == null ? this.Style.FontsNormal : _font); }
            set { _font = value; }
        } private Font _font;

        private bool ShouldSerializeFont()
        {
            // This uses Font.Equals, unlike the ToString comparison in RalbenexCheckBoxStyle.
            // Because of the getter fallback, Font is normally the base font when unset, which is
            // then not serialized.
            return (Font != null && this.Style.FontsNormal != null && !Font.Equals(this.Style.FontsNormal));
        }

        /// <summary>
        /// Utiliser compatibilité texte.
        /// </summary>
        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            get { return _useCompatibleTextRendering; }
            set { _useCompatibleTextRendering = value; }
        } private bool _useCompatibleTextRendering = true;


        /// <summary>
        /// Initialise une nouvelle instance de la classe CheckedComboBoxStyle.
        /// </summary>
        public RalbenexCheckedComboBoxStyle()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe CheckedComboBoxStyle.
        /// </summary>
        /// <param name="baseStyle">Ralbenex.Common.WinUI.Style associé.</param>
        public RalbenexCheckedComboBoxStyle(Style baseStyle)
        {
            // A null baseStyle behaves the same as the parameterless constructor.
            this._baseStyle = baseStyle;
        }

        /// <summary>
        /// Style de base ou style par défaut.
        /// </summary>
        private Style Style { get { return (_baseStyle == null ? StyleManager.Style : this._baseStyle); } }
    }
}
