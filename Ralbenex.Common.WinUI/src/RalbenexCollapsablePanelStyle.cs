using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Properties;
using Ralbenex.Common.WinUI.Enumerations;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Apparence d'un RalbenexCollapsablePanel
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexCollapsablePanelStyle
    {
        #region Variables

        /// <summary>
        /// Permet de fermer le panel
        /// </summary>
        private bool _allowClose;

        /// <summary>
        /// Possibilité de réduire ou agrandir le panel
        /// </summary>
        private bool _allowCollapse = true;

        /// <summary>
        /// Réduction et agrandissement par double clic
        /// </summary>
        private bool _allowCollapseByDoubleClick;

        /// <summary>
        /// Agrandissement automatique du panel
        /// </summary>
        private bool _allowDockFill;

        /// <summary>
        /// Police du texte principal
        /// </summary>
        private Font _font;

        /// <summary>
        /// Alignement des boutons à droite
        /// </summary>
        private bool _rightAlignButtons = true;

        /// <summary>
        /// Image principale symbilisant la fermeture
        /// </summary>
        private Image _closeImage;

        /// <summary>
        /// Image principale symbolisant la réduction
        /// </summary>
        private Image _collapseImage;

        /// <summary>
        /// Image principale symbilisant l'aggrandissement
        /// </summary>
        private Image _expandImage;

        /// <summary>
        /// Hauteur du footer
        /// </summary>
        private int _footerHeight = 20;

        /// <summary>
        /// Taille de la bordure en angle quand applicable
        /// </summary>
        private int _angleSize = 10;

        /// <summary>
        /// Style de la bordure en angle quande applicable
        /// </summary>
        private CornerStyle _angleStyle;

        /// <summary>
        /// Couleur du fond de la partie interne du panel
        /// </summary>
        private Color _bodyBackColor = Color.FromArgb(239, 247, 253);

        /// <summary>
        /// Espace dans le contrôle entre le collapsablepanel et l'élément inclus
        /// </summary>
        private Padding _bodyPadding = new Padding(2);

        /// <summary>
        /// Base du design
        /// </summary>
        private Style _baseStyle;

        /// <summary>
        /// Couleur de la bordure
        /// </summary>
        private Color _borderColor = Color.FromArgb(14, 52, 143);

        /// <summary>
        /// Style de la bordure
        /// </summary>
        private DashStyle _borderStyle;

        /// <summary>
        /// Taille de la bordure
        /// </summary>
        private float _borderWidth = 1;

        /// <summary>
        /// Couleur de début de transition en footer
        /// </summary>
        private Color _footerGradientColor1 = Color.FromArgb(14, 52, 143);

        /// <summary>
        /// Couleur de fin de transition en footer
        /// </summary>
        private Color _footerGradientColor2 = Color.FromArgb(108, 144, 204);

        /// <summary>
        /// Position de la couleur de fin de transition en footer
        /// </summary>
        private float _footerGradientColor2Position = 0.75f;

        /// <summary>
        /// Direction de la transition principale
        /// </summary>
        private GradientDirection _gradientDirection = GradientDirection.Vertical;

        /// <summary>
        /// Couleur de début de transition en header
        /// </summary>
        private Color _headerGradientColor1 = Color.FromArgb(14, 52, 143);

        /// <summary>
        /// Hauteur du header
        /// </summary>
        private int _headerHeight = 20;

        /// <summary>
        /// Couleur de fin de transition en header
        /// </summary>
        private Color _headerGradientColor2 = Color.FromArgb(108, 144, 204);

        /// <summary>
        /// Position de la couleur de fin de transition en header
        /// </summary>
        private float _headerGradientColor2Position = 0.25f;

        /// <summary>
        /// Image principale utilisée dans le panel ?
        /// </summary>
        private Image _image;

        /// <summary>
        /// Image principale symbolisant le changement de taille de la page
        /// </summary>
        private Image _maximizeImage;

        /// <summary>
        /// Couleur transparente pour les images ?
        /// </summary>
        private bool _makeImagesTransparent = true;

        /// <summary>
        /// Taille max qu'il restera au titre permet de le déplacer avec les contrôles dans le header
        /// </summary>
        private bool _moveHeaderControlsWithText = true;

        /// <summary>
        /// Texte principal de l'entête
        /// </summary>
        private string _text = "Ralbenex CollapsablePanel";

        /// <summary>
        /// Couleur du texte
        /// </summary>
        private Color _textColor = Color.White;

        /// <summary>
        /// Font du texte
        /// </summary>
        private Font _textFont;

        /// <summary>
        /// Image principale symboilisant la navigation
        /// </summary>
        private Image _windowImage;

        /// <summary>
        /// Mettre le header en angle comme le footer
        /// </summary>
        private bool _applyAngleStyleToFooter = false;

        /// <summary>
        /// resizer l'image pour s'ajuster au header
        /// </summary>
        private bool _scaleImageToFitHeader = false;

        /// <summary>
        /// Taille que prendra l'image s'il y a minimisation + message
        /// </summary>
        private int _unusableWidthForText = 0;

        /// <summary>
        /// Les messages s'affichent aussi dans le bord
        /// </summary>
        private bool _showTextInBorder = false;

        #endregion Variables

        #region Constructeur

        /// <summary>
        /// Initialisation de l'objet
        /// </summary>
        /// <param name="baseStyle">Style à appliquer</param>
        public RalbenexCollapsablePanelStyle(Style baseStyle)
        {
            // Passing null here makes Style fall back to StyleManager.Style on every read.
            _baseStyle = baseStyle;
        }

        /// <summary>
        /// Par défaut
        /// </summary>
        public RalbenexCollapsablePanelStyle()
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
                // The style is resolved on each access, so panels without a base style follow
                // later changes to StyleManager.Style.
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
        /// Permet de fermer le panel
        /// </summary>
        [DefaultValue(false)]
        public virtual bool AllowClose
        {
            get
            {
                return _allowClose;
            }
            set
            {
                _allowClose = value;
            }
        }

        /// <summary>
        /// Définit ou obtient la possibilité de réduire ou agrandir le panel
        /// </summary>
        [DefaultValue(true)]
        public virtual bool AllowCollapse
        {
            get
            {
                return _allowCollapse;
            }
            set
            {
                _allowCollapse = value;
            }
        }

        /// <summary>
        /// Permet de réduire et agrandir le panel en double cliquant
        /// </summary>
        [DefaultValue(false)]
        public virtual bool AllowCollapseByDoubleClick
        {
            get
            {
                return _allowCollapseByDoubleClick;
            }
            set
            {
                _allowCollapseByDoubleClick = value;
            }
        }

        /// <summary>
        /// Agrandi le panel automatiquement pour prendre toute la place disponible
        /// </summary>
        [DefaultValue(false)]
        public virtual bool AllowDockFill
        {
            get
            {
                return _allowDockFill;
            }
            set
            {
                _allowDockFill = value;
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
                // No range check is made, so any int is stored.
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
        /// Applique le style angulaire du footer également au header
        /// </summary>
        [DefaultValue(false)]
        public bool ApplyAngleStyleToFooter
        {
            get
            {
                return _applyAngleStyleToFooter;
            }
            set
            {
                _applyAngleStyleToFooter = value;
            }
        }

        /// <summary>
        /// Couleur du fond de la partie inclue du panel
        /// </summary>
        [DefaultValue(typeof(Color), "239, 247, 253")]
        public virtual Color BodyBackColor
        {
            get
            {
                return _bodyBackColor;
            }
            set
            {
                // The attribute string "239, 247, 253" must match the FromArgb initializer. If the
                // two drift apart, the designer writes the default or drops a changed value.
                _bodyBackColor = value;
            }
        }

        /// <summary>
        /// Espace dans le contrôle entre le collapsablepanel et l'élément inclus
        /// </summary>
        public Padding BodyPadding
        {
            get
            {
                return _bodyPadding;
            }
            set
            {
                _bodyPadding = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        private bool ShouldSerializeBodyPadding()
        {
            // Padding cannot be given in a DefaultValue attribute, so this method stands in for
            // one. The literal Padding(2) must match the field initializer, or an untouched
            // padding is serialized.
            return !BodyPadding.Equals(
                new Padding(2));
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure
        /// </summary>
        [DefaultValue(typeof(Color), "14, 52, 143")]
        public virtual Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                // The attribute string "14, 52, 143" must match the field initializer for the
                // default to be skipped on save.
                _borderColor = value;
            }
        }

        /// <summary>
        /// Définit ou obtient le type de bordure
        /// </summary>
        [DefaultValue(DashStyle.Solid)]
        public virtual DashStyle BorderStyle
        {
            get
            {
                return _borderStyle;
            }
            set
            {
                // The field starts at DashStyle's zero value, Solid, which matches the attribute
                // without an explicit initializer.
                _borderStyle = value;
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
                _borderWidth = value;
            }
        }

        /// <summary>
        /// Aligne les boutons max,min,fermer à droite
        /// </summary>
        [DefaultValue(true)]
        public virtual bool RightAlignButtons
        {
            get
            {
                return _rightAlignButtons;
            }
            set
            {
                _rightAlignButtons = value;
            }
        }

        /// <summary>
        /// Image utilisée quand fermeture activée
        /// </summary>
        public virtual Image CloseImage
        {
            get
            {
                //Si l'image de fermeture existe on renvoi celle ci sinon on renvoi l'oeuvrage par défaut
                if (_closeImage == null)
                {
                    // A null field makes the getter return the built-in resource image. Assigning
                    // null restores the default.
                    return Resources.close;
                }
                else
                {
                    return _closeImage;
                }
            }
            set
            {
                _closeImage = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        /// <returns>Faux quand image par défaut</returns>
        private bool ShouldSerializeCloseImage()
        {
            // This checks the field rather than the getter, because the getter returns the
            // resource image when nothing is set. Only a custom image is serialized.
            return (_closeImage != null) ? true : false;
        }

        /// <summary>
        /// Image personnalisée de la réduction du contrôle
        /// </summary>
        public virtual Image CollapseImage
        {
            get
            {
                //Si l'image de réduction existe on renvoi celle ci sinon on renvoi l'oeuvrage par défaut
                if (_collapseImage == null)
                {
                    // When no custom image is set, the getter falls back to the resource image,
                    // the same way CloseImage does.
                    return Resources.Collapse_large;
                }
                else
                {
                    return _collapseImage;
                }
            }
            set
            {
                _collapseImage = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        /// <returns>Faux quand image par défaut</returns>
        private bool ShouldSerializeCollapseImage()
        {
            // Only a custom collapse image is serialized; the resource fallback is not.
            return (_collapseImage != null) ? true : false;
        }

        /// <summary>
        /// Image personnalisée de l'agrandissement du contrôle
        /// </summary>
        public virtual Image ExpandImage
        {
            get
            {
                //Si l'image existe on renvoi celle ci sinon on renvoi l'oeuvrage par défaut
                if (_expandImage == null)
                {
                    // When unset, the getter returns the resource expand image.
                    return Resources.Expand_large;
                }
                else
                {
                    return _expandImage;
                }
            }
            set
            {
                _expandImage = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        /// <returns>Faux quand image par défaut</returns>
        private bool ShouldSerializeExpandImage()
        {
            // Only a custom expand image is written.
            return (_expandImage != null) ? true : false;
        }

        /// <summary>
        /// Obtient ou définit la police du texte principale
        /// </summary>
        public virtual Font Font
        {
            get
            {
                //Si la font du titre est nul on renvoi la font du style sinon on renvoi la font personnalisée 
                if (_font == null)
                {
                    // An unset font follows the style's normal font. Assigning null restores that.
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
        /// Permet de savoir si la propriété Font doit être sérialisée
        /// </summary>
        /// <returns>Faux quand font de style</returns>
        private bool ShouldSerializeFont()
        {
            // This uses Font.Equals against the style's normal font rather than comparing ToString
            // text as RalbenexPanelStyle does. When the style has no normal font, nothing is
            // serialized.
            return (Font != null) && (Style.FontsNormal != null) && !Font.Equals(Style.FontsNormal);
        }

        /// <summary>
        /// Couleur de départ de la séparation
        /// </summary>
        [DefaultValue(typeof(Color), "14, 52, 143")]
        public virtual Color FooterGradientColor1
        {
            get
            {
                return _footerGradientColor1;
            }
            set
            {
                // The attribute string must match the FromArgb initializer, the same way as for
                // the border colour.
                _footerGradientColor1 = value;
            }
        }

        /// <summary>
        /// Couleur de fin de la séparation
        /// </summary>
        [DefaultValue(typeof(Color), "108, 144, 204")]
        public virtual Color FooterGradientColor2
        {
            get
            {
                return _footerGradientColor2;
            }
            set
            {
                _footerGradientColor2 = value;
            }
        }

        /// <summary>
        /// Position dans le gradient de la couleur FooterGradientColor2
        /// </summary>
        [DefaultValue(0.75f)]
        public virtual float FooterGradientColor2Position
        {
            get
            {
                return _footerGradientColor2Position;
            }
            set
            {
                // The initial 0.75f must match the attribute; the header counterpart starts at
                // 0.25f. No range check is made.
                _footerGradientColor2Position = value;
            }
        }

        /// <summary>
        /// Définit l'height du footer
        /// </summary>
        [DefaultValue(20)]
        public virtual int FooterHeight
        {
            get
            {
                return _footerHeight;
            }
            set
            {
                // No check is made, so zero or negative heights are stored as given.
                _footerHeight = value;
            }
        }

        /// <summary>
        /// Direction de la couleur dans la séparation
        /// </summary>
        [DefaultValue(GradientDirection.Vertical)]
        public virtual GradientDirection GradientDirection
        {
            get
            {
                return _gradientDirection;
            }
            set
            {
                _gradientDirection = value;
            }
        }

        /// <summary>
        /// Couleur de départ du gradient de fond
        /// </summary>
        [DefaultValue(typeof(Color), "14, 52, 143")]
        public virtual Color HeaderGradientColor1
        {
            get
            {
                return _headerGradientColor1;
            }
            set
            {
                _headerGradientColor1 = value;
            }
        }

        /// <summary>
        /// Couleur de fin du gradient de fond
        /// </summary>
        [DefaultValue(typeof(Color), "108, 144, 204")]
        public virtual Color HeaderGradientColor2
        {
            get
            {
                return _headerGradientColor2;
            }
            set
            {
                _headerGradientColor2 = value;
            }
        }

        /// <summary>
        /// Position du gradient de la couleur HeaderGradientColor2
        /// </summary>
        [DefaultValue(0.25f)]
        public virtual float HeaderGradientColor2Position
        {
            get
            {
                return _headerGradientColor2Position;
            }
            set
            {
                // The initial 0.25f must match the attribute for the default to be skipped. No
                // range check is made.
                _headerGradientColor2Position = value;
            }
        }

        /// <summary>
        /// Définit l'height de l'entête
        /// </summary>
        [DefaultValue(20)]
        public virtual int HeaderHeight
        {
            get
            {
                return _headerHeight;
            }
            set
            {
                // No check is made, so any int is stored.
                _headerHeight = value;
            }
        }

        /// <summary>
        /// Permet d'indiquer l'image principale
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
        /// Rend toutes les images présentes sur le panel transparentes
        /// </summary>
        [DefaultValue(true)]
        public virtual bool MakeImagesTransparent
        {
            get
            {
                return _makeImagesTransparent;
            }
            set
            {
                _makeImagesTransparent = value;
            }
        }

        /// <summary>
        /// Image utilisée quand maximisation activée
        /// </summary>
        public virtual Image MaximizeImage
        {
            get
            {
                //Si l'image de maximisation existe on renvoi celle ci sinon on renvoi l'oeuvrage par défaut
                if (_maximizeImage == null)
                {
                    // When unset, the getter returns the resource maximize image.
                    return Resources.maximize;
                }
                else
                {
                    return _maximizeImage;
                }
            }
            set
            {
                _maximizeImage = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        /// <returns>Faux quand image par défaut</returns>
        private bool ShouldSerializeMaximizeImage()
        {
            // Only a custom maximize image is written.
            return (_maximizeImage != null) ? true : false;
        }

        /// <summary>
        /// Taille max qu'il restera au titre permet de le déplacer avec les contrôles dans le header
        /// </summary>
        [DefaultValue(true)]
        public virtual bool MoveHeaderControlsWithText
        {
            get
            {
                return _moveHeaderControlsWithText;
            }
            set
            {
                _moveHeaderControlsWithText = value;
            }
        }

        /// <summary>
        /// Adapte la taille de l'image à la taille du header 
        /// </summary>
        [DefaultValue(false)]
        public bool ScaleImageToFitHeader
        {
            get
            {
                return _scaleImageToFitHeader;
            }
            set
            {
                _scaleImageToFitHeader = value;
            }
        }

        /// <summary>
        /// Texte principal affiché
        /// </summary>
        [DefaultValue("Ralbenex CollapsablePanel")]
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // Any string, including null or empty, is stored as given.
                _text = value;
            }
        }

        /// <summary>
        /// Couleur du texte principale
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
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
        /// Obtient ou définit la police du texte
        /// </summary>
        public virtual Font TextFont
        {
            get
            {
                if (_textFont == null)
                {
                    // An unset text font follows the style's normal font, the same fallback as
                    // Font.
                    return Style.FontsNormal;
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
        private bool ShouldSerializeTextFont()
        {
            // This serializes only when the text font differs by Equals from the style's normal
            // font. It stays false when the style has no normal font.
            return (TextFont != null) && (Style.FontsNormal != null) && !TextFont.Equals(Style.FontsNormal);
        }

        /// <summary>
        /// Taille restante en pixel dans le top quand le header réduit
        /// </summary>
        [DefaultValue(0)]
        public int UnusableWidthForText
        {
            get
            {
                return _unusableWidthForText;
            }
            set
            {
                // No range check is made, so negatives are stored as given.
                _unusableWidthForText = value;
            }
        }

        /// <summary>
        /// Message affiché aussi en mode quand panel endormie
        /// </summary>
        [DefaultValue(false)]
        public bool ShowTextInBorder
        {
            get
            {
                return _showTextInBorder;
            }
            set
            {
                _showTextInBorder = value;
            }
        }

        /// <summary>
        /// Image utilisée quand navigation activée
        /// </summary>
        public virtual Image WindowImage
        {
            get
            {
                //Si l'image de navigation existe on renvoi celle ci sinon on renvoi l'oeuvrage par défaut
                if (_windowImage == null)
                {
                    // When unset, the getter returns the resource windowed image.
                    return Resources.windowed;
                }
                else
                {
                    return _windowImage;
                }
            }
            set
            {
                _windowImage = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        /// <returns>Faux quand image par défaut</returns>
        private bool ShouldSerializeWindowImage()
        {
            // Only a custom window image is serialized; the resource fallback is not.
            return (_windowImage != null) ? true : false;
        }

        #endregion Functions
    }
}
