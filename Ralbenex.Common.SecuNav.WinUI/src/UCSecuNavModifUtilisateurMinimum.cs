/*
 * Edits one user's login, password and display name by binding text boxes to a Utilisateur object,
 * then saves or cancels that edit. Assigning Utilisateur rebinds the boxes, shows a mask in the
 * password box for users already in the database, and subscribes to the user's property changes.
 * For a new user, those changes fill the display name from first and last name until the operator
 * types in that box. Saving and cancelling both reset the control to a fresh user, raise an event
 * and navigate away.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Ralbenex.Common.WinUI;



namespace Ralbenex.Common.SecuNav.WinUI
{
    [ToolboxItem(false)]
    public partial class UCSecuNavModifUtilisateurMinimum : UCSecuNavEcranBase
    {
        /// <summary>
        /// Any password text other than this mask is treated as a new password and passed to
        /// ChangerMotDePasse.
        /// </summary>
        private const string PWD_DISPLAY_STRING = "**********";
        private const string DEFAULT_TITLE = "Nouvel utilisateur";

        public UCSecuNavModifUtilisateurMinimum()
        {
            try
            {
                InitializeComponent();

                // Load creates a user if none was assigned beforehand, so the boxes always have a
                // bound object.
                this.Load += new EventHandler(this.SecuNavModifUtilisateur_Load);
            }
            catch (Exception err)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), err);
            }
        }

        private PropertyState loginState;
        private Utilisateur utilisateur;
        /// <summary>
        /// Holds the height from before the login row was hidden; it is Empty whenever the row is
        /// shown.
        /// </summary>
        private Size initcontrolSize = Size.Empty;
        /// <summary>
        /// Stays true until a character key is pressed in the display-name box, and nothing here
        /// sets it back.
        /// </summary>
        private bool updateNomAffiché = true;


        public PropertyState LoginState
        {
            get { return this.loginState; }
            set
            {
                this.loginState = value;
                if (value == PropertyState.Hidden)
                {
                    this.initcontrolSize = this.Size;
                    // The height shrinks by the gap between the login and password rows: 33 - 7 =
                    // 26 with the designer positions, so 86 becomes 60, which is the MinimumSize
                    // height.
                    this.Size = new Size(this.Size.Width, this.Size.Height - (this.tbMotDePasse.Location.Y - this.tbNomUtilisateur.Location.Y));
                }
                else
                {
                    // A saved size exists only while Hidden, so it is restored only when leaving
                    // Hidden, not on every change between the other states.
                    if (!this.initcontrolSize.IsEmpty)
                    {
                        this.Size = this.initcontrolSize;
                        this.initcontrolSize = Size.Empty;
                    }
                }
                // Only Editable allows typing; any other non-hidden state shows the login
                // read-only.
                this.tbNomUtilisateur.Enabled = this.loginState == PropertyState.Editable;
                this.tbNomUtilisateur.Visible = this.loginState != PropertyState.Hidden;
                this.lblNomUtilisateur.Visible = this.loginState != PropertyState.Hidden;
            }
        }

        public Utilisateur Utilisateur
        {
            get { return this.utilisateur; }
            set
            {
                try
                {
                    this.utilisateur = value;
                    if (value != null)
                    {

                        // Rebinding the source pushes the object's Login and NomAffiche into the
                        // bound boxes.
                        this.utilisateurBindingSource.DataSource = value;
                        if (this.Utilisateur.CreatedInDb)
                        {
                            // Setting Text raises tbMotDePasse_TextChanged, which skips the mask;
                            // the empty string set for a new user is passed to ChangerMotDePasse.
                            this.tbMotDePasse.Text = PWD_DISPLAY_STRING;
                        }
                        else
                        {
                            this.tbMotDePasse.Text = string.Empty;
                        }
                        this.Utilisateur.PropertyChanged += new PropertyChangedEventHandler(Utilisateur_PropertyChanged);
                        // Called directly with null arguments so a new user's display name is
                        // filled at once.
                        Utilisateur_PropertyChanged(this, null);
                    }
                }
                catch (Exception err)
                {
                    ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), err);
                }
            }
        }

        void Utilisateur_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Autofill applies only to users not yet in the database, before any typing in the
                // display-name box, and when at least one name part is present.
                if (!this.Utilisateur.CreatedInDb && updateNomAffiché && ((!string.IsNullOrEmpty(this.Utilisateur.Prenom) || !string.IsNullOrEmpty(this.Utilisateur.Nom))))
                {
                    // Example: Prenom "Marie" and Nom null give "Marie ", which Trim turns into
                    // "Marie".
                    string nomComplet = this.Utilisateur.Prenom + " " + this.Utilisateur.Nom;
                    if (nomComplet != " ")
                    {
                        this.tbNomAffiché.Text = nomComplet.Trim();
                    }
                    else
                    {
                        this.tbNomAffiché.Text = string.Empty;
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), err);
            }
        }


        public event EventHandler UtilisateurModifie;

        public event EventHandler ModificationsAnnulees;

        private void tbMotDePasse_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tbMotDePasse_TextChanged(object sender, EventArgs e)
        {
            if (this.tbMotDePasse.Text != PWD_DISPLAY_STRING)
            {
                // Runs on every keystroke, each time passing the whole current text.
                this.Utilisateur.ChangerMotDePasse(this.tbMotDePasse.Text);
            }
        }

        private void SecuNavModifUtilisateur_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.Utilisateur == null)
                {
                    // Goes through the property setter so the binding and the change subscription
                    // are set up.
                    this.Utilisateur = new Utilisateur();
                }

                if (this.LoginState == PropertyState.Editable)
                {
                    this.tbNomUtilisateur.Focus();
                }
                else
                {
                    this.tbMotDePasse.Focus();
                }
            }
            catch (Exception err)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), err);
            }
        }


        private void tbNomAffiché_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.updateNomAffiché = false;
        }

        public override void Initialiser(Hashtable parametres)
        {
            base.Initialiser(parametres);
            // A missing key returns null from the Hashtable, which leaves the current user in
            // place.
            if (parametres["Utilisateur"] != null)
            {
                this.Utilisateur = (Utilisateur)parametres["Utilisateur"];
            }
        }


        public void SauvegardeUtilisateur()
        {
            try
            {
                // Nothing is saved if the login is taken; the warning is shown and the edited user
                // stays bound.
                if (this.Utilisateur.VerifierDisponibiliteLogin(this.Utilisateur.Login))
                {
                    if (this.tbMotDePasse.Text != PWD_DISPLAY_STRING)
                    {
                        this.Utilisateur.ChangerMotDePasse(this.tbMotDePasse.Text);
                    }

                    this.Utilisateur.Save();
                    // The mask is set before the user is replaced, so TextChanged skips it for the
                    // saved user; the assignment that follows then clears the box for the new one.
                    this.tbMotDePasse.Text = PWD_DISPLAY_STRING;
                    this.Utilisateur = new Utilisateur();
                    this.tbNomUtilisateur.Focus();

                    if (this.UtilisateurModifie != null)
                    {
                        this.UtilisateurModifie(this, null);
                    }
                    this.Naviguer(TypeNavigation.SortieAvecValeur);
                }
                else
                {
                    MessageBox.Show(string.Format("Le nom d'utilisateur \"{0}\" est en cours d'utilisation. Choisissez un autre nom d'utilisateur, puis réessayez.", this.Utilisateur.Login), "Nom d'utilisateur existant", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception err)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), err);
            }

        }

        public void AnnuleModifications()
        {

            if (this.Utilisateur != null)
            {
                // Reload discards bound edits on the old object only when it reports changes.
                if (this.Utilisateur.IsModified)
                {
                    this.Utilisateur.Reload();
                }
                this.Utilisateur = new Utilisateur();
                this.tbNomUtilisateur.Focus();

                if (this.ModificationsAnnulees != null)
                {
                    this.ModificationsAnnulees(this, null);
                }
                // Navigation happens only when a user was bound; with none, the method does
                // nothing.
                this.Naviguer(TypeNavigation.Annuler);

            }

        }
    }
}
