using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.StatusBar;
using Ralbenex.Common.WinUI.Enumerations;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Classe de gestion du style d'un contrôle RalbenexRadioButton
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RalbenexRadioButtonStyle
    {
        #region Variables
        /// <summary>
        /// Optional parent style; when null, the font fallback reads the global StyleManager.Style
        /// at call time.
        /// </summary>
        private Style _baseStyle;
        /// <summary>
        /// Defaults here must match the DefaultValue attributes, or the designer writes or drops
        /// the wrong values.
        /// </summary>
        private Color _backColor = Color.White;
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Null means "inherit Style.FontsNormal"; setting null again restores inheritance.
        /// </summary>
        private Font _font;
        private Color _foreColor = System.Drawing.Color.Black;
        private ImageHorizontalAlignment _imageAlignment = ImageHorizontalAlignment.AfterText;
        private ControlState _state;
        private bool _useCompatibleTextRendering = true;
        private string _warningMessage = string.Empty;
        #endregion

        #region Constructeurs
        public RalbenexRadioButtonStyle()
        {

        }

        public RalbenexRadioButtonStyle(Style baseStyle)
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
            // Resolved on each access rather than cached, so swapping the global style is picked
            // up.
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
        /// Obtient ou définit la couleur d'arrière-plan.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(Color), "White")]
        [Obsolete]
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
            // Compares the resolved font by value; an unset font never serializes, and an explicit
            // font equal to the base is dropped too.
            return (Font != null && Style.FontsNormal != null && !Font.Equals(Style.FontsNormal));
        }

        /// <summary>
        /// Obtient ou définit la couleur du premier plan.
        /// </summary>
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

        /// <summary>
        /// Obtient ou définit la propriété ImageAlignment.
        /// </summary>
        [DefaultValue(typeof(ImageHorizontalAlignment), "AfterText")]
        public ImageHorizontalAlignment ImageAlignment
        {
            // Value-based default; it is not inherited from the base style, unlike Font.
            get { return _imageAlignment; }
            set { _imageAlignment = value; }
        }

        /// <summary>
        /// Obtient ou définit l'état du contrôle.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(Ralbenex.Common.WinUI.Enumerations.ControlState), "Normal")]
        [Obsolete]
        public ControlState State
        {
            get { return this._state; }
            set { this._state = value; }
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
