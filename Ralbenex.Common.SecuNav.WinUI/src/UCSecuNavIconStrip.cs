/*
 * A Windows Forms tool strip that gives a screen-navigation shell its back/next/history buttons,
 * save/cancel, print, search, refresh, full-screen and favourites controls. The constructor builds
 * every item in a fixed order and records most of them in a lookup table. It loads the 16-pixel
 * icons and then applies defaults from the current style. Clicks either raise this control's
 * events (navigation, favourite add, search, full-screen) or call the current screen through
 * NavigationManager, which must be assigned before those buttons are used. A style switch
 * reapplies only the properties still equal to the previous style, so designer-set values survive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Ralbenex.Common.SecuNav;

using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Properties;

using Ralbenex.Common.Events;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Barre d'outil des icônes d'affichage
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ToolStrip))]
	public partial class UCSecuNavIconStrip : System.Windows.Forms.ToolStrip
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public UCSecuNavIconStrip()
		{
			// Every item and the default values are created here, so the strip is fully populated
			// before any property is read.
			InitialiseBarreOutil();
		}

		/// <summary>
		/// Constructeur avec unconteneur de composants.
		/// </summary>
		public UCSecuNavIconStrip(System.ComponentModel.IContainer container)
		{
			// Registering with the container comes first, so the container can dispose this strip
			// along with its other components.
			container.Add(this);
			InitialiseBarreOutil();
		}
		#endregion
		
		#region Evennements
		/// <summary>
		/// Evennement de navigation entre deux écrans
		/// </summary>
		public event NavigationDemandeeEventHandler NavigationDemandee;

		/// <summary>
		/// Evennement d'ajout de favoris
		/// </summary>
		public event EventHandler<StringEventArgs> AjoutFavoriDemande;

		/// <summary>
		/// Evement qui indique que la liste des favoris a été modifiée (Ajout / Suppression)
		/// </summary>
		public event EventHandler FavouritesUpdated;

		/// <summary>
		/// Evennement permettant à l'interface d'effectuer une recherche.
		/// </summary>
		public event EventHandler<StringEventArgs> ResearchAsked;

		/// <summary>
		/// Evennement de changement de mode du plein écran
		/// </summary>
		public event EventHandler<ItemEventArgs<bool>> PleinEcranBascule;
		#endregion

		#region Accesseurs publics

		#region Internes

		/// <summary>
		/// Indique si le bouton Back est actif ou non
		/// </summary>
		internal bool BackActif
		{
			// Cached state used by MettreAJourHistorique to tell whether the back button was
			// already enabled, avoiding repeated image reassignment; it is not read from
			// _uiBack.Enabled.
			get { return _backActif; }
			set { _backActif = value; }
		}

		#endregion

		#endregion

		#region Accesseurs de configuration

		/// <summary>
		/// Couleur de la bordure du UC.
		/// </summary>
		[Category("Appearance")]
		[Description("Obtient ou définit la couleur de la bordure.")]
		public System.Drawing.Color BorderColor
		{
			// Only stored; OnPaint reads it on every repaint to draw the one-pixel frame.
			get { return _borderColor; }
			set { _borderColor = value; }
		}
		/// <summary>
		/// Designer convention: the property is written into designer code only when this returns
		/// true, that is when it differs from the current style's value. The matching Reset method
		/// backs the property grid's Reset command.
		/// </summary>
		private bool ShouldSerializeBorderColor()
		{
			return BorderColor != Style.BorderColor;
		}
		/// <summary>
		/// Réinitialise la valeur de la propriété liée.
		/// </summary>
		public void ResetBorderColor()
		{
			// Also called by InitializeDefaultValues and ApplyCurrentStyle to pull the value from
			// the current style.
			BorderColor = Style.BorderColor;
		}

		/// <summary>
		/// Indique si l'onveut afficher la fonctionalité favoris.
		/// </summary>
		[DescriptionAttribute("Indique si l'on veut afficher la fonctionalité favoris.")]
		[CategoryAttribute("Appearance")]
		public bool DisplayFavoris
		{
			// The field keeps the requested flag even though the setter is what changes the items'
			// visibility.
			get { return _displayFavoris; }
			set
			{
				// Storing the flag also drives LoadIcon16/24/32, which skip loading favourite
				// images while it is false.
				_displayFavoris = value;

				if (value == false)
				{
					_uiConsultationFavoris.Visible = false;
					_uiAddFavori.Visible = false;
					_uiFavoris.Visible = false;
					_sep4.Visible = false;
					_sep5.Visible = false;
				}
				else
				{
					_uiConsultationFavoris.Visible = true;
					_uiAddFavori.Visible = true;
					_uiFavoris.Visible = true;
					_sep4.Visible = true;
					_sep5.Visible = false;
				}
			}
		}
		private bool ShouldSerializeDisplayFavoris()
		{
			return (DisplayFavoris != Style.DisplayFavoris);
		}
		public void ResetDisplayFavoris()
		{
			DisplayFavoris = Style.DisplayFavoris;
		}

		/// <summary>
		/// Indique si l'onveut afficher la fonctionalité Plein écran.
		/// </summary>
		[DescriptionAttribute("Indique si l'on veut afficher la fonctionalité Plein écran.")]
		[CategoryAttribute("Appearance")]
		public bool DisplayFullScreenButton
		{
			get { return _displayFullScreenButton; }
			set
			{
				// Toggles only the full-screen button's visibility; the _fullScreen state is
				// untouched.
				_displayFullScreenButton = value;
				if (value == false)
				{
					_uiPleinEcran.Visible = false;
				}
				else
				{
					_uiPleinEcran.Visible = true;
				}
			}
		}
		private bool ShouldSerializeDisplayFullScreenButton()
		{
			return (DisplayFullScreenButton != Style.DisplayFullScreenButton);
		}
		public void ResetDisplayFullScreenButton()
		{
			DisplayFullScreenButton = Style.DisplayFullScreenButton;
		}

		/// <summary>
		/// Indique si l'onveut afficher la fonctionalité  Impimer.
		/// </summary>
		[DescriptionAttribute(" Indique si l'on veut afficher la fonctionalité  Impimer.")]
		[CategoryAttribute("Appearance")]
		public bool DisplayPrintButton
		{
			get { return _displayPrintButton; }
			set
			{
				_displayPrintButton = value;
				if (value == false)
				{
					_uiImprimer.Visible = false;
				}
				else
				{
					_uiImprimer.Visible = true;
				}
			}
		}
		private bool ShouldSerializeDisplayPrintButton()
		{
			return (DisplayPrintButton != Style.DisplayPrintButton);
		}
		public void ResetDisplayPrintButton()
		{
			DisplayPrintButton = Style.DisplayPrintButton;
		}

		/// <summary>
		/// Indique si l'onveut afficher la fonctionalité Rafraichir.
		/// </summary>
		[DescriptionAttribute("Indique si l'on veut afficher la fonctionalité Rechercher.")]
		[CategoryAttribute("Appearance")]
		public bool DisplayRefreshButton
		{
			get { return _displayRefreshButton; }
			set
			{
				_displayRefreshButton = value;
				if (value == false)
				{
					_uiRafraichir.Visible = false;
				}
				else
				{
					_uiRafraichir.Visible = true;
				}

			}
		}
		private bool ShouldSerializeDisplayRefreshButton()
		{
			return (DisplayRefreshButton != Style.DisplayRefreshButton);
		}
		public void ResetDisplayRefreshButton()
		{
			DisplayRefreshButton = Style.DisplayRefreshButton;
		}

		/// <summary>
		/// Indique si l'onveut afficher la fonctionalité Enregistrer .
		/// </summary>
		[DescriptionAttribute("Indique si l'on veut afficher la fonctionalité Enregistrer .")]
		[CategoryAttribute("Appearance")]
		public bool DisplaySaveCancelButton
		{
			get { return _displaySaveCancelButton; }
			set
			{
				// Hiding hides both buttons; showing again restores Save, while Cancel returns
				// only if DisplayCancelButton was left true.
				_displaySaveCancelButton = value;
				if (value == false)
				{
					_uiAnnuler.Visible = false;
					_uiEnregistrer.Visible = false;
				}

				else
				{
					// Example: DisplayCancelButton was set false earlier; switching this to true
					// shows Save but keeps Cancel hidden.
					_uiAnnuler.Visible = _displayCancelButton;
					_uiEnregistrer.Visible = true;
				}
			}
		}
		private bool ShouldSerializeDisplaySaveCancelButton()
		{
			return (DisplaySaveCancelButton != Style.DisplaySaveCancelButton);
		}
		public void ResetDisplaySaveCancelButton()
		{
			DisplaySaveCancelButton = Style.DisplaySaveCancelButton;
		}

		/// <summary>
		/// Indique si l'on veut afficher la fonctionalité Annuler (si Enregistrer est activé).
		/// </summary>
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Indique si l'on veut afficher la fonctionalité Annuler (si Enregistrer est activé) .")]
		public bool DisplayCancelButton
		{
			// Reports the visible result, not the stored flag: with _displayCancelButton true and
			// _displaySaveCancelButton false it returns false, and
			// ShouldSerializeDisplayCancelButton compares that combined value.
			get { return _displayCancelButton && _displaySaveCancelButton; }
			set
			{
				_displayCancelButton = value;
				if (value == false)
				{
					_uiAnnuler.Visible = false;
				}
				else
				{
					// Cancel can be made visible only while the save/cancel pair is shown.
					_uiAnnuler.Visible = _displaySaveCancelButton;
				}
			}
		}
		private bool ShouldSerializeDisplayCancelButton()
		{
			return (DisplayCancelButton != Style.DisplayCancelButton);
		}
		public void ResetDisplayCancelButton()
		{
			DisplayCancelButton = Style.DisplayCancelButton;
		}

		/// <summary>
		/// Indique si l'onveut afficher la fonctionalité Rechercher.
		/// </summary>
		[DescriptionAttribute("Indique si l'on veut afficher la fonctionalité Rechercher.")]
		[CategoryAttribute("Appearance")]
		public bool DisplaySearchButton
		{
			get { return _displaySearchButton; }
			set
			{
				_displaySearchButton = value;
				// The search label, combo box and button are hidden or shown together with the
				// separators on either side of them.
				if (value == false)
				{
					_uiRechercher.Visible = false;
					_uiRechercherText.Visible = false;
					_uiSearchLabel.Visible = false;
					_sep2.Visible = false;
					_sep3.Visible = false;
				}
				else
				{
					_uiRechercher.Visible = true;
					_uiRechercherText.Visible = true;
					_uiSearchLabel.Visible = true;
					_sep2.Visible = true;
					_sep3.Visible = true;
				}
			}
		}
		private bool ShouldSerializeDisplaySearchButton()
		{
			return (DisplaySearchButton != Style.DisplaySearchButton);
		}
		public void ResetDisplaySearchButton()
		{
			DisplaySearchButton = Style.DisplaySearchButton;
		}

		/// <summary>
		/// Indique si l'onveut afficher des icônes larges.
		/// </summary>
		[DescriptionAttribute("Indique si l'on veut afficher des icônes larges.")]
		[CategoryAttribute("Appearance")]
		public bool LargeIcons
		{
			get { return _largeIcon; }
			set
			{
				// Icons are reloaded only on an actual change, so setting the same value twice
				// does not reload resources.
				if (_largeIcon != value)
				{
					_largeIcon = value;
					if (_largeIcon == true)
					{
						LoadIcon24();
					}
					else
					{
						LoadIcon16();
					}
				}
			}
		}
		/// <summary>
		/// Compared with the style so that only a non-default icon size is written by the designer.
		/// </summary>
		private bool ShouldSerializeLargeIcons()
		{
			return (LargeIcons != Style.LargeIcons);
		}
		public void ResetLargeIcons()
		{
			LargeIcons = Style.LargeIcons;
		}

		/// <summary>
		/// Accesseur vers la gestionnaire de navigation.
		/// </summary>
		public NavigationManager NavigationManager
		{
			// Not checked for null by the click handlers, the history and favourite code, or
			// RafraichirBoutonsEnregistrerAnnuler, which all dereference it.
			get { return _navigationManager; }
			set { _navigationManager = value; }
		}

		/// <summary>
		/// Indique si le bouton Next est actif ou non.
		/// </summary>
		internal bool NextActif
		{
			// Counterpart of BackActif for the next button, maintained by MettreAJourHistorique
			// and cleared by DesactiverHistorique.
			get { return _nextActif; }
			set { _nextActif = value; }
		}

		/// <summary>
		/// Obtient ou définit le nombre maximum d'entrée dans l'historique.
		/// </summary>
		[Description("Obtient ou définit le nombre maximum d'entrée dans l'historique.")]
		[Category("Appearance")]
		public int NombreMaxHistorique
		{
			// The strip itself only stores, serializes and resets this value; the default of 15 is
			// replaced by the style's value during construction.
			get { return _nombreMaxHistorique; }
			set { _nombreMaxHistorique = value; }
		}
		private bool ShouldSerializeNombreMaxHistorique()
		{
			return NombreMaxHistorique != Style.NombreMaxHistorique;
		}
		/// <summary>
		/// Réinitialise la valeur de la propriété liée.
		/// </summary>
		public void ResetNombreMaxHistorique()
		{
			NombreMaxHistorique = Style.NombreMaxHistorique;
		}

		/// <summary>
		/// Style des icônes.
		/// </summary>
		protected virtual UCSecuNavIconStripStyle Style
		{
			// Read fresh on each access, so after StyleManager switches styles it returns the new
			// one while _previousStyle still holds the old one. Subclasses may override it to
			// supply another style object.
			get { return StyleManager.Style.UCSecuNavIconStrip; }
		}
	
		#region Utilisateur

		/// <summary>
		/// Accesseur vers l'utilisateur actuellement connecté
		/// </summary>
		public Utilisateur UtilisateurConnecte
		{
			get
			{
				// Lazy lookup: the connected user is fetched on first access; if the lookup
				// returns null it is tried again on every later access.
				if (_utilisateurConnecte == null)
				{
					_utilisateurConnecte = Utilisateur.ObtenirUtilisateurConnecte();
				}
				return _utilisateurConnecte;
			}
			set
			{
				_utilisateurConnecte = value;
			}
		}

		#endregion

		#region Styles ToolStrip
		[Category("Ralbenex")]
		[Description("Obtient ou définit le style des menus déroulants")]
		public RalbenexToolStripStyle ToolStripStyle
		{
			// Created lazily and subscribed at once, so any property change on the style object
			// reassigns the renderer through OnRendererChanged.
			get
			{
				if (_style == null)
				{
					_style = new RalbenexToolStripStyle();
					_style.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnRendererChanged);
				}
				return _style;
			}
			set
			{
				// Swapping styles unsubscribes the old object first so it no longer drives this
				// strip's renderer; assigning null leaves no style, and the next read creates a
				// fresh default one.
				if (_style != value)
				{
					if (_style != null)
					{
						// Removing a new delegate instance works because delegates compare equal
						// when they share target and method.
						_style.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnRendererChanged);
					}
					_style = value;
					if (_style != null)
					{
						_style.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnRendererChanged);
					}
				}
			}
		}

		private bool ShouldSerializeToolStripStyle()
		{
			// Uses the field and not the property, so checking serialization never creates a style
			// object; a null style is not serialized.
			return _style != null && _style.ShouldSerializeThis();
		}
		#endregion
		#endregion

		#region Méthodes privées
		#region Création des styles
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// The StyleChanged subscription exists only while a window handle exists;
			// OnHandleDestroyed removes it, so a recreated handle does not subscribe twice.
			StyleManager.StyleChanged += new EventHandler(OnStyleChanged);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Detaching here keeps StyleManager from calling back into a strip whose handle is
			// gone.
			StyleManager.StyleChanged -= new EventHandler(OnStyleChanged);
			base.OnHandleDestroyed(e);
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			OnStyleChanged();
		}

		protected void OnStyleChanged()
		{
			// The layout is forced after the new values are applied because visibility and icon
			// size changes alter item sizes.
			ApplyCurrentStyle();

			// force layout
			this.PerformLayout();
			this.Refresh();
		}

		protected void InitializeDefaultValues()
		{
			// _previousStyle must be set before any ApplyCurrentStyle call, because that method
			// compares current values against it.
			_previousStyle = Style;
			ResetLargeIcons();
			ResetBorderColor();
			ResetDisplayFavoris();
			ResetDisplayFullScreenButton();
			ResetDisplayPrintButton();
			ResetDisplayRefreshButton();
			ResetDisplaySaveCancelButton();
			ResetDisplaySearchButton();
			ResetNombreMaxHistorique();

			// While the lock is set, PropertyChanged notifications raised during ToolStripStyle
			// initialisation are ignored, and the renderer is assigned once afterwards.
			_lockRendererChanged = true;
			this.ToolStripStyle.InitializeDefaultValues();
			this.Renderer = ToolStripStyle.Renderer;
			_lockRendererChanged = false;
		}

		/// <summary>
		/// Reapplies the style only where the user has not customised a value. Example: if the old
		/// style's border was gray and BorderColor is still gray, it takes the new style's color;
		/// if BorderColor had been set to red, it stays red.
		/// </summary>
		protected void ApplyCurrentStyle()
		{
			if (LargeIcons == _previousStyle.LargeIcons)
			{
				ResetLargeIcons();
			}
			if (BorderColor == _previousStyle.BorderColor)
			{
				ResetBorderColor();
			}
			if (DisplayFavoris == _previousStyle.DisplayFavoris)
			{
				ResetDisplayFavoris();
			}
			if (DisplayFullScreenButton == _previousStyle.DisplayFullScreenButton)
			{
				ResetDisplayFullScreenButton();
			}
			if (DisplayPrintButton == _previousStyle.DisplayPrintButton)
			{
				ResetDisplayPrintButton();
			}
			if (DisplayRefreshButton == _previousStyle.DisplayRefreshButton)
			{
				ResetDisplayRefreshButton();
			}
			if (DisplaySaveCancelButton == _previousStyle.DisplaySaveCancelButton)
			{
				ResetDisplaySaveCancelButton();
			}
			if (DisplaySearchButton == _previousStyle.DisplaySearchButton)
			{
				ResetDisplaySearchButton();
			}
			if (NombreMaxHistorique == _previousStyle.NombreMaxHistorique)
			{
				ResetNombreMaxHistorique();
			}

			// Updated only after all comparisons, so each property is tested against the style in
			// force before the switch.
			_previousStyle = Style;

			// Same locking as in InitializeDefaultValues: the style object's own updates must not
			// trigger a renderer swap in the middle of the change.
			_lockRendererChanged = true;
			this.ToolStripStyle.ApplyCurrentStyle();
			this.Renderer = ToolStripStyle.Renderer;
			_lockRendererChanged = false;
		}

		private void OnRendererChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Skips notifications raised while InitializeDefaultValues or ApplyCurrentStyle set
			// the renderer themselves.
			if (_lockRendererChanged == true)
				return;

			this.Renderer = ToolStripStyle.Renderer;
			this.Invalidate();
		}

		#endregion

		/// <summary>
		/// Returns null for a value that no Creer method registered.
		/// </summary>
		private ToolStripItem GetButton(UCSecuNavIconStripButtons nomBouton)
		{
			if (_listeBoutons.ContainsKey(nomBouton))
			{
				return _listeBoutons[nomBouton];
			}
			return null;
		}
		#region Initialisation

		/// <summary>
		/// Méthode de création de la barre d'outil.
		/// </summary>
		private void InitialiseBarreOutil()
		{
			// The order of the Creer calls is the left-to-right order of the items, separators
			// included.
			InitializeComponent();
			// Created before the Creer methods, which Add into it; Dictionary.Add throws on a
			// duplicate key, so each Creer method may run only once.
			_listeBoutons = new Dictionary<UCSecuNavIconStripButtons, ToolStripItem>();
			CreerBoutonsHistorique();
			CreerBoutonsEnregistrerAnnuler();
			CreerBoutonImprimer();
			CreerBoutonEtComboRechercher();
			CreerBoutonRafraichir();
			CreerBoutonPleinEcran();
			CreerBoutonsFavoris();

			// _largeIcon still holds its field default here, so the 16-pixel set is loaded;
			// InitializeDefaultValues then calls ResetLargeIcons, which switches to 24-pixel icons
			// if the style asks for them.
			if (_largeIcon)
			{
				LoadIcon24();
			}
			else
			{
				LoadIcon16();
			}

			// Runs last because the Reset setters change the visibility of items that must already
			// exist.
			InitializeDefaultValues();
		}
		private void RaffraichirHistorique()
		{
			// With no manager or an empty history, the drop-down keeps whatever items it held
			// before.
			if ((this.NavigationManager != null) && (this.NavigationManager.Historique.Count>0))
			{
				_uiHistorique.DropDownItems.Clear();

				// Built in reverse so the newest entry is on top. Example: three entries with
				// Index 1 give the order 2, 1, 0, with entry 1 checked.
				for (int i = this.NavigationManager.Historique.Count - 1; i >= 0; i--)
				{
					ToolStripMenuItem histo = new ToolStripMenuItem();
					histo.Text = this.NavigationManager.Historique[i].Libelle;
					histo.Click += new EventHandler(histo_Click);
					histo.Tag = this.NavigationManager.Historique[i];
					// The checked mark marks the current screen; histo_Click ignores clicks on it.
					if (i == this.NavigationManager.Index)
					{
						histo.Checked = true;
					}
					_uiHistorique.DropDownItems.Add(histo);
				}
			}
		}
		private void ChargerFavoris()
		{
			// With no connected user, the favourites menu is left unchanged.
			if (UtilisateurConnecte != null)
			{
				// The menu is rebuilt on every open, so it always reflects the user's current
				// Favoris list.
				_uiFavoris.DropDownItems.Clear();

				// The fixed layout is "Organiser les favoris...", a separator, then one item per
				// favourite in list order.
				ToolStripMenuItem organisation = new ToolStripMenuItem();
				organisation.Text = "Organiser les favoris...";
				organisation.Click += new EventHandler(orga_Click);
				_uiFavoris.DropDownItems.Add(organisation);

				ToolStripSeparator sep = new ToolStripSeparator();
				_uiFavoris.DropDownItems.Add(sep);

				if (UtilisateurConnecte.Favoris.Count > 0)
				{
					for (int i = 0; i < UtilisateurConnecte.Favoris.Count; i++)
					{
						ToolStripMenuItem fav = new ToolStripMenuItem();
						Favori favori = UtilisateurConnecte.Favoris[i];
						fav.Text = favori.Libelle;
						// A favourite without its own icon falls back to its screen's icon.
						if (favori.ImageIcone != null)	
						{
							fav.Image = favori.ImageIcone;
						}
						else
						{
							fav.Image = favori.Ecran.ImageIcone;
						}
						fav.Click += new EventHandler(fav_Click);
						fav.Tag = UtilisateurConnecte.Favoris[i];
						_uiFavoris.DropDownItems.Add(fav);
					}
				}
			}
		}
		/// <summary>
		/// Désactive tous les boutons relatifs à l'historique
		/// </summary>
		private void DesactiverHistorique()
		{
			_uiBack.Enabled = false;
			_uiNext.Enabled = false;
			_uiHistorique.Enabled = false;
			// The cached flags are cleared too, so the next MettreAJourHistorique call with more
			// than one entry enables the buttons again.
			BackActif = false;
			NextActif = false;
		}
		/// <summary>
		/// Désactive les boutons Enregistrer/Annuler
		/// </summary>
		private void DesactiverSaveCancel()
		{
			// Called by no other method in this class; the save state is normally driven by
			// RafraichirBoutonsEnregistrerAnnuler.
			_uiEnregistrer.Enabled = false;
			_uiAnnuler.Enabled = false;
		}
		/// <summary>
		/// Creates back, next and the history drop-down, wires their handlers, adds them to the
		/// strip and registers them in _listeBoutons.
		/// </summary>
		private void CreerBoutonsHistorique()
		{
			_uiBack = new System.Windows.Forms.ToolStripButton();
			_uiNext = new System.Windows.Forms.ToolStripButton();

			_uiHistorique = new System.Windows.Forms.ToolStripDropDownButton();

			// 
			// _uiBack
			// 
			this._uiBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiBack.ToolTipText = "Ecran précédent";

			// 
			// _uiNext
			// 
			this._uiNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiNext.ToolTipText = "Ecran suivant";

			// 
			// _uiHistorique
			// 
			this._uiHistorique.ToolTipText = "Historique";
			// Opens below and to the left so the list grows away from the right edge of the
			// button.
			this._uiHistorique.DropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowLeft;

			// 
			// Evenements génériques
			// 
			this._uiBack.Click += new System.EventHandler(this.uiBack_Click);
			this._uiNext.Click += new System.EventHandler(this.uiNext_Click);

			this._uiBack.MouseEnter += new EventHandler(uiBack_MouseEnter);
			this._uiBack.MouseLeave += new EventHandler(uiBack_MouseLeave);

			this._uiNext.MouseEnter += new EventHandler(uiNext_MouseEnter);
			this._uiNext.MouseLeave += new EventHandler(uiNext_MouseLeave);
			// The drop-down is filled on MouseDown, before it opens, which is why the handler
			// rebuilds it and shows it itself.
			this._uiHistorique.MouseDown +=new MouseEventHandler(_uiHistorique_MouseDown);

			// 
			// Ajout du composant
			// 
			this.Items.Add(this._uiBack);
			this.Items.Add(this._uiNext);
			this.Items.Add(this._uiHistorique);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Precent, _uiBack);
			_listeBoutons.Add(UCSecuNavIconStripButtons.Suivant, _uiNext);
			_listeBoutons.Add(UCSecuNavIconStripButtons.Historique, _uiHistorique);

		}
		/// <summary>
		/// Both buttons start disabled; RafraichirBoutonsEnregistrerAnnuler enables them once the
		/// current screen reports changes.
		/// </summary>
		private void CreerBoutonsEnregistrerAnnuler()
		{
			_sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.Items.Add(_sep1);

			_uiEnregistrer = new System.Windows.Forms.ToolStripButton();
			//
			// _uiEnregistrer
			//
			this._uiEnregistrer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiEnregistrer.ToolTipText = "Enregistrer";
			this._uiEnregistrer.Enabled = false;

			// 
			// Evenements génériques
			// 
			this._uiEnregistrer.Click += new System.EventHandler(this.uiEnregistrer_Click);

			//
			// Ajout du composant
			//
			this.Items.Add(this._uiEnregistrer);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Enregistrer, _uiEnregistrer);
			
			// Cancel follows the same pattern as Save: disabled at creation, click routed to the
			// current screen.
			_uiAnnuler = new System.Windows.Forms.ToolStripButton();
			//
			// _uiAnnuler
			//
			this._uiAnnuler.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiAnnuler.ToolTipText = "Annuler les modifications";
			this._uiAnnuler.Enabled = false;

			// 
			// Evenements génériques
			// 
			this._uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);

			//
			// Ajout du composant
			//
			this.Items.Add(this._uiAnnuler);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Annuler, _uiAnnuler);
		}

		/// <summary>
		/// Print button: clicking it asks the current screen to print itself.
		/// </summary>
		private void CreerBoutonImprimer()
		{
			this._uiImprimer = new System.Windows.Forms.ToolStripButton();
			//
			// _uiImprimer
			//
			this._uiImprimer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiImprimer.ToolTipText = "Imprimer";

			// 
			// Evenements génériques
			// 
			this._uiImprimer.Click += new System.EventHandler(this._uiImprimer_Click);

			//
			// Ajout du composant
			//
			this.Items.Add(this._uiImprimer);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Imprimer, _uiImprimer);
		}

		/// <summary>
		/// Groups the label, the free-text combo box and the go button after a separator;
		/// DisplaySearchButton shows or hides these items and the separators on either side as one
		/// unit.
		/// </summary>
		private void CreerBoutonEtComboRechercher()
		{
			_sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.Items.Add(_sep2);

			// The label and the combo box are not in _listeBoutons, so they cannot be toggled
			// through ActiverBouton.
			_uiSearchLabel = new ToolStripLabel();
			_uiSearchLabel.Text = "Recherche";

			_uiRechercher = new System.Windows.Forms.ToolStripButton();
			_uiRechercherText = new System.Windows.Forms.ToolStripComboBox();
			//
			// _uiRechercher
			//
			this._uiRechercher.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiRechercher.ToolTipText = "Rechercher";

			// 
			// Evenements génériques
			// 
			this._uiRechercher.Click += new EventHandler(_uiRechercher_Click);

			//
			// Ajout du composant
			//
			this.Items.Add(_uiSearchLabel);
			// Added before the button so the text box sits to the left of the go icon.
			this.Items.Add(_uiRechercherText);
			this.Items.Add(_uiRechercher);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Rechercher, _uiRechercher);
		}

		/// <summary>
		/// Refresh button, placed after its own separator; its click may ask for confirmation
		/// before reloading the screen.
		/// </summary>
		private void CreerBoutonRafraichir()
		{
			_sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.Items.Add(_sep3);

			_uiRafraichir = new System.Windows.Forms.ToolStripButton();
			//
			// _uiRafraichir
			//
			this._uiRafraichir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiRafraichir.ToolTipText = "Rafraichir";

			// 
			// Evenements génériques
			// 
			this._uiRafraichir.Click += new EventHandler(this.uiRafraichir_Click);

			//
			// Ajout du composant
			//
			this.Items.Add(this._uiRafraichir);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Rafraichir, _uiRafraichir);
		}

		/// <summary>
		/// The full-screen button is followed by _sep4, which DisplayFavoris hides along with the
		/// favourite items.
		/// </summary>
		private void CreerBoutonPleinEcran()
		{
			this._uiPleinEcran = new System.Windows.Forms.ToolStripButton();
			//
			// _uiPleinEcran
			//
			this._uiPleinEcran.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiPleinEcran.ToolTipText = "Plein écran";
			

			// 
			// Evenements génériques
			// 
			this._uiPleinEcran.Click += new EventHandler(_uiPleinEcran_Click);

			//
			// Ajout du composant
			//
			this.Items.Add(this._uiPleinEcran);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.PleinEcran, _uiPleinEcran);

			_sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.Items.Add(_sep4);
		}
		
		/// <summary>
		/// Only the favourites drop-down and the add button are added to Items;
		/// _uiConsultationFavoris is created but only its visibility is set elsewhere.
		/// </summary>
		private void CreerBoutonsFavoris()
		{
			_uiConsultationFavoris = new System.Windows.Forms.ToolStripButton();
			_uiAddFavori = new System.Windows.Forms.ToolStripButton();
			_uiFavoris = new System.Windows.Forms.ToolStripDropDownButton();

			// 
			// _uiFavoris
			// 
			this._uiFavoris.ToolTipText = "Favoris";
			this._uiFavoris.DropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowLeft;
			this._uiFavoris.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;


			//
			// _uiAddfavori
			//
			this._uiAddFavori.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._uiAddFavori.ToolTipText = "Favoris";

			//
			// Evénements
			//
			this._uiAddFavori.Click += new System.EventHandler(this._uiAddFavori_Click);
			// As with history, the menu is filled on MouseDown so its contents are current when it
			// opens.
			this._uiFavoris.MouseDown +=new MouseEventHandler(_uiFavoris_MouseDown);

			// 
			// Ajout du composant
			// 
			this.Items.Add(this._uiFavoris);
			this.Items.Add(this._uiAddFavori);

			// 
			// Liste de référence
			// 
			_listeBoutons.Add(UCSecuNavIconStripButtons.Favoris, _uiFavoris);
			_listeBoutons.Add(UCSecuNavIconStripButtons.AjouterFavoris, _uiAddFavori);

			// _sep5 closes the strip; the DisplayFavoris setter hides it in both of its branches.
			_sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.Items.Add(_sep5);
		}

		/// <summary>
		/// Loads the 32-pixel set, with the same per-button gating on the Display flags as the 16
		/// and 24 versions.
		/// </summary>
		private void LoadIcon32()
		{
			System.Drawing.Bitmap img;
			img = Ralbenex.Common.WinUI.Properties.Resources.back32x32;
			img.MakeTransparent();
			_uiBack.Image = img;

			img = Ralbenex.Common.WinUI.Properties.Resources.next32x32;
			img.MakeTransparent();
			_uiNext.Image = img;

			if (DisplaySaveCancelButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.save32x32;
				img.MakeTransparent();
				_uiEnregistrer.Image = img;

				img = Ralbenex.Common.WinUI.Properties.Resources.undo24x24;
				img.MakeTransparent();
				_uiAnnuler.Image = img;
			}

			if (DisplayPrintButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.print32x32;
				img.MakeTransparent();
				_uiImprimer.Image = img;
			}

			if (DisplaySearchButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.go24x24;
				img.MakeTransparent();
				_uiRechercher.Image = img;
			}

			if (DisplayRefreshButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.refresh32x32;
				img.MakeTransparent();
				_uiRafraichir.Image = img;
			}

			if (DisplayFullScreenButton == true)
			{
				if (_fullScreen == true)
				{
					img = Ralbenex.Common.WinUI.Properties.Resources.normalScreen32x32;
					img.MakeTransparent();
					_uiPleinEcran.Image = img;
				}
				else
				{
					img = Ralbenex.Common.WinUI.Properties.Resources.fullScreen32x32;
					img.MakeTransparent();
					_uiPleinEcran.Image = img;
				}
			}
			if (DisplayFavoris == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.favoris32x32;
				img.MakeTransparent();
				_uiFavoris.Image = img;
				
				img = Ralbenex.Common.WinUI.Properties.Resources.addFavoris32x32;
				img.MakeTransparent();
				_uiAddFavori.Image = img;
			}

			this.Invalidate();
		}

		/// <summary>
		/// Loads the 24-pixel images; MakeTransparent on each bitmap uses its lower-left pixel as
		/// the transparent color.
		/// </summary>
		private void LoadIcon24()
		{
			System.Drawing.Bitmap img;
			img = Ralbenex.Common.WinUI.Properties.Resources.back24x24;
			img.MakeTransparent();
			_uiBack.Image = img;

			img = Ralbenex.Common.WinUI.Properties.Resources.next24x24;
			img.MakeTransparent();
			_uiNext.Image = img;

			// Buttons whose Display flag is false keep their previous image; back and next are
			// always loaded.
			if (DisplaySaveCancelButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.save24x24;
				img.MakeTransparent();
				_uiEnregistrer.Image = img;

				img = Ralbenex.Common.WinUI.Properties.Resources.undo24x24;
				img.MakeTransparent();
				_uiAnnuler.Image = img;
			}

			if (DisplayPrintButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.print24x24;
				img.MakeTransparent();
				_uiImprimer.Image = img;
			}

			if (DisplaySearchButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.go24x24;
				img.MakeTransparent();
				_uiRechercher.Image = img;
			}

			if (DisplayRefreshButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.refresh24x24;
				img.MakeTransparent();
				_uiRafraichir.Image = img;
			}

			// The full-screen icon depends on the current state: the normal-screen image while in
			// full screen, the full-screen image otherwise.
			if (DisplayFullScreenButton == true)
			{
				if (_fullScreen == true)
				{
					img = Ralbenex.Common.WinUI.Properties.Resources.normalScreen24x24;
					img.MakeTransparent();
					_uiPleinEcran.Image = img;
				}
				else
				{
					img = Ralbenex.Common.WinUI.Properties.Resources.fullScreen24x24;
					img.MakeTransparent();
					_uiPleinEcran.Image = img;
				}
			}

			if (DisplayFavoris == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.favoris24x24;
				img.MakeTransparent();
				_uiFavoris.Image = img;
				
				img = Ralbenex.Common.WinUI.Properties.Resources.addFavoris24x24;
				img.MakeTransparent();
				_uiAddFavori.Image = img;
			}

			this.Invalidate();
		}

		/// <summary>
		/// Same pattern as LoadIcon24 with the 16-pixel resources; it is also the set loaded at
		/// construction.
		/// </summary>
		private void LoadIcon16()
		{
			System.Drawing.Bitmap img;
			img = Ralbenex.Common.WinUI.Properties.Resources.back16x16;
			img.MakeTransparent();
			_uiBack.Image = img;

			img = Ralbenex.Common.WinUI.Properties.Resources.next16x16;
			img.MakeTransparent();
			_uiNext.Image = img;

			if (DisplaySaveCancelButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.save16x16;
				img.MakeTransparent();
				_uiEnregistrer.Image = img;

				img = Ralbenex.Common.WinUI.Properties.Resources.undo16x16;
				img.MakeTransparent();
				_uiAnnuler.Image = img;
			}
			if (DisplayPrintButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.print16x16;
				img.MakeTransparent();
				_uiImprimer.Image = img;
			}

			if (DisplaySearchButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.go16x16;
				img.MakeTransparent();
				_uiRechercher.Image = img;
			}

			if (DisplayRefreshButton == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.refresh16x16;
				img.MakeTransparent();
				_uiRafraichir.Image = img;
			}

			if (DisplayFullScreenButton == true)
			{
				if (_fullScreen == true)
				{
					img = Ralbenex.Common.WinUI.Properties.Resources.normalScreen16x16;
					img.MakeTransparent();
					_uiPleinEcran.Image = img;
				}
				else
				{

					img = Ralbenex.Common.WinUI.Properties.Resources.fullScreen16x16;
					img.MakeTransparent();
					_uiPleinEcran.Image = img;
				}
			}

			if (DisplayFavoris == true)
			{
				img = Ralbenex.Common.WinUI.Properties.Resources.favoris16x16;
				img.MakeTransparent();
				_uiFavoris.Image = img;
				
				img = Ralbenex.Common.WinUI.Properties.Resources.addFavoris16x16;
				img.MakeTransparent();
				_uiAddFavori.Image = img;
			}
			
			this.Invalidate();
		}


		#endregion

		#region Evenements

		#region Liés aux éèments génériques

		/// <summary>
		/// Permettre de demander l'annulation des modifications de l'utilisateur
		/// </summary>
		private void uiAnnuler_Click(object sender, EventArgs e)
		{
			// NavigationManager must be set; only the current screen's presence is checked.
			if (this.NavigationManager.UserControlCourant != null)
			{
				NavigationManager.UserControlCourant.Annuler();
			}
		}
		private void _uiHistorique_MouseDown(object sender, MouseEventArgs e)
		{
			// The list is rebuilt from NavigationManager on each press, so it reflects navigation
			// that has happened since the last open.
			RaffraichirHistorique();
			
			// Affiche manuellement le sous menu
			_uiHistorique.DropDown.Show();
		}
		private void histo_Click(object sender, EventArgs e)
		{
			// Only menu items built by RaffraichirHistorique are wired here, so the cast holds;
			// their Tag carries the history entry to return to.
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// The checked entry is the current screen, so choosing it raises no navigation.
			if (!item.Checked)
			{
				if (NavigationDemandee != null)
				{
					NavigationDemandee(this, new NavigationDemandeeArgs(item.Tag as EntreeHistorique));
				}
			}
		}
		/// <summary>
		/// Raises navigation with the shared "previous" arguments; NavigationManager is not moved
		/// here.
		/// </summary>
		private void uiBack_Click(object sender, EventArgs e)
		{
			if (NavigationDemandee != null)
			{
				NavigationDemandee(this, NavigationDemandeeArgs.Precedent);
			}
		}

		
		/// <summary>
		/// Swaps to the highlighted back image on hover, matching the current icon size.
		/// </summary>
		private void uiBack_MouseEnter(object sender, EventArgs e)
		{
			if (_largeIcon == true)
			{
				_uiBack.Image = Ralbenex.Common.WinUI.Properties.Resources.backHigh24x24;
			}
			else
			{
				_uiBack.Image = Ralbenex.Common.WinUI.Properties.Resources.backHigh16x16;
			}
		}

		/// <summary>
		/// Restores the plain back image; the resource is assigned directly, without
		/// MakeTransparent.
		/// </summary>
		private void uiBack_MouseLeave(object sender, EventArgs e)
		{
			if (_largeIcon == true)
			{
				_uiBack.Image = Ralbenex.Common.WinUI.Properties.Resources.back24x24;
			}
			else
			{
				_uiBack.Image = Ralbenex.Common.WinUI.Properties.Resources.back16x16;
			}
		}

		/// <summary>
		/// Raises navigation with the shared "next" arguments; listeners perform the move.
		/// </summary>
		private void uiNext_Click(object sender, EventArgs e)
		{
			if (NavigationDemandee != null)
			{
				NavigationDemandee(this, NavigationDemandeeArgs.Suivant);
			}
		}

		/// <summary>
		/// Hover highlight for next, same as for back.
		/// </summary>
		private void uiNext_MouseEnter(object sender, EventArgs e)
		{
			if (_largeIcon == true)
			{
				_uiNext.Image = Ralbenex.Common.WinUI.Properties.Resources.nextHigh24x24;
			}
			else
			{
				_uiNext.Image = Ralbenex.Common.WinUI.Properties.Resources.nextHigh16x16;
			}
		}

		private void uiNext_MouseLeave(object sender, EventArgs e)
		{
			if (_largeIcon == true)
			{
				_uiNext.Image = Ralbenex.Common.WinUI.Properties.Resources.next24x24;
			}
			else
			{
				_uiNext.Image = Ralbenex.Common.WinUI.Properties.Resources.next16x16;
			}
		}
		
		/// <summary>
		/// Rebuilds the favourites menu from the connected user, then opens it.
		/// </summary>
		private void _uiFavoris_MouseDown(object sender, MouseEventArgs e)
		{
			ChargerFavoris();

			// Affiche manuellement le sous menu
			_uiFavoris.DropDown.Show();
		}
		private void _uiAddFavori_Click(object sender, EventArgs e)
		{
			SecuNavAjoutFavoriForm ajoutFavori = new SecuNavAjoutFavoriForm();
			// The suggested label is taken only when a current screen exists, from the history
			// entry at Index.
			if ((this.NavigationManager != null) && (this.NavigationManager.EcranCourant != null))
			{
				ajoutFavori.LibelleFavori = NavigationManager.Historique[NavigationManager.Index].Libelle;
			}
			
			// Blocks until the dialog closes; the label may be edited in it.
			ajoutFavori.ShowDialog();

			// Only OK raises AjoutFavoriDemande, carrying the label as entered in the dialog; the
			// strip does not add the favourite itself.
			if (ajoutFavori.DialogResult == DialogResult.OK)
			{
				if (AjoutFavoriDemande != null)
				{
					AjoutFavoriDemande(this, new StringEventArgs(ajoutFavori.LibelleFavori));
				}
			}
		}

		/// <summary>
		/// Opens the organiser for the connected user; when the dialog closes with OK, listeners
		/// are told the list changed.
		/// </summary>
		private void orga_Click(object sender, EventArgs e)
		{
			SecuNavOrganiserFavorisForm organiserFavoris = new SecuNavOrganiserFavorisForm(UtilisateurConnecte);
			organiserFavoris.ShowDialog();

			if (organiserFavoris.DialogResult == DialogResult.OK)
			{
				if (FavouritesUpdated != null)
				{
					// Passes null as the event arguments, so handlers must not read e.
					FavouritesUpdated(this, null);
				}
			}
		}

		/// <summary>
		/// Favourite items are never checked by ChargerFavoris, so navigation is raised for any
		/// favourite clicked.
		/// </summary>
		private void fav_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			if (!item.Checked)
			{
				if (NavigationDemandee != null)
				{
					// The Tag set in ChargerFavoris holds a Favori; its screen and parameter table
					// become the navigation target.
					Favori f = (Favori)item.Tag;
					NavigationDemandee(this, new NavigationDemandeeArgs(f.Ecran, f.ParametresHashtable));
				}
			}
		}

		#endregion

		#region Enregistrer , Annuler

		/// <summary>
		/// Enregistrer les modifications de l'écran.
		/// </summary>
		private void uiEnregistrer_Click(object sender, EventArgs e)
		{
			// Saving is delegated to the current screen; with no current screen nothing happens.
			if (this.NavigationManager.UserControlCourant != null)
			{
				NavigationManager.UserControlCourant.SauvegarderEcran();
			}
		}
		#endregion

		/// <summary>
		/// Printing is delegated to the current screen; with no current screen nothing happens.
		/// </summary>
		private void _uiImprimer_Click(object sender, EventArgs e)
		{
			if (this.NavigationManager.UserControlCourant != null)
			{
				NavigationManager.UserControlCourant.Imprimer();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Border
			GraphicsPath gpBorder = new GraphicsPath();
			// Coordinates stop at Width - 1 and Height - 1 because those are the last pixel
			// columns and rows inside the control.
			gpBorder.AddLine(0, 0, this.Bounds.Width - 1, 0);
			gpBorder.AddLine(this.Bounds.Width - 1, 0, this.Bounds.Width - 1, this.Bounds.Height - 1);
			gpBorder.AddLine(this.Bounds.Width - 1, this.Bounds.Height - 1, 0, this.Bounds.Height - 1);
			// Closing the figure adds the left edge from the bottom-left corner back to (0, 0),
			// completing the rectangle.
			gpBorder.CloseFigure();

			// Dessin
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			// The frame color comes from BorderColor on every paint, so a new value shows on the
			// next repaint.
			Pen penBorder = new Pen(this.BorderColor);
			e.Graphics.DrawPath(penBorder, gpBorder);

			// Base
			base.OnPaint(e);
		}

		/// <summary>
		/// Asks NavigationManager to switch first, then flips the local flag that chooses the icon.
		/// Example: starting from false, the flag becomes true, the normal-screen icon and the
		/// "Fermer le mode plein écran" tooltip are set, and PleinEcranBascule reports true.
		/// </summary>
		private void _uiPleinEcran_Click(object sender, EventArgs e)
		{
			NavigationManager.SetFullScreen();
			_fullScreen = !_fullScreen;
			if (_fullScreen == true)
			{
				if (_largeIcon == true)
				{
					_uiPleinEcran.Image = Ralbenex.Common.WinUI.Properties.Resources.normalScreen24x24;
				}
				else
				{
					_uiPleinEcran.Image = Ralbenex.Common.WinUI.Properties.Resources.normalScreen16x16;
				}
				_uiPleinEcran.ToolTipText = "Fermer le mode plein écran";
			}
			else
			{
				if (_largeIcon == true)
				{
					_uiPleinEcran.Image = Ralbenex.Common.WinUI.Properties.Resources.fullScreen24x24;
				}
				else
				{
					_uiPleinEcran.Image = Ralbenex.Common.WinUI.Properties.Resources.fullScreen16x16;
				}
				_uiPleinEcran.ToolTipText = "Plein écran";
			}
			// Listeners receive the new state after the icon and tooltip are already updated.
			if (PleinEcranBascule != null)
			{
				PleinEcranBascule(this, new ItemEventArgs<bool>(_fullScreen));
			}
		}

		private void uiRafraichir_Click(object sender, EventArgs e)
		{
			// With unsaved changes the user must confirm; answering No leaves the screen as it is.
			if ((this.NavigationManager.UserControlCourant != null) && (this.NavigationManager.UserControlCourant.IsChanged))
			{
				// Yes refreshes only if a current screen still exists when the dialog returns.
				DialogResult reponse = MessageBox.Show("Vous avez demandé de rafraichir les données de l'écran. \nCela peut entraîner la perte de vos modifications non enregistrées. \nVoulez-vous continuer ?", "Demande de confirmation", MessageBoxButtons.YesNo);
				if ((reponse == DialogResult.Yes) && (this.NavigationManager.UserControlCourant != null))
				{
					this.NavigationManager.UserControlCourant.RafraichirEcran();
				}
			}
			else if (this.NavigationManager.UserControlCourant != null)
			{
				// A screen without changes is refreshed without asking; with no current screen
				// nothing happens.
				this.NavigationManager.UserControlCourant.RafraichirEcran();
			}
		}

		/// <summary>
		/// The combo box text is passed as typed and may be empty; the strip itself performs no
		/// search.
		/// </summary>
		private void _uiRechercher_Click(object sender, EventArgs e)
		{
			if (ResearchAsked != null)
			{
				ResearchAsked(this, new StringEventArgs(_uiRechercherText.Text));
			}
		}

		#endregion

		#region Méthodes et accesseurs internes

		internal void RafraichirBoutonsEnregistrerAnnuler()
		{
			// Called from a worker thread, it re-runs itself synchronously on the UI thread
			// through Invoke, because items may only be changed on the thread that owns the
			// handle.
			if (this.InvokeRequired) 
			{ 
				this.Invoke(new Ralbenex.Common.WinUI.VoidDelegate(RafraichirBoutonsEnregistrerAnnuler));
				return; 
			} // Faire l'invocation nécessaire pour récupérer la ressource
			
			// Both buttons follow IsChanged together; with no current screen their state is left
			// unchanged.
			if (this.NavigationManager.UserControlCourant!=null)
			{
				if (this.NavigationManager.UserControlCourant.IsChanged)
				{
					_uiEnregistrer.Enabled = true;
					_uiAnnuler.Enabled = true;
				}
				else
				{
					_uiEnregistrer.Enabled = false;
					_uiAnnuler.Enabled = false;
				}
			}
		}

		#endregion

		#region Méthodes propres à la mise à jour de l'historique
		/// <summary>
		/// Mise à jour de l'historique de la barre d'icônes.
		/// </summary>
		public void MettreAJourHistorique()
		{
			// Uses BackActif and NextActif to act only on changes. Example with three entries:
			// Index 2 enables back and disables next if it was active; Index 0 disables back if it
			// was active and enables next if it was not.
			if (this.NavigationManager.Historique.Count == 1)
			{
				// si il n'y a qu'un seul element dans l'historique, rien à faire
				DesactiverHistorique();
				return;
			}

			// si le bouton précédent n'est pas actif et si l'index est supérieur à 0
			if ((this.NavigationManager.Index > 0) && (!BackActif))
			{
				// on active le bouton précédent
				_uiBack.Enabled = true;
				if (_largeIcon)
				{
					_uiBack.Image = Ralbenex.Common.WinUI.Properties.Resources.back24x24;
				}
				else
				{
					_uiBack.Image = Ralbenex.Common.WinUI.Properties.Resources.back16x16;
				}
				BackActif = true;
			}
			else
			{
				// sinon si l'index est nul et qu'il était actif
				if ((this.NavigationManager.Index == 0) && (BackActif))
				{
					// on le désactive
					_uiBack.Enabled = false;
					// Back is disabled only when the index returns to 0; between 1 and the end it
					// stays as it was.
					BackActif = false;
				}
			}

			// Next is available whenever an entry exists after the current index.
			if (((this.NavigationManager.Index + 1) < (this.NavigationManager.Historique.Count)) && (!NextActif))
			{
				_uiNext.Enabled = true;
				if (_largeIcon)
				{
					_uiNext.Image = Ralbenex.Common.WinUI.Properties.Resources.next24x24;
				}
				else
				{
					_uiNext.Image = Ralbenex.Common.WinUI.Properties.Resources.next16x16;
				}
				NextActif = true;
			}
			else
			{
				// sinon si l'index  est le dernier et qu'il était actif
				if ((this.NavigationManager.Index + 1 == (this.NavigationManager.Historique.Count)) && (NextActif))
				{
					// on le désactive
					_uiNext.Enabled = false;
					NextActif = false;
				}
			}

			// Any history size other than one re-enables the history list that
			// DesactiverHistorique may have disabled.
			if (_uiHistorique.Enabled == false)
			{
				_uiHistorique.Enabled = true;
			}
		}

		public void ActiverBouton(UCSecuNavIconStripButtons nomBouton)
		{
			// An unregistered value makes GetButton return null, and the next line throws
			// NullReferenceException.
			ToolStripItem bouton = GetButton(nomBouton);
			bouton.Enabled = true;
		}

		/// <summary>
		/// Same lookup as ActiverBouton, so the same key rule applies.
		/// </summary>
		public void DesactiverBouton(UCSecuNavIconStripButtons nomBouton)
		{
			ToolStripItem bouton = GetButton(nomBouton);
			bouton.Enabled = false;
		}

		public void ResetActivationBoutons()
		{
			// Re-enables the six buttons outside history and save/cancel; back, next, history,
			// save and cancel keep their own state rules.
			ActiverBouton(UCSecuNavIconStripButtons.AjouterFavoris);
			ActiverBouton(UCSecuNavIconStripButtons.Favoris);
			ActiverBouton(UCSecuNavIconStripButtons.Imprimer);
			ActiverBouton(UCSecuNavIconStripButtons.PleinEcran);
			ActiverBouton(UCSecuNavIconStripButtons.Rafraichir);
			ActiverBouton(UCSecuNavIconStripButtons.Rechercher);
		}

		#endregion
		#endregion

		#region Membres privés
		/// <summary>
		/// Indique si le bouton Back est actif ou non
		/// </summary>
		private bool _backActif;

		/// <summary>
		/// Couleur de la bordure.
		/// </summary>
		private System.Drawing.Color _borderColor;

		/// <summary>
		/// Indique si l'on veut afficher des icônes larges.
		/// </summary>
		private bool _largeIcon;

		/// <summary>
		/// Indique si l'on veut afficher le bouton Favoris du formulaire.
		/// </summary>
		private bool _displayFavoris = true;

		/// <summary>
		/// Indique si l'on veut afficher le bouton Plein écran du formulaire.
		/// </summary>
		private bool _displayFullScreenButton = true;

		/// <summary>
		///Indique si on veut afficher le bouton Imprimer du formulaire.
		/// </summary>
		private bool _displayPrintButton = true;
		
		/// <summary>
		///Indique si l'on  veut afficher le bouton Rafraicgir du formulaire.
		/// </summary>
		private bool _displayRefreshButton = true;

		/// <summary>
		/// Indique si l'on  veut afficher le bouton Enregistrer  du formulaire.
		/// </summary>
		private bool _displaySaveCancelButton = true;

		/// <summary>
		/// Indique si l'on  veut afficher le bouton Annuler  du formulaire.
		/// </summary>
		private bool _displayCancelButton = true;

		/// <summary>
		/// Indique si l'on  veut afficher le bouton Rechercher du formulaire.
		/// </summary>
		private bool _displaySearchButton = true;
		
		/// <summary>
		/// Nombre maximum d'entrées dans l'historique.
		/// </summary>
		private int _nombreMaxHistorique = 15;

		/// <summary>
		/// Gestionnaire de navigation.
		/// </summary>
		private NavigationManager _navigationManager;

		/// <summary>
		/// Indique si le bouton Next est actif  ou non.
		/// </summary>
		private bool _nextActif;

		/// <summary>
		/// Utilisateur connecté.
		/// </summary>
		private Utilisateur _utilisateurConnecte;
		
		/// <summary>
		/// Gestionnaire du visuel du composant.
		/// </summary>
		private RalbenexToolStripStyle _style;
		/// <summary>
		/// Set only around the renderer assignments in InitializeDefaultValues and
		/// ApplyCurrentStyle; read by OnRendererChanged.
		/// </summary>
		private bool _lockRendererChanged;




		#endregion

		// Liste de références pour le paramétrage des boutons
		Dictionary<UCSecuNavIconStripButtons, ToolStripItem> _listeBoutons;

		/// <summary>
		/// Local full-screen state, toggled on each full-screen click and read to pick the
		/// full-screen icon; it starts false.
		/// </summary>
		private bool _fullScreen;

		private ToolStripButton _uiBack;
		private ToolStripButton _uiNext;
		private ToolStripDropDownButton _uiHistorique;

		private ToolStripButton _uiConsultationFavoris;
		private ToolStripButton _uiAddFavori;
		private ToolStripDropDownButton _uiFavoris;

		private ToolStripButton _uiEnregistrer;
		private ToolStripButton _uiAnnuler;

		private ToolStripButton _uiImprimer;

		private ToolStripLabel _uiSearchLabel;
		/// <summary>
		/// Typed as ToolStripItem although it holds a ToolStripComboBox; only Text and Visible are
		/// used.
		/// </summary>
		private ToolStripItem _uiRechercherText;
		private ToolStripButton _uiRechercher;
		private ToolStripButton _uiRafraichir;

		private ToolStripButton _uiPleinEcran;

		private ToolStripSeparator _sep1;
		private ToolStripSeparator _sep2;
		private ToolStripSeparator _sep3;
		private ToolStripSeparator _sep4;
		private ToolStripSeparator _sep5;

		/// <summary>
		/// The style whose values count as "not customised" in ApplyCurrentStyle; set first in
		/// InitializeDefaultValues and replaced after each style change.
		/// </summary>
		UCSecuNavIconStripStyle _previousStyle;
	}
}
