/*
 * Builds a framed side panel that shows the date, the connected user's name, a logout link and a
 * navigation strip filled from an Ecran's navigation elements. Appearance properties either keep
 * their own field or forward to the child controls created in InitializeComponent. Each property
 * has a ShouldSerialize/Reset pair that compares it with the current style from StyleManager, so
 * the designer writes only values that differ from that style. The constructor creates the
 * children and then resets every property from the style, remembering that style in
 * _previousStyle. While a window handle exists, StyleManager.StyleChanged triggers
 * ApplyCurrentStyle, which moves to the new style only the values still equal to the previous one.
 * Navigation requests from the inner strip go to NavigationManager, or are passed on through
 * NavigationDemandee in Designer mode.
 */
namespace Ralbenex.Common.SecuNav.WinUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using Ralbenex.Common.Data;
    using Ralbenex.Common.Events;
    using Ralbenex.Common.WinUI;

    public partial class UCSecuNavContextNavigationStrip : UCSecuNavNavigationStripBase
    {
        /// <summary>
        /// Style in force when the values were last reset; ApplyCurrentStyle compares each current
        /// value with it to tell values still following the style from values changed since.
        /// </summary>
        private UCSecuNavContextNavigationStripStyle _previousStyle;

        /// <summary>
        /// These initial values do not last: the constructor calls InitializeDefaultValues, whose
        /// Reset calls assign each of these display and appearance fields from Style; only
        /// _navigationManager stays null until NavigationManager is set.
        /// </summary>
        private bool _afficherDate = true;
        private bool _afficherLienDeconnexion = true;
        private bool _afficherPerimetre = false;
        private bool _afficherUtilisateurConnecte = true;
        private Color _backgrounColor = Color.FromArgb(228, 247, 129);
        private Color _gradientBackColor = SystemColors.Control;
        private Image _imageFond;
        private Image _imageLogo;
        private NavigationManager _navigationManager;
        private bool _shadow = true;
        private bool _showItemToolTips;
        private string _titreSaisieChangePerimetre;
        private string _titreFenetreSaisieChangePerimetre;
        private Font _utilisateurConnecteFont;

        /// <summary>
        /// Construction order matters: the Reset calls in InitializeDefaultValues write into
        /// uiShadowPanel, uiDate, uiConnexion and the strip, so InitializeComponent must create
        /// them first.
        /// </summary>
        public UCSecuNavContextNavigationStrip()
        {
            this.InitializeComponent();
            this.InitializeDefaultValues();

            // False is passed to the shadow panel's EnableStyleNotifications after the defaults
            // are applied; its border, shadow and colours are then set from this control's
            // properties, which ApplyCurrentStyle refreshes.
            this.uiShadowPanel.EnableStyleNotifications(false);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Subscribing here and unsubscribing in OnHandleDestroyed pairs one += with one -= for
            // each handle created, so the static event does not keep referencing a control whose
            // window is gone.
            StyleManager.StyleChanged += this.OnStyleChanged;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            StyleManager.StyleChanged -= this.OnStyleChanged;
        }
        private void OnStyleChanged(object sender, EventArgs e)
        {
            // Layout is suspended while ApplyCurrentStyle runs its many Reset calls, and the
            // shadow panel is refreshed so the new border and shadow are painted at once.
            this.SuspendLayout();
            this.ApplyCurrentStyle();
            this.uiShadowPanel.Refresh();
            this.ResumeLayout();
        }

        /// <summary>
        /// Demande de navigation.
        /// </summary>
        public event NavigationDemandeeEventHandler NavigationDemandee;

        /// <summary>
        /// Demande de deconnexion.
        /// </summary>
        public event HandledEventHandler DeconnexionDemandee;

        /// <summary>
        /// Panel où le on peut rajouter des controls.
        /// </summary>
        [Browsable(false)]
        public Control.ControlCollection PanelControls
        {
            get
            {
                // Controls added here become children of the painted background panel; when the
                // logo is drawn, any child whose bottom reaches below the logo's top edge gets the
                // logo painted over it again at an alpha of 64/255.
                return this.uiPanel.Controls;
            }
        }

        /// <summary>
        /// Obtient ou définit si la date est affichée dans le contrôle de navigation contextuelle.
        /// </summary>
        /// <remarks>
        /// La date prend effet lors du chargement d'un nouvel écran. En mode Designer, la
        /// date est visible, mais pas mise à jour au changement de la propriete.
        /// </remarks>
        public bool AfficherDate
        {
            get { return this._afficherDate; }
            set
            {
                this._afficherDate = value;
                // Rebuilds the header blocks at once, which also re-reads the connected user and
                // rewrites the date text.
                this.InitialiserBlocs();
            }
        }
        /// <summary>
        /// Pattern shared by every ShouldSerializeX/ResetX pair below: the designer serializes the
        /// value only when it differs from the current Style, and Reset assigns the Style value
        /// through the public setter, so that setter's side effects also run.
        /// </summary>
        private bool ShouldSerializeAfficherDate()
        {
            return (this.AfficherDate != this.Style.AfficherDate);
        }
        public void ResetAfficherDate()
        {
            this.AfficherDate = this.Style.AfficherDate;
        }


        /// <summary>
        /// Obtient ou définit si le lien pour déconnecter un utilisateur est affiché dans le contrôle de navigation contextuelle.
        /// </summary>
        public bool AfficherLienDeconnexion
        {
            get { return this._afficherLienDeconnexion; }
            set
            {
                // Only stored: the link's visibility is recomputed on the next InitialiserBlocs
                // call, from the Load handler or from setting AfficherDate, AfficherPerimetre or
                // AfficherUtilisateurConnecte.
                this._afficherLienDeconnexion = value;
            }
        }
        private bool ShouldSerializeAfficherLienDeconnexion()
        {
            return (this.AfficherLienDeconnexion != this.Style.AfficherLienDeconnexion);
        }
        public void ResetAfficherLienDeconnexion()
        {
            this.AfficherLienDeconnexion = this.Style.AfficherLienDeconnexion;
        }


        /// <summary>
        /// Obtient ou définit si le périmètre doit être affiché.
        /// </summary>
        public bool AfficherPerimetre
        {
            get { return this._afficherPerimetre; }
            set
            {
                this._afficherPerimetre = value;
                // Triggers the same header rebuild as the other display flags.
                this.InitialiserBlocs();
            }
        }
        private bool ShouldSerializeAfficherPerimetre()
        {
            return (this.AfficherPerimetre != this.Style.AfficherPerimetre);
        }
        public void ResetAfficherPerimetre()
        {
            this.AfficherPerimetre = this.Style.AfficherPerimetre;
        }


        /// <summary>
        /// Obtient ou définit si l'utilisateur connecté doit être affiché ou non.
        /// </summary>
        /// <remarks>
        /// L'utilisateur prend effet lors du chargement d'un nouvel écran. En mode Designer, l'utilisateur
        /// est visible mais pas mise à jour au changement de la propriété.
        /// </remarks>
        public bool AfficherUtilisateurConnecte
        {
            get { return this._afficherUtilisateurConnecte; }
            set
            {
                this._afficherUtilisateurConnecte = value;
                // The label's visibility follows this flag immediately through InitialiserBlocs.
                this.InitialiserBlocs();
            }
        }
        private bool ShouldSerializeAfficherUtilisateurConnecte()
        {
            return (this.AfficherUtilisateurConnecte != this.Style.AfficherUtilisateurConnecte);
        }
        public void ResetAfficherUtilisateurConnecte()
        {
            this.AfficherUtilisateurConnecte = this.Style.AfficherUtilisateurConnecte;
        }


        /// <summary>
        /// Couleur utilisée pour l'arrière plan à l'extérieur de la bordure.
        /// </summary>
        [Description("Couleur utilisée pour le fond, a l'éxterieur du cadre.")]
        [Category("Appearance")]
        public Color ExternalBackColor
        {
            get
            {
                // The getter reads only the shadow panel, while the setter paints both the control
                // itself and the shadow panel.
                return this.uiShadowPanel.BackColor;
            }
            set
            {
                this.BackColor = value;
                this.uiShadowPanel.BackColor = value;
            }
        }
        private bool ShouldSerializeExternalBackColor()
        {
            return (this.ExternalBackColor != this.Style.ExternalBackColor);
        }
        public void ResetExternalBackColor()
        {
            this.ExternalBackColor = this.Style.ExternalBackColor;
        }


        /// <summary>
        /// Couleur colorant l'image de fond.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur utilisée pour construire le dégradé de l'image de fond.")]
        public Color BackgroundColor
        {
            get
            {
                return this._backgrounColor;
            }
            set
            {
                this._backgrounColor = value;
                // UpdateBackground copies this colour to the painted panel, which fills a vertical
                // gradient going GradientBackColor, BackgroundColor, GradientBackColor at
                // positions 0, 0.5 and 1.
                this.UpdateBackground();
            }
        }
        private bool ShouldSerializeBackgroundColor()
        {
            return (this.BackgroundColor != this.Style.BackgroundColor);
        }
        public void ResetBackgroundColor()
        {
            this.BackgroundColor = this.Style.BackgroundColor;
        }


        /// <summary>
        /// Couleur colorant l'image de fond.
        /// </summary>
        [Description("Obtient ou définit la couleur utilisée pour construire le dégradé de l'image de fond.")]
        [Category("Appearance")]
        public Color GradientBackColor
        {
            get
            {
                return this._gradientBackColor;
            }
            set
            {
                this._gradientBackColor = value;
                // Feeds the top and bottom ends of the same gradient as BackgroundColor, through
                // UpdateBackground.
                this.UpdateBackground();
            }
        }
        private bool ShouldSerializeGradientBackColor()
        {
            return (this.GradientBackColor != this.Style.GradientBackColor);
        }
        public void ResetGradientBackColor()
        {
            this.GradientBackColor = this.Style.GradientBackColor;
        }



        /// <summary>
        /// Couleur utilisée pour la bordure.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur de la bordure.")]
        public Color BorderColor
        {
            get
            {
                return this.uiShadowPanel.BorderColor;
            }
            set
            {
                this.uiShadowPanel.BorderColor = value;
            }
        }
        private bool ShouldSerializeBorderColor()
        {
            return (this.BorderColor != this.Style.BorderColor);
        }
        public void ResetBorderColor()
        {
            this.BorderColor = this.Style.BorderColor;
        }


        /// <summary>
        /// Taille de la bordure.
        /// </summary>
        [Description("Obtient ou définit l'épaisseur de la bordure.")]
        [Category("Appearance")]
        public int BorderWidth
        {
            get
            {
                // The shadow panel's width is rounded to an int; Math.Round rounds halves to even,
                // so 2.5 reads back as 2 and 3.5 as 4.
                return (int)Math.Round(this.uiShadowPanel.BorderWidth);
            }
            set
            {
                this.uiShadowPanel.BorderWidth = value;
                // The padding is the shadow size plus the border width on each side, so the docked
                // inner panel sits inside both; with ShadowSize 9,9,12,12 and width 1 the padding
                // is 10,10,13,13.
                this.uiShadowPanel.Padding = new Padding(this.uiShadowPanel.ShadowSize.Left + value, this.uiShadowPanel.ShadowSize.Top + value, this.uiShadowPanel.ShadowSize.Right + value, this.uiShadowPanel.ShadowSize.Bottom + value);
            }
        }
        private bool ShouldSerializeBorderWidth()
        {
            return (this.BorderWidth != this.Style.BorderWidth);
        }
        public void ResetBorderWidth()
        {
            this.BorderWidth = this.Style.BorderWidth;
        }


        /// <summary>
        /// Couleur du texte de la date.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur du texte de la date.")]
        public Color DateColor
        {
            get
            {
                return this.uiDate.ForeColor;
            }
            set
            {
                this.uiDate.ForeColor = value;
            }
        }
        private bool ShouldSerializeDateColor()
        {
            return (this.DateColor != this.Style.DateColor);
        }
        public void ResetDateColor()
        {
            this.DateColor = this.Style.DateColor;
        }


        /// <summary>
        /// Police de la date.
        /// </summary>
        [Description("Obtient ou définit la police de la date.")]
        [Category("Appearance")]
        public Font DateFont
        {
            get
            {
                return this.uiDate.Font;
            }
            set
            {
                this.uiDate.Font = value;
            }
        }
        private bool ShouldSerializeDateFont()
        {
            return (this.DateFont != this.Style.DateFont);
        }
        public void ResetDateFont()
        {
            this.DateFont = this.Style.DateFont;
        }

        /// <summary>
        /// Indique si le control est sur une surface de design de winform.
        /// </summary>
        [Description("Indicateur du mode configurateur SecuNav")]
        [DefaultValue(false)]
        [Browsable(false)]
        public override bool Designer
        {
            get
            {
                return base.Designer;
            }
            set
            {
                base.Designer = value;
            }
        }

        /// <summary>
        /// Image de fond des blocs d'éléments de navigation
        /// </summary>
        public Image GroupImage
        {
            get
            {
                // Forwards straight to the inner strip, which uses this image behind its groups of
                // navigation elements.
                return this.ucContextNavigationStrip.GroupImage;
            }
            set
            {
                this.ucContextNavigationStrip.GroupImage = value;
            }
        }
        private bool ShouldSerializeGroupImage()
        {
            // Images are compared through ControlTools.ImageEquals rather than by reference.
            return (!ControlTools.ImageEquals(this.GroupImage, this.Style.GroupImage));
        }
        public void ResetGroupImage()
        {
            this.GroupImage = this.Style.GroupImage;
        }


        /// <summary>
        /// Couleur du texte du titre de blocs d'éléments de navigation.
        /// </summary>
        [Description("Obtient ou définit la couleur des éléments de navigation en entête de groupe.")]
        [Category("Appearance")]
        public Color GroupItemsColor
        {
            get
            {
                return this.ucContextNavigationStrip.GroupItemsColor;
            }
            set
            {
                this.ucContextNavigationStrip.GroupItemsColor = value;
            }
        }
        private bool ShouldSerializeGroupItemsColor()
        {
            return (this.GroupItemsColor != this.Style.GroupItemsColor);
        }
        public void ResetGroupItemsColor()
        {
            this.GroupItemsColor = this.Style.GroupItemsColor;
        }


        /// <summary>
        /// Police du texte du titre de blocs d'éléments de navigation.
        /// </summary>
        [Description("Obtient ou définit la police des éléments de navigation en entête de groupe.")]
        [Category("Appearance")]
        public Font GroupItemsFont
        {
            get
            {
                return this.ucContextNavigationStrip.GroupItemsFont;
            }
            set
            {
                this.ucContextNavigationStrip.GroupItemsFont = value;
            }
        }
        private bool ShouldSerializeGroupItemsFont()
        {
            return (this.GroupItemsFont != this.Style.GroupItemsFont);
        }
        public void ResetGroupItemsFont()
        {
            this.GroupItemsFont = this.Style.GroupItemsFont;
        }


        /// <summary>
        /// Image de fond du strip.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit l'image de fond de la barre de menu contextuelle.")]
        public Image ImageFond
        {
            get
            {
                return this._imageFond;
            }
            set
            {
                this._imageFond = value;
                // Stored here and handed to the painted panel, which stretches it over its whole
                // client area after the gradient.
                this.UpdateBackground();
            }
        }
        private bool ShouldSerializeImageFond()
        {
            return !ControlTools.ImageEquals(this.ImageFond, this.Style.ImageFond);
        }
        public void ResetImageFond()
        {
            this.ImageFond = this.Style.ImageFond;
        }


        /// <summary>
        /// Image du logo du strip.
        /// </summary>
        public Image ImageLogo
        {
            get
            {
                return this._imageLogo;
            }
            set
            {
                this._imageLogo = value;
                // The painted panel centres the logo horizontally and puts its bottom edge on the
                // panel's bottom edge.
                this.UpdateBackground();
            }
        }
        private bool ShouldSerializeImageLogo()
        {
            return !ControlTools.ImageEquals(this.ImageLogo, this.Style.ImageLogo);
        }
        public void ResetImageLogo()
        {
            this.ImageLogo = this.Style.ImageLogo;
        }


        /// <summary>
        /// Couleur du texte des items.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur des éléments de navigation.")]
        public Color ItemsColor
        {
            get
            {
                return this.ucContextNavigationStrip.ItemsColor;
            }
            set
            {
                this.ucContextNavigationStrip.ItemsColor = value;
            }
        }
        private bool ShouldSerializeItemsColor()
        {
            return (this.ItemsColor != this.Style.ItemsColor);
        }
        public void ResetItemsColor()
        {
            this.ItemsColor = this.Style.ItemsColor;
        }


        /// <summary>
        /// Police du texte des items.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la police des éléments de navigation.")]
        public Font ItemsFont
        {
            get { return this.ucContextNavigationStrip.ItemsFont; }
            set { this.ucContextNavigationStrip.ItemsFont = value; }
        }
        private bool ShouldSerializeItemsFont()
        {
            return (this.ItemsFont != this.Style.ItemsFont);
        }
        public void ResetItemsFont()
        {
            this.ItemsFont = this.Style.ItemsFont;
        }


        /// <summary>
        /// Couleur du texte du lien de deconnexion.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou definit la couleur du lien de déconnexion.")]
        public Color LienDeconnexionColor
        {
            get
            {
                return this.uiConnexion.LinkColor;
            }
            set
            {
                this.uiConnexion.LinkColor = value;
            }
        }
        private bool ShouldSerializeLienDeconnexionColor()
        {
            return (this.LienDeconnexionColor != this.Style.LienDeconnexionColor);
        }
        public void ResetLienDeconnexionColor()
        {
            this.LienDeconnexionColor = this.Style.LienDeconnexionColor;
        }


        /// <summary>
        /// Police du texte du lien de deconnexion.
        /// </summary>
        [Description("Obtient ou définit la police du lien de déconnexion.")]
        [Category("Appearance")]
        public Font LienDeconnexionFont
        {
            get
            {
                return this.uiConnexion.Font;
            }
            set
            {
                this.uiConnexion.Font = value;
            }
        }
        private bool ShouldSerializeLienDeconnexionFont()
        {
            return (this.LienDeconnexionFont != this.Style.LienDeconnexionFont);
        }
        public void ResetLienDeconnexionFont()
        {
            this.LienDeconnexionFont = this.Style.LienDeconnexionFont;
        }


        /// <summary>
        /// Gestionnaire de navigation à utiliser pour le SecuNav.
        /// </summary>
        public override NavigationManager NavigationManager
        {
            get
            {
                return this._navigationManager;
            }
            set
            {
                this._navigationManager = value;

                // Module is copied from the manager only when one is given; assigning null keeps
                // the previous Module.
                if (this._navigationManager != null)
                {
                    this.Module = this._navigationManager.Module;
                }
            }
        }


        /// <summary>
        /// Obtient ou définit si la barre de navigation contextuelle a un effet d'ombrage.
        /// </summary>
        [Description("Obtient ou définit si la barre de navigation contextuelle a un effet d'ombrage.")]
        [Category("Appearance")]
        public bool Shadow
        {
            get
            {
                return this._shadow;
            }
            set
            {
                // Only stored; the flag is read in the Load handler, so changing it after Load has
                // no visible effect.
                this._shadow = value;
            }
        }
        private bool ShouldSerializeShadow()
        {
            return (this.Shadow != this.Style.Shadow);
        }
        public void ResetShadow()
        {
            this.Shadow = this.Style.Shadow;
        }


        /// <summary>
        /// Couleur de l'ombre.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur de l'ombre.")]
        public Color ShadowColor
        {
            get
            {
                return this.uiShadowPanel.ShadowColor;
            }
            set
            {
                this.uiShadowPanel.ShadowColor = value;
            }
        }
        private bool ShouldSerializeShadowColor()
        {
            return (this.ShadowColor != this.Style.ShadowColor);
        }
        public void ResetShadowColor()
        {
            this.ShadowColor = this.Style.ShadowColor;
        }


        /// <summary>
        /// Taille de l'ombre.
        /// </summary>
        [Description("Obtient ou définit la taille de l'ombre.")]
        [Category("Appearance")]
        public Padding ShadowSize
        {
            get
            {
                return this.uiShadowPanel.ShadowSize;
            }
            set
            {
                this.uiShadowPanel.ShadowSize = value;
                // Same rule as the BorderWidth setter, using the current BorderWidth; since each
                // setter reads the other's current value, the padding ends up consistent whichever
                // of the two is assigned last.
                this.uiShadowPanel.Padding = new Padding(this.uiShadowPanel.ShadowSize.Left + this.BorderWidth, this.uiShadowPanel.ShadowSize.Top + this.BorderWidth, this.uiShadowPanel.ShadowSize.Right + this.BorderWidth, this.uiShadowPanel.ShadowSize.Bottom + this.BorderWidth);
            }
        }
        private bool ShouldSerializeShadowSize()
        {
            return (this.ShadowSize != this.Style.ShadowSize);
        }
        public void ResetShadowSize()
        {
            this.ShadowSize = this.Style.ShadowSize;
        }


        /// <summary>
        /// Indique si l'on doit faire apparaitre les ToolTips des menus.
        /// </summary>
        [Category("Behaviour")]
        [Description("Indique si l'on doit faire apparaitre les ToolTips des menus.")]
        public bool ShowItemToolTips
        {
            get { return this._showItemToolTips; }
            set
            {
                // The inner strip is written only when the value changes.
                if (this._showItemToolTips != value)
                {
                    this._showItemToolTips = value;
                    this.ucContextNavigationStrip.ShowItemToolTips = this._showItemToolTips;
                }
            }
        }
        private bool ShouldSerializeShowItemToolTips()
        {
            return (this.ShowItemToolTips != this.Style.ShowItemToolTips);
        }
        public void ResetShowItemToolTips()
        {
            this.ShowItemToolTips = this.Style.ShowItemToolTips;
        }


        protected virtual UCSecuNavContextNavigationStripStyle Style
        {
            // Read live from StyleManager on every access, so ShouldSerialize and Reset always use
            // the current style while _previousStyle keeps the one before it.
            get { return StyleManager.Style.UCSecuNavContextNavigationStrip; }
        }


        /// <summary>
        /// Obtient ou définit le titre de la barre de saisie de changement de périmètre.
        /// </summary>
        public string TitreSaisieChangePerimetre
        {

            get
            {
                // An empty stored title is replaced by the default text and kept; null is returned
                // unchanged.
                if (this._titreSaisieChangePerimetre == string.Empty)
                    this._titreSaisieChangePerimetre = "Choix du périmètre";
                return this._titreSaisieChangePerimetre;
            }
            set
            {
                this._titreSaisieChangePerimetre = value;
            }
        }

        private bool ShouldSerializeTitreSaisieChangePerimetre()
        {
            // Compares through the getter, so an empty stored title counts as the default text.
            return (this.TitreSaisieChangePerimetre != this.Style.TitreSaisieChangePerimetre);
        }
        public void ResetTitreSaisieChangePerimetre()
        {
            this.TitreSaisieChangePerimetre = this.Style.TitreSaisieChangePerimetre;
        }


        /// <summary>
        /// Obtient ou définit le titre de la fenêtre de la saisie de changement de périmètre.
        /// </summary>
        public string TitreFenetreSaisieChangePerimetre
        {

            get
            {
                // Same substitution as TitreSaisieChangePerimetre: empty becomes the default text,
                // null is left as is.
                if (this._titreFenetreSaisieChangePerimetre == string.Empty)
                    this._titreFenetreSaisieChangePerimetre = "Choisissez le nouveau périmètre";
                return this._titreFenetreSaisieChangePerimetre;
            }
            set
            {
                this._titreFenetreSaisieChangePerimetre = value;
            }
        }
        private bool ShouldSerializeTitreFenetreSaisieChangePerimetre()
        {
            return (this.TitreFenetreSaisieChangePerimetre != this.Style.TitreFenetreSaisieChangePerimetre);
        }
        public void ResetTitreFenetreSaisieChangePerimetre()
        {
            this.TitreFenetreSaisieChangePerimetre = this.Style.TitreFenetreSaisieChangePerimetre;
        }


        /// <summary>
        /// Couleur du texte de l'utilisateur connecté.
        /// </summary>
        [Description("Obtient ou définit la couleur de l'utilisateur connecté.")]
        [Category("Appearance")]
        public Color UtilisateurConnecteColor
        {
            get
            {
                return this.uiUtilisateurConnecte.ForeColor;
            }
            set
            {
                this.uiUtilisateurConnecte.ForeColor = value;
            }
        }
        private bool ShouldSerializeUtilisateurConnecteColor()
        {
            return (this.UtilisateurConnecteColor != this.Style.UtilisateurConnecteColor);
        }
        public void ResetUtilisateurConnecteColor()
        {
            this.UtilisateurConnecteColor = this.Style.UtilisateurConnecteColor;
        }


        /// <summary>
        /// Police du texte de l'utilisateur connecté.
        /// </summary>
        [Description("Obtient ou définit la police de l'utilisateur connecté.")]
        [Category("Appearance")]
        public Font UtilisateurConnecteFont
        {
            get
            {
                return this._utilisateurConnecteFont;
            }
            set
            {
                // Kept in a field as well as on the label; the getter returns the field, not the
                // label's Font.
                this._utilisateurConnecteFont = value;
                this.uiUtilisateurConnecte.Font = value;
            }
        }
        private bool ShouldSerializeUtilisateurConnecteFont()
        {
            return (this.UtilisateurConnecteFont != this.Style.UtilisateurConnecteFont);
        }
        public void ResetUtilisateurConnecteFont()
        {
            this.UtilisateurConnecteFont = this.Style.UtilisateurConnecteFont;
        }




        private void UCSecuNavContextNavigationStrip_Load(object sender, EventArgs e)
        {
            // With no shadow, both the shadow size and the padding are cleared, so the inner panel
            // fills the whole control and the border-width padding is dropped too.
            if (!this.Shadow)
            {
                this.uiShadowPanel.ShadowSize = Padding.Empty;
                this.uiShadowPanel.Padding = Padding.Empty;
            }

            // The header blocks are built once more at Load so they reflect the connected user and
            // date at the moment the control is shown.
            this.InitialiserBlocs();
        }

        private void ucContextNavigationStrip_RightClicked(object sender, ItemEventArgs<ElementNavigation> e)
        {
            // Right clicks only open a menu in Designer mode and only with an element; this
            // handler passes false as the last argument of AfficherMenuContextuel, the item
            // handler below passes true.
            if (this.Designer && e.Item != null)
            {
                this.AfficherMenuContextuel(e.Item, this, false);
            }
        }

        private void ucContextNavigationStrip_ItemRightClicked(object sender, ItemEventArgs<ElementNavigation> e)
        {
            if (this.Designer && e.Item != null)
            {
                this.AfficherMenuContextuel(e.Item, this, true);
            }
        }

        private void ucContextNavigationStrip_NavigationDemandee(object sender, NavigationDemandeeArgs e)
        {
            // In Designer mode no navigation happens; the request is only passed on to subscribers
            // of NavigationDemandee with this control as sender.
            if (this.Designer)
            {
                if (NavigationDemandee != null)
                {
                    this.NavigationDemandee(this, e);
                }
            }
            else
            {
                // Ctrl must be the only modifier held (Ctrl+Shift does not match), the target must
                // be a screen navigation to a non-null Ecran without GardeContexte; the new
                // session gets a fresh args object holding only the screen, parameters and code.
                if (Control.ModifierKeys == Keys.Control && e.Ecran != null
                    && e.TypeNavigation == TypeNavigation.Ecran && !e.GardeContexte)
                {
                    this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(e.Ecran, e.Parametres, e.CodeNavigation));
                }
                else
                {
                    // Every other request goes through Naviguer with the event's fields; outside
                    // Designer mode NavigationManager must be set, or this line throws
                    // NullReferenceException.
                    this.NavigationManager.Naviguer(e.Ecran, e.IndexHistorique, null, e.Parametres, e.TypeNavigation, e.GardeContexte, e.Depile, e.CodeNavigation, true, null, e.EcransPrecedentsContexte, e.EcransSuivantsContexte);
                }
            }
        }

        private void uiConnexion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handled starts false; a subscriber sets it to true to take over logout and skip the
            // default handling below.
            HandledEventArgs he = new HandledEventArgs();
            if (this.DeconnexionDemandee != null)
            {
                this.DeconnexionDemandee(this, he);
            }
            if (!he.Handled)
            {
                // Default handling: switch user through the login form when one exists; otherwise
                // disconnect the connected user and exit the application.
                if (SecuNavLoginBaseForm.LoginForm != null)
                { SecuNavLoginBaseForm.LoginForm.ChangerUtilisateur(); }
                else
                {
                    Utilisateur.DeconnecterUtilisateurConnecte();
                    Application.Exit();
                }
            }
        }

        private void UpdateBackground()
        {
            // All four values are copied on every call and the panel invalidated, so its next
            // paint uses the latest colours and images together.
            this.uiPanel.GradientBackColor = this.GradientBackColor;
            this.uiPanel.BackgroundColor = this.BackgroundColor;
            this.uiPanel.ImageFond = this.ImageFond;
            this.uiPanel.ImageLogo = this.ImageLogo;
            this.uiPanel.Invalidate();
        }

        private void InitialiserBlocs()
        {
            // The logout link is shown only when a user is connected and AfficherLienDeconnexion
            // is true; with no user the label reads Non connecté and the link stays hidden
            // whatever the flag says.
            bool underligneLien = false;

            Utilisateur utilisateurConnecte = Utilisateur.ObtenirUtilisateurConnecte();
            if (utilisateurConnecte != null)
            {
                this.uiUtilisateurConnecte.Text = utilisateurConnecte.NomAffiche;
                if (this.AfficherLienDeconnexion)
                {
                    underligneLien = true;
                }
            }
            else
            {
                this.uiUtilisateurConnecte.Text = "Non connecté";
            }
            // The user label's text is set even when hidden, so it is already current if the flag
            // is turned on later.
            this.uiUtilisateurConnecte.Visible = this.AfficherUtilisateurConnecte;
            this.uiConnexion.Visible = underligneLien;

           
            if (this.AfficherDate)
            {
                // Full weekday, two-digit day and full month name in the current culture; when the
                // date is hidden its text is not refreshed.
                this.uiDate.Text = DateTime.Now.ToString("dddd dd MMMM");
            }
            this.uiDate.Visible = this.AfficherDate;

        

        }


        protected void InitializeDefaultValues()
        {
            // Captured before the resets so the first ApplyCurrentStyle compares against the style
            // these defaults come from.
            this._previousStyle = this.Style;

            // The display flags are reset before AfficherPerimetre and
            // AfficherUtilisateurConnecte, whose setters rebuild the header, so the last rebuild
            // sees every flag already taken from the style.
            this.ResetAfficherDate();
            this.ResetAfficherLienDeconnexion();
            this.ResetAfficherPerimetre();
            this.ResetAfficherUtilisateurConnecte();
            this.ResetBackgroundColor();
            this.ResetExternalBackColor();
            this.ResetGradientBackColor();
            this.ResetBorderColor();
            // BorderWidth comes before ShadowSize; the ShadowSize setter then recomputes the
            // padding from the final border width.
            this.ResetBorderWidth();
            this.ResetDateColor();
            this.ResetDateFont();
            this.ResetGroupImage();
            this.ResetGroupItemsColor();
            this.ResetGroupItemsFont();
            this.ResetImageFond();
            this.ResetImageLogo();
            this.ResetItemsColor();
            this.ResetItemsFont();
            this.ResetLienDeconnexionColor();
            this.ResetLienDeconnexionFont();
            this.ResetShadow();
            this.ResetShadowColor();
            this.ResetShadowSize();
            this.ResetTitreFenetreSaisieChangePerimetre();
            this.ResetTitreSaisieChangePerimetre();
            this.ResetUtilisateurConnecteColor();
            this.ResetUtilisateurConnecteFont();
        }
        /// <summary>
        /// Each value still equal to the previous style's value is treated as not customised and
        /// reset to the new style; others are kept. Example: old style width 1, control at 1, new
        /// style 3 gives 3; a control set to 2 stays 2.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            // Fonts are compared with Equals, so a separate but equal Font instance still counts
            // as following the style.
            if (this.DateFont.Equals(this._previousStyle.DateFont)) { this.ResetDateFont(); }
            if (this.GroupItemsFont.Equals(this._previousStyle.GroupItemsFont)) { this.ResetGroupItemsFont(); }
            if (this.ItemsFont.Equals(this._previousStyle.ItemsFont)) { this.ResetItemsFont(); }
            if (this.LienDeconnexionFont.Equals(this._previousStyle.LienDeconnexionFont)) { this.ResetLienDeconnexionFont(); }
            if (this.UtilisateurConnecteFont.Equals(this._previousStyle.UtilisateurConnecteFont)) { this.ResetUtilisateurConnecteFont(); }

            if (this.AfficherDate == this._previousStyle.AfficherDate) { this.ResetAfficherDate(); }
            if (this.AfficherLienDeconnexion == this._previousStyle.AfficherLienDeconnexion) { this.ResetAfficherLienDeconnexion(); }
            if (this.AfficherPerimetre == this._previousStyle.AfficherPerimetre) { this.ResetAfficherPerimetre(); }
            if (this.AfficherUtilisateurConnecte == this._previousStyle.AfficherUtilisateurConnecte) { this.ResetAfficherUtilisateurConnecte(); }
            if (this.BackgroundColor == this._previousStyle.BackgroundColor) { this.ResetBackgroundColor(); }
            if (this.ExternalBackColor == this._previousStyle.ExternalBackColor) { this.ResetExternalBackColor(); }
            if (this.GradientBackColor == this._previousStyle.GradientBackColor) { this.ResetGradientBackColor(); }
            if (this.BorderColor == this._previousStyle.BorderColor) { this.ResetBorderColor(); }
            if (this.BorderWidth == this._previousStyle.BorderWidth) { this.ResetBorderWidth(); }
            if (this.DateColor == this._previousStyle.DateColor) { this.ResetDateColor(); }
            // GroupImage is compared with ==, while ImageFond and ImageLogo go through
            // ControlTools.ImageEquals.
            if (this.GroupImage == this._previousStyle.GroupImage) { this.ResetGroupImage(); }
            if (this.GroupItemsColor == this._previousStyle.GroupItemsColor) { this.ResetGroupItemsColor(); }
            if (ControlTools.ImageEquals(this.ImageFond, this._previousStyle.ImageFond)) { this.ResetImageFond(); }
            if (ControlTools.ImageEquals(this.ImageLogo, this._previousStyle.ImageLogo)) { this.ResetImageLogo(); }
            if (this.ItemsColor == this._previousStyle.ItemsColor) { this.ResetItemsColor(); }
            if (this.LienDeconnexionColor == this._previousStyle.LienDeconnexionColor) { this.ResetLienDeconnexionColor(); }
            if (this.Shadow == this._previousStyle.Shadow) { this.ResetShadow(); }
            if (this.ShadowColor == this._previousStyle.ShadowColor) { this.ResetShadowColor(); }
            if (this.ShadowSize == this._previousStyle.ShadowSize) { this.ResetShadowSize(); }
            if (this.TitreFenetreSaisieChangePerimetre == this._previousStyle.TitreFenetreSaisieChangePerimetre) { this.ResetTitreFenetreSaisieChangePerimetre(); }
            if (this.TitreSaisieChangePerimetre == this._previousStyle.TitreSaisieChangePerimetre) { this.ResetTitreSaisieChangePerimetre(); }
            if (this.UtilisateurConnecteColor == this._previousStyle.UtilisateurConnecteColor) { this.ResetUtilisateurConnecteColor(); }

            // The new style becomes the reference for the next style change.
            this._previousStyle = this.Style;
        }

        /// <summary>
        /// Recharge l'ecran courant.
        /// </summary>
        /// <param name="viderCache">Indique si il faut vider le cache d'écrans.</param>
        protected override void Recharger(bool viderCache = false)
        {
            // The current screen is reloaded before the base class does its own reload.
            Charger(this.Ecran, viderCache);
            base.Recharger(viderCache);
        }

        /// <summary>
        /// Permet de charger l'ecran passe en parametre.
        /// </summary>
        /// <param name="ecran">Ecran a charger.</param>
        /// <param name="viderCache">Indique si il faut vider le cache d'écrans.</param>
        public void Charger(Ecran ecran, bool viderCache = false)
        {
            // Ecran is assigned even when null; with null the strip is not reloaded and keeps its
            // previous items.
            this.Ecran = ecran;

            this.SuspendLayout();

            if (ecran != null)
            {
                object o = ecran.ElementsNavigation.GetHashCode();

                // Clearing sets the screen's element list to null and empties the screen cache
                // before the strip loads ecran.ElementsNavigation again on the next line.
                if (viderCache)
                {
                    ecran.ElementsNavigation = null;
                    Ecran.ViderCacheEcrans();
                }
                this.ucContextNavigationStrip.ChargerContextNavigationStrip(ecran.ElementsNavigation, this.Designer);
            }

            // Layout stays suspended during the load, then one PerformLayout lays out the new
            // strip content.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Permet d'inserer un element de navigation dans le menu en cours d'affichage.
        /// Exemple : ucContextNavigationStrip1.Inserer(new ElementNavigation(new Ecran(), "Fiche client"), null);
        /// </summary>
        /// <param name="elemAInserer">L'element a inserer.</param>
        /// <param name="ecran">L'ecran sur lequel se fait l'insertion.</param>
        public void Inserer(ElementNavigation elemAInserer, Ecran ecran)
        {
            try
            {
                // Appends at the end (index Count), or creates a new list with the element at
                // index 0; the displayed strip is not touched, so a Charger call is needed to show
                // the element.
                if (ecran.ElementsNavigation != null)
                {
                    ecran.ElementsNavigation.Insert(ecran.ElementsNavigation.Count, elemAInserer);
                }
                else
                {
                    ecran.ElementsNavigation = new StoredObjectList<ElementNavigation>();
                    ecran.ElementsNavigation.Insert(0, elemAInserer);
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null ecran, is rethrown as a general Exception with the
                // original as InnerException.
                throw new Exception("Erreur lors de l'insertion d'un élément de navigation pour personnaliser la barre de navigation", e);
            }
        }

        /// <summary>
        /// Permet de changer la presentation d'un item de navigation en mode actif
        /// </summary>
        /// <param name="elementNavigation">l'item de navigation.</param>
        public void ActiverElementNavigation(ElementNavigation elementNavigation)
        {
            // Forwards to the inner strip, which owns the displayed items.
            this.ucContextNavigationStrip.ActiverElementNavigation(elementNavigation);
        }

        /// <summary>
        /// Permet de changer la presentation d'un item de navigation en mode inactif
        /// </summary>
        /// <param name="elementNavigation">l'item de navigation.</param>
        public void DesactiverElementNavigation(ElementNavigation elementNavigation)
        {
            this.ucContextNavigationStrip.DesactiverElementNavigation(elementNavigation);
        }

        /// <summary>
        /// Permet de changer la visibilite d'un item de navigation à visible
        /// </summary>
        /// <param name="elementNavigation">l'item de navigation.</param>
        public void ShowElementNavigation(ElementNavigation elementNavigation)
        {
            this.ucContextNavigationStrip.ShowElementNavigation(elementNavigation);
        }

        /// <summary>
        /// Permet de changer la visibilite d'un item de navigation
        /// </summary>
        /// <param name="elementNavigation">l'item de navigation.</param>
        public void HideElementNavigation(ElementNavigation elementNavigation)
        {
            this.ucContextNavigationStrip.HideElementNavigation(elementNavigation);
        }

        /// <summary>
        /// Permet de retourner l'item de menu possedant le code souhaite.
        /// </summary>
        /// <param name="codeElementNavigation">Code de l'item souhaite.</param>
        /// <returns>Element de navigation correspondant au code passe en parametre.</returns>
        public ElementNavigation Rechercher(string codeElementNavigation)
        {
            // The lookup is done by the inner strip among the items it currently holds.
            return this.ucContextNavigationStrip.Rechercher(codeElementNavigation);
        }
    }
}
