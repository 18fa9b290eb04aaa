using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Properties;
using Ralbenex.Common.WinUI.Enumerations;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Apparence d'un RalbenexPanel
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexPanelStyle
    {
        #region Variables

        /// <summary>
        /// Taille de la bordure en angle quand applicable
        /// </summary>
        private int _angleSize = 10;

        /// <summary>
        /// Style de la bordure en angle quande applicable
        /// </summary>
        private CornerStyle _angleStyle;

        /// <summary>
        /// Alignement du texte
        /// </summary>
        private TextAlignment _textAlignment;

        /// <summary>
        /// Couleur de fond gradient utilisé en premier
        /// </summary>
        private Color _backColorGradientColor1 = Color.White;

        /// <summary>
        /// Couleur de fond gradient utiiser en second
        /// </summary>
        private Color _backColorGradientColor2 = Color.White;

        /// <summary>
        /// Direction du fond gradient
        /// </summary>
        private GradientDirection _backColorGradientDirection = GradientDirection.DiagonalDescendant;

        /// <summary>
        /// Base du design
        /// </summary>
        private Style _baseStyle;

        /// <summary>
        /// Couleur de la bordure
        /// </summary>
        private Color _borderColor = SystemColors.ActiveBorder;

        /// <summary>
        /// Taille de la bordure
        /// </summary>
        private float _borderWidth = 1f;

        /// <summary>
        /// Image principale utilisée dans le panel ?
        /// </summary>
        private Image _image;

        /// <summary>
        /// Couleur de l'ombre
        /// </summary>
        private Color _shadowColor = Color.Black;

        /// <summary>
        /// Position de l'ombre
        /// </summary>
        private Size _shadowOffset = Size.Empty;

        /// <summary>
        /// Taille de l'ombre
        /// </summary>
        private Padding _shadowSize = Padding.Empty;

        /// <summary>
        /// Couleur du texte
        /// </summary>
        private Color _textColor = SystemColors.ControlText;

        /// <summary>
        /// Font du texte
        /// </summary>
        private Font _textFont = null;

        /// <summary>
        /// Position du texte
        /// </summary>
        private Size _textOffset = new Size(5, 0);

        #endregion Variables

        #region Constructeur

        /// <summary>
        /// Initialisation de l'objet
        /// </summary>
        /// <param name="baseStyle">Style à appliquer</param>
        public RalbenexPanelStyle(Style baseStyle)
        {
            // Passing null here makes Style fall back to StyleManager.Style on every read.
            _baseStyle = baseStyle;
        }

        /// <summary>
        /// Initialisation par défaut
        /// </summary>
        public RalbenexPanelStyle()
        {
        }

        #endregion Constructeur

        #region Functions

        /// <summary>
        /// Style à appliquer (passé ou par défaut ?)
        /// </summary>
        private Style Style
        {
            get
            {
                // The style is resolved on each access rather than cached. A panel built without a
                // base style therefore follows any later change to StyleManager.Style.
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
        /// Définit ou obtient la taille de la bordure en angle
        /// </summary>
        [DefaultValue(10)]
        public int AngleSize
        {
            get
            {
                return _angleSize;
            }
            set
            {
                // No range check is made, so any int, including zero or a negative, is stored.
                _angleSize = value;
            }
        }

        /// <summary>
        /// Définit ou obtient le style de la bordure du panel
        /// </summary>
        [DefaultValue(CornerStyle.AngleDroit)]
        public virtual CornerStyle AngleStyle
        {
            get
            {
                return _angleStyle;
            }
            set
            {
                _angleStyle = value;
            }
        }

        /// <summary>
        /// Couleur de départ du dégradé du fond
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public virtual Color BackColorGradientColor1
        {
            get
            {
                return _backColorGradientColor1;
            }
            set
            {
                _backColorGradientColor1 = value;
            }
        }

        /// <summary>
        /// Couleur de fin du dégradé du fond
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public virtual Color BackColorGradientColor2
        {
            get
            {
                return _backColorGradientColor2;
            }
            set
            {
                _backColorGradientColor2 = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la direction du dégradé du fond
        /// </summary>
        [DefaultValue(GradientDirection.DiagonalDescendant)]
        public virtual GradientDirection BackColorGradientDirection
        {
            get
            {
                return _backColorGradientDirection;
            }
            set
            {
                _backColorGradientDirection = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure
        /// </summary>
        [DefaultValue(typeof(Color), "ActiveBorder")]
        public virtual Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'épaisseur de la bordure
        /// </summary>
        [DefaultValue(1f)]
        public virtual float BorderWidth
        {
            get
            {
                return _borderWidth;
            }
            set
            {
                // No range check is made. The initial 1f must match the DefaultValue attribute, or
                // the designer writes the width when it hasn't changed.
                _borderWidth = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'image
        /// </summary>
        [DefaultValue((string)null)]
        public virtual Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }

        /// <summary>
        /// Couleur de l'ombre
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public Color ShadowColor
        {
            get
            {
                return _shadowColor;
            }
            set
            {
                _shadowColor = value;
            }
        }

        /// <summary>
        /// Déplacement de l'ombre en pixel
        /// </summary>
        [DefaultValue(typeof(Size), "0, 0")]
        public Size ShadowOffset
        {
            get
            {
                return _shadowOffset;
            }
            set
            {
                // The initial Size.Empty matches the attribute string "0, 0", so an untouched
                // offset is not serialized.
                _shadowOffset = value;
            }
        }

        /// <summary>
        /// Taille de l'ombre en pixel
        /// </summary>
        public Padding ShadowSize
        {
            get
            {
                return _shadowSize;
            }
            set
            {
                _shadowSize = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        /// <returns>Vrai quand la taille de l'ombre n'est pas vide</returns>
        private bool ShouldSerializeShadowSize()
        {
            // Padding cannot appear in a DefaultValue attribute, so this method decides instead.
            // Only a non-empty padding is written.
            return ShadowSize != Padding.Empty;
        }

        /// <summary>
        /// Alignement du texte dans le panel
        /// </summary>
        [DefaultValue(TextAlignment.Left)]
        public TextAlignment TextAlignment
        {
            get { return _textAlignment; }
            set 
            { 
                // Any enum value is accepted as stored, with no mapping or check.
                _textAlignment = value;
            }
        }

        /// <summary>
        /// Couleur du texte
        /// </summary>
        [DefaultValue(typeof(Color), "ControlText")]
        public virtual Color TextColor
        {
            get
            {
                return _textColor;
            }
            set
            {
                _textColor = value;
            }
        }

        /// <summary>
        /// Police du texte
        /// </summary>
        public virtual Font TextFont
        {
            get
            {
                //Si la font est nulle, on renvoi la font du style
                if (_textFont == null)
                {
                    // A null font means "follow the style". The getter returns the style's bold
                    // font, and assigning null later restores that behaviour.
                    return Style.FontsBold;
                }
                else
                {
                    return _textFont;
                }
            }
            set
            {
                _textFont = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété TextFont doit être sérialisée
        /// </summary>
        /// <returns>Vrai quand la police diffère de celle du style</returns>
        private bool ShouldSerializeTextFont()
        {
            // Fonts are compared by their ToString text, so a separately built font with the same
            // description counts as the default and is not written. When the style has no bold
            // font, nothing is serialized.
            return (TextFont != null) && (Style.FontsBold != null) &&
                (TextFont.ToString() != Style.FontsBold.ToString());
        }

        /// <summary>
        /// position du texte
        /// </summary>
        [DefaultValue(typeof(Size), "5, 0")]
        public virtual Size TextOffset
        {
            get
            {
                return _textOffset;
            }
            set
            {
                // The initial (5, 0) must match the attribute string "5, 0". Otherwise the
                // designer serializes the default offset.
                _textOffset = value;
            }
        }
        #endregion Functions
    }

}
