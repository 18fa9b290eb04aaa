/*
 * Expandable settings object for a navigation strip's appearance: display flags, colours, fonts,
 * images, a border, a shadow and French captions, each stored in a private field. Fonts left unset
 * fall back to the Style chosen at construction, or to StyleManager.Style when none was given;
 * images fall back to embedded resources. The DefaultValue attributes and ShouldSerialize methods
 * decide what the forms designer writes into code. Each DefaultValue matches its field's initial
 * value, and unset fonts and images produce no code. MenuStyle is created on first read and
 * serialized by content.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Properties;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// ExpandableObjectConverter lets the Properties window show this object as an expandable node
    /// listing its own properties.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UCSecuNavContextNavigationStripStyle
    {
       

        /// <summary>
        /// Leaves _baseStyle null, so every font fallback reads StyleManager.Style.
        /// </summary>
        public UCSecuNavContextNavigationStripStyle()
        {
        }

        /// <summary>
        /// Fonts not set explicitly fall back to this style's fonts; passing null behaves like the
        /// parameterless constructor.
        /// </summary>
        public UCSecuNavContextNavigationStripStyle(Style baseStyle)
        {
            this._baseStyle = baseStyle;
        }

        /// <summary>
        /// Evaluated on each access rather than cached, so without a base style the font fallbacks
        /// follow whatever StyleManager.Style returns at that moment.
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

        #region Gestion du style

        /// <summary>
        /// Content visibility tells the designer to write code for the sub-properties of the
        /// existing instance rather than assign a new object. The getter creates a
        /// RalbenexContextNavigationMenuStyle on first read, and assigning null makes the next read
        /// create a fresh one.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual RalbenexContextNavigationMenuStyle MenuStyle
        {
            get { return this._toolStripStyle ?? (this._toolStripStyle = new RalbenexContextNavigationMenuStyle(false)); }
            set { this._toolStripStyle = value; }
        }

        /// <summary>
        /// Each DefaultValue in this region equals the matching field initializer below; change
        /// both together, or the designer will write unchanged values or skip changed ones.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool AfficherDate
        {
            get
            {
                return this._afficherDate;
            }
            set
            {
                this._afficherDate = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool AfficherLienDeconnexion
        {
            get
            {
                return this._afficherLienDeconnexion;
            }
            set
            {
                this._afficherLienDeconnexion = value;
            }
        }
        

        /// <summary>
        /// The only one of the four Afficher flags that starts false; DefaultValue(false) matches
        /// the field's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool AfficherPerimetre
        {
            get
            {
                return this._afficherPerimetre;
            }
            set
            {
                this._afficherPerimetre = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool AfficherUtilisateurConnecte
        {
            get
            {
                return this._afficherUtilisateurConnecte;
            }
            set
            {
                this._afficherUtilisateurConnecte = value;
            }
        }


        /// <summary>
        /// The Color converter parses the string as red, green, blue, giving the same colour as the
        /// field's FromArgb(228, 247, 129).
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "228, 247, 129")]
        public System.Drawing.Color BackgroundColor
        {
            get
            {
                return this._backgroundColor;
            }
            set
            {
                this._backgroundColor = value;
            }
        }

        [System.ComponentModel.Description("Couleur utilisée pour le fond, a l'éxterieur du cadre.")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color ExternalBackColor
        {
            get
            {
                return this._externalBackColor;
            }
            set
            {
                this._externalBackColor = value;
            }
        }

        /// <summary>
        /// "Control" is converted to the system colour SystemColors.Control, which the field also
        /// uses.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Control")]
        public System.Drawing.Color GradientBackColor
        {
            get
            {
                return this._gradientBackColor;
            }
            set
            {
                this._gradientBackColor = value;
            }
        }


        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
            }
        }

        /// <summary>
        /// The setter takes any int, including zero and negative values; no range is checked here.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public int BorderWidth
        {
            get
            {
                return this._borderWidth;
            }
            set
            {
                this._borderWidth = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "157, 10, 7")]
        public System.Drawing.Color DateColor
        {
            get
            {
                return this._dateColor;
            }
            set
            {
                this._dateColor = value;
            }
        }

        /// <summary>
        /// Returns the explicit font when one is set, otherwise the style's bold font; setting null
        /// restores the fallback.
        /// </summary>
        public System.Drawing.Font DateFont
        {
            get
            {
                return this._dateFont ?? Style.SecuNavFontBold;
            }
            set
            {
                this._dateFont = value;
            }
        }
        /// <summary>
        /// Fonts are compared by their ToString text, not by reference, so an explicit font whose
        /// text equals the style's bold font is not written. Nothing is written either when either
        /// font is null.
        /// </summary>
        private bool ShouldSerializeDateFont()
        {
            return this.DateFont != null && this.Style.SecuNavFontBold != null && this.DateFont.ToString() != this.Style.SecuNavFontBold.ToString();
        }

        /// <summary>
        /// An assignment flag, not a null test, decides the fallback. Once set, even to null, the
        /// getter returns the stored value, so GroupImage = null yields no image instead of the
        /// Souligne2 resource, and ShouldSerializeGroupImage then writes the null.
        /// </summary>
        public System.Drawing.Image GroupImage
        {
            get
            {
                return this._groupImageAssigned ? this._groupImage : global::Ralbenex.Common.WinUI.Properties.Resources.Souligne2;
            }
            set
            {
                this._groupImage = value;
                this._groupImageAssigned = true;
            }
        }
        /// <summary>
        /// True after any assignment, even one that stores the same image as the resource.
        /// </summary>
        private bool ShouldSerializeGroupImage()
        {
            return this._groupImageAssigned;
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color GroupItemsColor
        {
            get
            {
                return this._groupItemsColor;
            }
            set
            {
                this._groupItemsColor = value;
            }
        }

        /// <summary>
        /// As with DateFont, the fallback is the style's bold font, and the ShouldSerialize method
        /// below compares against that same font.
        /// </summary>
        public System.Drawing.Font GroupItemsFont
        {
            get
            {
                return this._groupItemsFont ?? Style.SecuNavFontBold;
            }
            set
            {
                this._groupItemsFont = value;
            }
        }
        private bool ShouldSerializeGroupItemsFont()
        {
            return this.GroupItemsFont != null && this.Style.SecuNavFontBold != null && this.GroupItemsFont.ToString() != this.Style.SecuNavFontBold.ToString();
        }

        /// <summary>
        /// Shared by all instances and loaded from resources once, when the class is initialized.
        /// Being internal and writable, code in this assembly can replace it, which changes
        /// ImageFond for every instance without its own image.
        /// </summary>
        internal static System.Drawing.Image _defaultImageFond = global::Ralbenex.Common.WinUI.Properties.Resources.fondBarreGauche;
        /// <summary>
        /// Unlike GroupImage and ImageLogo, this uses a null test: assigning null brings back
        /// _defaultImageFond, and ShouldSerializeImageFond then writes nothing.
        /// </summary>
        public System.Drawing.Image ImageFond
        {
            get
            {
                return this._imageFond ?? _defaultImageFond;
            }
            set
            {
                this._imageFond = value;
            }
        }
        private bool ShouldSerializeImageFond()
        {
            return this._imageFond != null;
        }

        /// <summary>
        /// Same flag rule as GroupImage: an assigned null stays null and is serialized, instead of
        /// falling back to the logo resource.
        /// </summary>
        public System.Drawing.Image ImageLogo
        {
            get
            {
                return this._imageLogoAssigned ? this._imageLogo : global::Ralbenex.Common.WinUI.Properties.Resources.logoRalbenex;
            }
            set
            {
                this._imageLogo = value;
                this._imageLogoAssigned = true;
            }
        }
        private bool ShouldSerializeImageLogo()
        {
            return this._imageLogoAssigned;
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color ItemsColor
        {
            get
            {
                return this._itemsColor;
            }
            set
            {
                this._itemsColor = value;
            }
        }

        /// <summary>
        /// This and the other fonts below fall back to the style's regular SecuNavFont, not the
        /// bold variant.
        /// </summary>
        public System.Drawing.Font ItemsFont
        {
            get
            {
                return this._itemsFont ?? Style.SecuNavFont;
            }
            set
            {
                this._itemsFont = value;
            }
        }
        /// <summary>
        /// Same text comparison as for DateFont, but against SecuNavFont, the font this getter
        /// falls back to.
        /// </summary>
        private bool ShouldSerializeItemsFont()
        {
            return this.ItemsFont != null && this.Style.SecuNavFont != null && this.ItemsFont.ToString() != this.Style.SecuNavFont.ToString();
        }


        /// <summary>
        /// The DefaultValue strings here equal the field initializers, so the designer writes a
        /// caption only after it has been edited.
        /// </summary>
        [System.ComponentModel.DefaultValue(@"Changer de périmètre")]
        public string LibelleChangementPerimetre
        {
            get
            {
                return this._libelleChangementPerimetre;
            }
            set
            {
                this._libelleChangementPerimetre = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Blue")]
        public System.Drawing.Color LibelleChangementPerimetreColor
        {
            get
            {
                return this._libelleChangementPerimetreColor;
            }
            set
            {
                this._libelleChangementPerimetreColor = value;
            }
        }


        public System.Drawing.Font LibelleChangementPerimetreFont
        {
            get
            {
                return this._libelleChangementPerimetreFont ?? Style.SecuNavFont;
            }
            set
            {
                this._libelleChangementPerimetreFont = value;
            }
        }
        private bool ShouldSerializeLibelleChangementPerimetreFont()
        {
            return this.LibelleChangementPerimetreFont != null && this.Style.SecuNavFont != null && this.LibelleChangementPerimetreFont.ToString() != this.Style.SecuNavFont.ToString();
        }



        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Blue")]
        public System.Drawing.Color LienDeconnexionColor
        {
            get
            {
                return this._lienDeconnexionColor;
            }
            set
            {
                this._lienDeconnexionColor = value;
            }
        }

        public System.Drawing.Font LienDeconnexionFont
        {
            get
            {
                return this._lienDeconnexionFont ?? Style.SecuNavFont;
            }
            set
            {
                this._lienDeconnexionFont = value;
            }
        }
        private bool ShouldSerializeLienDeconnexionFont()
        {
            return this.LienDeconnexionFont != null && this.Style.SecuNavFont != null && this.LienDeconnexionFont.ToString() != this.Style.SecuNavFont.ToString();
        }


        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color PerimetreColor
        {
            get
            {
                return this._perimetreColor;
            }
            set
            {
                this._perimetreColor = value;
            }
        }

        public System.Drawing.Font PerimetreFont
        {
            get
            {
                return this._perimetreFont ?? Style.SecuNavFont;
            }
            set
            {
                this._perimetreFont = value;
            }
        }
        private bool ShouldSerializePerimetreFont()
        {
            return this.PerimetreFont != null && this.Style.SecuNavFont != null && this.PerimetreFont.ToString() != this.Style.SecuNavFont.ToString();
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool Shadow
        {
            get
            {
                return this._shadow;
            }
            set
            {
                this._shadow = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Gray")]
        public System.Drawing.Color ShadowColor
        {
            get
            {
                return this._shadowColor;
            }
            set
            {
                this._shadowColor = value;
            }
        }

        /// <summary>
        /// Parsed as left, top, right, bottom: 9 on the left and top and 12 on the right and
        /// bottom, as in the field's new Padding(9, 9, 12, 12).
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Windows.Forms.Padding), "9, 9, 12, 12")]
        public System.Windows.Forms.Padding ShadowSize
        {
            get
            {
                return this._shadowSize;
            }
            set
            {
                this._shadowSize = value;
            }
        }


        [System.ComponentModel.DefaultValue(true)]
        public bool ShowItemToolTips
        {
            get
            {
                return this._showItemToolTips;
            }
            set
            {
                this._showItemToolTips = value;
            }
        }


        [System.ComponentModel.DefaultValue(@"Choix du périmètre")]
        public string TitreSaisieChangePerimetre
        {
            get
            {
                return this._titreSaisieChangePerimetre;
            }
            set
            {
                this._titreSaisieChangePerimetre = value;
            }
        }


        [System.ComponentModel.DefaultValue(@"Choisissez le nouveau périmètre")]
        public string TitreFenetreSaisieChangePerimetre
        {
            get
            {
                return this._titreFenetreSaisieChangePerimetre;
            }
            set
            {
                this._titreFenetreSaisieChangePerimetre = value;
            }
        }
        



        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color UtilisateurConnecteColor
        {
            get
            {
                return this._utilisateurConnecteColor;
            }
            set
            {
                this._utilisateurConnecteColor = value;
            }
        }

        public System.Drawing.Font UtilisateurConnecteFont
        {
            get
            {
                return this._utilisateurConnecteFont ?? Style.SecuNavFont;
            }
            set
            {
                this._utilisateurConnecteFont = value;
            }
        }
        private bool ShouldSerializeUtilisateurConnecteFont()
        {
            return this.UtilisateurConnecteFont != null && this.Style.SecuNavFont != null && this.UtilisateurConnecteFont.ToString() != this.Style.SecuNavFont.ToString();
        }


        #endregion Gestion du style

        #region Variables privées

        /// <summary>
        /// Null unless the second constructor was given a style; read only through the Style
        /// property.
        /// </summary>
        Style _baseStyle;

        /// <summary>
        /// Backing field for MenuStyle; null until first read, or after null is assigned.
        /// </summary>
        RalbenexContextNavigationMenuStyle _toolStripStyle;

        bool _afficherDate = true;

        bool _afficherLienDeconnexion = true;

        bool _afficherPerimetre;

        bool _afficherUtilisateurConnecte = true;

        System.Drawing.Color _backgroundColor = System.Drawing.Color.FromArgb(228, 247, 129);

        System.Drawing.Color _borderColor = System.Drawing.Color.White;

        int _borderWidth = 1;

        /// <summary>
        /// A font field left null means "use the style's font"; the getters never store the
        /// fallback back into the field.
        /// </summary>
        System.Drawing.Font _dateFont;

        System.Drawing.Color _dateColor = System.Drawing.Color.FromArgb(157, 10, 7);

        System.Drawing.Color _externalBackColor = System.Drawing.Color.White;

        System.Drawing.Color _gradientBackColor = System.Drawing.SystemColors.Control;

        System.Drawing.Image _groupImage;

        /// <summary>
        /// True after any assignment to GroupImage, null included.
        /// </summary>
        bool _groupImageAssigned;

        System.Drawing.Font _groupItemsFont;

        System.Drawing.Color _groupItemsColor = System.Drawing.Color.Black;

        System.Drawing.Image _imageFond;

        System.Drawing.Image _imageLogo;

        /// <summary>
        /// Plays the same role for ImageLogo.
        /// </summary>
        bool _imageLogoAssigned;

        System.Drawing.Font _itemsFont;

        System.Drawing.Color _itemsColor = System.Drawing.Color.Black;

        System.Drawing.Font _libelleChangementPerimetreFont;

        System.Drawing.Color _libelleChangementPerimetreColor = System.Drawing.Color.Blue;

        System.Drawing.Font _lienDeconnexionFont;

        System.Drawing.Color _lienDeconnexionColor = System.Drawing.Color.Blue;

        System.Drawing.Font _perimetreFont;

        System.Drawing.Color _perimetreColor = System.Drawing.Color.Black;

        string _libelleChangementPerimetre = "Changer de périmètre";

        bool _shadow = true;

        System.Drawing.Color _shadowColor = System.Drawing.Color.Gray;

        /// <summary>
        /// Padding is a value type, so the getter returns a copy; changing a member of the returned
        /// value does not change this field.
        /// </summary>
        System.Windows.Forms.Padding _shadowSize = new System.Windows.Forms.Padding(9, 9, 12, 12);

        bool _showItemToolTips = true;

        string _titreSaisieChangePerimetre = "Choix du périmètre";
        string _titreFenetreSaisieChangePerimetre = "Choisissez le nouveau périmètre";

        System.Drawing.Font _utilisateurConnecteFont;

        System.Drawing.Color _utilisateurConnecteColor = System.Drawing.Color.Black;

        #endregion Variables privées
    }
}
