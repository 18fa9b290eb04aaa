/*
 * Edits one Utilisateur inside a navigation screen. Text boxes are bound to its properties through
 * utilisateurBindingSource, the group list follows its Groupes collection, and the rights list is
 * a separate list loaded per module. Initialiser reads the module id and the user from the
 * parameters. Assigning Utilisateur rebinds the form, sets the password placeholder and subscribes
 * to PropertyChanged, which keeps the title, the composed display name and the OK button up to
 * date. Groups and rights are added through selection dialogs that report back by events, and OK
 * saves through Sauvegarder before navigating back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;
using System.Reflection;
using System.Drawing;
using Ralbenex.Common.Data;
using Ralbenex.Common.Events;

namespace Ralbenex.Common.SecuNav.WinUI
{
  [ToolboxItem(false)]
  public partial class UCSecuNavModifUtilisateur : UCSecuNavEcranBase
  {
    /// <summary>
    /// Shown in the password box for a user already in the database. Sauvegarder compares the box
    /// text to this value to decide whether to call ChangerMotDePasse, so leaving the placeholder
    /// untouched keeps the current password.
    /// </summary>
    private const string PWD_DISPLAY_STRING = "**********";
    /// <summary>
    /// Same text as the title set in the designer; shown while a new user has no display name.
    /// </summary>
    private const string DEFAULT_TITLE = "Nouvel utilisateur";

    private Utilisateur utilisateur;
    /// <summary>
    /// Raised with null arguments by btnAnnuler_Click, before the screen navigates with
    /// TypeNavigation.Annuler.
    /// </summary>
    public event EventHandler ModificationAnnulee;

    /// <summary>
    /// Constructeur classique
    /// </summary>
    public UCSecuNavModifUtilisateur()
    {
      // Errors during construction are passed to ExceptionHelper instead of being thrown to the
      // caller.
      try
      {
        this.InitializeComponent();
        this.Load += SecuNavModifUtilisateur_Load;
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }
    /// <summary>
    /// Utilisateur à traiter dans l'écran
    /// </summary>
    public Utilisateur Utilisateur
    {
      get 
      {
        return this.utilisateur;
      }
      // A null value is stored but leaves the bindings, the password box and the subscriptions as
      // they were.
      set 
      {
        try
        {
          this.utilisateur = value;
          if (value != null)
          {
            // Rebinding the source refreshes every bound text box, the checkbox and, through
            // groupesBindingSource, the group list.
            this.utilisateurBindingSource.DataSource = value;

            if (this.Utilisateur.CreatedInDb)
              this.tbMotDePasse.Text = PWD_DISPLAY_STRING;
            else
              this.tbMotDePasse.Text = string.Empty;

            // The handler is called once by hand with null arguments so that the title and the OK
            // button reflect the loaded values at once.
            this.Utilisateur.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Utilisateur_PropertyChanged);
            Utilisateur_PropertyChanged(this, null);
          }
        }
        catch (Exception ex)
        {
          ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
        }
      }
    }

    /// <summary>
    /// For a user not yet saved whose display name has not been typed by hand, composes it as
    /// Prenom + " " + Nom. For example, Prenom "A" and Nom null give "A ". Writing
    /// tbNomAffiché.Text goes back to NomAffiche through its OnPropertyChanged binding.
    /// </summary>
    private void Utilisateur_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      try
      {
        if (!Utilisateur.CreatedInDb && updateNomAffiché)
        {
          if (!String.IsNullOrEmpty(Utilisateur.Prenom) || !String.IsNullOrEmpty(Utilisateur.Nom))
          {
            string prenom = Utilisateur.Prenom;
            string nom = Utilisateur.Nom;
            String value = prenom + " " + nom;
            if (value != " ")
            {
              this.tbNomAffiché.Text = Utilisateur.Prenom + " " +
                                       Utilisateur.Nom;
            }
            else
            {
              this.tbNomAffiché.Text = string.Empty;
            }
          }
        }

        // Title rule: a new user with no display name gets DEFAULT_TITLE; otherwise "NomAffiche -
        // Login", or just Login when NomAffiche is blank. For example, NomAffiche "A B" and Login
        // "ab" give "A B - ab".
        if (!Utilisateur.CreatedInDb && String.IsNullOrEmpty(Utilisateur.NomAffiche))
        {
          lblTitre.Text = DEFAULT_TITLE;
        }
        else
        {
          lblTitre.Text = (
                           (string.IsNullOrEmpty(this.Utilisateur.NomAffiche.Trim()))
                                                                  ? ""
                                                                  : (this.Utilisateur.NomAffiche + " - ")

                         )
                         + this.utilisateur.Login;
        }

        // OK is enabled only when both Login and NomAffiche contain a non-whitespace character; a
        // Login of "  " disables it.
        this.btnOK.Enabled = (!String.IsNullOrEmpty(Utilisateur.Login) && Utilisateur.Login.Trim() != string.Empty) && (!String.IsNullOrEmpty(Utilisateur.NomAffiche) && Utilisateur.NomAffiche.Trim() != string.Empty);
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }


    // Variables
    bool updateNomAffiché = true;
    /// <summary>
    /// Module id used to filter the rights shown and offered; Initialiser fills it from the
    /// "Module" app setting.
    /// </summary>
    private string _idModuleAdministre;
    public string IdModuleAdministre
    {
      get { return this._idModuleAdministre; }
      set { this._idModuleAdministre = value; }
    }

    /// <summary>
    /// The selection is copied into an array first, because removing from Groupes changes the bound
    /// list and therefore SelectedItems. Every selected item is cast to Groupe.
    /// </summary>
    private void SupprimeGroupesSelectionnes()
    {
      try
      {
        Groupe[] grs = new Groupe[this.lbGroupes.SelectedItems.Count];
        this.lbGroupes.SelectedItems.CopyTo(grs, 0);
        foreach (Groupe g in grs)
        {
          this.Utilisateur.Groupes.Remove(g);
        }
        this.lbGroupes.ClearSelected();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    /// <summary>
    /// Rights are removed both from DroitsUtilisateur and from the list bound to uiDroits, because
    /// that list is not bound to the user. The cast expects the DataSource set in Initialiser.
    /// </summary>
    private void SupprimeDroitsSelectionnes()
    {
      try
      {
        Droit[] drs = new Droit[this.uiDroits.SelectedItems.Count];
        this.uiDroits.SelectedItems.CopyTo(drs, 0);
        foreach (Droit d in drs)
        {
          ((this.Utilisateur.DroitsUtilisateur)).Remove(d);
          ((StoredObjectList<Droit>)(uiDroits.DataSource)).Remove(d);
        }
        this.uiDroits.ClearSelected();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    /// <summary>
    /// If no user was supplied, an empty one is created through the setter, so the bindings and
    /// handler are in place. ParentForm must exist for the accept and cancel buttons to be
    /// assigned.
    /// </summary>
    void SecuNavModifUtilisateur_Load(object sender, EventArgs e)
    {
      try
      {
        if (this.Utilisateur == null)
        {
          this.Utilisateur = new Utilisateur();
        }
        this.tbNomUtilisateur.Focus();
        this.ParentForm.AcceptButton = this.btnOK;
        this.ParentForm.CancelButton = this.btnAnnuler;
        this.lbGroupes.ClearSelected();
        this.uiDroits.ClearSelected();
        // Follows the container panel's resizing, then applies the sizing rule once for the
        // current size.
        if (this.NavigationManager.ConteneurEcran != null && this.NavigationManager.ConteneurEcran is System.Windows.Forms.Panel)
        {
          (this.NavigationManager.ConteneurEcran as System.Windows.Forms.Panel).SizeChanged += new EventHandler(UCSecuNavModifUtilisateur_SizeChanged);
        }
        UCSecuNavModifUtilisateur_SizeChanged(this, null);
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }


    /// <summary>
    /// Event qui invalide la modification du champ "Nom Affiché"
    /// (⚠ Evênement utilisé dans le Designer)
    /// </summary>
    private void tbNomAffiché_KeyPress(object sender, KeyPressEventArgs e)
    {
      // After any keypress in the display-name box, Utilisateur_PropertyChanged stops composing it
      // from first and last name; the flag is not set back to true anywhere here.
      updateNomAffiché = false;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // Navigates back only when saving succeeds; Sauvegarder returns false when the login is
        // already taken.
        if (this.Sauvegarder())
          this.Naviguer(TypeNavigation.Retour);
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void btnAnnuler_Click(object sender, EventArgs e)
    {
      try
      {
        if (ModificationAnnulee != null)
          ModificationAnnulee(this, null);
        this.Naviguer(TypeNavigation.Annuler);
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void btnAjouter_Click(object sender, EventArgs e)
    {
      try
      {
        // The dialog offers only the groups the user does not belong to yet; the chosen ones come
        // back through the event.
        SecuNavSelSecurityItemsForm laForm = new SecuNavSelSecurityItemsForm(this.Utilisateur.ObtenirGroupesAuxquelsLutilisateurNappartientPas());
        laForm.SélectionneUtilisateursOuGroupes += new EventHandler<ItemsEventArgs<object>>(laForm_SélectionneGroupes);
        laForm.ShowDialog();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void laForm_SélectionneGroupes(object sender, ItemsEventArgs<object> e)
    {
      try
      {
        // Adding to Groupes updates lbGroupes through groupesBindingSource, whose DataMember is
        // "Groupes".
        foreach (Groupe g in e.Items)
        {
          this.Utilisateur.Groupes.Add(g);
        }
        this.lbGroupes.ClearSelected();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void btnSupprimer_Click(object sender, EventArgs e)
    {
      try
      {
        this.SupprimeGroupesSelectionnes();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void lbGroupes_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Delete)
        {
          this.SupprimeGroupesSelectionnes();
        }
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void uiAjouterDroit_Click(object sender, EventArgs e)
    {
      try
      {
        // Offered rights are limited to those the user lacks on IdModuleAdministre.
        SecuNavSelDroitsForm laForm = new SecuNavSelDroitsForm(this.Utilisateur.ObtenirDroitsQueLUtilisateurNePossedePas(this.IdModuleAdministre));
        laForm.DroitsSelected += new EventHandler<ItemsEventArgs<object>>(laForm_DroitsSelected);
        laForm.ShowDialog();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void laForm_DroitsSelected(object sender, ItemsEventArgs<object> e)
    {
      try
      {
        // Like removal, each right goes both into the user's collection and into the separate list
        // displayed by uiDroits.
        foreach (Droit d in e.Items)
        {
          this.Utilisateur.DroitsUtilisateur.Add(d);
          ((StoredObjectList<Droit>)(uiDroits.DataSource)).Add(d);
        }
        this.uiDroits.ClearSelected();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void uiSupprimerDroit_Click(object sender, EventArgs e)
    {
      try
      {
        this.SupprimeDroitsSelectionnes();
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    private void uiDroits_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Delete)
        {
          this.SupprimeDroitsSelectionnes();
        }
      }
      catch (Exception ex)
      {
        ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
      }
    }

    /// <summary>
    /// When the control is larger than its MinimumSize in both width and height, it docks to fill
    /// the container and the container stops scrolling. Otherwise it is undocked at the origin, the
    /// container panel scrolls, and the control takes the panel's size.
    /// </summary>
    private void UCSecuNavModifUtilisateur_SizeChanged(object sender, EventArgs e)
    {
      // Si on est plus gros que la fenêtre de Navigation, on se remplissage de l'espace
      if (this.Size.Width > this.MinimumSize.Width && this.Size.Height > this.MinimumSize.Height)
      {
        this.AutoSize = true;
        this.Dock = DockStyle.Fill;
        if (this.NavigationManager.ConteneurEcran != null)
        {
          if (this.NavigationManager.ConteneurEcran is System.Windows.Forms.Panel)
          {
            (this.NavigationManager.ConteneurEcran as System.Windows.Forms.Panel).AutoScroll = false;
          }
        }
      }
      // Sinon scroll
      else
      {
        this.AutoSize = false;
        this.Dock = DockStyle.None;
        this.Location = new Point(0, 0);

        if (this.NavigationManager.ConteneurEcran != null)
        {

          if (this.NavigationManager.ConteneurEcran is System.Windows.Forms.Panel)
          {
            System.Windows.Forms.Panel p = this.NavigationManager.ConteneurEcran as System.Windows.Forms.Panel;
            p.AutoScroll = true;
            this.Size = (this.NavigationManager.ConteneurEcran as System.Windows.Forms.Panel).Size;
          }
        }
      }
    }



    /// <summary>
    /// Initialiser
    /// </summary>
    public override void Initialiser(System.Collections.Hashtable parametres)
    {
      // An empty "Module" setting leaves IdModuleAdministre unchanged.
      if (RalbenexConfManager.GetAppSetting("Module") != string.Empty)
      {
        this.IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
      }

      // A user passed as "Utilisateur" replaces the current one through the setter. The rights
      // list is then loaded only when both the module id and the user are known.
      if (parametres["Utilisateur"] != null)
      {
        this.Utilisateur = (Utilisateur)parametres["Utilisateur"];
      }

      // A ce stade, le modules sont arrangés ==> Synchro de la dataSource pour afficher les bons droits sur le module en cours
      if (this.IdModuleAdministre != null && this.Utilisateur != null)
        this.uiDroits.DataSource = this.utilisateur.ObtenirDroitsUtilisateurSurFonctionalite(IdModuleAdministre);

      base.Initialiser(parametres);
    }

    /// <summary>
    /// Renseigne l'historique de naviguation
    /// </summary>
    public override bool RenseignerHistorique(EntreeHistorique entreeHistorique, bool entree)
    {

      // Only on entry. A "{0}" in LibelleHistorique is replaced by the display name in all three
      // labels; for example, "Utilisateur {0}" with NomAffiche "A B" gives "Utilisateur A B". The
      // method returns true in every case.
      if (entree)
      {
        // Besoin d'utiliser un modèle {0} pour le nom d'affichage dan l'historique
        if (entreeHistorique.Ecran.LibelleHistorique.Contains("{0}"))
        {
          entreeHistorique.Libelle = string.Format(entreeHistorique.Ecran.LibelleHistorique, this.Utilisateur.NomAffiche);
          entreeHistorique.LibellePath = string.Format(entreeHistorique.Ecran.LibelleHistorique, this.Utilisateur.NomAffiche);
          entreeHistorique.LibelleSession = string.Format(entreeHistorique.Ecran.LibelleHistorique, this.Utilisateur.NomAffiche);
        }
        else
        {
          entreeHistorique.Libelle = entreeHistorique.Ecran.LibelleHistorique;
          entreeHistorique.LibellePath = entreeHistorique.Ecran.LibelleHistorique;
          entreeHistorique.LibelleSession = entreeHistorique.Ecran.LibelleHistorique;
        }
      }

      return true;
    }

    /// <summary>
    /// Rafraichir
    /// </summary>
    public override void Rafraichir()
    {
      base.Rafraichir();

      // The user is reloaded from the database by Id and rebound, with IsControled cleared during
      // the assignment and set again afterwards.
      this.IsControled = false;
      this.Utilisateur = Utilisateur.LoadInstanceFromId(this.Utilisateur.Id);
      this.IsControled = true;
    }

    /// <summary>
    /// Annuler
    /// </summary>
    public override void Annuler()
    {
      base.Annuler();

      // Same reload as Rafraichir, which discards the unsaved edits of the instance.
      this.IsControled = false;
      this.Utilisateur = Utilisateur.LoadInstanceFromId(this.Utilisateur.Id);
      this.IsControled = true;
    }

    /// <summary>
    /// Sauvegarder
    /// </summary>
    public override bool Sauvegarder()
    {
      // Nothing is saved without a user, a login and a display name; in that case only the base
      // result is returned.
      if (this.Utilisateur != null && !String.IsNullOrEmpty(this.Utilisateur.Login) && !String.IsNullOrEmpty(this.Utilisateur.NomAffiche))
      {
        // A taken login shows a message and returns false without saving.
        if (!this.Utilisateur.VerifierDisponibiliteLogin(this.Utilisateur.Login))
        {
System.Windows.Forms.MessageBox.Show(string.Format("Le nom d'utilisateur \"{0}\" est en cours d'utilisation. Choisissez un autre nom d'utilisateur, puis réessayez.", this.Utilisateur.Login), "Nom d'utilisateur existant", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
          return false;
        }

        // A new user's box starts empty, so an untouched box passes an empty string to
        // ChangerMotDePasse. After saving, the placeholder is restored so that a second save does
        // not change the password again.
        if (this.tbMotDePasse.Text != PWD_DISPLAY_STRING)
        {
          this.Utilisateur.ChangerMotDePasse(this.tbMotDePasse.Text);
        }
        this.Utilisateur.Save();
        this.tbMotDePasse.Text = PWD_DISPLAY_STRING;
      }
      return base.Sauvegarder();
    }

    /// <summary>
    /// OnNaviguer
    /// </summary>
    public override bool OnNaviguer(string codeNaviguer)
    {
      // These three codes open a sub-screen with the current user as the "Utilisateur" parameter
      // and return false. Any other code goes to the base class.
      if (codeNaviguer.Equals("DroitsPerimetre"))
      {
        Hashtable parametres = new Hashtable();
        parametres.Add("Utilisateur", this.Utilisateur);
        this.NavigationManager.Naviguer(Ecran.LoadInstanceFromCode("SN", "SN-DroitsParPerimetre"), parametres, true, 0, null);
        return false;
      }
      else if (codeNaviguer.Equals("GroupesPerimetre"))
      {
        Hashtable parametres = new Hashtable();
        parametres.Add("Utilisateur", this.Utilisateur);
        this.NavigationManager.Naviguer(Ecran.LoadInstanceFromCode("SN", "SN-GroupesParPerimetre"), parametres, true, 0, null);
        return false;
      }
      else if (codeNaviguer.Equals("SyntheseDroits"))
      {
        Hashtable parametres = new Hashtable();
        parametres.Add("Utilisateur", this.Utilisateur);
        this.NavigationManager.Naviguer(Ecran.LoadInstanceFromCode("SN", "SN-SyntheseDroitsUtilisateur"), parametres, true, 0, null);
        return false;
      }
      return base.OnNaviguer(codeNaviguer);
    }

    /// <summary>
    /// RecupererParametres
    /// </summary>
    public override void RecupererParametres(Hashtable parametres)
    {
      // Utilisateur
      if (parametres["Utilisateur"] != null)
      {
        // Only the perimeter rights and groups are copied from the returned user; the edited
        // instance itself is kept.
        this.Utilisateur.DroitsUtilisateurPerimetres = (parametres["Utilisateur"] as Utilisateur).DroitsUtilisateurPerimetres;
        this.Utilisateur.GroupesPerimetres = (parametres["Utilisateur"] as Utilisateur).GroupesPerimetres;
      }

      // IsChanged
      if (parametres["IsChanged"] != null && (bool)parametres["IsChanged"])
      {
        this.OnChanged(this, null);
      }
      base.RecupererParametres(parametres);
    }

    private void uiRechercherCompteAD_Click(object sender, EventArgs e)
    {
      // uiLoginAD is disabled, so the account link changes only through this dialog, when it
      // returns OK, or through the clear button.
      RechercherCompteADForm frm = new RechercherCompteADForm();
      if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        this.utilisateur.RenseignerIdActiveDirectory(frm.SelectedSid);
      }
    }

    private void uiSupprimerCompteAD_Click(object sender, EventArgs e)
    {
      // Passing null removes the link to the directory account.
      this.utilisateur.RenseignerIdActiveDirectory(null);
    }


  }
}
