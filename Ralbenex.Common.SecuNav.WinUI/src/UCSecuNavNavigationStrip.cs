using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Events;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
    /// Représente un contrôle contenant la barre de navigation 
	/// pour l'ensemble des composants d'une application.
	/// </summary>
	[ToolboxBitmap(typeof(TabControl))]
    public class UCSecuNavNavigationStrip : UCSecuNavNavigationStripBase
    {
        #region Variables Privées

        private UCSecuNavNavigationStripStyle _previousStyle = null;
        private NavigationManager _navigationManager = null;

		private Color _backColorTopGradient = Color.Empty;
		private bool _showItemToolTips = false;

        private Color _topInactiveItemLineColor = Color.FromArgb(165 , 170 , 176 );

        private System.ComponentModel.IContainer components;
        public NavigationStripBottom ucNavigationMenuStripBottom;
        public NavigationStripTop ucNavigationMenuStripTop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

		#endregion

		#region Evénements

		/// <summary>
		/// Indique qu'une navigation a été demandée.
		/// </summary>
		public event NavigationDemandeeEventHandler NavigationDemandee;

		/// <summary>
		/// Indique que le module à été chargé
		/// </summary>
		public event EventHandler BarreChargee;


		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public UCSecuNavNavigationStrip() : base() 
		{
			InitialiserNavigationStrip();
		}

		#endregion

        #region Méthodes protegées

		/// <summary>
		/// Abonnement au changement de style lors de la création du handle.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

            // StyleChanged is static and can outlive this control. Subscribing here and
            // unsubscribing in OnHandleDestroyed keeps only live handles registered. A handle that
            // is recreated subscribes again, once for each creation.
            Ralbenex.Common.WinUI.StyleManager.StyleChanged+=new EventHandler(OnStyleChanged);

        }

        /// <summary>
		/// Désincriptions lors de la Destruction du handle.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);

            // This removal works with a new delegate instance because delegates compare equal by
            // target and method.
            Ralbenex.Common.WinUI.StyleManager.StyleChanged-=new EventHandler(OnStyleChanged);
        }

        private void OnStyleChanged(object sender , EventArgs e)
        {
            // Styles are reapplied before layout, so the strips measure with the new fonts and
            // heights. The whole control is then repainted so the top gradient follows.
            this.ApplyCurrentStyle();
            this.ucNavigationMenuStripBottom.PerformLayout();
            this.ucNavigationMenuStripTop.PerformLayout();
            this.Invalidate();
        }

        /// <summary>
        /// Initialise les valeurs de styles par défaut
        /// </summary>
        protected void InitializeDefaultValues()
        {
            // This records the style the defaults come from, so a later style change can tell
            // default values from customised ones.
            this._previousStyle = this.Style;

            this.ResetBottomStripHeight();
            this.ResetBottomStripForeActiveColor();
            this.ResetBottomStripForeActiveFont();
            this.ResetBottomStripForeHoverColor();
            this.ResetBottomStripForeHoverFont();
            this.ResetBottomStripForeInactiveColor();
            this.ResetBottomStripForeInactiveFont();
            this.ResetFillColor();
            this.ResetBottomColor();
            this.ResetImageMask();
            this.ResetUseImageMask();
            this.ResetBorderColor();
            this.ResetBackColor();
            this.ResetBackColorTopGradient();
            this.ResetBorderWidth();
            this.ResetTopInactiveItemBackColor();
            this.ResetTopInactiveItemBackColorGradient();
            this.ResetTopInactiveItemBorderColor();
            this.ResetTopStripForeActiveColor();
            this.ResetTopStripForeActiveFont();        
            this.ResetTopStripForeHoverColor();
            this.ResetTopStripHoverActiveForeColor();
            this.ResetTopStripHoverActiveFont();        
            this.ResetTopStripForeHoverFont();
            this.ResetTopStripForeInactiveColor();
            this.ResetTopStripForeInactiveFont();
            this.ResetShowItemToolTips();
            this.ResetShowIcons();
            this.ResetHotTrack();
            this.ResetHotTrackActiveTab();
            this.ResetSelectActiveItem();
            this.ResetRoundBottomBorder();
            this.ResetRoundTopBorder();
            this.ResetTabSpacing();
            this.ResetTabLeftPadding();
            this.ResetTopStripHoverBackColorGradient();
            this.ResetTopStripHoverBackColor();

            // MenuStyle belongs to the bottom strip, so the bottom strip must already exist when
            // this runs.
            this.MenuStyle.InitializeDefaultValues();
        }

        /// <summary>
		/// Applique le style courant.
		/// </summary>
		protected virtual void ApplyCurrentStyle()
		{		
			// Any property still equal to the outgoing style's value counts as not customised and
			// is moved to the new style. Properties the user changed keep their own value. Every
			// comparison must use _previousStyle, so it has to be updated only at the end of this
			// method.
			if(this.BottomStripForeActiveColor == this._previousStyle.BottomStripForeActiveColor)
				this.ResetBottomStripForeActiveColor();

			if(this.BottomStripForeActiveFont == this._previousStyle.BottomStripForeActiveFont)
				this.ResetBottomStripForeActiveFont();

            if (this.BottomStripHeight == this._previousStyle.BottomStripHeight)
                this.ResetBottomStripHeight();

            if(this.BottomStripForeHoverColor == this._previousStyle.BottomStripForeHoverColor)
				this.ResetBottomStripForeHoverColor();

			if(this.BottomStripForeHoverFont == this._previousStyle.BottomStripForeHoverFont)
				this.ResetBottomStripForeHoverFont();

			if(this.BottomStripForeInactiveColor == this._previousStyle.BottomStripForeInactiveColor)
				this.ResetBottomStripForeInactiveColor();

			if(this.BottomStripForeInactiveFont == this._previousStyle.BottomStripForeInactiveFont)
				this.ResetBottomStripForeInactiveFont();

			if(this.FillColor == this._previousStyle.FillColor)
				this.ResetFillColor();

			if(this.BottomColor == this._previousStyle.BottomColor)
				this.ResetBottomColor();

            if (this.ImageMask == this._previousStyle.ImageMask)
                this.ResetImageMask();

            if (this.UseImageMask == this._previousStyle.UseImageMask)
                this.ResetUseImageMask();
	
			if(this.BorderColor == this._previousStyle.BorderColor)
				this.ResetBorderColor();

            if (this.BorderWidth == this._previousStyle.BorderWidth)
                this.ResetBorderWidth();

            if (this.BackColor == this._previousStyle.BackColor)
                this.ResetBackColor();

			if(this.BackColorTopGradient == this._previousStyle.BackColorTopGradient)
				this.ResetBackColorTopGradient();
    
            if (this.TopInactiveItemBackColor == this._previousStyle.TopInactiveItemBackColor)
                this.ResetTopInactiveItemBackColor();

            if (this.TopInactiveItemBackColorGradient == this._previousStyle.TopInactiveItemBackColorGradient)
                this.ResetTopInactiveItemBackColorGradient();

            if (this.TopInactiveItemBorderColor == this._previousStyle.TopInactiveItemBorderColor)
                this.ResetTopInactiveItemBorderColor();

            if (this.TopStripForeHoverColor == this._previousStyle.TopStripForeHoverColor)
                this.ResetTopStripForeHoverColor();

            if (this.TopStripForeHoverFont == this._previousStyle.TopStripForeHoverFont)
                this.ResetTopStripForeHoverFont();

            // The control property is named HoverActive while the style property is named
            // ActiveHover. The names differ, but both sides hold the same setting.
            if (this.TopStripHoverActiveForeColor == this._previousStyle.TopStripActiveHoverForeColor)
                this.ResetTopStripHoverActiveForeColor();

            if (this.TopStripHoverActiveFont == this._previousStyle.TopStripActiveHoverFont)
                this.ResetTopStripHoverActiveFont();

            if (this.TopStripForeActiveColor == this._previousStyle.TopStripForeActiveColor)
                this.ResetTopStripForeActiveColor();

            if (this.TopStripForeActiveFont == this._previousStyle.TopStripForeActiveFont)
                this.ResetTopStripForeActiveFont();

            if (this.TopStripForeInactiveColor == this._previousStyle.TopStripForeInactiveColor)
                this.ResetTopStripForeInactiveColor();

            if (this.TopStripForeInactiveFont == this._previousStyle.TopStripForeInactiveFont)
                this.ResetTopStripForeInactiveFont();

            if (this.ShowItemToolTips == _previousStyle.ShowItemToolTips)
                this.ResetShowItemToolTips();

            if (this.HotTrack == _previousStyle.HotTrack)
                this.ResetHotTrack();

            if (this.HotTrackActiveTab == _previousStyle.HotTrackActiveTab)
                this.ResetHotTrackActiveTab();

            if (this.SelectActiveItem == _previousStyle.SelectActiveItem)
                this.ResetSelectActiveItem();

            if (this.RoundBottomBorder == _previousStyle.RoundBottomBorder)
                this.ResetRoundBottomBorder();

            if (this.RoundTopBorder == _previousStyle.RoundTopBorder)
                this.ResetRoundTopBorder();

            if (this.ShowIcons == _previousStyle.ShowIcons)
                this.ResetShowIcons();

            if (this.ShowTabIcons == _previousStyle.ShowTabIcons)
                this.ResetShowTabIcons();

            if (this.TabSpacing== _previousStyle.TabSpacing)
                this.ResetTabSpacing();

            if (this.TabLeftPadding == _previousStyle.TabLeftPadding)
                this.ResetTabLeftPadding();

            if (this.TopStripHoverBackColor == _previousStyle.TopStripHoverBackColor)
                this.ResetTopStripHoverBackColor();

            if (this.TopStripHoverBackColorGradient == _previousStyle.TopStripHoverBackColorGradient)
                this.ResetTopStripHoverBackColorGradient();

            // This must run after every comparison above. Updating it earlier would make later
            // checks compare against the new style and keep stale values.
            this._previousStyle = this.Style;
			// The drop-down menu style follows the same rule on its own, through its own
			// ApplyCurrentStyle.
			this.MenuStyle.ApplyCurrentStyle();
		}

		#endregion

		#region Propriétés Publiques

		///<summary>
		/// Obtient ou définit le style des menus déroulants
		///</summary>
		[Description("Obtient ou définit le style des menus déroulants")]
		[Category("Appearance")]
		public Ralbenex.Common.WinUI.RalbenexMenuStyle MenuStyle
		{
			get
			{
				return ucNavigationMenuStripBottom.MenuStyle;
			}
			set
			{
				ucNavigationMenuStripBottom.MenuStyle = value;
			}
		}

        ///<summary>
        /// Obtient ou définit si le contrôle se redimensionne automatiquement
        ///</summary>
        [Category("Behavior"),
        Browsable(true)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }
		
		#region Bottom Strip


		/// <summary>
		/// Obtient ou définit la hauteur de la barre du bas.
		/// </summary>
		[
			Description("Obtient ou définit la hauteur de la barre du bas."),
			Category("Appearance")
		]
		public int BottomStripHeight
		{
		    get
		    {
                return ucNavigationMenuStripBottom.AutoSizeHeight;
		    }
		    set
		    {
                ucNavigationMenuStripBottom.AutoSizeHeight = value;
			}
		}

        /// <summary>
        /// The designer writes a value only when it differs from the current style's default. Every
        /// ShouldSerializeX/ResetX pair below follows this rule, so unchanged properties follow
        /// later style changes.
        /// </summary>
        private bool ShouldSerializeBottomStripHeight()
        {
            return (this.BottomStripHeight != this.Style.BottomStripHeight);
        }

        protected void ResetBottomStripHeight()
        {
            this.BottomStripHeight = this.Style.BottomStripHeight;
        }

		/// <summary>
		/// Obtient ou définit la couleur du texte du menu actif du bas de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la couleur du texte du menu actif du bas de la barre de navigation."),
			Category("Appearance")
		]
		public Color BottomStripForeActiveColor
		{
			get
			{
				return this.ucNavigationMenuStripBottom.ForeActiveColor;
			}
			set
			{
				this.ucNavigationMenuStripBottom.ForeActiveColor = value;
			}
		}

        private bool ShouldSerializeBottomStripForeActiveColor()
        {
            return (this.BottomStripForeActiveColor != this.Style.BottomStripForeActiveColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomStripForeActiveColor()
        {
            this.BottomStripForeActiveColor = this.Style.BottomStripForeActiveColor;
        }

		/// <summary>
		/// Obtient ou définit la font du texte du menu actif du bas de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la font du texte du menu actif du bas de la barre de navigation."),
			Category("Appearance")
		]
		public Font BottomStripForeActiveFont
		{
			get
			{
                return this.ucNavigationMenuStripBottom.ForeActiveFont;
			}
			set
			{
                    this.ucNavigationMenuStripBottom.ForeActiveFont = value;
			}
		}

        private bool ShouldSerializeBottomStripForeActiveFont()
        {
            return (this.BottomStripForeActiveFont != this.Style.BottomStripForeActiveFont);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomStripForeActiveFont()
        {
            this.BottomStripForeActiveFont = this.Style.BottomStripForeActiveFont;
        }

		/// <summary>
		/// Obtient ou définit la couleur du texte au survol de la souris des menus du bas de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la couleur du texte au survol de la souris des menus du bas de la barre de navigation."),
			Category("Appearance")
		]
		public Color BottomStripForeHoverColor
		{
			get
			{
                return this.ucNavigationMenuStripBottom.ForeHoverColor;
			}
			set
			{
                this.ucNavigationMenuStripBottom.ForeHoverColor = value;
			}
		}

        private bool ShouldSerializeBottomStripForeHoverColor()
        {
            return (this.BottomStripForeHoverColor != this.Style.BottomStripForeHoverColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomStripForeHoverColor()
        {
            this.BottomStripForeHoverColor = this.Style.BottomStripForeHoverColor;
        }

		/// <summary>
		/// Obtient ou définit la police du texte au survol de la souris des menus du bas de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la police du texte au survol de la souris des menus du bas de la barre de navigation."),
			Category("Appearance")
		]
		public Font BottomStripForeHoverFont
		{
			get
			{
                return this.ucNavigationMenuStripBottom.ForeHoverFont;
			}
			set
			{
			    this.ucNavigationMenuStripBottom.ForeHoverFont = value;
			}
		}

        private bool ShouldSerializeBottomStripForeHoverFont()
        {
            return (this.BottomStripForeHoverFont != this.Style.BottomStripForeHoverFont);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomStripForeHoverFont()
        {
            this.BottomStripForeHoverFont = this.Style.BottomStripForeHoverFont;
        }

		/// <summary>
		/// Obtient ou définit la couleur des menus inactifs du bas de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la couleur des menus inactifs du bas de la barre de navigation."),
			Category("Appearance")
		]
		public Color BottomStripForeInactiveColor
		{
			get
			{
                return this.ucNavigationMenuStripBottom.ForeInactiveColor;
			}
			set
			{
			    this.ucNavigationMenuStripBottom.ForeInactiveColor = value;
			}
		}

        private bool ShouldSerializeBottomStripForeInactiveColor()
        {
            return (this.BottomStripForeInactiveColor != this.Style.BottomStripForeInactiveColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomStripForeInactiveColor()
        {
            this.BottomStripForeInactiveColor = this.Style.BottomStripForeInactiveColor;
        }

		/// <summary>
		/// Obtient ou définit la police des menus inactifs du bas de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la police des menus inactifs du bas de la barre de navigation."),
			Category("Appearance")
		]
		public Font BottomStripForeInactiveFont
		{
			get
			{
                return this.ucNavigationMenuStripBottom.ForeInactiveFont;
			}
			set
			{
			    this.ucNavigationMenuStripBottom.ForeInactiveFont = value;
			}
		}

        private bool ShouldSerializeBottomStripForeInactiveFont()
        {
            return (this.BottomStripForeInactiveFont != this.Style.BottomStripForeInactiveFont);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomStripForeInactiveFont()
        {
            this.BottomStripForeInactiveFont = this.Style.BottomStripForeInactiveFont;
        }

		public bool DisableNavigationOnLoad
		{
			get
			{
                return this.ucNavigationMenuStripBottom.DisableNavigationOnLoad;
			}
			set
			{
				this.ucNavigationMenuStripBottom.DisableNavigationOnLoad = value;
			}
		}

		#endregion

        #region Couleurs et image -

		/// <summary>
		/// Obtient ou définit la couleur de la barre de navigation.
		/// </summary>
		[
			Description("Obtient ou définit la couleur de la barre de navigation."),
			Category("Appearance")
		]
		public Color FillColor
		{
		    get
		    {
                return ucNavigationMenuStripBottom.FillColor;
		    }
		    set
		    {
                ucNavigationMenuStripBottom.FillColor = value;
		    }
		}

        private bool ShouldSerializeFillColor()
        {
            return (this.FillColor != this.Style.FillColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetFillColor()
        {
            this.FillColor = this.Style.FillColor;
        }

		/// <summary>
		/// Couleur de dégradé ( de FillColor vers BottomColor )
		/// </summary>
		[
			Description("Couleur de dégradé ( de FillColor vers BottomColor )"),
			Category("Appearance")
		]
		public Color BottomColor
		{
			get
			{
				return ucNavigationMenuStripBottom.BottomColor;
			}
			set
			{
				ucNavigationMenuStripBottom.BottomColor = value;
			}
		}

        private bool ShouldSerializeBottomColor()
        {
            return (this.BottomColor != this.Style.BottomColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBottomColor()
        {
            this.BottomColor = this.Style.BottomColor;
        }

        /// <summary>
        /// Obtient ou définit l'image masque permettant un effet dégradé.
        /// </summary>
        [
        Description("Obtient ou définit l'image masque permettant un effet dégradé."),
        Category("Appearance")
        ]
        public Image ImageMask
        {
            get
            {
                return this.ucNavigationMenuStripBottom.ImageMask;
            }
            set
            {
                this.ucNavigationMenuStripBottom.ImageMask = value;
            }
        }

        private bool ShouldSerializeImageMask()
        {
            return (this.ImageMask != this.Style.ImageMask);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetImageMask()
        {
            this.ImageMask = this.Style.ImageMask;
        }

        /// <summary>
        /// Obtient ou définit l'image masque permettant un effet dégradé.
        /// </summary>
        [
        Description("Obtient ou définit l'image masque permettant un effet dégradé."),
        Category("Appearance")
        ]
        public bool UseImageMask
        {
            get
            {
                return this.ucNavigationMenuStripBottom.UseImageMask;
            }
            set
            {
                this.ucNavigationMenuStripBottom.UseImageMask = value;
            }
        }

        private bool ShouldSerializeUseImageMask()
        {
            return (this.UseImageMask != this.Style.UseImageMask);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetUseImageMask()
        {
            this.UseImageMask = this.Style.UseImageMask;
        }

		/// <summary>
		/// Obtient ou définit la largeur de la bordure.
		/// </summary>
		[
			Description("Obtient ou définit la largeur de la bordure."),
			Category("Appearance")
		]
		public int BorderWidth
		{
			get
			{
				return ucNavigationMenuStripBottom.BorderWidth;
			}
			set
			{
				ucNavigationMenuStripBottom.BorderWidth = value;
			}
		}

        private bool ShouldSerializeBorderWidth()
        {
            return (this.BorderWidth != this.Style.BorderWidth);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBorderWidth()
        {
            this.BorderWidth = this.Style.BorderWidth;
        }

		/// <summary>
		/// Obtient ou définit la couleur de la bordure.
		/// </summary>
		[
			Description("Obtient ou définit la couleur de la bordure."),
			Category("Appearance")
		]
		public Color BorderColor
		{
			get
			{
                return ucNavigationMenuStripBottom.BorderColor;
			}
			set
			{
                ucNavigationMenuStripBottom.BorderColor = value;
			}
		}

        private bool ShouldSerializeBorderColor()
        {
            return (this.BorderColor != this.Style.BorderColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBorderColor()
        {
            this.BorderColor = this.Style.BorderColor;
        }

		/// <summary>
		/// Obtient ou définit la couleur d'arrière-plan
		/// </summary>
		[
		DefaultValue(typeof(Color), "Control"),
		Description("Obtient ou définit la couleur d'arrière-plan"),
		Category("Appearance")
		]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// The child strips are updated only on a real change. The top strip stays
				// transparent so the gradient painted in OnPaintBackground shows through it.
				if(base.BackColor != value)
				{
					base.BackColor = value;
					this.ucNavigationMenuStripBottom.BackColor = this.BackColor;
					this.ucNavigationMenuStripTop.BackColor = Color.Transparent;
					this.Invalidate();
				}
			}
		}

        private bool ShouldSerializeBackColor()
        {
            return (this.BackColor != this.Style.BackColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetBackColor()
        {
            this.BackColor = this.Style.BackColor;
        }

		/// <summary>
		/// Obtient ou définit la couleur du haut du dégradé d'arrière-plan
		/// </summary>
		[
			DefaultValue(typeof(Color), ""),
			Description("Obtient ou définit la couleur du haut du dégradé d'arrière-plan"),
			Category("Appearance")
		]
		public Color BackColorTopGradient
		{
			get
			{
				return _backColorTopGradient;
			}
			set
			{
				if(_backColorTopGradient != value)
				{
					_backColorTopGradient = value;
					// The top strip is forced transparent so the gradient drawn behind it stays
					// visible.
					ucNavigationMenuStripTop.BackColor = Color.Transparent;
					this.Invalidate();
				}
			}
		}

        private bool ShouldSerializeBackColorTopGradient()
        {
            return (this.BackColorTopGradient != this.Style.BackColorTopGradient);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        private void ResetBackColorTopGradient()
        {
            this.BackColorTopGradient = this.Style.BackColorTopGradient;
        }

		/// <summary>
		/// Obtient ou définit le NavigationManager associé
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
				this.ucNavigationMenuStripBottom.NavigationManager = value;
			}
		}



        /// <summary>
        /// Style
        /// </summary>
        protected virtual UCSecuNavNavigationStripStyle Style
        {
            get
            {
                // The style is read from the global StyleManager on every access. After a style
                // change it already returns the new style, which is why ApplyCurrentStyle keeps
                // the old one in _previousStyle.
                return Ralbenex.Common.WinUI.StyleManager.Style.UCSecuNavNavigationStrip;
            }
        }
        #endregion

        #region Couleurs et Images -  Top Menu Strip

        /// <summary>
        /// Obtient ou définit la couleur de fond des onglets inactifs de la partie supérieure de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la couleur de fond des onglets inactifs de la partie supérieure de la barre de navigation."),
        Category("Appearance"),
        ]
        public Color TopInactiveItemBackColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.InactiveItemBackColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.InactiveItemBackColor = value;
            }
        }

        private bool ShouldSerializeTopInactiveItemBackColor()
        {
            return (this.TopInactiveItemBackColor != this.Style.TopInactiveItemBackColor);
        }

        private void ResetTopInactiveItemBackColor()
        {
            this.TopInactiveItemBackColor = this.Style.TopInactiveItemBackColor;
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond dégradée des onglets inactifs de la partie supérieure de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la couleur de fond dégradée des onglets inactifs de la partie supérieure de la barre de navigation."),
        Category("Appearance"),
        ]
        public Color TopInactiveItemBackColorGradient
        {
            get
            {
                return this.ucNavigationMenuStripTop.InactiveItemBackColorGradient;
            }
            set
            {
                this.ucNavigationMenuStripTop.InactiveItemBackColorGradient = value;
            }
        }

        private bool ShouldSerializeTopInactiveItemBackColorGradient()
        {
            return (this.TopInactiveItemBackColorGradient != this.Style.TopInactiveItemBackColorGradient);
        }

        private void ResetTopInactiveItemBackColorGradient()
        {
            this.TopInactiveItemBackColorGradient = this.Style.TopInactiveItemBackColorGradient;
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure des onglets inactifs de la partie supérieure de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la couleur de la bordure des onglets inactifs de la partie supérieure de la barre de navigation."),
        Category("categ"),
        ]
        public Color TopInactiveItemBorderColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.InactiveItemBorderColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.InactiveItemBorderColor = value;
            }
        }

        private bool ShouldSerializeTopInactiveItemBorderColor()
        {
            return (this.TopInactiveItemBorderColor != this.Style.TopInactiveItemBorderColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopInactiveItemBorderColor()
        {
            this.TopInactiveItemBorderColor = this.Style.TopInactiveItemBorderColor;
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte du menu actif du haut de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la couleur du texte du menu actif du haut de la barre de navigation."),
        Category("Appearance"),
        ]
        public Color TopStripForeActiveColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.ForeActiveColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.ForeActiveColor = value;
            }
        }

        private bool ShouldSerializeTopStripForeActiveColor()
        {
            return (this.TopStripForeActiveColor != this.Style.TopStripForeActiveColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripForeActiveColor()
        {
            this.TopStripForeActiveColor = this.Style.TopStripForeActiveColor;
        }

        /// <summary>
        /// Obtient ou définit la police du texte du menu actif du haut de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la police du texte du menu actif du haut de la barre de navigation."),
        Category("Appearance"),
        ]
        public Font TopStripForeActiveFont
        {
            get
            {
                return this.ucNavigationMenuStripTop.ForeActiveFont;
            }
            set
            {
                this.ucNavigationMenuStripTop.ForeActiveFont = value;
            }
        }


        private bool ShouldSerializeTopStripForeActiveFont()
        {
            return (this.TopStripForeActiveFont != this.Style.TopStripForeActiveFont);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripForeActiveFont()
        {
            this.TopStripForeActiveFont = this.Style.TopStripForeActiveFont;
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte du menu du haut de la barre de navigation sur le survol de la souris.
        /// </summary>
        [
        Description("Obtient ou définit la couleur du texte du menu du haut de la barre de navigation sur le survol de la souris."),
        Category("Appearance"),
        ]
        public Color TopStripForeHoverColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.ForeHoverColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.ForeHoverColor = value;
            }
        }

        private bool ShouldSerializeTopStripForeHoverColor()
        {
            return (this.TopStripForeHoverColor != this.Style.TopStripForeHoverColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripForeHoverColor()
        {
            this.TopStripForeHoverColor = this.Style.TopStripForeHoverColor;
        }

        /// <summary>
        /// Couleur du texte au survol de la souris de l'onglet actif
        /// </summary>
        [
        DefaultValue(typeof(Color), ""),
        Description("Couleur du texte au survol de la souris de l'onglet actif"),
        Category("Appearance")
        ]
        public Color TopStripHoverActiveForeColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.HoverActiveForeColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.HoverActiveForeColor = value;
            }
        }

        private bool ShouldSerializeTopStripHoverActiveForeColor()
        {
            return (this.TopStripHoverActiveForeColor != this.Style.TopStripActiveHoverForeColor);
        }

        private void ResetTopStripHoverActiveForeColor()
        {
            this.TopStripHoverActiveForeColor = this.Style.TopStripActiveHoverForeColor;
        }

        /// <summary>
        /// Police du texte au survol de la souris sur l'onglet actif
        /// </summary>
        [
        Description("Police du texte au survol de la souris sur l'onglet actif"),
        Category("Appearance")
        ]
        public Font TopStripHoverActiveFont
        {
            get
            {
                return this.ucNavigationMenuStripTop.HoverActiveFont;
            }
            set
            {
                this.ucNavigationMenuStripTop.HoverActiveFont = value;
            }
        }

        private bool ShouldSerializeTopStripHoverActiveFont()
        {
            return (this.TopStripHoverActiveFont != this.Style.TopStripActiveHoverFont);
        }

        private void ResetTopStripHoverActiveFont()
        {
            this.TopStripHoverActiveFont = this.Style.TopStripActiveHoverFont;
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte du menu du haut de la barre de navigation sur le survol de la souris.
        /// </summary>
        [
        Description("Obtient ou définit la couleur du texte du menu du haut de la barre de navigation sur le survol de la souris."),
        Category("Appearance"),
        ]
        public Color TopStripHoverBackColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.HoverBackColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.HoverBackColor = value;
            }
        }

        private bool ShouldSerializeTopStripHoverBackColor()
        {
            return (this.TopStripHoverBackColor != this.Style.TopStripHoverBackColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripHoverBackColor()
        {
            this.TopStripHoverBackColor = this.Style.TopStripHoverBackColor;
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte du menu du haut de la barre de navigation sur le survol de la souris.
        /// </summary>
        [
        Description("Obtient ou définit la couleur du texte du menu du haut de la barre de navigation sur le survol de la souris."),
        Category("Appearance"),
        ]
        public Color TopStripHoverBackColorGradient
        {
            get
            {
                return this.ucNavigationMenuStripTop.HoverBackColorGradient;
            }
            set
            {
                this.ucNavigationMenuStripTop.HoverBackColorGradient = value;
            }
        }

        private bool ShouldSerializeTopStripHoverBackColorGradient()
        {
            return (this.TopStripHoverBackColorGradient != this.Style.TopStripHoverBackColorGradient);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripHoverBackColorGradient()
        {
            this.TopStripHoverBackColorGradient = this.Style.TopStripHoverBackColorGradient;
        }

        /// <summary>
        /// Obtient ou définit la police du texte du menu du haut de la barre de navigation sur le survol de la souris.
        /// </summary>
        [
        Description("Obtient ou définit la police du texte du menu du haut de la barre de navigation sur le survol de la souris."),
        Category("Appearance"),
        ]
        public Font TopStripForeHoverFont
        {
            get
            {
                return this.ucNavigationMenuStripTop.ForeHoverFont;
            }
            set
            {
                this.ucNavigationMenuStripTop.ForeHoverFont = value;
            }
        }

        private bool ShouldSerializeTopStripForeHoverFont()
        {
            return (this.TopStripForeHoverFont != this.Style.TopStripForeHoverFont);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripForeHoverFont()
        {
            this.TopStripForeHoverFont = this.Style.TopStripForeHoverFont;
        }

        /// <summary>
        /// Obtient ou définit la couleur du texte des menus inactifs du haut de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la couleur du texte des menus inactifs du haut de la barre de navigation."),
        Category("Appearance"),
        ]
        public Color TopStripForeInactiveColor
        {
            get
            {
                return this.ucNavigationMenuStripTop.ForeInactiveColor;
            }
            set
            {
                this.ucNavigationMenuStripTop.ForeInactiveColor = value;
            }
        }

        private bool ShouldSerializeTopStripForeInactiveColor()
        {
            return (this.TopStripForeInactiveColor != this.Style.TopStripForeInactiveColor);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripForeInactiveColor()
        {
            this.TopStripForeInactiveColor = this.Style.TopStripForeInactiveColor;
        }

        /// <summary>
        /// Obtient ou définit la police du texte des menus inactifs du haut de la barre de navigation.
        /// </summary>
        [
        Description("Obtient ou définit la police du texte des menus inactifs du haut de la barre de navigation."),
        Category("Appearance"),
        ]
        public Font TopStripForeInactiveFont
        {
            get
            {
                return this.ucNavigationMenuStripTop.ForeInactiveFont;
            }
            set
            {
                this.ucNavigationMenuStripTop.ForeInactiveFont = value;
            }
        }

        private bool ShouldSerializeTopStripForeInactiveFont()
        {
            return (this.TopStripForeInactiveFont!= this.Style.TopStripForeInactiveFont);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetTopStripForeInactiveFont()
        {
            this.TopStripForeInactiveFont = this.Style.TopStripForeInactiveFont;
        }

        #endregion

        #region Comportements

        /// <summary>
        /// Indique si l'on doit faire apparaitre les ToolTips des menus.
        /// </summary>
        [
        Description("Indique si l'on doit faire apparaitre les ToolTips des menus."),
        Category("Behaviour")
        ]
        public bool ShowItemToolTips
        {
            get
            {
                return _showItemToolTips;
            }
            set
            {
                if(_showItemToolTips != value)
                {
                    _showItemToolTips = value;

                    ucNavigationMenuStripBottom.ShowItemToolTips = _showItemToolTips;
					ucNavigationMenuStripTop.ShowItemToolTips = _showItemToolTips;
                }
            }
        }

        private bool ShouldSerializeShowItemToolTips()
        {
            return (this.ShowItemToolTips != this.Style.ShowItemToolTips);
        }

        /// <summary>
        /// Réinitialise la valeur par défaut courante
        /// </summary>
        public void ResetShowItemToolTips()
        {
            this.ShowItemToolTips = this.Style.ShowItemToolTips;
        }

        /// <summary>
        /// Indique si l'on doit faire apparaitre les icones dans les boutons et menus.
        /// </summary>
        [
        Description("Indique si l'on doit faire apparaitre les icones dans les boutons et menus."),
        Category("Appearance")
        ]
        public bool ShowIcons
        {
            get
            {
                return this.ucNavigationMenuStripBottom.ShowIcons;
            }
            set
            {
                this.ucNavigationMenuStripBottom.ShowIcons = value;
            }
        }

        private bool ShouldSerializeShowIcons()
        {
            return (this.ShowIcons != this.Style.ShowIcons);
        }

        private void ResetShowIcons()
        {
            this.ShowIcons = this.Style.ShowIcons;
        }

        /// <summary>
        /// Indique si l'on doit faire apparaitre les icones dans les onglets du haut.
        /// </summary>
        [
        Description("Indique si l'on doit faire apparaitre les icones dans les onglets du haut."),
        Category("Appearance")
        ]
        public bool ShowTabIcons
        {
            get
            {
                return this.ucNavigationMenuStripTop.ShowIcons;
            }
            set
            {
                this.ucNavigationMenuStripTop.ShowIcons = value;
            }
        }

        private bool ShouldSerializeShowTabIcons()
        {
            return (this.ShowTabIcons != this.Style.ShowTabIcons);
        }

        private void ResetShowTabIcons()
        {
            this.ShowTabIcons = this.Style.ShowTabIcons;
        }


        /// <summary>
        /// Indique si l'on doit faire afficher le contenu de l'element au survol de souris.
        /// </summary>
        [
        Description("Indique si l'on doit faire afficher le contenu de l'element au survol de souris."),
        Category("Appearance")
        ]
        public bool HotTrack
        {
            get
            {
                return this.ucNavigationMenuStripBottom.HotTrack;
            }
            set
            {
                this.ucNavigationMenuStripBottom.HotTrack = value;
            }
        }

        private bool ShouldSerializeHotTrack()
        {
            return (this.HotTrack != this.Style.HotTrack);
        }

        private void ResetHotTrack()
        {
            this.HotTrack= this.Style.HotTrack;
        }

        /// <summary>
        /// Indique si l'on doit considerer les couleurs et polices du HotTrack sur l'onglet actif.
        /// </summary>
        [
        Description("Indique si l'on doit considerer les couleurs et polices du HotTrack sur l'onglet actif."),
        Category("Appearance")
        ]
        public bool HotTrackActiveTab
        {
            get
            {
                return this.ucNavigationMenuStripTop.HotTrackActiveTab;
            }
            set
            {
                this.ucNavigationMenuStripTop.HotTrackActiveTab = value;
            }
        }

        private bool ShouldSerializeHotTrackActiveTab()
        {
            return (this.HotTrackActiveTab != this.Style.HotTrackActiveTab);
        }

        private void ResetHotTrackActiveTab()
        {
            this.HotTrackActiveTab = this.Style.HotTrackActiveTab;
        }

        /// <summary>
        /// Indique si l'on doit faire afficher le cadre de l'element selectionné.
        /// </summary>
        [
        Description("Indique si l'on doit faire afficher le cadre de l'element selectionné."),
        Category("Appearance")
        ]
        public bool SelectActiveItem
        {
            get
            {
                return this.ucNavigationMenuStripBottom.SelectActiveItem;
            }
            set
            {
                this.ucNavigationMenuStripBottom.SelectActiveItem = value;
            }
        }

        private bool ShouldSerializeSelectActiveItem()
        {
            return (this.SelectActiveItem != this.Style.SelectActiveItem);
        }

        private void ResetSelectActiveItem()
        {
            this.SelectActiveItem = this.Style.SelectActiveItem;
        }

        /// <summary>
        /// Indique si l'on doit afficher le cadre en arrondi sur sa partie basse
        /// </summary>
        [
        Description("Indique si l'on doit afficher le cadre en arrondi sur sa partie basse"),
        Category("Appearance"),
        ]
        public bool RoundBottomBorder
        {
            get
            {
                return this.ucNavigationMenuStripBottom.RoundBottomBorder;
            }
            set
            {
                this.ucNavigationMenuStripBottom.RoundBottomBorder = value;
            }
        }

        private bool ShouldSerializeRoundBottomBorder()
        {
            return (this.RoundBottomBorder != this.Style.RoundBottomBorder);
        }

        private void ResetRoundBottomBorder()
        {
            this.RoundBottomBorder = this.Style.RoundBottomBorder;
        }

        /// <summary>
        /// Indique si l'on doit afficher le cadre en arrondi sur sa partie haute
        /// </summary>
        [
        Description("Indique si l'on doit afficher le cadre en arrondi sur sa partie haute"),
        Category("Appearance"),
        ]
        public bool RoundTopBorder
        {
            get
            {
                // The getter reports true if either strip has a rounded top. The setter always
                // writes both strips, so they agree after any assignment made through this
                // property.
                return this.ucNavigationMenuStripBottom.RoundTopBorder || this.ucNavigationMenuStripTop.RoundTopBorder;
            }
            set
            {
                this.ucNavigationMenuStripBottom.RoundTopBorder = value;
                this.ucNavigationMenuStripTop.RoundTopBorder = value;
            }
        }

        private bool ShouldSerializeRoundTopBorder()
        {
            return (this.RoundTopBorder != this.Style.RoundTopBorder);
        }

        private void ResetRoundTopBorder()
        {
            this.RoundTopBorder = this.Style.RoundTopBorder;
        }

        /// <summary>
        /// Espace entre les onglets
        /// </summary>
        [
        Description("Espace entre les onglets"),
        Category("Behaviour"),
        ]
        public int TabSpacing
        {
            get
            {
                return this.ucNavigationMenuStripTop.TabSpacing;
            }
            set
            {
                this.ucNavigationMenuStripTop.TabSpacing = value;
            }
        }

        private bool ShouldSerializeTabSpacing()
        {
            return (this.TabSpacing != this.Style.TabSpacing);
        }

        private void ResetTabSpacing()
        {
            this.TabSpacing = this.Style.TabSpacing;
        }

        /// <summary>
        /// Espace à gauche avant le premier onglet
        /// </summary>
        [
        Description("Espace à gauche avant le premier onglet"),
        Category("Behaviour"),
        ]
        public int TabLeftPadding
        {
            get
            {
                return this.ucNavigationMenuStripTop.Padding.Left;
            }
            set
            {
                // Padding is a value type and cannot be changed in place. A new Padding is built
                // that keeps Top, Right and Bottom and replaces only Left.
                if (this.ucNavigationMenuStripTop.Padding.Left != value)
                {
                    this.ucNavigationMenuStripTop.Padding = new Padding(value,
                        this.ucNavigationMenuStripTop.Padding.Top, this.ucNavigationMenuStripTop.Padding.Right,
                        this.ucNavigationMenuStripTop.Padding.Bottom);
                }
            }
        }

        private bool ShouldSerializeTabLeftPadding()
        {
            return (this.TabLeftPadding != this.Style.TabLeftPadding);
        }

        private void ResetTabLeftPadding()
        {
            this.TabLeftPadding = this.Style.TabLeftPadding;
        }

        #endregion

        #endregion

        #region Constructeurs

		/// <summary>
		/// Initialise la barre de navigation.
		/// </summary>
		private void InitialiserNavigationStrip()
		{
			// The transparent back colour must be allowed before any child or property sets
			// Color.Transparent.
			this.SetStyle (ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle (ControlStyles.OptimizedDoubleBuffer, true);

			// The child strips exist only after InitializeComponent, so the font copy and
			// InitializeDefaultValues must come after it.
			InitializeComponent();
			ucNavigationMenuStripTop.Font = this.Font;
			ucNavigationMenuStripBottom.Font = this.Font;

			this.Click += new EventHandler(UCSecuNavNavigationStrip_Click);
			this.DoubleClick += new EventHandler(UCSecuNavNavigationStrip_Click);

			this.MouseClick += new MouseEventHandler(UCSecuNavNavigationStrip_MouseClick);
			this.MouseDoubleClick += new MouseEventHandler(UCSecuNavNavigationStrip_MouseClick);

			// Every appearance property starts from the current global style, and _previousStyle
			// is set for later style changes.
			InitializeDefaultValues();
		}

        #endregion Constructeurs

        #region Méthodes Privées

        private void SelectNextTab()
        {
            // With no active tab the search starts at index 0, so the first keypress moves to the
            // second tab.
            int index = 0;
            if (ucNavigationMenuStripTop.ElementActif != null)
            {
                index = ucNavigationMenuStripTop.Items.IndexOf(ucNavigationMenuStripTop.ElementActif);
            }
            // Moving past the end wraps around. With 3 tabs, index 2 becomes 0. If IndexOf
            // returned -1, the tab becomes index 0.
            if (index < ucNavigationMenuStripTop.Items.Count - 1)
            {
                index++;
            }
            else
            {
                index = 0;
            }
            // This guard covers an empty strip. Count - 1 is -1 there, so index stays 0 and no tab
            // is assigned.
            if (index < ucNavigationMenuStripTop.Items.Count)
            {
                ucNavigationMenuStripTop.ElementActif = ucNavigationMenuStripTop.Items[index];
            }
            // Both strips are repainted because the bottom strip draws for the active top tab.
            ucNavigationMenuStripTop.Invalidate();
            ucNavigationMenuStripBottom.Invalidate();
        }

        private void SelectPreviousTab()
        {
            int index = 0;
            if (ucNavigationMenuStripTop.ElementActif != null)
            {
                index = ucNavigationMenuStripTop.Items.IndexOf(ucNavigationMenuStripTop.ElementActif);
            }
            // Moving back from the first tab wraps to the last one. With 3 tabs, index 0 becomes
            // 2. An IndexOf result of -1 also goes to the last tab.
            if (index > 0)
            {
                index--;
            }
            else
            {
                index = ucNavigationMenuStripTop.Items.Count - 1;
            }
            // On an empty strip, Count - 1 gives -1, and this check skips the assignment.
            if (index >= 0)
            {
                ucNavigationMenuStripTop.ElementActif = ucNavigationMenuStripTop.Items[index];
            }
            ucNavigationMenuStripTop.Invalidate();
            ucNavigationMenuStripBottom.Invalidate();
        }


        /// <summary>
		/// Lorsqu'une navigation est demandée sur un élément de la barre principale.
		/// </summary>
		/// <param name="e"></param>
		private void OnTopStripNavigationDemandee(NavigationDemandeeArgs e)
		{
			// This stays -1 when no sub-element is accessible. Later it decides whether
			// positioning targets a sub-element or the top element.
			int indexSousElem = -1;

			NavigationDemandeeArgs eNouveau = null;

			if (e.ElementNavigation.ElementsNavigation != null && e.ElementNavigation.ElementsNavigation.Count > 0)
			{
				// The first accessible sub-element, in collection order, becomes the real
				// navigation target. A tab therefore opens its first screen the user may reach.
				for (int i = 0; i < e.ElementNavigation.ElementsNavigation.Count; i++)
				{
					// Bloquer l'element si designer;
					if (e.ElementNavigation.ElementsNavigation[i].VerifierAccessibilite(this.Designer))
					{
						eNouveau = new NavigationDemandeeArgs(e.ElementNavigation.ElementsNavigation[i]);

						indexSousElem = i;
						break;
					}
				}
			}

			// With no accessible sub-element, the tab element itself is the target, but only if it
			// is accessible.
			if (eNouveau == null)
			{
				// Bloquer l'element si designer;
				if (e.ElementNavigation.VerifierAccessibilite(this.Designer))
				{
					eNouveau = e;
				}
			}

			// Nothing in this tab is accessible, so the request is cancelled.
			if (eNouveau == null)
			{
				e.Cancel = true;
				return;
			}

			// Ctrl opens the target in a new session through the NavigationManager. The request is
			// then cancelled, so this bar neither reloads nor moves.
			if (Control.ModifierKeys == Keys.Control)
			{
				this.NavigationManager.DemanderNewSession( eNouveau);
				e.Cancel = true;
			}
			else
			{
				if (NavigationDemandee != null)
				{
					NavigationDemandee(this, eNouveau);
				}

				// The subscriber works on eNouveau, so its cancel and positioning results are
				// copied back into the caller's args.
				e.Cancel = eNouveau.Cancel;
				e.BarrePrincipalePositionnee = eNouveau.BarrePrincipalePositionnee;
			}
				
			// The bottom strip is reloaded only when the subscriber did not position the main bar
			// itself, or when the main bar is loaded for the first time.
			if (e.BarrePrincipalePositionnee == false || this.NavigationManager.PremierChargementBarrePrincipale)
			{
				if (!e.Cancel)
				{
					// The bottom strip is filled from every sub-element of the tab. The designer
					// flag decides how each sub-element's access is checked.
					ucNavigationMenuStripBottom.ChargerNavigationStrip(e.ElementNavigation.ElementsNavigation, this.Designer);

					if (BarreChargee != null)
					{
						BarreChargee(this, null);
					}

					// The bar is positioned on the sub-element that was actually opened, or on the
					// tab itself when none was accessible.
					if (indexSousElem != -1)
					{
                        this.Positionner(e.ElementNavigation.ElementsNavigation[indexSousElem]);
					}
					else
					{
					    this.Positionner(e.ElementNavigation);
					}
				}
			}
		}

        /// <summary>
		/// Lorsqu'une navigation est demandée sur un élément de la barre du bas.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void navigationMenuStripBottom_NavigationDemandee(object sender, NavigationDemandeeArgs e)
		{
			// This follows the same Ctrl rule as the top strip. The new session gets fresh args,
			// and the original request is cancelled.
			if (Control.ModifierKeys == Keys.Control)
			{
				this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(e.ElementNavigation));
				e.Cancel = true;
			}
			else
			{		
				if (NavigationDemandee != null)
				{
					this.NavigationDemandee(this, e);
				}
			}
		}

		/// <summary>
		/// Lorsque l'utilisateur a cliqué
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void navigationMenuStripBottom_RightClicked(object sender, ItemEventArgs<ElementNavigation> e)
		{
			// The designer context menu is offered only in Designer mode and only over an element.
			// The false and true flags tell a click on the strip from a click on an item.
			if (this.Designer && e.Item != null){
				this.AfficherMenuContextuel(e.Item, this, false);
			}
		}

		private void navigationMenuStripBottom_ItemRightClicked(object sender, ItemEventArgs<ElementNavigation> e)
		{
			if (this.Designer && e.Item != null){
				this.AfficherMenuContextuel(e.Item, this, true);
			}
		}

		/// <summary>
		/// Evenement lors d'un clic de souris sur la barre de navigation custom.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCSecuNavNavigationStrip_MouseClick(object sender, MouseEventArgs e)
		{
		}
		/// <summary>
		/// Evenement lors d'un clic de souris sur la barre de navigation custom.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCSecuNavNavigationStrip_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Dessine le fond de la barre de navigation
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// Color.Empty, the declared default, turns the gradient off and leaves only the plain
			// BackColor.
			if (this.BackColorTopGradient != Color.Empty)
			{
				Graphics g = e.Graphics;

				Rectangle r = this.ClientRectangle;
				// The gradient covers only the band above the bottom strip. For example, with the
				// bottom strip at Top = 24 on a control 673 wide, it fills a 673 x 24 rectangle
				// from BackColorTopGradient down to BackColor.
				r.Height = this.ucNavigationMenuStripBottom.Top;

				// LinearGradientBrush throws on a rectangle with zero width or height. This
				// happens while the control is collapsed or when the bottom strip sits at Top = 0.
				if (r.Width > 0 && r.Height > 0)
				{
					using (LinearGradientBrush backBrush = new LinearGradientBrush(r, BackColorTopGradient, BackColor, LinearGradientMode.Vertical))
					{
						g.FillRectangle(backBrush, r);
					}
				}
			}
		}

		/// <summary>
		/// Réajuste les couleurs au changement de taille.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			if (ucNavigationMenuStripBottom != null)
			{
				ucNavigationMenuStripBottom.Invalidate();
			}
		}

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
			// Tab is treated like Right arrow, so it cycles the top tabs and wraps around.
			if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab)
            {
                SelectNextTab();
            }
            else if (e.KeyCode == Keys.Left)
            {
                SelectPreviousTab();
            }

            // The base handler still runs after the tab change, so PreviewKeyDown subscribers see
            // the key as well.
            base.OnPreviewKeyDown(e);
        }

		/// <summary>
		/// Recharger la barre plus l'écran.
		/// </summary>
		protected override void Recharger(bool viderCache = false)
		{
			// The strip is rebuilt from the current module before the base reload, so the screen
			// is reloaded against fresh tabs.
			this.Charger(this.Module);
			base.Recharger(viderCache);
		}

		/// <summary>
		/// Charge la barre du haut avec une certaine collection.
		/// </summary>
		/// <param name="items"></param>
		private void LoadTopStrip(IEnumerable<ElementNavigation> items)
		{
			bool premierTrouve = false;

			// Layout is suspended while the items are added, so there is one layout pass at the
			// end.
			ucNavigationMenuStripTop.SuspendLayout();
			ucNavigationMenuStripTop.Clear();
	
			if (items != null)
			{
                foreach (ElementNavigation elem in items)
				{
					// Verification de l'accessibilite de l'element.
					bool accessible = elem.VerifierAccessibilite(this.Designer);
					// An inaccessible element is still listed when it is flagged
					// VisibleSiInaccessible.
					if ((accessible) || (elem.VisibleSiInaccessible))
					{
						// An element that is shown but not accessible is greyed out, except in
						// Designer mode, where everything stays enabled.
						bool grise = ((!accessible) && (elem.VisibleSiInaccessible) && (!this.Designer));
						// Image de l'element.
						Image img = null;

						// Charge l'image de l'element.
						if (elem.EcranDestination != null && elem.EcranDestination.ImageIcone != null)
						{
							img = elem.EcranDestination.ImageIcone;
						}

						ToolStripItem newItem = this.ucNavigationMenuStripTop.AddItem(elem.Libelle, elem.Commentaire, !grise, img, elem);
						// The first listed item becomes the active tab, even when it is greyed. An
						// empty or null collection leaves no tab active.
						if (!premierTrouve)
						{
							this.ucNavigationMenuStripTop.ElementActif = newItem;
							premierTrouve = true;
						}
					}
				}
			}
			
			ucNavigationMenuStripTop.ResumeLayout(false);
			ucNavigationMenuStripTop.PerformLayout();
		}

        /// <summary>
        /// Chargement de la barre principale.
        /// L'écran d'ouverture sera celui du premier sous menu du premier élément accessible, ou le premier sous menu du premier élement s'il n'existe pas d'élément accessible.
        /// </summary>
        /// <param name="module"></param>
		public void Charger(Module module, bool ouvrirEcran = true)
		{
			// The module is stored first because LoadTopStrip and OuvrirEcranParDefaut read it
			// from this.Module.
			this.Module = module;
            
			// Nettoyer les menus.
			ucNavigationMenuStripTop.Clear();
			ucNavigationMenuStripBottom.Clear();

			// Modifier la manière dont sont chargées les pages.
			NavigationDemandeeEventHandler e = new NavigationDemandeeEventHandler(navigationMenuStripBottom_NavigationDemandee);
			// The handler is removed before it is added, so calling Charger several times keeps
			// one subscription and each bottom navigation fires once.
			ucNavigationMenuStripBottom.NavigationDemandee -= e;
			ucNavigationMenuStripBottom.NavigationDemandee += e;

			this.SuspendLayout();

			LoadTopStrip(this.Module.ElementsNavigation);

			// With ouvrirEcran false, only the tabs are loaded. No screen opens and the bottom
			// strip stays empty.
			if (ouvrirEcran)
			{
				OuvrirEcranParDefaut();
			}

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Ouvre le premier écran accessible du premier sous-menu cliquable.
		/// </summary>
		public void OuvrirEcranParDefaut()
		{
			// This is always 0 here, so the default screen always goes through the top-strip path.
			int newStripeMode = 0;

			// Chercher le premier élément cliquable;
			// Charger la deuxieme barre.
			NavigationDemandeeArgs elemContenant = null;
			bool ouvreEcranDefaut = false;

			if (this.Module.ElementsNavigation != null && this.Module.ElementsNavigation.Count > 0)
			{
				for (int i = 0; i < this.Module.ElementsNavigation.Count; i++)
				{
					// The loop stops at the first accessible top element. If none is accessible,
					// nothing opens and the bottom strip stays cleared.
					if (!ouvreEcranDefaut && this.Module.ElementsNavigation[i].VerifierAccessibilite(this.Designer))
					{
						ucNavigationMenuStripBottom.ChargerNavigationStrip(this.Module.ElementsNavigation[i].ElementsNavigation, this.Designer);

						elemContenant = new NavigationDemandeeArgs(this.Module.ElementsNavigation[i]);

						ouvreEcranDefaut = true;
						break;
					}
				}
			}

			if (elemContenant != null)
			{
				bool ctrlused = false;

				// Lancer l'affichage du premier élément accessible;
				if (Control.ModifierKeys == Keys.Control)
				{
					ctrlused = true;
					this.NavigationManager.EnableCtrl = false;
				}

				if (newStripeMode == 0)
				{
					this.OnTopStripNavigationDemandee(elemContenant);
				}
				else if (newStripeMode == 1)
				{
					this.navigationMenuStripBottom_NavigationDemandee(this, elemContenant);
				}

				if (ctrlused)
				{
					this.NavigationManager.EnableCtrl = true;
				}
			}
		}

		/// <summary>
		/// Positionne la barre sur l'élément passé en paramètre.
		/// </summary>
		/// <param name="elemNav"></param>
        public override void Positionner(ElementNavigation elemNav)
		{
			if (elemNav != null)
			{
				// DisableNavigationOnLoad is set while the strips are reloaded and repositioned,
				// then cleared at the end. Leaving early between the two would leave it set.
				this.DisableNavigationOnLoad = true;

				// Positionnement sur l'element du premier niveau
				if(this.ucNavigationMenuStripTop.Positionner(elemNav.ElementNiveau1))
				{
					this.ucNavigationMenuStripBottom.ChargerNavigationStrip(elemNav.ElementNiveau1.ElementsNavigation , this.Designer);
				}

				// Elemnet à positionner passé en paramètres
				if (elemNav.ElementNiveau2 != null && elemNav.ElementNiveau2 == elemNav)
				{
					this.ucNavigationMenuStripBottom.Positionner(elemNav.ElementNiveau2);
				}

				// Présence d'un élément du deuxième niveau de a positionner
				if (elemNav.ElementNiveau2 != elemNav)
				{
					this.ucNavigationMenuStripBottom.Positionner(elemNav);
				}

                this.DisableNavigationOnLoad = false;
			}
		}

		/// <summary>
		/// Positionne la barre sur l'environnement du module passé en paramètre.
		/// </summary>
		/// <param name="ecran"></param>
		public void Positionner(Ecran ecran)
		{
			// This works only once a top tab is active and carries an ElementNavigation in its
			// Tag.
			if (ecran != null && this.ucNavigationMenuStripTop.ElementActif != null && this.ucNavigationMenuStripTop.ElementActif.Tag is ElementNavigation)
			{
				Guid idTop = (this.ucNavigationMenuStripTop.ElementActif == null || this.ucNavigationMenuStripTop.ElementActif.Tag == null) ? Guid.Empty : ((ElementNavigation)(this.ucNavigationMenuStripTop.ElementActif.Tag)).IdEcranDestination;
				Guid idBottom = (this.ucNavigationMenuStripBottom.ElementActif == null || this.ucNavigationMenuStripBottom.ElementActif.Tag == null) ? Guid.Empty : ((ElementNavigation)(this.ucNavigationMenuStripBottom.ElementActif.Tag)).IdEcranDestination;

				// Nothing happens when the screen is already shown by the active tab or the active
				// sub-menu.
				if (ecran.Id == idTop ||
					ecran.Id == idBottom)
				{
					// l'écran est déjà le bon.
					return;
				}

				// The screen is looked up in the module. An unknown screen leaves the bar
				// unchanged.
				ElementNavigation elemNav = this.Module.ObtenirElementNavigation(ecran.Id);

				if (elemNav != null)
				{
					this.Positionner(elemNav);
				}
			}
		}

		/// <summary>
		/// Obtient le ElementNavigation actuellement sélectionné.
		/// </summary>
		/// <returns></returns>
		public ElementNavigation GetElementActif(){
			// The bottom strip's active item wins. Otherwise the active top tab is returned.
			if (this.ucNavigationMenuStripBottom.ElementActif != null)
			{
				return ((ElementNavigation)this.ucNavigationMenuStripBottom.ElementActif.Tag);
			}
			
			return ((ElementNavigation)this.ucNavigationMenuStripTop.ElementActif.Tag);
		}
		#endregion

		#region Méthodes de rappel des événements des composants

		/// <summary>
		/// Appuye sur un item du menu Top
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTopMenuItemMouseDown(object sender, MouseEventArgs e)
		{
			var it = sender as ToolStripItem;
			if (it != null)
			{
				ToolStripItem oldItem = this.ucNavigationMenuStripTop.ElementActif;
                ElementNavigation elem = (it.Tag as ElementNavigation);
                
				// Clicking the tab that is already active does nothing, unless Ctrl is held to
				// open a new session.
				if (it != oldItem || Control.ModifierKeys == Keys.Control)
				{
					
					NavigationDemandeeArgs ev = new NavigationDemandeeArgs(elem);
					OnTopStripNavigationDemandee(ev);

					// The clicked tab becomes active only when navigation was not cancelled and
					// Ctrl was not held. A Ctrl-click leaves the current tab in place.
					if (!ev.Cancel && Control.ModifierKeys != Keys.Control)
					{
						this.ucNavigationMenuStripTop.ElementActif = it;
					}
				}

				// A right-click still navigates first. The context menu then shows only in
				// Designer mode.
				if (e.Button == System.Windows.Forms.MouseButtons.Right && elem != null && this.Designer)
				{
					this.AfficherMenuContextuel(elem, this , false);
				}
			}
		}

		#endregion

		#region Méthode et propriétés décorées par l'IDE

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managée doivent être supprimées ; sinon, false.</param>
		protected override void Dispose( bool disposing )
		{
			// The child strips were created with this container, so disposing the container
			// releases them as well.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ucNavigationMenuStripBottom = new NavigationStripBottom(this.components);
			this.ucNavigationMenuStripTop = new NavigationStripTop(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();

            this.SuspendLayout();

			// 
			// ucNavigationMenuStripBottom
			// 
			this.ucNavigationMenuStripBottom.Location = new System.Drawing.Point(0, 24);
			this.ucNavigationMenuStripBottom.Name = "ucNavigationMenuStripBottom";
			this.ucNavigationMenuStripBottom.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.ucNavigationMenuStripBottom.ShowItemToolTips = true;
			this.ucNavigationMenuStripBottom.Size = new System.Drawing.Size(673, 24);
			this.ucNavigationMenuStripBottom.TabIndex = 0;
			this.ucNavigationMenuStripBottom.Text = "joliMenuStrip1";
			this.ucNavigationMenuStripBottom.TopMenu = this.ucNavigationMenuStripTop;
			this.ucNavigationMenuStripBottom.ItemRightClicked += new System.EventHandler<Ralbenex.Common.Events.ItemEventArgs<ElementNavigation>>(navigationMenuStripBottom_ItemRightClicked);
			this.ucNavigationMenuStripBottom.RightClicked += new EventHandler<ItemEventArgs<ElementNavigation>>(navigationMenuStripBottom_RightClicked);
			this.ucNavigationMenuStripTop.MenuItemMouseDown += new System.Windows.Forms.MouseEventHandler(OnTopMenuItemMouseDown);
			// 
			// ucNavigationMenuStripTop
			// 
			this.ucNavigationMenuStripTop.BottomMenu = this.ucNavigationMenuStripBottom;
			this.ucNavigationMenuStripTop.Location = new System.Drawing.Point(0, 0);
			this.ucNavigationMenuStripTop.Name = "ucNavigationMenuStripTop";
			this.ucNavigationMenuStripTop.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.ucNavigationMenuStripTop.ShowItemToolTips = true;
			this.ucNavigationMenuStripTop.Size = new System.Drawing.Size(673, 24);
			this.ucNavigationMenuStripTop.TabIndex = 1;
			this.ucNavigationMenuStripTop.Text = "joliMenuStripTop1";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
			// 
			// UCSecuNavNavigationStrip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ucNavigationMenuStripBottom);
			this.Controls.Add(this.ucNavigationMenuStripTop);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "UCSecuNavNavigationStrip";
			this.Size = new System.Drawing.Size(673, 57);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
