namespace Ralbenex.Common.WinUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Ralbenex.Common.WinUI.Enumerations;
    using Ralbenex.Common.WinUI.Properties;
    using System.ComponentModel;

    /// <summary>
    /// Représente une collection des styles pour le control RalbenexAdvancedTabControl.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexAdvancedTabControlStyle
	{
		#region Membres

        /// <summary>
        /// Each field initializer must match the DefaultValue attribute on its property. If the two
        /// disagree, the designer either writes values needlessly or drops a value the user
        /// actually chose.
        /// </summary>
        private bool _allowTabClosing = true;

        /// <summary>
        /// This matches DefaultValue "AppWorkspace" on BackgroundColor.
        /// </summary>
        private Color _backgroundColor = SystemColors.AppWorkspace;
		private Style _baseStyle;
        /// <summary>
        /// Unset colors stay Color.Empty, which is what the DefaultValue "" attributes on the
        /// border and tab page colors stand for.
        /// </summary>
        private Color _activeBorderColor;
        private Font _activeFont;
        private TabAlignment _alignment;
        private TabAppearance _appearance;
        private bool _constantTab;
        private int _constantTabSize = 100;
        private TabDrawMode _drawMode;
        /// <summary>
        /// Changing any of these RGB initializers requires the same change to the matching
        /// DefaultValue string, for example "239, 247, 253".
        /// </summary>
        private Color _firstActiveColor = Color.FromArgb(239, 247, 253);
        private Color _firstInactiveColor = Color.FromArgb(191, 211, 237);
        private Font _font;
        private bool _hotTrack = true;
        private Color _hoverTabFirstBackColor = Color.BlueViolet;
        private Font _hoverTabFont;
        private Color _hoverTabLastBackColor = Color.BlueViolet;
        private Color _hoverTabTextColor = Color.Black;
        private Image _imageTabClose;
        private Image _imageCloseHover;
        private Color _inactiveBorderColor;
        private Font _inactiveFont;
        private Color _lastActiveColor = Color.FromArgb(191, 211, 237);
        private Color _lastInactiveColor = Color.FromArgb(191, 211, 237);
        private Padding _margin;
        private int _nbTabMax = 100;
        private int _nbTabMin;
        private bool _newTab;
        private Image _newTabIcon;
        /// <summary>
        /// This starts mirrored, matching DefaultValue "Yes" below.
        /// </summary>
        private RightToLeft _rightToLeft = RightToLeft.Yes;
        private bool _rightToLeftLayout = true;
        private Color _shadowActiveTabColor = Color.FromArgb(191, 211, 237);
        private bool _shadowActiveTab;
        private int _shadowSize = 1;
        private bool _showIcon = true;
        private bool _showToolTips = true;
        private int _tabCornerSize;
        private CornerStyle _tabCornerStyle;
        private GradientDirection _tabGradientDirection;
        private bool _tabGradiented;
        private int _tabHeight;
        private Color _tabPageBackColor;
        private int _tabSpacing;
        private TabStyle _tabStyle = TabStyle.IndexedLeft;
        private ContentAlignment _textAlignment = ContentAlignment.MiddleCenter;
        private Color _textColor = Color.Red;

		#endregion membres Prives

		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="RalbenexAdvancedTabControlStyle"/>.
		/// </summary>
		public RalbenexAdvancedTabControlStyle()
		{
		}
		/// <summary>
		/// The given style becomes the fallback for every font left unset. Passing null behaves
		/// like the parameterless constructor and falls back to StyleManager.Style.
		/// </summary>
		public RalbenexAdvancedTabControlStyle(Style baseStyle)
		{
			_baseStyle = baseStyle;
		}
		#endregion Constructeurs

		#region Proprietes

		/// <summary>
		/// Every font getter resolves its fallback here, on each read rather than once at
		/// construction. A style that was passed in always wins; otherwise the shared
		/// StyleManager.Style is used, so later changes to the shared style reach every unset font.
		/// </summary>
		private Style Style
		{
			get
			{
				if(_baseStyle != null)
					return _baseStyle;
                return StyleManager.Style;
			}
		}
		/// <summary>
		/// Obtient ou définit la couleur de bordure pour les onglets en surbrillance.
		/// </summary>
		/// <returns>
		/// La couleur de bordure.
		/// </returns>
		[DefaultValue(typeof(Color),"")]
		public Color ActiveBorderColor
		{
            get
            {
                return _activeBorderColor;
            }
            set
            {
                _activeBorderColor = value;
            }
		}
		/// <summary>
		/// Obtient ou définit la police utilisée pour afficher les onglets actifs.
		/// </summary>
		/// <returns>
		/// Font qui représente la police.
		/// </returns>
		public Font ActiveFont
		{
            get
            {
                // Null means "not set": the getter then returns the fallback font, and assigning
                // null reverts to it. The getter never returns null unless the fallback font is
                // also null.
                if (_activeFont == null)
                {
                    // With no explicit font, the active tabs use the style's normal font.
                    return this.Style.FontsNormal;
                }
                else
                {
                    return _activeFont;
                }
            }
            set
            {
                _activeFont = value;
            }
		}

        private bool ShouldSerializeActiveFont()
        {
            // The designer writes the font only when it differs from the fallback font. Fonts are
            // compared by their ToString text (name, size, style, unit), not by reference, so an
            // equal but separate Font instance is not persisted. If the fallback font is null,
            // nothing is written, even for a custom font.
            return ActiveFont != null && this.Style.FontsNormal != null && ActiveFont.ToString() != this.Style.FontsNormal.ToString();
        }

		/// <summary>
		/// Obtient ou définit l'endroit où les onglets se trouvent.
		/// </summary>
		/// <returns>
		/// Valeur de type <see cref="T:System.Windows.Forms.TabAlignment"/> qui spécifie l'endroit où les onglets se trouvent. La valeur par défaut est Top.
		/// </returns>
		[DefaultValue(typeof(TabAlignment), "Top")]
		public TabAlignment Alignment
		{
            get
            {
                return _alignment;
            }
            set
            {
                _alignment = value;
            }
		}

        [DefaultValue(true)]
        public bool AllowTabClosing
        {
            get
            {
                return _allowTabClosing;
            }
            set
            {
                _allowTabClosing = value;
            }
        }
		/// <summary>
		/// Obtient ou définit une valeur indiquant si les onglets sont affichés normalement, sous forme de boutons ou à plat.
		/// </summary>
		/// <returns>
		/// Valeur de type TabAppearance qui spécifie si les onglets sont affichés normalement, sous forme de boutons ou à plat. La valeur par défaut est Normal.
		/// </returns>
		[DefaultValue(typeof(TabAppearance),"Normal")]
		public TabAppearance Appearance
		{
            get
            {
                return _appearance;
            }
            set
            {
                _appearance = value;
            }
		}
		/// <summary>
		/// Returns or sets the background color.
		/// </summary>
		[DefaultValue(typeof(Color), "AppWorkspace")]
		public Color BackgroundColor 
		{
			get{ return _backgroundColor; }
			set { _backgroundColor = value; }
		}

        /// <summary>
		/// Obtient ou définit une valeur indiquant si les languettes ont une largeur constante.
		/// </summary>
		/// <returns>
		/// Valeur de type Boolean qui spécifie si les languettes ont une largeur constante. La valeur par défaut est false.
		/// </returns>
		[DefaultValue(false)]
		public bool ConstantTab
		{
			get
			{
				return _constantTab; 
			}
            set
            {
                _constantTab = value; 
            }
		}
		/// <summary>
		/// Obtient ou définit la largeur constante des languettes.
		/// </summary>
		/// <returns>
		/// Valeur de type Int32 qui spécifie la largeur constante des languettes. la valeur par défaut est 100
		/// </returns>
		[DefaultValue(100)]
		public int ConstantTabSize
		{
			get
			{
				return _constantTabSize; 
			}
            set
            {
                _constantTabSize = value; 
            }
		}
		/// <summary>
		/// Obtient ou définit une valeur indiquant si les éléments individuels du contrôle sont dessinés par le système ou par le contrôle.
		/// </summary>
		/// <returns>
		/// Valeur de type <see cref="T:System.Windows.Forms.TabDrawMode"/> qui indique si les éléments individuels du contrôle sont dessinés par le système ou par l'utilisateur.
		/// </returns>
		[DefaultValue(typeof(TabDrawMode),"Normal")]
		public TabDrawMode DrawMode
		{
            get
            {
                return _drawMode;
            }
            set
            {
                _drawMode = value;
            }
		}
        [DefaultValue(typeof(Color), "239, 247, 253")]
        public Color FirstActiveColor
        {
            get { return _firstActiveColor; }
            set { _firstActiveColor = value; }
        }

        [DefaultValue(typeof(Color), "191, 211, 237")]
        public Color FirstInactiveColor
        {
            get { return _firstInactiveColor; }
            set { _firstInactiveColor = value; }
        }
		/// <summary>
		/// Obtient ou définit la police utilisée pour afficher les onglets du contrôle.
		/// </summary>
		/// <returns>
		/// Font qui représente la police.
		/// </returns>
		public Font Font
		{
            get
            {
                if (_font == null)
                {
                    // With no explicit font, the control font falls back to the style's normal
                    // font.
                    return this.Style.FontsNormal;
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

        private bool ShouldSerializeFont()
        {
            // Same rule as ActiveFont: a font whose text matches the fallback font is not written,
            // so the form keeps following the shared style.
            return Font != null && this.Style.FontsNormal != null && Font.ToString() != this.Style.FontsNormal.ToString();
        }
		/// <summary>
		/// Obtient ou définit une valeur indiquant si les onglets changent d'apparence lorsqu'ils passent sous le pointeur de la souris.
		/// </summary>
		/// <returns>
		/// Valeur de type Boolean indiquant si un onglet change d'apparence lorsqu'il passe sous le pointeur de la souris. La valeur par défaut est true.
		/// </returns>
		[DefaultValue(true)]
		public bool HotTrack
		{
			get
			{
				return _hotTrack; 
			}
            set
            {
                _hotTrack = value; 
            }
		}
        [DefaultValue(typeof(Color), "BlueViolet")]
        public Color HoverTabFirstBackColor
        {
            get { return _hoverTabFirstBackColor; }
            set { _hoverTabFirstBackColor = value; }
        }
		/// <summary>
		/// Obtient ou définit la police utilisée pour afficher les onglets survolés.
		/// </summary>
		/// <returns>
		/// Font qui représente la police.
		/// </returns>
		public Font HoverTabFont
		{
            get
            {
                if (_hoverTabFont == null)
                {
                    // With no explicit font, the hovered tab uses the style's normal font.
                    return this.Style.FontsNormal;
                }
                else
                {
                    return _hoverTabFont;
                }
            }
            set
            {
                _hoverTabFont = value;
            }
		}

        private bool ShouldSerializeHoverTabFont()
        {
            // Same rule as ActiveFont: an equal fallback font or a null fallback font means
            // nothing is written.
            return HoverTabFont != null && this.Style.FontsNormal != null && HoverTabFont.ToString() != this.Style.FontsNormal.ToString();
        }
        [DefaultValue(typeof(Color), "BlueViolet")]
        public Color HoverTabLastBackColor
        {
            get { return _hoverTabLastBackColor; }
            set { _hoverTabLastBackColor = value; }
        }
        [DefaultValue(typeof(Color), "Black")]
        public Color HoverTabTextColor
        {
            get { return _hoverTabTextColor; }
            set { _hoverTabTextColor = value; }
        }
		/// <summary>
		/// Obtient ou définit l'image affichée sur le bouton pour fermer l'onglet.
		/// </summary>
		/// <returns>
		/// Image qui représente l'image affichée sur le bouton pour fermer l'onglet.
		/// </returns>
		public Image ImageTabClose
		{
            get
            {
                if (_imageTabClose == null)
                {
                    // With no image assigned, the embedded close resource is returned, so the
                    // getter never yields null.
                    return Resources.close;
                }
                else
                {
                    return _imageTabClose;
                }
            }
            set
            {
                _imageTabClose = value;
            }
		}

        private bool ShouldSerializeImageTabClose()
        {
            // This checks the field, not the getter, because the getter never returns null. Only
            // an image the user assigned is written; the built-in resource is not.
            return _imageTabClose != null;
        }

        public Image ImageTabCloseHover
        {
            get
            {
                if (_imageCloseHover == null)
                {
                    // With no image assigned, the embedded highlight resource is returned.
                    return Resources.close_highlight;
                }
                else
                {
                    return _imageCloseHover;
                }
            }
            set
            {
                _imageCloseHover = value;
            }
        }

        private bool ShouldSerializeImageTabCloseHover()
        {
            // This checks the field, not the getter, so the built-in highlight resource is never
            // written to designer code.
            return _imageCloseHover != null;
        }

		/// <summary>
		/// Obtient ou définit la couleur de bordure pour les onglets qui ne sont pas mis en surbrillance.
		/// </summary>
		/// <returns>
		/// La couleur de bordure.
		/// </returns>
		[DefaultValue(typeof(Color),"")]
		public Color InactiveBorderColor
		{
            get
            {
                return _inactiveBorderColor;
            }
            set
            {
                _inactiveBorderColor = value;
            }
		}
		/// <summary>
		/// Obtient ou définit la police utilisée pour afficher les onglets qui ne sont pas mis en surbrillance.
		/// </summary>
		/// <returns>
		/// Font qui représente la police.
		/// </returns>
		public Font InactiveFont
		{
            get
            {
                if (_inactiveFont == null)
                {
                    // With no explicit font, the inactive tabs use the same normal font as the
                    // active tabs.
                    return this.Style.FontsNormal;
                }
                else
                {
                    return _inactiveFont;
                }
            }
            set
            {
                _inactiveFont = value;
            }
		}

        private bool ShouldSerializeInactiveFont()
        {
            // Same rule as ActiveFont: an equal fallback font or a null fallback font means
            // nothing is written.
            return InactiveFont != null && this.Style.FontsNormal != null && InactiveFont.ToString() != this.Style.FontsNormal.ToString();
        }
        [DefaultValue(typeof(Color), "191, 211, 237")]
        public Color LastActiveColor
        {
            get { return _lastActiveColor; }
            set { _lastActiveColor = value; }
        }
        [DefaultValue(typeof(Color), "191, 211, 237")]
        public Color LastInactiveColor
        {
            get { return _lastInactiveColor; }
            set { _lastInactiveColor = value; }
        }
		/// <summary>
		/// Obtient ou définit la marge des onglets.
		/// </summary>
		/// <returns>
		/// Valeur de type <see cref="T:System.Windows.Forms.Padding"/> qui spécifie la marge des onglets.
		/// </returns>
		public Padding Margin
		{
            get
            {
                return _margin;
            }
            set
            {
                _margin = value;
            }
		}

        private bool ShouldSerializeMargin()
        {
            // Padding has no DefaultValue attribute here, so this method decides serialization
            // instead. A margin of 0 on all sides counts as the default and is not written.
            return _margin != new Padding(0);
        }
		/// <summary>
		/// Obtient ou définit le nombre maximal de languettes autorisées dans le résultat.
		/// </summary>
		/// <returns>
		/// Valeur de type Int32 qui représente le nombre maximal de languettes autorisées. La valeur par défaut est 100.
		/// </returns>
		[DefaultValue(100)]
		public int NbTabMax
		{
			get
			{
				return _nbTabMax; 
			}
            set
            {
                _nbTabMax = value; 
            }
		}
		/// <summary>
		/// Obtient ou définit le nombre minimal de languettes autorisées dans le résultat.
		/// </summary>
		/// <returns>
		/// Valeur de type Int32 qui représente le nombre minimal de languettes autorisées. La valeur par défaut est 0.
		/// </returns>
		[DefaultValue(0)]
		public int NbTabMin
		{
			get
			{
				return _nbTabMin; 
			}
            set
            {
                _nbTabMin = value; 
            }
		}
        /// <summary>
        /// Obtient ou définit une valeur indiquant si une nouvelle tabPage sera visible ou pas.
        /// </summary>
        /// <returns>
        /// Valeur de type Boolean indiquant si une nouvelle tabPage est visible. La valeur par défaut est false.
        /// </returns>
        [DefaultValue(false)]
        public bool NewTab
        {
            get
            {
                return _newTab;
            }
            set
            {
                _newTab = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'image affichée sur le nouvelle tab page.
        /// </summary>
        /// <returns>
        /// Image qui représente l'image affichée sur le nouvelle tabPage.
        /// </returns>
        public Image NewTabIcon
        {
            get
            {
                if (_newTabIcon == null)
                {
                    // Icon.ToBitmap creates a new Bitmap on every read while no icon is set.
                    // Callers that read this repeatedly therefore receive distinct images.
                    return Resources.AddSession.ToBitmap();
                }
                else
                {
                    return _newTabIcon;
                }
            }
            set
            {
                _newTabIcon = value;
            }
        }

        private bool ShouldSerializeNewTabIcon()
        {
            // Only an assigned icon is persisted. The resource fallback is rebuilt on each read
            // and is never written.
            return _newTabIcon != null;
        }
		/// <summary>
		/// Obtient ou définit une valeur indiquant si un contrôle est mis en miroir.
		/// </summary>
		/// <returns>
		/// Valeur de type <see cref="T:System.Windows.Forms.RightToLeft"/> qui indique si un contrôle est mis en miroir.
		/// </returns>
		[DefaultValue(typeof(RightToLeft),"Yes")]
		public RightToLeft RightToLeft
		{
			get
			{
				return _rightToLeft; 
			}
            set
            {
                _rightToLeft = value; 
            }
		}
        [DefaultValue(true)]
        public bool RightToLeftLayout
        {
            get
            {
                return _rightToLeftLayout;
            }
            set
            {
                _rightToLeftLayout = value;
            }
        }
        /// <summary>
        /// Obtient ou définit une valeur indiquant si l'onglet actif est dessiné avec une ombre.
        /// </summary>
        /// <returns>
        /// Valeur de type Boolean indiquant si l'onglet actif est dessiné avec une ombre. La valeur par défaut est false.
        /// </returns>
        [DefaultValue(false)]
        public bool ShadowActiveTab
        {
            get
            {
                return _shadowActiveTab;
            }
            set
            {
                _shadowActiveTab = value;
            }
        }
        [DefaultValue(typeof(Color), "191, 211, 237")]
        public Color ShadowActiveTabColor
        {
            get { return _shadowActiveTabColor; }
            set { _shadowActiveTabColor = value; }
        }
        /// <summary>
        /// This matches the initializer of _shadowSize, which is 1.
        /// </summary>
        [DefaultValue(1)]
        public int ShadowSize
        {
            get { return _shadowSize; }
            set { _shadowSize = value; }
        }
        [DefaultValue(true)]
        public bool ShowIcon
        {
            get { return _showIcon; }
            set
            {
                _showIcon = value;
            }
        }
        [DefaultValue(true)]
        public bool ShowToolTips
        {
            get
            {
                return _showToolTips;
            }
            set
            {
                _showToolTips = value;
            }
        }

		/// <summary>
		/// Obtient ou définit la taille des coins des onglets.
		/// </summary>
		/// <returns>
		/// Valeur de type Int32 qui spécifie la taille des coins des onglets.
		/// </returns>
		[DefaultValue(0)]
		public int TabCornerSize
		{
			get
			{
				return _tabCornerSize; 
			}
            set
            {
                _tabCornerSize = value; 
            }
		}
        /// <summary>
        /// This relies on the field's default enum value being AngleDroit, because the field has no
        /// initializer.
        /// </summary>
        [DefaultValue(typeof(CornerStyle), "AngleDroit")]
        public CornerStyle TabCornerStyle
        {
            get { return _tabCornerStyle; }
            set { _tabCornerStyle = value; }
        }
        /// <summary>
        /// This relies on the field's default enum value being Horizontal, because the field has no
        /// initializer.
        /// </summary>
        [DefaultValue(typeof(GradientDirection), "Horizontal")]
        public GradientDirection TabGradientDirection
        {
            get { return _tabGradientDirection; }
            set { _tabGradientDirection = value; }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si les onglets sont dessinés avec un dégradé.
		/// </summary>
		/// <returns>
		/// Valeur de type Boolean indiquant si les onglets sont dessinés avec un dégradé. La valeur par défaut est false.
		/// </returns>
		[DefaultValue(false)]
		public bool TabGradiented
		{
			get
			{
				return _tabGradiented; 
			}
            set
            {
                _tabGradiented = value; 
            }
		}
		/// <summary>
		/// Obtient ou définit la hauteur des onglets.
		/// </summary>
		/// <returns>
		/// Valeur de type Int32 qui spécifie la hauteur des onglets, en pixels.
		/// </returns>
		[DefaultValue(0)]
		public int TabHeight
		{
			get
			{
				return _tabHeight; 
			}
            set
            {
                _tabHeight = value; 
            }
		}

        [DefaultValue(typeof(Color), "")]
        public Color TabPageBackColor
        {
            get
            {
                return _tabPageBackColor;
            }
            set
            {
                _tabPageBackColor = value;
            }
        }
		/// <summary>
		/// Obtient ou définit l'espacement entre les onglets.
		/// </summary>
		/// <returns>
		/// Valeur de type Int32 qui spécifie l'espacement entre les onglets.
		/// </returns>
		[DefaultValue(0)]
		public int TabSpacing
		{
            get
            {
                return _tabSpacing;
            }
            set
            {
                _tabSpacing = value;
            }
		}
        /// <summary>
        /// This matches the field initializer TabStyle.IndexedLeft.
        /// </summary>
        [DefaultValue(typeof(TabStyle), "IndexedLeft")]
        public TabStyle TabStyle
        {
            get { return _tabStyle; }
            set { _tabStyle = value; }
        }

        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        public ContentAlignment TextAlignment
        {
            get
            {
                return _textAlignment;
            }
            set
            {
                _textAlignment = value;
            }
        }
        /// <summary>
        /// This matches the initializer of _textColor, which is Red.
        /// </summary>
        [DefaultValue(typeof(Color), "Red")]
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        #endregion Proprietes
	}
}
