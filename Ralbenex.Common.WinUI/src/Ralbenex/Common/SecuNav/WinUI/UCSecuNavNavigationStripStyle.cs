/*
 * Describes the look of a navigation strip with a top row of tabs and a bottom row of items:
 * colors, fonts, border and rounding, icon and hot-track switches, spacing, an optional gradient
 * image and a nested menu style. Most values are plain fields whose DefaultValue attribute matches
 * their initializer. The font and image properties instead return a fallback while their field is
 * null, and paired ShouldSerialize methods let the designer write them only when they differ from
 * that fallback. Fonts fall back to the private Style property, resolved on every read, and
 * MenuStyle is created on first read and serialized by content.
 */
namespace Ralbenex.Common.SecuNav.WinUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ralbenex.Common.WinUI;
    using Ralbenex.Common.WinUI.Properties;

    /// <summary>
    /// Classe definissant une classe de style pour les controls héritant de Ralbenex.Common.SecuNav.WinUI.UCSecuNavNavigationStrip
    /// </summary>
    /// <example> 
    /// Créer une nouvelle classe de style pour pouvoir surcharger cette classe et definir l'aspect du control
    /// </example>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UCSecuNavNavigationStripStyle
    {
        #region attributs

        /// <summary>
        /// Style given to the constructor; while null, every font fallback reads StyleManager.Style
        /// instead.
        /// </summary>
        private Style _baseStyle;
        private Color _bottomStripForeActiveColor = System.Drawing.Color.White;
        /// <summary>
        /// Starts at -1, which is also its DefaultValue, so an untouched height is not written by
        /// the designer; the setter stores any value.
        /// </summary>
        private int _bottomStripHeight = -1;
        /// <summary>
        /// Font fields stay null until assigned; their getters then substitute a font taken from
        /// Style, so null means "use the shared style".
        /// </summary>
        private Font _bottomStripForeActiveFont;
        private Color _bottomStripForeHoverColor = System.Drawing.Color.FromArgb(157, 10, 7);
        private Font _bottomStripForeHoverFont;
        private Color _bottomStripForeInactiveColor = System.Drawing.Color.White;
        private Font _bottomStripForeInactiveFont;
        private Color _fillColor = System.Drawing.Color.FromArgb(230, 115, 0);
        /// <summary>
        /// Color.Empty matches DefaultValue(typeof(Color), ""), because ColorConverter turns an
        /// empty string into Color.Empty.
        /// </summary>
        private Color _bottomColor = System.Drawing.Color.Empty;
        private Color _backColor = System.Drawing.SystemColors.Control;
        private Color _backColorTopGradient = System.Drawing.Color.Empty;
        /// <summary>
        /// While null, the ImageMask getter returns the embedded degrade resource.
        /// </summary>
        private Image _imageMask;
        private bool _useImageMask = true;
        private int _borderWidth = 2;
        private Color _borderColor = System.Drawing.Color.FromArgb(120, 55, 1);
        private Color _topInactiveItemBackColor = System.Drawing.Color.FromArgb(232, 235, 242);
        private Color _topInactiveItemBackColorGradient = System.Drawing.Color.Empty;
        private Color _topInactiveItemLineColor = System.Drawing.Color.FromArgb(165, 170, 176);
        private Color _topStripForeActiveColor = System.Drawing.Color.White;
        private Font _topStripActiveFont;
        private Color _topStripForeHoverColor = System.Drawing.Color.FromArgb(157, 10, 7);
        private Font _topStripHoverActiveFont;
        private Color _topStripActiveHoverForeColor = System.Drawing.Color.Empty;
        private Color _topStripHoverBackColor = System.Drawing.Color.Empty;
        private Color _topStripForeHoverGradientColor = System.Drawing.Color.Empty;
        private Font _topStripForeHoverFont;
        private Color _topStripForeInactiveColor = System.Drawing.Color.Black;
        private Font _topStripForeInactiveFont;
        private bool _showItemToolTips = true;
        private bool _showItemIcons = false;
        private bool _showTabIcons = false;
        private bool _roundBottomBorder = true;
        private bool _roundTopBorder = true;
        private bool _trackMenuItem = false;
        private bool _hotTrackActiveTab = true;
        private bool _selectMenuItem = false;
        /// <summary>
        /// Left at 0, which matches the DefaultValue(0) on TabSpacing.
        /// </summary>
        private int _tabSpacing;
        private int _tabLeftPadding = 7;
        /// <summary>
        /// Filled lazily by the MenuStyle getter.
        /// </summary>
        private RalbenexMenuStyle _menuStyle;

        #endregion

        #region constructeurs

        public UCSecuNavNavigationStripStyle() { }

        /// <summary>
        /// Passing null behaves like the parameterless constructor, since Style falls back when
        /// _baseStyle is null.
        /// </summary>
        public UCSecuNavNavigationStripStyle(Style baseStyle)
        {
            this._baseStyle = baseStyle;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Not cached: each read re-checks _baseStyle and otherwise asks StyleManager.Style, so an
        /// instance built without a base style follows whatever that returns at the moment of the
        /// font lookup.
        /// </summary>
        private Style Style
        {
            get
            {
                if (this._baseStyle != null)
                    return this._baseStyle;
                else
                    return StyleManager.Style;
            }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color BottomStripForeActiveColor
        {
            get { return this._bottomStripForeActiveColor; }
            set { this._bottomStripForeActiveColor = value; }
        }

        [DefaultValue(-1)]
        public int BottomStripHeight
        {
            get { return this._bottomStripHeight; }
            set { this._bottomStripHeight = value; }
        }

        /// <summary>
        /// Font properties carry no DefaultValue because their default depends on Style; the
        /// matching ShouldSerialize method decides instead.
        /// </summary>
        public Font BottomStripForeActiveFont
        {
            get
            {
                if (this._bottomStripForeActiveFont == null)
                    return this.Style.SecuNavFontBold;
                else
                    return this._bottomStripForeActiveFont;
            }
            set { this._bottomStripForeActiveFont = value; }
        }

        /// <summary>
        /// Compares through the getter, so an unset field yields SecuNavFontBold itself and the
        /// result is false. Example: after assigning a font whose ToString text differs from
        /// SecuNavFontBold, it returns true and the designer writes it; assigning a new Font whose
        /// text matches returns false and the value is dropped. It is also false whenever either
        /// font is null.
        /// </summary>
        private bool ShouldSerializeBottomStripForeActiveFont()
        {
            return this.BottomStripForeActiveFont != null &&
                this.Style.SecuNavFontBold != null &&
                this.BottomStripForeActiveFont.ToString() != this.Style.SecuNavFontBold.ToString();
        }

        /// <summary>
        /// ColorConverter reads "157, 10, 7" as red, green and blue, the same values as the
        /// FromArgb initializer.
        /// </summary>
        [DefaultValue(typeof(Color), "157, 10, 7")]
        public Color BottomStripForeHoverColor
        {
            get { return this._bottomStripForeHoverColor; }
            set { this._bottomStripForeHoverColor = value; }
        }

        /// <summary>
        /// Falls back to the regular SecuNavFont, whereas the active bottom item falls back to the
        /// bold one.
        /// </summary>
        public Font BottomStripForeHoverFont
        {
            get
            {
                if (this._bottomStripForeHoverFont == null)
                    return this.Style.SecuNavFont;
                else
                    return this._bottomStripForeHoverFont;
            }
            set { this._bottomStripForeHoverFont = value; }
        }

        private bool ShouldSerializeBottomStripForeHoverFont()
        {
            return this.BottomStripForeHoverFont != null &&
                this.Style.SecuNavFont != null &&
                this.BottomStripForeHoverFont.ToString() != this.Style.SecuNavFont.ToString();
        }

        [DefaultValue(typeof(Color), "White")]
        public Color BottomStripForeInactiveColor
        {
            get { return this._bottomStripForeInactiveColor; }
            set { this._bottomStripForeInactiveColor = value; }
        }

        public Font BottomStripForeInactiveFont
        {
            get
            {
                if (this._bottomStripForeInactiveFont == null)
                    return this.Style.SecuNavFont;
                else
                    return this._bottomStripForeInactiveFont;
            }
            set { this._bottomStripForeInactiveFont = value; }
        }

        /// <summary>
        /// Same pattern as the other bottom-strip checks: false while the field is unset, true only
        /// for a font whose text differs from SecuNavFont.
        /// </summary>
        private bool ShouldSerializeBottomStripForeInactiveFont()
        {
            return this.BottomStripForeInactiveFont != null &&
                this.Style.SecuNavFont != null &&
                this.BottomStripForeInactiveFont.ToString() != this.Style.SecuNavFont.ToString();
        }

        [Description("Couleur de fond de la barre principale")]
        [DefaultValue(typeof(Color), "230, 115, 0")]
        public Color FillColor
        {
            get { return this._fillColor; }
            set { this._fillColor = value; }
        }

        [Description("Couleur de dégradé ( de FillColor vers BottomColor )")]
        [DefaultValue(typeof(Color), "")]
        public Color BottomColor
        {
            get { return this._bottomColor; }
            set { this._bottomColor = value; }
        }

        [DefaultValue(typeof(Color), "Control")]
        [Description("Couleur d'arrière-plan la barre principale")]
        public Color BackColor
        {
            get { return this._backColor; }
            set { this._backColor = value; }
        }

        [Description("Couleur du haut de dégradé d'arrière-plan la barre principale")]
        [DefaultValue(typeof(Color), "")]
        public Color BackColorTopGradient
        {
            get { return this._backColorTopGradient; }
            set { this._backColorTopGradient = value; }
        }

        [Description("Image de fond permettant un effet dégradé.")]
        public Image ImageMask
        {
            // Never null while the resource loads: an unset or null-assigned field yields
            // Resources.degrade.
            get
            {
                if (this._imageMask == null)
                    return Ralbenex.Common.WinUI.Properties.Resources.degrade;
                else
                    return this._imageMask;
            }
            set { this._imageMask = value; }
        }

        /// <summary>
        /// Checks the field rather than the getter, so the resource fallback is never written and
        /// only an image assigned explicitly is serialized; assigning null brings the fallback
        /// back.
        /// </summary>
        private bool ShouldSerializeImageMask()
        {
            return this._imageMask != null;
        }

        [DefaultValue(true)]
        [Description("Utiliser ou non l'ImageMask")]
        public bool UseImageMask
        {
            get { return this._useImageMask; }
            set { this._useImageMask = value; }
        }

        [DefaultValue(2)]
        [Description("Largeur de la bordure")]
        public int BorderWidth
        {
            get { return this._borderWidth; }
            set { this._borderWidth = value; }
        }

        [DefaultValue(typeof(Color), "120, 55, 1")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; }
        }

        /// <summary>
        /// DisplayName only changes the label in the property grid; designer-generated code and
        /// callers still use the name TopInactiveItemBackColor.
        /// </summary>
        [DefaultValue(typeof(Color), "232, 235, 242")]
        [DisplayName("TopStripInactiveItemBackColor"), 
        Description("Obtient ou définit la couleur de fond des onglets inactifs de la partie supérieure de la barre de navigation.")]
        public Color TopInactiveItemBackColor
        {
            get { return this._topInactiveItemBackColor; }
            set { this._topInactiveItemBackColor = value; }
        }

        [DefaultValue(typeof(Color), "")]
        [DisplayName("TopStripInactiveItemBackColorGradient"), 
        Description("Obtient ou définit la couleur de dégradé des onglets inactifs de la partie supérieure de la barre de navigation.")]
        public Color TopInactiveItemBackColorGradient
        {
            get { return this._topInactiveItemBackColorGradient; }
            set { this._topInactiveItemBackColorGradient = value; }
        }

        [DisplayName("TopStripInactiveItemBorderColor")]
        [DefaultValue(typeof(Color), "165, 170, 176")]
        public Color TopInactiveItemBorderColor
        {
            // Backed by _topInactiveItemLineColor, so the field, property and grid label all carry
            // different names.
            get { return this._topInactiveItemLineColor; }
            set { this._topInactiveItemLineColor = value; }
        }

        [DefaultValue(typeof(Color), "White")]
        [DisplayName("TopStripActiveForeColor")]
        public Color TopStripForeActiveColor
        {
            get { return this._topStripForeActiveColor; }
            set { this._topStripForeActiveColor = value; }
        }

        [Description("Police du texte au survol de la souris")]
        [DisplayName("TopStripActiveFont")]
        public Font TopStripForeActiveFont
        {
            get
            {
                if (this._topStripActiveFont == null)
                    return this.Style.SecuNavFont;
                else
                    return this._topStripActiveFont;
            }
            set { this._topStripActiveFont = value; }
        }

        /// <summary>
        /// Unlike the bottom-strip checks, this reads the field directly, so an unset font returns
        /// false before Style is consulted.
        /// </summary>
        private bool ShouldSerializeTopStripForeActiveFont()
        {
            return this._topStripActiveFont != null &&
                this.Style.SecuNavFont != null &&
                this._topStripActiveFont.ToString() != this.Style.SecuNavFont.ToString();
        }

        [DefaultValue(typeof(Color), "157, 10, 7")]
        [Description("Couleur du texte au survol de la souris des onglets")]
        [DisplayName("TopStripHoverForeColor")]
        public Color TopStripForeHoverColor
        {
            get { return this._topStripForeHoverColor; }
            set { this._topStripForeHoverColor = value; }
        }

        [Description("Couleur du texte au survol de la souris de l'onglet actif")]
        [DefaultValue(typeof(Color), "")]
        public Color TopStripActiveHoverForeColor
        {
            get { return this._topStripActiveHoverForeColor; }
            set { this._topStripActiveHoverForeColor = value; }
        }

        [Description("Police du texte au survol de la souris")]
        public Font TopStripActiveHoverFont
        {
            // Two-level fallback: with _topStripHoverActiveFont and _topStripActiveFont both null,
            // TopStripForeActiveFont returns Style.SecuNavFont and so does this getter; assigning
            // only TopStripForeActiveFont therefore changes this value too.
            get
            {
                if (this._topStripHoverActiveFont == null)
                    return this.TopStripForeActiveFont;
                else
                    return this._topStripHoverActiveFont;
            }
            set { this._topStripHoverActiveFont = value; }
        }

        /// <summary>
        /// Named after the property TopStripActiveHoverFont, so the designer pairs it with that
        /// property. It compares with Equals instead of ToString().
        /// </summary>
        private bool ShouldSerializeTopStripActiveHoverFont()
        {
            // Skipping a hover font equal to the resolved active font loses nothing, because after
            // reload the getter falls back to that same active font.
            return this._topStripHoverActiveFont != null && 
                this.TopStripForeActiveFont != null && 
                !this._topStripHoverActiveFont.Equals(this.TopStripForeActiveFont);
        }

        [DefaultValue(typeof(Color), "")]
        public Color TopStripHoverBackColor
        {
            get { return this._topStripHoverBackColor; }
            set { this._topStripHoverBackColor = value; }
        }

        [DefaultValue(typeof(Color), "")]
        public Color TopStripHoverBackColorGradient
        {
            // Backed by _topStripForeHoverGradientColor even though the property speaks of a back
            // color gradient.
            get { return this._topStripForeHoverGradientColor; }
            set { this._topStripForeHoverGradientColor = value; }
        }

        [DisplayName("TopStripHoverFont")]
        public Font TopStripForeHoverFont
        {
            get
            {
                if (this._topStripForeHoverFont == null)
                    return this.Style.SecuNavFont;
                else
                    return this._topStripForeHoverFont;
            }
            set { this._topStripForeHoverFont = value; }
        }

        private bool ShouldSerializeTopStripForeHoverFont()
        {
            // Goes through the getter, so an unset field resolves to SecuNavFont itself and
            // compares equal, giving false.
            return this.TopStripForeHoverFont != null &&
                this.Style.SecuNavFont != null &&
                this.TopStripForeHoverFont.ToString() != this.Style.SecuNavFont.ToString();
        }

        [DisplayName("TopStripInactiveForeColor")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TopStripForeInactiveColor
        {
            get { return this._topStripForeInactiveColor; }
            set { this._topStripForeInactiveColor = value; }
        }

        [DisplayName("TopStripInactiveFont")]
        public Font TopStripForeInactiveFont
        {
            get
            {
                if (this._topStripForeInactiveFont == null)
                    return this.Style.SecuNavFont;
                else
                    return this._topStripForeInactiveFont;
            }
            set { this._topStripForeInactiveFont = value; }
        }

        private bool ShouldSerializeTopStripForeInactiveFont()
        {
            // False while the field is unset; true only for an assigned font whose ToString text
            // differs from SecuNavFont.
            return this.TopStripForeInactiveFont != null &&
                this.Style.SecuNavFont != null &&
                this.TopStripForeInactiveFont.ToString() != this.Style.SecuNavFont.ToString();
        }

        [DefaultValue(true)]
        public bool ShowItemToolTips
        {
            get { return this._showItemToolTips; }
            set { this._showItemToolTips = value; }
        }

        [Description("Indique si l'on doit afficher les icones 'SecuNav' des elements"), DefaultValue(false)]
        public bool ShowIcons
        {
            // Backed by _showItemIcons; the property name leaves out "Item".
            get { return this._showItemIcons; }
            set { this._showItemIcons = value; }
        }

        [Description("Indique si l'on doit afficher les icones 'SecuNav' des onglets du haut"), DefaultValue(false)]
        public bool ShowTabIcons
        {
            get { return this._showTabIcons; }
            set { this._showTabIcons = value; }
        }

        [Description("Indique si l'on doit afficher un cadre arrondi sur la partie basse"), DefaultValue(true)]
        public bool RoundBottomBorder
        {
            get { return this._roundBottomBorder; }
            set { this._roundBottomBorder = value; }
        }

        [Description("Indique si l'on doit afficher un cadre arrondi sur la partie haute"), DefaultValue(true)]
        public bool RoundTopBorder
        {
            get { return this._roundTopBorder; }
            set { this._roundTopBorder = value; }
        }

        [Description("Indique si le survol de la souris encadre un element de la barre du bas"), DefaultValue(false)]
        public bool HotTrack
        {
            // Backed by _trackMenuItem, so the field and property names differ.
            get { return this._trackMenuItem; }
            set { this._trackMenuItem = value; }
        }

        [Description("Définit si l'onglet actif est concerné par les changement de couleurs/polices du HotTrack"), DefaultValue(true)] 
        public bool HotTrackActiveTab
        {
            get { return this._hotTrackActiveTab; }
            set { this._hotTrackActiveTab = value; }
        }

        [Description("Indique si l'element actif de la barre du bas doit etre encadré"), DefaultValue(false)]
        public bool SelectActiveItem
        {
            // Backed by _selectMenuItem, so the field and property names differ.
            get { return this._selectMenuItem; }
            set { this._selectMenuItem = value; }
        }

        [Description("Indique l'espace en pixels entre chaque onglet"), DefaultValue(0)]
        public int TabSpacing
        {
            get { return this._tabSpacing; }
            set { this._tabSpacing = value; }
        }

        [DefaultValue(7)]
        [Description("Espace à gauche avant le premier onglet")]
        public int TabLeftPadding
        {
            get { return this._tabLeftPadding; }
            set { this._tabLeftPadding = value; }
        }

        /// <summary>
        /// Content visibility makes the designer write the nested style's own properties into the
        /// existing instance instead of assigning a new object to this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexMenuStyle MenuStyle
        {
            get
            {
                // The first read creates and keeps a RalbenexMenuStyle built with false, so this
                // getter never returns null; assigning null makes the next read create a fresh
                // one.
                if (this._menuStyle == null)
                    this._menuStyle = new RalbenexMenuStyle(false);
                return this._menuStyle;
            }
            set { this._menuStyle = value; }
        }

        private bool ShouldSerializeMenuStyle()
        {
            // Checks the field, so a menu style never read or assigned is skipped without creating
            // one; otherwise the decision is left to the menu style's ShouldSerializeThis.
            return this._menuStyle != null && this._menuStyle.ShouldSerializeThis();
        }

        #endregion
    }
}
