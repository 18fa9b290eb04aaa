using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using Ralbenex.Common.Windows;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.SecuNav.WinUI
{
	[ToolboxItem(false)]
	public partial class UCSecuNavEcranBase : UserControl
	{
		#region Variables
		private Image _img;
		private IButtonControl _acceptButton;
		private IButtonControl _cancelButton;
		private Hashtable _parametres;
		private bool _isChanged;
		private bool _isControled;
		private bool _isDesignMode;
		private static Color _defaultBackColor = Color.Empty;
		private Font _font;
		/// <summary>
		/// The default font is taken from the current style once, when the control is created.
		/// Later style changes do not update it.
		/// </summary>
		private Font _defaultFont = StyleManager.Style.FontsNormal;
		private NavigationManager _navigationManager;
		private bool _modeContextuel;
		private string _codeEcran;
		private UCSecuNavSessionBase _controlSession;
		private ContextNavigation _contextNavigation;

		#endregion Variables
		#region Constructeur
		public UCSecuNavEcranBase()
		{
			this.InitializeDefaultValues();
		}
		#endregion Constructeur

		#region Gestion du style
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ApplyCurrentStyle();

			// Subscribing to the static StyleManager event holds a reference to this control. The
			// matching unsubscribe in OnHandleDestroyed must stay, or the style manager would keep
			// disposed screens alive and call into them. A handle that is recreated subscribes
			// again, after the old handle has been destroyed.
			StyleManager.StyleChanged += new EventHandler(this.OnStyleChanged);
		}
		protected override void OnHandleDestroyed(EventArgs e)
		{
			StyleManager.StyleChanged -= new EventHandler(this.OnStyleChanged);
			base.OnHandleDestroyed(e);
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			this.ApplyCurrentStyle();
		}

		private void ApplyCurrentStyle()
		{
			if (this.ParentForm != null)
			{
				// The first parent form whose style is applied records its original back colour in
				// a static field shared by all screens. It is later used as the fallback whenever
				// the style defines no main form colour.
				if (UCSecuNavEcranBase._defaultBackColor == Color.Empty)
					UCSecuNavEcranBase._defaultBackColor = this.ParentForm.BackColor;

				Color newBackColor = _defaultBackColor;
				if (StyleManager.Style.MainFormBackColor != Color.Transparent && StyleManager.Style.MainFormBackColor != Color.Empty)
					newBackColor = StyleManager.Style.MainFormBackColor;

				// Back colours are assigned only when they differ, so a style change that alters
				// nothing does not repaint the form or the screen.
				if (this.ParentForm.BackColor != newBackColor)
					this.ParentForm.BackColor = newBackColor;
				
				
				// The screen colour starts from the colour chosen for the parent form. It is
				// overridden only when the style gives a real screen colour, so a Transparent or
				// Empty style value makes the screen match its form.
				if (StyleManager.Style.SecuNavEcranBackColor != Color.Transparent && StyleManager.Style.SecuNavEcranBackColor != Color.Empty)
						newBackColor = StyleManager.Style.SecuNavEcranBackColor;

				if (this.BackColor != newBackColor)
					this.BackColor = newBackColor;
			}
		}
		#endregion Gestion du style

		#region Evenements
		public event EventHandler Changed;
		public event EventHandler BeforeControlDisposed;
		public event EventHandler DragDropInstanceChanged;
		#endregion Evenements
		#region Proprietes

		public Guid IdContext { get; set; }

		/// <summary>
		/// Obtient ou définit le 'bouton validant' associée à l'utilisateurControl courant
		/// </summary>
		public IButtonControl AcceptButton
		{
			get
			{
				return _acceptButton;
			}
			set
			{
				_acceptButton = value;
				if (this.ParentForm != null)
				{
					this.ParentForm.AcceptButton = value;
				}
			}
		}

		/// <summary>
		/// Obtient ou définit le 'bouton d'annulation' associée à l'utilisateurControl courant
		/// </summary>
		public IButtonControl CancelButton
		{
			get
			{
				return _cancelButton;
			}
			set
			{
				_cancelButton = value;
				if (this.ParentForm != null)
				{
					this.ParentForm.CancelButton = value;
				}
			}
		}

		/// <summary>
		/// Obtient ou définit les paramètres appliqués pour cet écran (hashtable)
		/// </summary>
		public Hashtable Parametres
		{
			get
			{
				return _parametres;
			}
			set
			{
				_parametres = value;
			}
		}
		/// <summary>
		/// Obtient ou définit la valeur indiquant que cet écran a fait l'objet de modifications
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool IsChanged
		{
			get
			{
				return _isChanged;
			}
			set
			{
				_isChanged = value;
				if (Changed != null)
				{
					// Changed is raised on every assignment, even when the value is the same, and
					// it passes null event arguments.
					Changed(this, null);
				}
			}
		}

		/// <summary>
		/// Obtient ou définit la valeur indiquant que le contrôle Panel est controlé (que l'contrôle Panel a été chargé par le navigationManager)
		/// </summary>
		public bool IsControled
		{
			get
			{
				return _isControled;
			}
			set
			{
				_isControled = value;
			}
		}
		/// <summary>
		/// Obtient la valeur indiquant que l'UC courant est en mode 'Designer'
		/// </summary>
		[Browsable(false)]
		public bool IsDesignMode
		{
			get
			{
				// The usage mode is read on every call instead of being cached. LicenseManager
				// reports Designtime only while the designer is creating the control.
				this._isDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime ? true : false);
				return this._isDesignMode;
			}
		}
		/// <summary>
		/// Obtient ou définit la police appliquée à l'ensemble du contrôle
		/// </summary>
		[Category("Common")]
		[Description("Description")]
		public override Font Font
		{
			get
			{
				return this._font;
			}
			set
			{
				this._font = value;
				// The font is stored locally as well as in the base class, so Font returns the
				// value that was set here rather than one inherited from the parent.
				base.Font = this._font;
			}
		}

		private bool ShouldSerializeFont()
		{
			// The font is written to designer code only when it differs from the style's normal
			// font. ResetFont restores that font.
			return (!this.Font.Equals(this._defaultFont));
		}

		public override void ResetFont()
		{
			this.Font = this._defaultFont;
		}

		/// <summary>
		/// Obtient ou définit le gestionnaire de navigation associé à l'UC courant
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public NavigationManager NavigationManager
		{
			get
			{
				return this._navigationManager;
			}
			set
			{
				this._navigationManager = value;
			}
		}

		public bool ModeContextuel
		{
			get
			{
				return this._modeContextuel;
			}
			set
			{
				this._modeContextuel = value;
			}
		}

		public string CodeEcran
		{
			get
			{
				return this._codeEcran;
			}
			set
			{
				this._codeEcran = value;
			}
		}

		public UCSecuNavSessionBase ControlSession
		{
			get
			{
				return this._controlSession;
			}
			set
			{
				this._controlSession = value;
			}
		}

		/// <summary>
		/// Obtient ou définit le contexte de navigation associé à l'UC courant
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public ContextNavigation ContextNavigation
		{
			get
			{
				return this._contextNavigation;
			}
			set
			{
				this._contextNavigation = value;
			}
		}
		#endregion Proprietes

		#region Methodes

		private void InitializeDefaultValues()
		{
			this.Font = this._defaultFont;
		}
		public virtual void SabonnerAuxModifications()
		{
			// Only direct children are passed here. Any handling of nested controls depends on
			// AffecterModificationEventHandler.
			foreach (Control control in this.Controls)
			{
				this.SabonnerAuxModifications(control);
			}
		}
		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// The whole screen capture is stretched into the page margins and always fits on a
			// single page.
			e.Graphics.DrawImage(_img, e.MarginBounds);
			e.HasMorePages = false;
		}

		protected void OnSauvegardeDemandee(EventArgs e)
		{
			// The save runs only when there are unsaved edits. The flag is then cleared, even if
			// Sauvegarder returns false.
			if (this.IsChanged)
			{
				this.Sauvegarder();
				this.IsChanged = false;
			}
		}
		public virtual void OnChanged(object sender, EventArgs e)
		{
			// Controls fire change events while the screen is being loaded. These are ignored
			// until Initialiser has set IsControled, so a freshly opened screen does not start out
			// as modified.
			if (this._isControled)
			{
				// Walks the current call stack so that changes raised while data bindings are
				// being refreshed are not counted as user edits. If any calling frame is named
				// UpdateBindings, the flag is left as it is.
				StackTrace St = new StackTrace();
				for (int i = 0; i < St.FrameCount; i++)
				{
					MethodBase UC= St.GetFrame(i).GetMethod();
					if (UC.Name == "UpdateBindings")                      
					{
						return;
					}	
				}
				this.IsChanged = true;
			}
		}
		private void UCSecuNavEcranBase_Load(object sender, EventArgs e)
		{ 
			// Handlers are attached to controls added after loading, so screens built dynamically
			// still report their edits.
			this.ControlAdded += new ControlEventHandler(UCSecuNavEcranBase_ControlAdded);
		}
		
		private void UCSecuNavEcranBase_ControlAdded(object sender, ControlEventArgs e)
		{
			SabonnerAuxModifications(e.Control);
		}
                
		private void UCSecuNavEcranBase_HasChanged(object sender, System.EventArgs e)
		{ 			
			OnChanged(sender, e);
        }

		private void DragDropInstance_Changed(object sender, EventArgs e)
		{
			if (this.DragDropInstanceChanged != null)
				this.DragDropInstanceChanged(sender, e);
		}
		public virtual void Annuler()
		{
			// Cancelling reloads the screen with the parameters it was last initialised with,
			// which drops any unsaved input.
			this.Initialiser(this._parametres);
			this.IsChanged = false;
		}
		public void AnnulerEcran()
		{
			// CompteurNavigations is raised for the duration of Annuler and lowered afterwards. If
			// Annuler throws, the counter is not restored.
			this.NavigationManager.CompteurNavigations++;
			this.Annuler();
			this.NavigationManager.CompteurNavigations--;
		}
		public virtual bool AutoriserNavigation(Hashtable parametres)
		{
			return true;
		}
		public virtual string GetMessageDemandeSauvegarde()
		{
			return "L'application a détecté que vous avez saisi des informations qui n'ont pas été sauvegardées.\r\nVoulez-vous enregistrer cet écran avant de le quitter ?";
		}

		public virtual DialogResult DemanderSauvegarde()
		{

			// When the navigation manager supplies a custom prompt, it replaces the message box
			// entirely. Otherwise the Module value is used as the dialog title, and Yes, No or
			// Cancel is returned.
			if (this.NavigationManager.PersonnaliserDemandeSauvegarde != null)
			{
				return this.NavigationManager.PersonnaliserDemandeSauvegarde(this.GetMessageDemandeSauvegarde());
			}
			else
			{
				return MessageBox.Show(this.GetMessageDemandeSauvegarde(), this.NavigationManager.Module.ToString(), MessageBoxButtons.YesNoCancel);
			}
		}
		public virtual void Imprimer()
		{
			// The capture is taken before the preview opens, so the printout shows the screen as
			// it looked when printing was requested. Printing again replaces the image in _img.
			_img = ScreenShotUtil.Capture(this);
			PrintDocument doc = new PrintDocument();
			PrinterSettings settings = new PrinterSettings();

			PrintPreviewDialog Preview = new PrintPreviewDialog();
			Preview.Document = doc;

			doc.PrinterSettings = settings;
			// Landscape is set on the document's own default page settings, after the printer
			// settings are assigned, as that assignment takes the printer's default page again.
			doc.DefaultPageSettings.Landscape = true;
			doc.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
			Preview.ShowDialog();
		}
		public virtual void Initialiser(Hashtable parametres)
		{
			this._parametres = parametres;
			// Setting IsControled here is what turns on change tracking in OnChanged.
			this.IsControled = true;
			this.IsChanged = false;
		}
		public virtual Favori ModifierFavori(Favori favori)
		{
			return favori;
		}

		public virtual void OnBeforeControlDisposed()
		{
			if (this.BeforeControlDisposed != null)
			{
				this.BeforeControlDisposed(this, null);
			}
		}
		/// <summary>
		/// Methode appelée lorsqu'un code de naviguation est activé sur l'écran
		/// </summary>
		public virtual bool OnNaviguer(string codeNaviguer)
		{
			return true;
		}
		/// <summary>
		/// Méthode appelée lorsque l'écran vient d'être chargé (appel de la méthode Naviguer)
		/// </summary>
		public virtual void OnNavigationFinished()
		{
			// After navigation, focus moves to the first selectable control, following tab order
			// and including nested controls. The search wraps around when needed.
			this.SelectNextControl(this, true, true, true, true);
		}
		public virtual void PersonnaliserBarreContextuelle()
		{
		}
		public virtual void Rafraichir()
		{
			this.Initialiser(this._parametres);
			this.IsChanged = false;
		}
		public void RafraichirEcran()
		{
			// This is the same counter bracket as AnnulerEcran, applied around Rafraichir.
			this.NavigationManager.CompteurNavigations++;
			this.Rafraichir();
			this.NavigationManager.CompteurNavigations--;
		}
		/// <summary>
		/// Permet de renseigner l'historique dans le cas ou on sort d'une session innatendu.
		/// </summary>
		/// <param name="entreeHistorique">Entree d'historique en cours si entree est à false, sinon le prochain est disponible</param>
		/// <param name="entree">Entrée ou sortie d'écran</param>
		/// <returns>True si renseignement déjà fait</returns>
		public virtual bool RenseignerHistorique(EntreeHistorique entreeHistorique, bool entree)
		{
			// Labels are filled from the screen only when entering it. On exit the entry is left
			// untouched, and true is returned in both cases.
			if (entree)
			{
				entreeHistorique.Libelle = entreeHistorique.Ecran.LibelleHistorique;
				entreeHistorique.LibellePath = entreeHistorique.Ecran.LibelleHistorique;
				entreeHistorique.LibelleSession = entreeHistorique.Ecran.LibelleSession;
			}
			return true;
		}

		public virtual bool RenseignerHistorique(EntreeHistorique entreeHistorique, bool entree, bool navigationContextuelle)
		{
			// The navigationContextuelle flag is ignored by default. Override this overload to
			// take it into account.
			return this.RenseignerHistorique(entreeHistorique, entree);
		}

		public virtual void RecupererParametres(Hashtable parametres)
		{
		}
		/// <summary>
		/// Abonne les intéressés à l'évènement déclenché lorsque les données applicatives sont modifiées
		/// </summary>
		/// <param name="control"></param>
		protected void SabonnerAuxModifications(Control control)
		{
			EventHandler hasChanged = new EventHandler(this.UCSecuNavEcranBase_HasChanged);
			SabonnerAuxModifications(control, hasChanged);
		}

		public void SeDesabonnerDesModifications(Control control)
		{
			EventHandler hasChanged = new EventHandler(this.UCSecuNavEcranBase_HasChanged);
			AffecterModificationEventHandler(control, hasChanged, true);
		}
		/// <summary>
		/// Abonne les intéressés à l'évènement déclenché lorsque les données applicatives sont modifiées
		/// </summary>
		/// <param name="control"></param>
		public static void SabonnerAuxModifications(Control control, EventHandler hasChanged)
		{
			AffecterModificationEventHandler(control, hasChanged, false);
		}

		public static void SeDesabonnerDesModifications(Control control, EventHandler hasChanged)
		{
			AffecterModificationEventHandler(control, hasChanged, true);
		}

		public virtual bool Sauvegarder()
		{
			if (this.IsChanged)
			{
				this.IsChanged = false;
			}
			return true;
		}
		public bool SauvegarderEcran()
		{
			// This is the same counter bracket around Sauvegarder. The result of Sauvegarder is
			// passed through unchanged.
			this.NavigationManager.CompteurNavigations++;
			bool flag = this.Sauvegarder();
			this.NavigationManager.CompteurNavigations--;
			return flag;
		}
		/// <summary>
		/// Permet de naviguer 
		/// </summary>
		/// <param name="ecran">Ecran a afficher</param>
		/// <param name="parametres">Paramètres envoyés</param>
		/// <param name="gardeContexte">TRUE s'il faut gérer le contexte FALSE dans le cas contraire</param>
		/// <param name="depile">-1 : récupère le contexte précédent + 0 met a jour l'écran pointé sur le suivant mais reste sur l'écran courant, +1 récupère le... </param>
		public void Naviguer(Ecran ecran, Hashtable parametres, bool gardeContexte, int depile)
		{
			// Every navigation overload is silently ignored while no NavigationManager is
			// assigned.
			if (this.NavigationManager != null)
			{
                // Holding only Control while navigating opens the target screen in a new session
                // instead of the current one. This applies only when the context is not kept and a
                // target screen is given. Ctrl combined with other modifiers does not match and
                // navigates normally.
                if (!gardeContexte && Control.ModifierKeys == Keys.Control && ecran != null)
				{
					this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(ecran, parametres));
				}
				else
				{
					this.NavigationManager.Naviguer(ecran, parametres, gardeContexte, depile, null);
				}
			}
		}

		/// <summary>
		/// Permet de naviguer 
		/// </summary>
		/// <param name="ecran">Ecran a afficher</param>
		/// <param name="parametres">Paramètres envoyés</param>
		public void Naviguer(Ecran ecran, Hashtable parametres)
		{
			if (this.NavigationManager != null)
			{
                // This overload has no context flag, so Ctrl alone decides between a new session
                // and an in-place navigation with depile 0.
                if (Control.ModifierKeys == Keys.Control && ecran != null)
				{
					this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(ecran, parametres));
				}
				else
				{
					this.NavigationManager.Naviguer(ecran, parametres, false, 0, null);
				}
			}
		}

		/// <summary>
		/// Permet de naviguer, grâce à l'index de l'historique 
		/// </summary>
		/// <param name="indexHistorique">Index de l'historique</param>
		public void Naviguer(int indexHistorique)
		{
			if (this.NavigationManager != null)
			{
				this.NavigationManager.Naviguer(indexHistorique, null);
			}
		}

		/// <summary>
		/// Permet de naviguer suivant le sens de navigation actif (reporté de Favoris)
		/// </summary>
		/// <param name="typeNavigation">Sens de la navigation</param>
		public void Naviguer(TypeNavigation typeNavigation)
		{
			// TypeNavigation.NonRenseigne means there is no direction, so nothing is sent to the navigation
			// manager.
			if (this.NavigationManager != null && typeNavigation != TypeNavigation.NonRenseigne)
			{
				this.NavigationManager.Naviguer(typeNavigation);
			}
		}

		/// <summary>
		/// Permet de naviguer 
		/// </summary>
		/// <param name="ecran">Ecran a afficher</param>
		/// <param name="parametres">Paramètres envoyés</param>
		/// <param name="gardeContexte">True s'il faut gérer le contexte False dans le cas contraire</param>
		/// <param name="depile">-1 : récupère le contexte précédent sinon 0 </param>
		/// <param name="typeNavigation">Sens de la navigation s'il s'agit de favoris</param>
		public void Naviguer(Ecran ecran, Hashtable parametres, bool gardeContexte, int depile, TypeNavigation typeNavigation)
		{
			if (this.NavigationManager != null)
			{
                // A new session is requested only for a plain navigation: no context kept, no
                // navigation direction, Ctrl held and a target screen given.
                if (!gardeContexte && typeNavigation == TypeNavigation.NonRenseigne && Control.ModifierKeys == Keys.Control && ecran != null)
				{
					this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(ecran, parametres));
				}
				else
				{
					if (typeNavigation != TypeNavigation.NonRenseigne && typeNavigation != TypeNavigation.Precedent && typeNavigation != TypeNavigation.Suivant)
					{ //cas particulier des favoris avec performance qui peuvent avoir un ecran avec menu [-1] et gardeContexte à true | Bug #14342 sinon que le cas normal
						this.NavigationManager.Naviguer(ecran,
														Int32.MinValue, null, parametres,
														typeNavigation, gardeContexte, depile,
														string.Empty,
														true, null,
														TypeTreatment.Demander,
														TypeTreatment.Demander);
					}
					else
					{
						this.NavigationManager.Naviguer(ecran, parametres, gardeContexte, depile, null);
					}
				}
			}
		}

		/// <summary>
		/// Permet de naviguer 
		/// </summary>
		/// <param name="ecran">Ecran a afficher</param>
		/// <param name="parametres">Paramètres envoyés</param>
		/// <param name="gardeContexte">True s'il faut gérer le contexte False dans le cas contraire</param>
		public void Naviguer(Ecran ecran, Hashtable parametres, bool gardeContexte, int depile, TypeNavigation typeNavigation, TypeTreatment ecransPrec, TypeTreatment ecranSuiv)
		{
			if (this.NavigationManager != null)
			{
				if (typeNavigation != TypeNavigation.NonRenseigne && typeNavigation != TypeNavigation.Precedent && typeNavigation != TypeNavigation.Suivant)
				{ //cas particulier des favoris avec performance qui peuvent avoir un ecran avec menu [-1] et gardeContexte à true | Bug #14342 sinon que le cas normal
					this.NavigationManager.Naviguer(ecran,
													Int32.MinValue, null, parametres,
													typeNavigation, gardeContexte, depile,
													string.Empty,
													true, null,
												ecransPrec,
												ecranSuiv);
				}
				else
				{
					this.NavigationManager.Naviguer(ecran, Int32.MinValue, null, parametres, TypeNavigation.Ecran, gardeContexte, depile, string.Empty, true, null, ecransPrec, ecranSuiv);
				}
			}
		}

		/// <summary>
		/// Permet de naviguer 
		/// </summary>
		/// <param name="ecran">Ecran a afficher</param>
		/// <param name="parametres">Paramètres envoyés</param>
		public void Naviguer(Ecran ecran, Hashtable parametres, bool newSession)
		{
			if (newSession)
			{
				// Here a new session is requested because the caller asked for one, whatever keys
				// are held. When newSession is false, the Ctrl check of the two-argument overload
				// still applies.
				this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(ecran, parametres, newSession));
			}
			else
				Naviguer(ecran, parametres);
		}

		/// <summary>
		/// Permet de naviguer 
		/// </summary>
		/// <param name="ecran">Ecran a afficher</param>
		/// <param name="parametres">Paramètres envoyés</param>
		public void Naviguer(Ecran ecran, Hashtable parametres, bool newSession, Perimetre perimetre)
		{
			if (newSession)
			{
				this.NavigationManager.DemanderNewSession(new NavigationDemandeeArgs(ecran, parametres, newSession, perimetre));
			}
			else
				Naviguer(ecran, parametres);
		} 

		#endregion Methodes
	}
}
