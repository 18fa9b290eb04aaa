using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
using Janus.Windows.GridEX;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Classe de gestion du style d'un contrôle UiNumericTextBox.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RalbenexNumericTextBoxStyle
    {
        #region Variables
        /// <summary>
        /// Optional parent style; when null, every fallback below reads the global
        /// StyleManager.Style at call time, so later style changes show through.
        /// </summary>
        private Style _baseStyle;
        private string _errorMessage = String.Empty;
        /// <summary>
        /// Nullable so "never set" differs from "set to the inherited value"; only an explicit
        /// value overrides the base style.
        /// </summary>
        private BorderStyle? _borderStyle;
        /// <summary>
        /// Color.Empty marks "not set"; assigning Color.Empty later restores the inherited border
        /// color.
        /// </summary>
        private Color _flatBorderColor = Color.Empty;
        /// <summary>
        /// Null means "inherit Style.FontsNormal"; setting null again restores inheritance.
        /// </summary>
        private Font _font;
        /// <summary>
        /// Read once from the global style at construction; unlike the other members it does not
        /// follow later style changes.
        /// </summary>
        private ImageHorizontalAlignment _imageHorizontalAlignment = StyleManager.Style.RalbenexTextBox.ImageHorizontalAlignment;
        private bool _obligatoire;
        private Ralbenex.Common.WinUI.Enumerations.ControlState _state;
        private bool _useCompatibleTextRendering = true;
        private string _warningMessage = String.Empty;
        #endregion

        #region Constructeurs
        public RalbenexNumericTextBoxStyle()
        {

        }

        public RalbenexNumericTextBoxStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Propriété masquée pour être accessible en interne.
        /// </summary>
        private Style Style
        {
            // Resolved on each access rather than cached, so swapping StyleManager.Style is picked
            // up without rebuilding this object.
            get
            {
                if (_baseStyle != null)
                {
                    return _baseStyle;
                }
                else
                {
                    return StyleManager.Style;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le style de la bordure.
        /// </summary>
        public BorderStyle BorderStyle
        {
            get
            {
                if (_borderStyle.HasValue)
                {
                    return _borderStyle.Value;
                }
                else
                {
                    return Style.ControlBordersStyle;
                }
            }
            set
            {
                _borderStyle = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le style de la bordure.
        /// </summary>
        private bool ShouldSerializeBorderStyle()
        {
            // Serialized only when set and different from the inherited value, so a value equal to
            // the base is dropped from designer code and the property keeps following the base
            // style.
            return (_borderStyle.HasValue && _borderStyle.Value != Style.ControlBordersStyle);
        }

        /// <summary>
        /// Obtient ou définit le message d'erreur.
        /// </summary>
        [DefaultValue("")]
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure.
        /// </summary>
        public Color FlatBorderColor
        {
            get
            {
                // Color.Empty means "inherit the base border color".
                if (_flatBorderColor == Color.Empty)
                {
                    return Style.ControlBordersColor;
                }
                else
                {
                    return _flatBorderColor;
                }
            }
            set
            {
                _flatBorderColor = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure.
        /// </summary>
        private bool ShouldSerializeFlatBorderColor()
        {
            // An explicit color equal to the inherited one is not written out.
            return (_flatBorderColor != Color.Empty && _flatBorderColor != Style.ControlBordersColor);
        }

        /// <summary>
        /// Obtient ou définit la police de caractère.
        /// </summary>
        public Font Font
        {
            get
            {
                if (_font == null)
                {
                    return Style.FontsNormal;
                }
                else
                {
                    return _font;
                }
            }
            set
            {
                _font = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la police de caractère.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            // Compares the resolved Font, so an unset font never serializes; Equals compares font
            // attributes, not references.
            return (Font != null && Style.FontsNormal != null && !Font.Equals(Style.FontsNormal));
        }

        [DefaultValue(ImageHorizontalAlignment.AfterText)]
        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return _imageHorizontalAlignment; }
            set { _imageHorizontalAlignment = value; }
        }

        /// <summary>
        /// Obtient ou définit si le contrôle est obligatoire. 
        /// Si true, le texte du libellé passe en gras et le contrôle sera paindre en couleur dédiée lorsqu'il est vide.
        /// </summary>
        [DefaultValue(false)]
        public bool Obligatoire
        {
            get
            {
                return _obligatoire;
            }
            set
            {
                _obligatoire = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'état du contrôle (Normal, Error, Readonly, Warning)
        /// </summary>
        [Browsable(false)]
        [DefaultValue(Ralbenex.Common.WinUI.Enumerations.ControlState.Normal)]
        [Obsolete]
        public Ralbenex.Common.WinUI.Enumerations.ControlState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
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

        /// <summary>
        /// Obtient ou définit le message d'avertissement.
        /// </summary>
        [DefaultValue("")]
        public string WarningMessage
        {
            get
            {
                return _warningMessage;
            }
            set
            {
                _warningMessage = value;
            }
        }
        #endregion
    }
}
