using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Enumerations;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Panel dans lequel il est possible de définir une bordure arrondie et remplie et d'afficher une image et du texte dans les angles haut gauche, haut droit et au centre.
    /// </summary>
    public class RalbenexPanel : Panel
    {
        #region Constructors & SupportClasses et methods

        /// <summary>
        /// Initializes a new instance of the <b>RalbenexPanel</b> class
        /// </summary>
        public RalbenexPanel() : base()
        {
            this.InitializeComponent();

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.InitializeDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the <b>RalbenexPanel</b> class
        /// </summary>
        public RalbenexPanel(IContainer Container)
            : base()
        {
            this.InitializeComponent();

            components = Container;
            this._componentsExternes = true;
            Container.Add(this);

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.InitializeDefaultValues();
        }
        
        /// <summary>
        /// Indique si le panel utilise le support des styles
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        public bool _SupportStyles
        {
            get { return this.SupportStyles; }
            set { this.SupportStyles = value; }
        }

        /// <summary>
        /// Active (<b>true</b>) ou désactive (<b>false</b>) la notification des changements de style.<br/>
        /// Cette désactivation est utile pour améliorer les performances dans le cas où il sait d'avance qu'il n'utiliseera pas le support des styles.
        /// </summary>
        /// <param name="value"><b>True</b>=activer les notifications sur les thèmes - <b>False</b>=désactiver les notifications des thèmes</param>
        public void EnableStyleNotifications(bool value)
        {
            // Only the field is set: no default style is pinned and nothing is reset, unlike the
            // SupportStyles setter.
            _supportStyles = value;
        }

        /// <summary>
        /// Active ou désactive le support des styles
        /// </summary>
        [Category("Appearance")]
        [Description("Active ou désactive le support des Styles")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        public bool SupportStyles
        {
            get { return this._supportStyles; }
            set {
                if (this._supportStyles != value) {
                    this._supportStyles = value;
                    if (this._supportStyles) {
                        this._defaultStyle = null;
                    } else {
                        // Turning themes off pins a fixed style built from a new Style, so Style
                        // stops following StyleManager; turning them on clears it.
                        this._defaultStyle = new RalbenexPanelStyle(new Style());
                    }
                    // Every property is reset to the new source style, so any customised values
                    // are lost when SupportStyles changes.
                    this.InitializeDefaultValues();
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The theme is applied once the handle exists, and the handler is added here and
            // removed in OnHandleDestroyed so a destroyed panel no longer listens to the shared
            // StyleManager.
            this.ApplyCurrentStyle();
            StyleManager.StyleChanged += this.OnStyleChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            StyleManager.StyleChanged -= this.OnStyleChanged;
            base.OnHandleDestroyed(e);
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            this.ApplyCurrentStyle();
            this.Invalidate();
        }

        /// <summary>
        /// Initialise les valeurs par défaut.<br/>
        /// Surchargez cette méthode si vous avez besoin d'ajouter des valeurs par défaut à un panel hérité de la classe <b>RalbenexPanel</b>.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            // The previous theme is captured before the resets so a later ApplyCurrentStyle can
            // compare against it.
            this._previousStyle = this.Style;           
            this.ResetAngleSize();
            this.ResetAngleStyle();
            this.ResetBackColorGradientColor1();
            this.ResetBackColorGradientColor2();
            this.ResetBackColorGradientDirection();
            this.ResetBorderColor();
            this.ResetBorderWidth();
            this.ResetImage();
            this.ResetShadowColor();
            this.ResetShadowOffset();
            this.ResetShadowSize();
            this.ResetTextAlignment();
            this.ResetTextColor();
            this.ResetTextFont();
            this.ResetTextOffset();
        }

        /// <summary>
        /// Applique les thèmes en cours
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            if (!this.SupportStyles) {
                return;
            }
            
            // At design time the themes are not applied, so the values set in the designer stay as
            // they are.
            if (Helpers.WinUIHelper.DesignMode) {
                return;
            }

            // A property that still has the previous theme's value was never customised, so it
            // follows the new theme; a value that differs from the old theme is kept as a user
            // override.
            if (this.TextFont.Equals(this._previousStyle.TextFont)) {
                this.ResetTextFont();
            }
            if (this.AngleSize == this._previousStyle.AngleSize) {
                this.ResetAngleSize();
            }
            if (this.AngleStyle == this._previousStyle.AngleStyle) {
                this.ResetAngleStyle();
            }
            if (this.BackColorGradientColor1 == this._previousStyle.BackColorGradientColor1) {
                this.ResetBackColorGradientColor1();
            }
            if (this.BackColorGradientColor2 == this._previousStyle.BackColorGradientColor2) {
                this.ResetBackColorGradientColor2();
            }
            if (this.BackColorGradientDirection == this._previousStyle.BackColorGradientDirection) {
                this.ResetBackColorGradientDirection();
            }
            if (this.BorderColor == this._previousStyle.BorderColor) {
                this.ResetBorderColor();
            }
            if (this.BorderWidth == this._previousStyle.BorderWidth) {
                this.ResetBorderWidth();
            }
            if (this.Image == this._previousStyle.Image) {
                this.ResetImage();
            }
            if (this.ShadowColor == this._previousStyle.ShadowColor) {
                this.ResetShadowColor();
            }
            if (this.ShadowOffset == this._previousStyle.ShadowOffset) {
                this.ResetShadowOffset();
            }
            if (this.ShadowSize == this._previousStyle.ShadowSize) {
                this.ResetShadowSize();
            }
            if (this.TextAlignment == this._previousStyle.TextAlignment) {
                this.ResetTextAlignment();
            }
            if (this.TextColor == this._previousStyle.TextColor) {
                this.ResetTextColor();
            }
            if (this.TextOffset == this._previousStyle.TextOffset) {
                this.ResetTextOffset();
            }

            // The current theme is remembered so the next switch can again tell themed values from
            // overridden ones.
            this._previousStyle = this.Style;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit la taille des angles.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la taille des angles.")]
        public int AngleSize
        {
            get { return this._angleSize; }
            set {
                if (value != this._angleSize) {
                    this._texteImagePositionnés = false;
                    this._angleSize = value;
                    this.InvalidateContours(); 
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeAngleSize()
        {
            return (this.AngleSize != this.Style.AngleSize);
        }
        /// <summary>
        /// Restaure la taille des angles au thème par défaut.
        /// </summary>
        protected void ResetAngleSize()
        {
            this.AngleSize = this.Style.AngleSize;
        }

        /// <summary>
        /// Obtient la taille des angles en tenant compte du style d'angle.
        /// </summary>
        private int EffectiveAngleSize
        {
            get {
                // Square corners take no room, so the text and border gaps do not move in by the
                // corner size.
                if (this.AngleStyle == CornerStyle.AngleDroit) {
                    return 0;
                }
                return this.AngleSize;
            }
        }

        /// <summary>
        /// Obtient ou définit le style des angles.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit le style des angles.")]
        public CornerStyle AngleStyle
        {
            get { return this._angleStyle; }
            set {
                if (value != this._angleStyle) {
                    this._texteImagePositionnés = false;
                    this._angleStyle = value;
                    this.InvalidateContours(); 
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeAngleStyle()
        {
            return (this.AngleStyle != this.Style.AngleStyle);
        }
        /// <summary>
        /// Restaure le style des angles au thème par défaut.
        /// </summary>
        protected void ResetAngleStyle()
        {
            this.AngleStyle = this.Style.AngleStyle;
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond (dans le cas d'une couleur unie).
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur de fond (dans le cas d'une couleur unie).")]
        [Browsable(false)]
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set {
                if (base.BackColor != value) {
                    // Changing BackColor clears the cached container colour, so the next paint
                    // looks it up again.
                    this._backgroundColor = Color.Empty;
                    base.BackColor = value;
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeBackColor()
        {
            // BackColor is never serialised, because the gradient colour setters derive it.
            return false;
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond de départ (dans le cas d'une couleur dégradée).
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la couleur de fond de départ (dans le cas d'une couleur dégradée).")]
        public Color BackColorGradientColor1
        {
            get { return this._backColorGradientColor1; }
            set {
                if (value != this._backColorGradientColor1) {
                    this._backColorGradientColor1 = value;
                    // When both gradient colours are equal, the control's BackColor becomes that
                    // colour; otherwise it is set to Transparent. An Empty value leaves BackColor
                    // unchanged.
                    if (value != Color.Empty) {
                        if (value == this._backColorGradientColor2) {
                            base.BackColor = value;
                        } else {
                            base.BackColor = Color.Transparent;
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeBackColorGradientColor1()
        {
            // Empty gradient colours are never serialised.
            return (this.BackColorGradientColor1 != this.Style.BackColorGradientColor1 && this.BackColorGradientColor1 != Color.Empty);
        }
        /// <summary>
        /// Restaure la couleur de départ du dégradé de la couleur de fond au thème par défaut.
        /// </summary>
        protected void ResetBackColorGradientColor1()
        {
            this.BackColorGradientColor1 = this.Style.BackColorGradientColor1;
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond d'arrivée (dans le cas d'une couleur dégradée).
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la couleur de fond d'arrivée (dans le cas d'une couleur dégradée).")]
        public Color BackColorGradientColor2
        {
            get { return this._backColorGradientColor2; }
            set {
                if (this._backColorGradientColor2 != value) {
                    this._backColorGradientColor2 = value;
                    if (value != Color.Empty) {
                        if (value == this._backColorGradientColor1) {
                            base.BackColor = value;
                        } else {
                            base.BackColor = Color.Transparent;
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeBackColorGradientColor2()
        {
            return (this.BackColorGradientColor2 != this.Style.BackColorGradientColor2 && this.BackColorGradientColor2 != Color.Empty);
        }
		/// <summary>
        /// Restaure la couleur d'arrivée du dégradé de la couleur de fond au thème par défaut.
        /// </summary>
        protected void ResetBackColorGradientColor2()
        {
            this.BackColorGradientColor2 = this.Style.BackColorGradientColor2;
        }

        /// <summary>
        /// Obtient ou définit la direction du dégradé de la couleur de fond.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la direction du dégradé de la couleur de fond.")]
        public GradientDirection BackColorGradientDirection
        {
            get { return this._backColorGradientDirection; }
            set {
                if (value != this._backColorGradientDirection) {
                    this._backColorGradientDirection = value;
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeBackColorGradientDirection()
        {
            return (this.BackColorGradientDirection != this.Style.BackColorGradientDirection);
        }
        /// <summary>
        /// Restaure la direction du dégradé de la couleur de fond au thème par défaut.
        /// </summary>
        protected void ResetBackColorGradientDirection()
        {
            this.BackColorGradientDirection = this.Style.BackColorGradientDirection;
        }

        /// <summary>
        /// Obtient la couleur de fond du conteneur.
        /// </summary>
        private Color BackgroundColor
        {
            get {
                // The container's colour is cached until the parent, the parent's colour or this
                // control's colour changes; Empty means it has not been looked up yet.
                if (this._backgroundColor == Color.Empty) {
                    Control ctrl = this.Parent;
                    // Transparent ancestors are skipped so the clear colour is a real colour; if
                    // every ancestor is transparent or there is no parent, the result stays Empty.
                    while (ctrl != null && ctrl.BackColor == Color.Transparent) {
                        ctrl = ctrl.Parent;
                    }
                    if (ctrl != null) {
                        this._backgroundColor = ctrl.BackColor;
                    }
                }
                return this._backgroundColor;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure du panel.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la couleur de la bordure du panel.")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set {
                if (value != this._borderColor) {
                    this._borderColor = value;
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeBorderColor()
        {
            return (this.BorderColor != this.Style.BorderColor);
        }
        /// <summary>
        /// Restaure la couleur de la bordure au thème par défaut.
        /// </summary>
        protected void ResetBorderColor()
        {
            this.BorderColor = this.Style.BorderColor;
        }

        /// <summary>
        /// Obtient ou définit l'épaisseur de la bordure du panel.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit l'épaisseur de la bordure du panel.")]
        public float BorderWidth
        {
            get { return this._borderWidth; }
            set {
                if (value != this._borderWidth) {
                    this._borderWidth = value;
                    this.InvalidateContours();
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeBorderWidth()
        {
            return (this.BorderWidth != this.Style.BorderWidth);
        }
        /// <summary>
        /// Restaure l'épaisseur de la bordure au thème par défaut.
        /// </summary>
        protected void ResetBorderWidth()
        {
            this.BorderWidth = this.Style.BorderWidth;
        }

        /// <summary>
        /// Niveau de la présentation ou "Display Level" (du contrôle ou du thème à affecter au contrôle).
        /// </summary>
        [DefaultValue(ControlDisplayLevel.Level1)]
        [Browsable(false)]
        public virtual ControlDisplayLevel _DisplayLevel
        {
            get { return this.DisplayLevel; }
            set { this.DisplayLevel = value; }
        }

        /// <summary>
        /// Niveau de la présentation ou "Display Level" (du contrôle ou du thème à affecter au contrôle).
        /// </summary>
        [Category("Ralbenex")]
        [Description("Mode de présentation du panel : le thème de couleur appliqué dépend de ce niveau.")]
        [DefaultValue(ControlDisplayLevel.Level1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ControlDisplayLevel DisplayLevel
        {
            get { return this._displayLevel; }
            set {
                if (this._displayLevel != value) {
                    this._displayLevel = value;
                    // Before the first initialisation there is no previous theme to compare with,
                    // so every value is reset from the style of the new level.
                    if (this._previousStyle != null) {
                        this.ApplyCurrentStyle();
                        this.Invalidate();
                    } else {
                        this.InitializeDefaultValues();
                    }
                }
            }
        }

        /// <summary>
        /// Obtient ou définit l'image à afficher dans la bordure du panel, à gauche du texte s'il y en a un.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit l'image à afficher dans la bordure du panel, à gauche du texte s'il y en a un.")]
        [DefaultValue(null)]
        public System.Drawing.Image Image
        {
            get { return this._image; }
            set {
                if (value != this._image) {
                    this._texteImagePositionnés = false;
                    this._image = value;
                    this.InvalidateContours();
                    this.Invalidate(); 
                }
            }
        }
        private bool ShouldSerializeImage()
        {
            return (this.Image != this.Style.Image);
        }
        /// <summary>
        /// Restaure l'image d'accompagnement au thème par défaut.
        /// </summary>
        protected void ResetImage()
        {
            this.Image = this.Style.Image;
        }

        /// <summary>
        /// Obtient ou définit la couleur de l'ombre portée autour du panel.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la couleur de l'ombre portée autour du panel.")]
        public Color ShadowColor
        {
            get { return this._shadowColor; }
            set {
                if (value != this._shadowColor) {
                   this._shadowColor = value;
                   this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeShadowColor()
        {
            return (this.ShadowColor != this.Style.ShadowColor);
        }
        /// <summary>
        /// Restaure la couleur d'ombre portée au thème par défaut.
        /// </summary>
        protected void ResetShadowColor()
        {
            this.ShadowColor = this.Style.ShadowColor;
        }

        /// <summary>
        /// Obtient ou définit le décalage de l'ombre portée autour du panel.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit le décalage de l'ombre portée autour du panel.")]
        public Size ShadowOffset
        {
            get { return this._shadowOffset; }
            set {
                if (value != this._shadowOffset) {
                    this._shadowOffset = value;
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeShadowOffset()
        {
            return (this.ShadowOffset != this.Style.ShadowOffset);
        }
        /// <summary>
        /// Restaure le décalage d'ombre portée au thème par défaut.
        /// </summary>
        protected void ResetShadowOffset()
        {
            this.ShadowOffset = this.Style.ShadowOffset;
        }

        /// <summary>
        /// Obtient ou définit la taille de l'ombre portée autour du panel.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la taille de l'ombre portée autour du panel.")]
        public Padding ShadowSize
        {
            get { return this._shadowSize; }
            set {
                if (value != this._shadowSize) {
                    this._shadowSize = value;
                    this._texteImagePositionnés = false;
                    this.InvalidateContours();
                    this.Invalidate();
                }
            }
        }
        private bool ShouldSerializeShadowSize()
        {
            return (this.ShadowSize != this.Style.ShadowSize);
        }
        /// <summary>
        /// Restaure la taille d'ombre portée au thème par défaut.
        /// </summary>
        protected void ResetShadowSize()
        {
            this.ShadowSize = this.Style.ShadowSize;
        }

		/// <summary>
		/// Obtient le variateur de design en cours
		/// </summary>
        protected virtual RalbenexPanelStyle Style
        {
			get {
				if (this._defaultStyle != null) {
					return this._defaultStyle;
				}
				// Level2 reads the second panel style of the current theme; every other level
				// reads the first.
				if (this.DisplayLevel == ControlDisplayLevel.Level2) {
					return StyleManager.Style.RalbenexPanel2;
				}
				return StyleManager.Style.RalbenexPanel;
			}
        }

        /// <summary>
        /// Obtient ou définit le texte à afficher dans la bordure.
        /// </summary>
        [Browsable(true)]
		[Category("Appearance")]
        [Description("Obtient ou définit le texte à afficher dans la bordure.")]
        public override string Text {
			get { return base.Text; }
			set {
				if (value != base.Text) {
                    this._texteImagePositionnés = false;
                    this.InvalidateContours();

                    // ... then change property value
                    base.Text = value;

                    // ... finally, redisplay control
                    this.Invalidate();
				}
			}
		}

        /// <summary>
        /// Obtient ou définit la position du texte dans la bordure.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la position du texte dans la bordure.")]
        public TextAlignment TextAlignment {
			get { return this._textAlignment; }
			set {
				if (value != this._textAlignment) {
                    this._textAlignment = value;
                    // The border path only depends on the text position when there is a caption,
                    // so without text it is kept.
                    if (!String.IsNullOrEmpty(this.Text)) {
                        this.ReleaseBorderPath();
                    }

                    this._texteImagePositionnés = false;

                    // ... finally, redisplay control
                    this.Invalidate();
				}
			}
		}
        private bool ShouldSerializeTextAlignment()
        {
            return (this.TextAlignment != this.Style.TextAlignment);
        }
        /// <summary>
        /// Restaure la position du texte au thème par défaut.
        /// </summary>
        protected void ResetTextAlignment()
        {
            this.TextAlignment = this.Style.TextAlignment;
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte dans la bordure.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit la couleur du texte dans la bordure.")]
        public Color TextColor {
			get { return this._textColor; }
			set {
				if (value != this._textColor) {
                    // ... first set properties
                    this._textColor = value;

                    // ... finally, redisplay control
                    this.Invalidate();
				}
			}
		}
        private bool ShouldSerializeTextColor()
        {
            return (this.TextColor != this.Style.TextColor);
        }
        /// <summary>
        /// Restaure la couleur du texte au thème par défaut.
        /// </summary>
        protected void ResetTextColor()
        {
            this.TextColor = this.Style.TextColor;
        }

        /// <summary>
        /// Obtient ou définit la police du texte affiché dans la bordure.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la police du texte affiché dans la bordure.")]
        public Font TextFont {
            get { 
                if (this._textFont == null) {
                    // With no font of its own, TextFont falls back to the control's Font and keeps
                    // that object.
                    this._textFont = this.Font;
                }
                return this._textFont; 
            }
			set {
				if (value != this._textFont) {
                    this._texteImagePositionnés = false;
                    this.InvalidateContours();

                    // ... first set properties
                    this._textFont = value;

                    // ... finally, redisplay control
                    this.Invalidate();
				}
			}
		}
        private bool ShouldSerializeTextFont()
        {
            return (this.TextFont != this.Style.TextFont);
        }
        /// <summary>
        /// Restaure la police du texte au thème par défaut.
        /// </summary>
        protected void ResetTextFont()
        {
            this.TextFont = this.Style.TextFont;
        }

        /// <summary>
        /// Obtient ou définit le décalage sur la position du texte affiché dans la bordure.
        /// </summary>
		[Category("Appearance")]
        [Description("Obtient ou définit le décalage sur la position du texte affiché dans la bordure.")]
        public Size TextOffset {
			get { return this._textOffset; }
			set {
				if (value != this._textOffset) {
                    // ... first set properties
                    this._textOffset = value;
                    this._texteImagePositionnés = false;
                    if (!String.IsNullOrEmpty(this.Text)) {
                        this.ReleaseBorderPath(); 
                    }
                    
                    // ... finally, redisplay control
                    this.Invalidate();
                }
			}
		}
        private bool ShouldSerializeTextOffset()
        {
            return this.TextOffset != this.Style.TextOffset;
        }
        /// <summary>
        /// Restaure le décalage sur la position du texte au thème par défaut.
        /// </summary>
        protected void ResetTextOffset()
        {
            this.TextOffset = this.Style.TextOffset;
        }
        #endregion

        #region private data members

        /// <summary>
        /// Indique si le panel utilise ou non le support des styles
        /// </summary>
        private bool _supportStyles = true;
		/// <summary>
		/// Variateur de design personnalisé relatif au panel (si défini, il remplace le design en cours)
		/// </summary>
        private RalbenexPanelStyle _defaultStyle;
        /// <summary>
        /// Variateur de design précédemment utilisé (ayant servi à présenter ce Panel)
        /// </summary>
        private RalbenexPanelStyle _previousStyle;

        /// <summary>
        /// Indique si les ressources ont été libérées ou pas, afin de tester lors de la dernière invocation de Paint()
        /// </summary>
        private bool _ressourcesReleased;

		/// <summary>
		/// Contour complet (somme des trois contours partiels).
		/// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _contourComplet = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// Contour partiel du coin haut gauche.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _coinHautGauche = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// Contour partiel du coin haut droite.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _coinHautDroite = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// Contour partiel du bas.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _bas = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// Indique si les contours ont été dessinés ou non.
        /// </summary>
        private bool _contourDessiné;
        /// <summary>
        /// Contient le contour du panel (ou "path" en anglais), permettant d'afficher la bordure du panel ainsi que le remplissage. Si le panel a un texte, cette propriété bien évidemment est différente de la propriété <b>_contourComplet</b>...
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _borderPath;

		/// <summary>
		/// Ecart en pixel à appliquer sur le bord haut.
		/// </summary>
		private int _ecartBordureHaut;
		/// <summary>
        /// Ecart en pixel à appliquer sur le bord bas.
        /// </summary>
		private int _ecartBordureBas;
		/// <summary>
        /// Ecart en pixel à appliquer sur le bord gauche.
        /// </summary>
		private int _ecartBordureGauche;
		/// <summary>
        /// Ecart en pixel à appliquer sur le bord droite.
        /// </summary>
		private int _ecartBordureDroite;

		/// <summary>
		/// Espace autorisé pour le texte.
		/// </summary>
        private Rectangle _rectText;
        /// <summary>
        /// Indique si le texte et l'image s'ils existent sont déjà positionnés ou non.
        /// </summary>
        private bool _texteImagePositionnés;
        /// <summary>
        /// Espace entre l'image et le texte.
        /// </summary>
        private int _offsetImageText = 2;

        /// <summary>
        /// Taille des angles (en pixel)
        /// </summary>
        private int _angleSize;
        /// <summary>
        /// Style des angles (arrondi, angle droit ou biseauté)
        /// </summary>
        private CornerStyle _angleStyle;
        /// <summary>
        /// Couleur de fond du contrôle
        /// </summary>
        private Color _backColor = SystemColors.Control;
        /// <summary>
        /// Couleur 1 utilisée dans le cas d'un dégradé du fond du contrôle
        /// </summary>
        private Color _backColorGradientColor1 = Color.White;
        /// <summary>
        /// Couleur 2 utilisée dans le cas d'un dégradé du fond du contrôle
        /// </summary>
        private Color _backColorGradientColor2 = Color.White;
        /// <summary>
        /// Direction du dégradé de la couleur de fond de la barre
        /// </summary>
        private GradientDirection _backColorGradientDirection;
        /// <summary>
        /// Couleur de fond disponible, soit calculée soit récupérée depuis le conteneur du panel
        /// </summary>
        private Color _backgroundColor = Color.Empty;
        /// <summary>
        /// Couleur de la bordure du panel
        /// </summary>
        private Color _borderColor;
        /// <summary>
        /// Épaisseur de la bordure du panel
        /// </summary>
        private Single _borderWidth;
        /// <summary>
        /// Mode de présentation du panel (variateur à utiliser "RalbenexPanel" ou "RalbenexPanel2")
        /// </summary>
        private ControlDisplayLevel _displayLevel;
        /// <summary>
        /// Image d'accompagnement
        /// </summary>
        private System.Drawing.Image _image;
        /// <summary>
        /// Couleur de l'ombrage du panel
        /// </summary>
        private Color _shadowColor;
        /// <summary>
        /// Décalage de l'ombrage du panel
        /// </summary>
        private Size _shadowOffset;
        /// <summary>
        /// Épaisseur de l'ombrage du panel
        /// </summary>
        private Padding _shadowSize;
        /// <summary>
        /// Position du texte (à gauche, au centre, à droite)
        /// </summary>
        private TextAlignment _textAlignment;
        /// <summary>
        /// Couleur du texte
        /// </summary>
        private Color _textColor;
        /// <summary>
        /// Police du texte
        /// </summary>
        private Font _textFont;
        /// <summary>
        /// Décalage du texte par rapport à sa position normale.
        /// </summary>
        private Size _textOffset;

        /// <summary>
        /// Liste des composants hébergés par le panel.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Indique si la liste des composants a été fournie par le conteneur hôte (elle ne lui appartient pas).
        /// </summary>
        private bool _componentsExternes;

        #endregion

        #region protected methods

        /// <summary>
        /// Rompt les associations entre les ressources et les contours.
        /// </summary>
        private void InvalidateContours()
        {
            // The corner paths are emptied and kept for reuse rather than disposed; only the full
            // outline is dropped and rebuilt on the next paint.
            if (this._contourDessiné) {
                this._contourDessiné = false;
                if (this._coinHautGauche != null) {
                    this._coinHautGauche.Reset();
                }
                if (this._coinHautDroite != null) {
                    this._coinHautDroite.Reset();
                }
                if (this._bas != null) {
                    this._bas.Reset();
                }                
                this._contourComplet = null;
            }
            // The border path is always released because it is built from the outline and the text
            // position.
            this.ReleaseBorderPath();
        }

		/// <summary>
        /// Relâche les ressources des objets GDI+ géré par le panel
        /// </summary>
        private void ReleaseRessources()
        {
            if (this._coinHautGauche != null) {
                this._coinHautGauche.Dispose();
                this._coinHautGauche = null;
            }
            if (this._coinHautDroite != null) {
                this._coinHautDroite.Dispose();
                this._coinHautDroite = null;
            }
            if (this._bas != null) {
                this._bas.Dispose();
                this._bas = null;
            } 
            if (this._contourComplet != null) {
                this._contourComplet.Dispose();
                this._contourComplet = null;
            } 
            this.ReleaseBorderPath();
            this._ressourcesReleased = true;
        }

        /// <summary>
        /// Relâche les ressources des objets GDI+ géré par le panel relatif au contour de la bordure du panel.
        /// </summary>
        private void ReleaseBorderPath()
        {
            if (this._borderPath != null) {
                this._borderPath.Dispose();
                // When the border path is the full outline itself, dropping it also drops
                // _contourComplet so the disposed path is not used again.
                if (this._contourComplet == this._borderPath) {
                    this._contourComplet = null;
                }
                this._borderPath = null;
            }
        }

        #endregion

        #region Impl regions

        /// <summary>
        /// Méthode invoquée lorsqu'il faut rafraîchir l'arrière plan de l'objet clippé, par défaut cette méthode redessine l'arrière plan entier.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // After ReleaseRessources, the path fields are null or disposed, so painting stops
            // here instead of using them.
            if (this._ressourcesReleased) {
                // Si les ressources ont été libérées, c'est certainement parceque le contrôle est en train d'être détruit.
                // dont inutile de chercher à dessiner quoi que ce soit...
                return;
            }

            // Adoption des standards de présentation...
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Drawing2D.PathGradientBrush shadowing = null;
            System.Drawing.Drawing2D.GraphicsPath shadowPath = null;

            int valEcartBord = 0;
            int imageWidth = 0;
            int imageHeight = 0;
            int ecartText = 0;
            Size textSize = Size.Empty;

            // Invalidation du contour s'il y a changement de taille
            if (!this._contourDessiné
                || this._borderPath == null 
                || !this._texteImagePositionnés) {
                
                // Détermination des dimensions de l'image s'il y en a une...
                if (this.Image != null) {
                    imageWidth = this.Image.Width;
                    imageHeight = this.Image.Height;
                }

                // Calcul des écarts avec le border du control, compte-tenu de l'épaisseur de la bordure et de la hauteur du texte, le cas échéant...
                this._ecartBordureHaut = imageHeight / 2;
                // Half the pen width, rounded, is inset on every side so the stroke centred on the
                // path stays inside the client area; a BorderWidth of 3 gives an inset of 2
                // (Math.Round rounds 1.5 to even).
                valEcartBord = (int)Math.Round(this.BorderWidth / 2.0f, 0);
                // The top inset is the largest of half the image height, the pen inset plus the
                // top shadow, and (below) the text's mid-height, so the caption and icon straddle
                // the top border line.
                this._ecartBordureHaut = Math.Max(this._ecartBordureHaut, valEcartBord + this.ShadowSize.Top);
                this._ecartBordureBas = valEcartBord + this.ShadowSize.Bottom;
                this._ecartBordureGauche = valEcartBord + this.ShadowSize.Left;
                this._ecartBordureDroite = valEcartBord + this.ShadowSize.Right;

                if (!String.IsNullOrEmpty(this.Text)) {
                    textSize = TextRenderer.MeasureText(this.Text, this.TextFont);
                    // About 10% of the measured text height is taken off its half height; a text
                    // 20 px high gives 10 - 2 = 8, which pulls the top border slightly above the
                    // text's centre line.
                    ecartText = Convert.ToInt32(textSize.Height * 0.1);
                    ecartText = (int)Math.Round((decimal)((decimal)textSize.Height / 2), 0, MidpointRounding.AwayFromZero) - ecartText;
                    this._ecartBordureHaut = Math.Max(ecartText, this._ecartBordureHaut);
                }
            }

            // Positionnement du texte et de l'image (si ces derniers ont un sens)...
            if (!this._texteImagePositionnés) {
                int ecartVertical;
                if (String.IsNullOrEmpty(this.Text)) {
                    // Une simple image ou aucun contenu du tout...
                    this._rectText = new Rectangle(0, this.TextOffset.Height, imageWidth, imageHeight);
                } else {
                    // Texte seul ou avec image...
                    ecartVertical = this.TextOffset.Height + this._ecartBordureHaut - textSize.Height / 2;
                    this._rectText = new Rectangle(0, ecartVertical, textSize.Width + imageWidth + this._offsetImageText, textSize.Height);
                }

                switch (TextAlignment) {
                    case TextAlignment.Center:
                        // Center ignores the shadow, corner and border widths and only adds the
                        // horizontal offset to the centred position.
                        this._rectText.X = (this.Width - this._rectText.Width) / 2 + this.TextOffset.Width;
                        break;
                    case TextAlignment.Right:
                        // Right alignment measures from the right edge, past the right shadow, the
                        // effective corner and the border width; TextOffset.Width moves the text
                        // further left here, not right.
                        this._rectText.X = this.Width - this.ShadowSize.Right - this._rectText.Width - this.TextOffset.Width - this.EffectiveAngleSize - Convert.ToInt32(this.BorderWidth);
                        break;
                    case TextAlignment.Left:
                    default:
                        this._rectText.X = this.TextOffset.Width + this.ShadowSize.Left + this.EffectiveAngleSize + Convert.ToInt32(this.BorderWidth);
                        break;
                }
                this._texteImagePositionnés = true;
            }

            // Translation des 3 contours (partiels) afin de les grouper...
            if (!this._contourDessiné) {
                CornerStyle cornerStyle = this.AngleStyle;
                // A corner size of zero is drawn as square corners whatever AngleStyle says, so an
                // arc of diameter zero is never added.
                if (this._angleSize == 0) {
                    cornerStyle = CornerStyle.AngleDroit;
                }
                switch (cornerStyle) {
                    case CornerStyle.Arc: {
                        // Each corner arc uses a square of twice the corner size; AngleSize 8
                        // gives a 16×16 box.
                        int diametre = 2 * this._angleSize;

                        Rectangle r = new Rectangle(this._ecartBordureGauche, this._ecartBordureHaut, diametre, diametre);
                        this._coinHautGauche.AddArc(r, 180, 90);

                        // The -1 keeps the right and bottom edges on the last visible pixel,
                        // because a path point at Width or Height falls outside the client area.
                        r.X = this.Width - diametre - this._ecartBordureDroite - 1;
                        this._coinHautDroite.AddArc(r, 270, 90);

                        r.Y = this.Height - diametre - this._ecartBordureBas - 1;
                        this._bas.AddArc(r, 0, 90);

                        // Both bottom arcs go into _bas, bottom-right then bottom-left, so the
                        // bottom piece runs right to left and joins the top-left corner when the
                        // pieces are chained.
                        r.X = this._ecartBordureGauche;
                        this._bas.AddArc(r, 90, 90);

                        break;
                    }

                    case CornerStyle.Biseau: {
                        this._coinHautGauche.AddLine(this._ecartBordureGauche, this._angleSize + this._ecartBordureHaut, this._angleSize + this._ecartBordureGauche, this._ecartBordureHaut);
                        this._coinHautDroite.AddLine(this.Width - this._angleSize - this._ecartBordureDroite - 1, this._ecartBordureHaut, this.Width - this._ecartBordureDroite - 1, this._angleSize + this._ecartBordureHaut);
                        this._bas.AddLine(this.Width - this._ecartBordureDroite - 1, this.Height - this._angleSize - this._ecartBordureBas - 1, this.Width - this._angleSize - this._ecartBordureDroite - 1, this.Height - this._ecartBordureBas - 1);
                        this._bas.AddLine(this._angleSize + this._ecartBordureGauche, this.Height - this._ecartBordureBas - 1, this._ecartBordureGauche, this.Height - this._angleSize - this._ecartBordureBas - 1);

                        break;
                    }

                    case CornerStyle.AngleDroit: 
                    default: {
                        // For square corners, the left piece is the whole left edge from bottom to
                        // top, the right piece is the whole right edge, and _bas is the bottom
                        // edge from right to left.
                        this._coinHautGauche.AddLine(this._ecartBordureGauche, this.Height - this._ecartBordureBas - 1, this._ecartBordureGauche, this._ecartBordureHaut);
                        this._coinHautDroite.AddLine(this.Width - this._ecartBordureDroite - 1, this._ecartBordureHaut, this.Width - this._ecartBordureDroite - 1, this.Height - this._ecartBordureBas - 1);
                        this._bas.AddLine(this.Width - this._ecartBordureDroite - 1, this.Height - this._ecartBordureBas - 1, this._ecartBordureGauche, this.Height - this._ecartBordureBas - 1);
                        
                        break;
                    }
                }

                // InvalidateContours and ReleaseBorderPath can set _contourComplet to null, so it
                // is recreated here before the pieces are appended.
                if (this._contourComplet == null) {
                    this._contourComplet = new System.Drawing.Drawing2D.GraphicsPath();
                }
                // The pieces are joined in the order top-left, top-right, bottom (connect=true),
                // which draws a single closed outline; changing the order would cross the edges.
                this._contourComplet.AddPath(this._coinHautGauche, true);
                this._contourComplet.AddPath(this._coinHautDroite, true);
                this._contourComplet.AddPath(this._bas, true);
                this._contourComplet.CloseFigure();

                this._contourDessiné = true;
            }

            // S'il n'y a pas de texte dans la bordure, alors self.___BORDER_PATH___ = self.___CONTOUR_COMPLET___ sans calcul...
            if (this._borderPath == null) {
                if (String.IsNullOrEmpty(this.Text)) {
                    // With no caption, the border path is the same object as the full outline;
                    // ReleaseBorderPath checks for this before nulling _contourComplet so a
                    // disposed path is never reused.
                    this._borderPath = this._contourComplet;
                } else {
                    // Si TextAlignment == Gauche      : commencer par dessiner le contour CoinHautDroit + Bas + CoinHautGauche + partie haute gauche
                    // Si TextAlignment == Centre      : commencer par dessiner partie droite + contour du CoinHautDroit + Bas + CoinHautGauche + partie gauche
                    // Si TextAlignment == Droite      : commencer par dessiner partie haut gauche + contour CoinHautGauche + Bas + CoinHautDroit + partie haute droite
                    this._borderPath = new System.Drawing.Drawing2D.GraphicsPath();

                    // The top edge is drawn in two parts, leaving a gap 2 px wider than _rectText
                    // on each side, so the border line does not run under the caption and icon.
                    Point pt1 = new Point(this._rectText.Right + 2, this._ecartBordureHaut);
                    Point pt2;
                    
                    // Contour haut droit
                    pt2 = new Point(this.Width - this._ecartBordureDroite - this.EffectiveAngleSize - 1, this._ecartBordureHaut);                
                    // A segment is added only if it has positive length; long text or a large
                    // corner can make the gap reach past the corner.
                    if (pt1.X < pt2.X) {
                        this._borderPath.AddLine(pt1, pt2);
                    }

                    // Contour avec le coin droit
                    this._borderPath.AddPath(this._coinHautDroite, true);
                    this._borderPath.AddPath(this._bas, true);
                    this._borderPath.AddPath(this._coinHautGauche, true);

                    // contour haut gauche
                    pt1.X = this.EffectiveAngleSize + this._ecartBordureGauche;
                    pt2.X = this._rectText.Left - 2;
                    if (pt1.X < pt2.X) {
                        this._borderPath.AddLine(pt1, pt2);
                    }
                }
            }

            // Calcul de l'ombrage...
            if ((this.ShadowSize != Padding.Empty) 
                && ((this.ShadowSize.Horizontal < this.Width - 2f * this.BorderWidth) 
                   && (this.ShadowSize.Vertical < this.Height - 2 * this.BorderWidth))) {

                shadowPath = new System.Drawing.Drawing2D.GraphicsPath();

                // Outil de découpage...
                float offset = this.BorderWidth / 2;

                // On rounded or bevelled corners the inner shadow edge is drawn up to 2 px closer
                // to the border line; square corners keep the full half pen width.
                if ((this.AngleStyle != CornerStyle.AngleDroit) && (offset >= 1)) {
                    offset -= 1;
                    if (offset >= 1) {
                        offset -= 1;
                    }
                }

                // Calcul en deux phases...
                System.Drawing.Drawing2D.GraphicsPath tempPath = (System.Drawing.Drawing2D.GraphicsPath)this._contourComplet.Clone();
                System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();

                // ... 1ère phase (redimensionnement interne)
                m.Translate(-this._ecartBordureGauche, -this._ecartBordureHaut);
                tempPath.Transform(m);
                m = new System.Drawing.Drawing2D.Matrix();
                var largeur = this.Width - this._ecartBordureGauche - this._ecartBordureDroite;
                var hauteur = this.Height - this._ecartBordureHaut - this._ecartBordureBas;
                var x = largeur + 2 * offset;
                var y = hauteur + 2 * offset;
                // Example: a usable width of 100 with offset 1 gives x = 102 and sx = 1.02. A
                // usable width or height of zero would divide by zero here.
                var sx = x / largeur;
                var sy = y / hauteur;
                m.Scale(sx, sy);
                tempPath.Transform(m);
                m = new System.Drawing.Drawing2D.Matrix();
                m.Translate(this._ecartBordureGauche - offset, this._ecartBordureHaut - offset);
                tempPath.Transform(m);
                shadowPath.AddPath(tempPath, false);

                // ... 2ème phase (redimensionnement externe)
                System.Drawing.Drawing2D.GraphicsPath tempPath2 = (System.Drawing.Drawing2D.GraphicsPath)tempPath.Clone();
                m = new System.Drawing.Drawing2D.Matrix();
                m.Translate(-this._ecartBordureGauche + offset, -this._ecartBordureHaut + offset);
                tempPath2.Transform(m);
                m = new System.Drawing.Drawing2D.Matrix();
                Single newy;
                // Phase two stretches the grown outline to the full control width and adds the
                // vertical shadow size to its height, giving the outer edge of the shadow band.
                sx = this.Width / x;
                newy = y + this.ShadowSize.Vertical;
                sy = newy / y;
                m.Scale(sx, sy);
                tempPath2.Transform(m);
                m = new System.Drawing.Drawing2D.Matrix();
                m.Translate(0, this._ecartBordureHaut - offset - this.ShadowSize.Top);
                tempPath2.Transform(m);
                shadowPath.AddPath(tempPath2, false);

                // The gradient is built on the outer outline; its centre colour is the shadow
                // colour and its edge fades to BackColor.
                shadowing = new System.Drawing.Drawing2D.PathGradientBrush(tempPath2);
                shadowing.CenterColor = this.ShadowColor;
                // ShadowOffset is a percentage of the grown outline's size; an offset of 10 on a
                // width of 102 moves the centre 10.2 px right.
                shadowing.CenterPoint = new PointF(this.ShadowSize.Left + x / 2 + this.ShadowOffset.Width * x / 100, this._ecartBordureHaut - offset + y / 2 + this.ShadowOffset.Height * y / 100);
                shadowing.SurroundColors = new Color[1] { this.BackColor };
                System.Drawing.Drawing2D.Blend b = new System.Drawing.Drawing2D.Blend(3);
                b.Factors[0] = 0.0f;
                b.Factors[1] = 1.0f;
                b.Factors[2] = 1.0f;
                b.Positions[0] = 0.0f;
                // The blend stays at full shadow colour from the centre until a ratio equal to
                // twice the largest shadow side divided by the smaller dimension, then fades to
                // the surround colour at the edge; a 5 px shadow on a 100 px side starts the fade
                // at 0.1.
                b.Positions[1] = (Single)Math.Max(Math.Max(this.ShadowSize.Top, this.ShadowSize.Bottom), Math.Max(this.ShadowSize.Left, this.ShadowSize.Right)) * 2 / (Single)Math.Min(x, y);
                b.Positions[2] = 1.0f;
                shadowing.Blend = b;

                tempPath.Dispose();
            }

            // Sauvegarde du contenu...
            e.Graphics.Clear(this.BackgroundColor);

            // Dessin du fond du panel...
            if (this.BackgroundImage == null) {
                Brush targetBrush = null;
                // Equal gradient colours give a solid fill; if both are Empty, the fill uses
                // BackColor.
                if (this.BackColorGradientColor1 == this.BackColorGradientColor2) {
                    if (this.BackColorGradientColor1 == Color.Empty) {
                        targetBrush = new SolidBrush(this.BackColor);
                    } else {
                        targetBrush = new SolidBrush(this.BackColorGradientColor1);
                    }
                } else {
                    Point pt1, pt2;
                    switch (this.BackColorGradientDirection) {
                        // Gradient end points are the inner bounds of the outline, so the gradient
                        // covers exactly the panel body and not the shadow margins.
                        case GradientDirection.Vertical:
                            pt1 = new Point(this._ecartBordureGauche, this._ecartBordureHaut);
                            pt2 = new Point(this._ecartBordureGauche, this.Height - this._ecartBordureBas);
                            break;
                        case GradientDirection.Horizontal:
                            pt1 = new Point(this._ecartBordureGauche, this._ecartBordureHaut);
                            pt2 = new Point(this.Width - this._ecartBordureDroite, this._ecartBordureHaut);
                            break;
                        case GradientDirection.DiagonalMontant:
                            pt1 = new Point(this._ecartBordureGauche, this.Height - this._ecartBordureBas);
                            pt2 = new Point(this.Width - this._ecartBordureDroite, this._ecartBordureHaut);
                            break;
                        case GradientDirection.DiagonalDescendant:
                        default:
                            pt1 = new Point(this._ecartBordureGauche, this._ecartBordureHaut);
                            pt2 = new Point(this.Width - this._ecartBordureDroite, this.Height - this._ecartBordureBas);
                            break;
                    }
                    targetBrush = new System.Drawing.Drawing2D.LinearGradientBrush(pt1, pt2, this.BackColorGradientColor1, this.BackColorGradientColor2);
                }
                // The fill always uses the full outline, even when a caption breaks the top
                // border, so the background also shows under the text.
                g.FillPath(targetBrush, this._contourComplet);
                targetBrush.Dispose();
            }

            // Repeats the size test from the shadow computation because the shadow path and brush
            // exist only if it passed.
            if ((shadowPath != null) && (shadowing != null) && (this.ShadowSize != Padding.Empty) && (this.ShadowSize.Horizontal < (this.Width - 2 * this.BorderWidth)) && (this.ShadowSize.Vertical < (this.Height - 2 * this.BorderWidth))) {
                e.Graphics.FillPath(shadowing, shadowPath);
            }

            // Dessin du contour du panel...
            if (this.BorderWidth > 0.0f) {
                Pen p = new Pen(this.BorderColor, this.BorderWidth);
                using (p) {
                    // Anti-aliasing is set only for rounded or bevelled corners and stays on for
                    // the rest of this paint.
                    if (this.AngleStyle != CornerStyle.AngleDroit) {
                        // Dans le cas d'angles arrondi, utilisation d'anti alias pour plus de confort visuel...
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    }                  
                    g.DrawPath(p, this._borderPath);
                }
            }

            // Écriture de l'image s'il y en a une...
            if (this.Image != null) {
                // The image is centred vertically on the text rectangle, and clamped at 0 so a
                // tall image is never drawn above the top of the control.
                int imgy = this._rectText.Top + Convert.ToInt32((this._rectText.Height - this.Image.Height ) / 2);
                if (imgy < 0) {
                    imgy = 0;
                }
                e.Graphics.DrawImage(this.Image, this._rectText.X, imgy, this.Image.Width, this.Image.Height);
            }

            // Écriture du texte s'il y en a un...
            if (!String.IsNullOrEmpty(this.Text) 
                && this._rectText.IntersectsWith(e.ClipRectangle)) {

                Point pt;
                if (this.Image != null) {
                    // With an image, the text begins after the image width plus the 2 px spacing,
                    // matching the width reserved in _rectText.
                    pt = new Point(this._rectText.X + this.Image.Width + this._offsetImageText, this._rectText.Top);
                } else {
                    pt = new Point(this._rectText.Left, this._rectText.Top);
                }
                // Windows versions before major version 5 use GDI+ DrawString; other systems use
                // GDI TextRenderer, which is also what MeasureText uses to size the text.
                if (System.Environment.OSVersion.Version.Major < 5) {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    SolidBrush sb = new SolidBrush(this.TextColor);
                    using (sb) {
                        g.DrawString(this.Text, this.TextFont, sb, pt);
                    }
                } else {
                    // ... texte opaque...
                    TextRenderer.DrawText(e.Graphics, this.Text, this.TextFont, pt, this.TextColor);
                }
            }
           
            // Destruction des objets à jeter...
            if (shadowPath != null) {
                shadowPath.Dispose();
            }
            if (shadowing != null) {
                shadowing.Dispose();
            }
        }

        /// <summary>
        /// Méthode invoquée juste après que le contrôle soit redimensionné.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Every path uses the control's Width and Height, so a size change throws away the
            // cached outline and border path.
            this._texteImagePositionnés = false;
            this.InvalidateContours();
            this.Invalidate(); 
        }

        /// <summary>
        /// Méthode invoquée juste après que le contrôle change de conteneur.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Clearing the cached colour makes BackgroundColor look it up again through the parent
            // chain on the next paint.
            this._backgroundColor = Color.Empty;
        }

        /// <summary>
        /// Méthode invoquée juste après que la couleur d'arrière plan du conteneur change.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            this._backgroundColor = Color.Empty;
        }

        /// <summary>
        /// Méthode invoquée juste après que la couleur d'arrière plan du contrôle change.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this._backgroundColor = Color.Empty;
        }

        /// <summary>
        /// Méthode invoquée lorsqu'un ascenseur est déplacé, par défaut redessine le panel.
        /// </summary>
        /// <param name="se">Arguments de l'événement.</param>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            this.Invalidate();
        }

        /// <summary>
        /// Libère la mémoire occupée par le panel.
        /// </summary>
        /// <param name="disposing">Signale faux pour indiquer que le Garbage collector est en train de libérer la mémoire.</param>
        protected override void Dispose(bool disposing)
        {
            try {
                // The GDI+ paths are only disposed on an explicit Dispose; it also sets
                // _ressourcesReleased, which stops any later paint.
                if (disposing) {
                    this.ReleaseRessources();
                }
            } finally {
                if (disposing && (components != null) && !this._componentsExternes) {
                    // Destroys the container
                    components.Dispose();
                }

                // Let the base class do any more clean up as necessary.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region WindowsForms Generated Code

        /// <summary>
        /// Initialise le contrôle, les paramètres par défaut etc...
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
