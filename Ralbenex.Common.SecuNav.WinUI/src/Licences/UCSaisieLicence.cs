/*
 * Shows a licence entry screen inside a LicenceForm and first tries to get the host module's
 * licence from the licence server automatically, falling back to manual entry. Initialiser stores
 * the client and site, creates the one-shot retrieval worker and fills the labels.
 * LancerRecuperationLicences then runs a licence update in the background; its completion handler
 * shows either the confirmation panel or the entry panel. If the sync succeeds but the module is
 * still unlicensed, a second worker keeps polling the server while the user waits. Typed licences
 * go through EnregistrerLicence, and _terminer switches the footer button between saving and
 * closing.
 */
namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.Drawing;
    using System.Windows.Forms;

    using Ralbenex.Common.Data;
    using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;
    using Image = System.Drawing.Image;
    using Module = Ralbenex.Common.SecuNav.Module;
    using VerificationLicence = Ralbenex.Common.SecuNav.VerificationLicence;
    using Ralbenex.Common.SecuNav.WinUI.Properties;

    /// <summary>
    /// UCSaisieLicence est le Panel à afficher lorsque l'on veut saisir une licence.
    /// </summary>
    internal class UCSaisieLicence : UserControl
    {
        /// <summary>
        /// Le BackgroundWorker qui va avertir l'utilisateur quand le récupération automatique de la licence est terminée.
        /// </summary>
        private BackgroundWorker _bgRecupLicenceWorker;

        /// <summary>
        /// Le BackgroundWorker qui va avertir l'utilisateur quand le récupération automatique de la licence est terminée.
        /// </summary>
        private BackgroundWorker _bgContinueWorker;

        /// <summary>
        /// Le code client.
        /// </summary>
        private string _codeClient;

        /// <summary>
        /// L'ID site
        /// </summary>
        private string _idSite;

        /// <summary>
        /// Le code personnel.
        /// </summary>
        private string _codePersonnel;

        /// <summary>
        /// Le login utilisé pour utiliser le proxy (actuellement inutilisé).
        /// </summary>
        private string _proxyLogin;

        /// <summary>
        /// Le pwd utilisé pour utiliser le proxy (actuellement inutilisé).
        /// </summary>
        private string _proxyPwd;

        /// <summary>
        /// A vrai si la licence a été récupérée automatiquement.
        /// </summary>
        private bool _licenceRecupereeAutomatiquement;

        /// <summary>
        /// A vrai si la synchro des licences a été lancée par au moins un module.
        /// </summary>
        private bool _synchroLicencesEffectuee;

        /// <summary>
        /// Permet de savoir si le formulaire peut être fermé maintenant.
        /// </summary>
        private bool _terminer;

        /// <summary>
        /// L'objet retourné par la mise à jour des licences.
        /// </summary>
        private MiseAJourLicences _majLicences;

        /// <summary>
        /// Designer container, released in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;
        private PictureBox uiAttente;
        private Label uiLibelleModule;
        private Panel uiTopPanel;
        private Label uiCopyright;
        private Label uiTitre;
        private Button uiEnregistrer;
        private Panel uiFooterPanel;
        private Button uiAnnuler;
        private Panel uiTopMessagePanel;
        private Label uiTopMessage;
        private Panel uiMainPanel;
        private Label uiInfoTelephone;
        private Label uiCodePerso;
        private Label uiTitreCodePersonnel;
        private Label uiTitreSaisie;
        private Label uiTitreCodeClient;
        private FlowLayoutPanel uiSaisieFlowPanel;
        private Panel uiCodeClientPanel;
        private Label uiCodeClient;
        private Panel uiSitePanel;
        private Label uiTitreSite;
        private Label uiSite;
        private Panel uiLicencePanel;
        private TextBox uiLicence;
        private Label uiTitreLicence;
        private Label uiInfoCopierColler;
        private Button uiAjouter;
        /// <summary>
        /// Sits over the same area as uiMainPanel; ResaisirLicence and AfficherConfirmationLicence
        /// keep exactly one of the two visible.
        /// </summary>
        private Panel uiConfirmationPanel;
        private Panel uiCodeClient2Panel;
        private Label uiTitreCodeClient2;
        private Label uiCodeClient2;
        private Label uiMessageConfirmation;
        /// <summary>
        /// Shares uiModifierCodeClient_Click with uiModifierCodeClient. Unlike that one, it is
        /// never hidden in the shown code, so the client code can always be changed from the
        /// confirmation view.
        /// </summary>
        private HoverPictureBox uiModifierCodeClient2;
        private HoverPictureBox uiModifierCodeClient;
        private PictureBox uiLogo;

        #region Constructeur

        /// <summary>
        /// Initializes a new instance of the UCSaisieLicence class.
        /// </summary>
        public UCSaisieLicence()
        {
            // Only builds the controls; the retrieval worker is created in Initialiser, so
            // Initialiser must run before LancerRecuperationLicences.
            this.InitializeComponent();
        }

        #endregion
        #region Proprietes
        /// <summary>
        /// Gives null while the control is not on a LicenceForm, because the typed ParentForm below
        /// then yields null.
        /// </summary>
        public string CodeModule
        {
            get
            {
                if (ParentForm == null)
                {
                    return null;
                }
                else
                {
                    return ParentForm.CodeModule;
                }
            }
        }

        public string LibelleModule
        {
            get
            {
                if (ParentForm == null)
                {
                    return null;
                }
                else
                {
                    return ParentForm.LibelleModule;
                }
            }
        }

        /// <summary>
        /// Has no null guard, unlike CodeModule and LibelleModule, so it may only be read once the
        /// control is hosted by a LicenceForm.
        /// </summary>
        public AccesWebService AccesConnexionWS
        {
            get { return ParentForm.AccesConnexionWS; }
        }

        /// <summary>
        /// Hides Control.ParentForm with a typed view; the as cast returns null when the owning
        /// form is missing or is another form type.
        /// </summary>
        private new LicenceForm ParentForm
        {
            get { return base.ParentForm as LicenceForm; }
        }

        #endregion
        #region Methodes Initialiser

        /// <summary>
        /// Initialise l'UC.
        /// </summary>
        /// <param name="codeClient"> Le code client. </param>
        /// <param name="idSite"> L'ID Site. </param>
        /// <param name="adresse"> L'adresse du site. </param>
        public void Initialiser(string codeClient, string idSite, string adresse)
        {
            // Both workers send these values on every update call, so they must be set before any
            // retrieval starts.
            _idSite = idSite;
            _codeClient = codeClient;

            #region Initialiser les BackgroundWorkers

            // A new retrieval worker is created on each call; LancerRecuperationLicences runs it,
            // and its completion handler decides which panel appears.
            this._bgRecupLicenceWorker = new BackgroundWorker();
            this._bgRecupLicenceWorker.WorkerSupportsCancellation = true;
            this._bgRecupLicenceWorker.DoWork += this._bgRecupLicenceWorker_DoWork;
            this._bgRecupLicenceWorker.RunWorkerCompleted += this._bgRecupLicenceWorker_RunWorkerCompleted;

            #endregion
            #region Initialiser les controles

            // Fills _codePersonnel, which every later update call and EnregistrerLicence pass on,
            // so this must run before the worker starts.
            this.AfficherCodePersonnel();
            uiLibelleModule.Text = this.LibelleModule;
            // Shown while the automatic update runs; AfficherSaisieLicence or
            // AfficherConfirmationLicence replaces it afterwards.
            uiTopMessage.Text = string.Format("Client {0} : Mise à jour des licences en cours...", _codeClient);
            uiCodeClient.Text = _codeClient;
            uiCodeClient2.Text = _codeClient;

            // The site row appears only when a site ID is given, and it shows the address, not the
            // ID.
            if (idSite != null)
            {
                uiSitePanel.Visible = true;
                uiSite.Text = adresse;
            }

            // The edit icon on the entry panel appears only when the client-code table is in use
            // and at least one licence is stored. For example, with zero stored licences it stays
            // hidden.
            uiModifierCodeClient.Visible = !CodeClient.IgnorerTableCodeClient && Licence.CountAllLicences() > 0;
            #endregion
        }

        /// <summary>
        /// Affiche la saisie des licences.
        /// </summary>
        /// <param name="resetMessage"> A vrai si le message doit être remis à vide. </param>
        public void AfficherSaisieLicence(bool resetMessage = false)
        {
            // The add-licence button passes true, because no failure message fits a user who chose
            // to enter another licence.
            if (resetMessage)
            {
                uiTopMessage.Text = string.Empty;
            }
            else
            {
                // True means the server answered but the module still has no valid licence. False
                // means the update did not end in Normal, so the server is reported as
                // unreachable.
                if (_synchroLicencesEffectuee)
                {
                    uiTopMessage.Text = "Aucune Licence valide n'a pu être récupérée";
                }
                else
                {
                    uiTopMessage.Text = " Impossible de se connecter au serveur de licences." + "\n"
                        + "La récupération automatique n'est pas possible à partir de ce poste.";
                }
            }
            
            // Clears the typed text and switches the footer back to save mode.
            this.ResaisirLicence();
        }

        /// <summary>
        /// Lance la récupération des licences
        /// </summary>
        public void LancerRecuperationLicences()
        {
            // Hides the entry panel behind the wait image; the completion handler hides the image
            // again. RunWorkerAsync throws InvalidOperationException if this worker is still busy,
            // so a second call must wait for completion.
            uiMainPanel.Visible = false;
            uiAttente.Visible = true;
            _bgRecupLicenceWorker.RunWorkerAsync();
        }
        #endregion

        #region Handlers UI

        /// <summary>
        /// Handler du clic sur le bouton Modifier.
        /// </summary>
        /// <param name="sender"> Le bouton. </param>
        /// <param name="e"> Les arguments du clic. </param>
        private void uiModifierCodeClient_Click(object sender, EventArgs e)
        {
            // Cancellation is only requested here. The polling loop notices it at its next
            // condition check, which can be up to one update call plus 5 seconds later.
            this.ArreterRecuperationContinue();
            this.ParentForm.AfficherChangementCodeClient();
        }

        /// <summary>
        /// Handler du clic sur le bouton Annuler.
        /// </summary>
        /// <param name="sender"> Le bouton. </param>
        /// <param name="e"> Les arguments du clic. </param>
        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            this.ArreterRecuperationContinue();
            // Closes with false. The Enregistrer handler makes the same call with true once a
            // licence is confirmed.
            this.ParentForm.Quitter(false);
        }

        /// <summary>
        /// Handler du clic sur le bouton Enregistrer.
        /// </summary>
        /// <param name="sender"> Le bouton. </param>
        /// <param name="e"> Les arguments du clic. </param>
        private void uiEnregistrer_Click(object sender, EventArgs e)
        {
            this.ArreterRecuperationContinue();

            // After a confirmation the button reads "Fermer" and closes with true; otherwise it
            // saves the typed licence. Polling is cancelled in both cases first.
            if (_terminer)
            {
                this.ParentForm.Quitter(true);
            }
            else
            {
                this.EnregistrerLicence();
            }
        }

        /// <summary>
        /// Handler du clic sur le bouton Ajouter une licence.
        /// </summary>
        /// <param name="sender"> Le bouton. </param>
        /// <param name="e"> Les arguements du clic. </param>
        private void uiAjouter_Click(object sender, EventArgs e)
        {
            // Reopens the entry panel from the confirmation view with an empty message.
            this.AfficherSaisieLicence(true);
        }

        #endregion
        #region Handler BackgroundWorker RecupLicence

        /// <summary>
        /// Handler du DoWork du BackgroundWorker permettant de récuperer les licences sur un serveur cible.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'evenement.</param>
        /// <param name="e">Les arguments.</param>
        private void _bgRecupLicenceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Essai3 is the starting value passed by ref; whatever value the call leaves in
                // acces becomes the worker result.
                AccesWebService acces = AccesWebService.Essai3;
                // Stored for AfficherConfirmationLicence, which picks its message from these
                // arrays. It is written on the worker thread and read on the UI thread after
                // completion.
                _majLicences = Licence.MettreAJourLesLicences(
                    _codeClient, 
                    _idSite, 
                    _codePersonnel, 
                    this.CodeModule,
                    ref acces, 
                    string.Empty, 
                    _proxyLogin, 
                    _proxyPwd);

                e.Result = acces;
            }
            catch (Exception ex)
            {
                Log.Write("SecuNav : Module sécurité", ex);
                // Every exception is logged and mapped to Erreur, so the completion handler treats
                // it like any other failed connection. Result is then always set.
                e.Result = AccesWebService.Erreur;
            }
        }

        /// <summary>
        /// Handler du RunWorkerCompleted du BackgroundWorker permettant de recuperer les licences sur un serveur cible.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'evenement.</param>
        /// <param name="e">Les arguments.</param>
        private void _bgRecupLicenceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            uiAttente.Visible = false;

            // Both paths of DoWork set Result, so this unboxing finds an AccesWebService value.
            AccesWebService acces = (AccesWebService)e.Result;

            // Only Normal counts as a completed sync; any other value, Erreur included, leads to
            // the "cannot connect" message.
            if (acces == AccesWebService.Normal)
            {
                _synchroLicencesEffectuee = true;

                // Code client du serveur
                _codeClient = CodeClient.CodePrincipal.Code;
                // The sync may replace the client code, so the labels on both the entry and
                // confirmation panels are refreshed.
                uiCodeClient.Text = _codeClient;
                uiCodeClient2.Text = _codeClient;

                // Checks the locally stored licences for this module as they stand after the sync.
                VerificationLicence verif = Module.VerifierLicence(this.CodeModule);

                if (verif.Code == CodeVerificationLicence.OK)
                {
                    _licenceRecupereeAutomatiquement = true;
                    this.AfficherConfirmationLicence();
                }
                else
                {
                    // The server was reached but gave no valid licence: the entry panel opens with
                    // the "no valid licence" message, and polling starts in case the licence is
                    // issued while the user waits.
                    this.AfficherSaisieLicence();
                    this.LancerRecuperationContinue();
                }
            }
            else
            {
                // Reached for Erreur and every other non-Normal value.
                _synchroLicencesEffectuee = false;
                this.AfficherSaisieLicence();
            }
        }
        #endregion
        #region Handler BackgroundWorker Continue

        /// <summary>
        /// Handler du DoWork du BackgroundWorker permettant de récuperer les licences et de surveiller la validité des licences sur un serveur cible.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'evenement.</param>
        /// <param name="e">Les arguments.</param>
        private void _bgContinueWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0;
                // Polls at most 200 times. It also stops when the worker field has been nulled by
                // Dispose, when cancellation is requested, or when the user has typed anything.
                // With a 5 second pause, 200 tries take at least 1000 seconds (about 16.7 minutes)
                // plus the call times.
                while (count < 200 && _bgContinueWorker != null && !_bgContinueWorker.CancellationPending && string.IsNullOrEmpty(GetLicenceValue()))
                {
                    count++;

                    AccesWebService acces = AccesWebService.Essai3;
                    MiseAJourLicences maj = Licence.MettreAJourLesLicences(
                        _codeClient,
                        _idSite,
                        _codePersonnel,
                        this.CodeModule,
                        ref acces,
                        string.Empty,
                        _proxyLogin,
                        _proxyPwd);

                    // Verification runs only when this update reported licences to create or
                    // modify. A pass with neither just waits and retries.
                    if (
                        (maj.LicencesACreer != null && maj.LicencesACreer.Length > 0) ||
                        (maj.LicencesAModifier != null && maj.LicencesAModifier.Length > 0))
                    {
                        VerificationLicence verif = Module.VerifierLicence(this.CodeModule);

                        if (verif.Code == CodeVerificationLicence.OK)
                        {
                            _majLicences = maj;
                            // Returning here skips the pause. An update that still fails
                            // verification falls through to the pause and the next attempt.
                            e.Result = CodeVerificationLicence.OK;
                            return;
                        }
                    }

                    // Pause between attempts, keeping at least 5 seconds between server calls.
                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends polling after logging and leaves Result null. The completion
                // handler still runs and verifies again.
                Log.Write("SecuNav : Module sécurité", ex);
            }
        }

        /// <summary>
        /// Handler du RunWorkerCompleted du BackgroundWorker permettant de surveiller la validité des licences sur un serveur cible.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'evenement.</param>
        /// <param name="e">Les arguments.</param>
        private void _bgContinueWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs whether the loop found a licence, ran out of attempts, was cancelled or failed.
            // That is why the module is verified again here instead of reading e.Result.
            _synchroLicencesEffectuee = true;

            // Code client du serveur
            _codeClient = CodeClient.CodePrincipal.Code;
            uiCodeClient.Text = _codeClient;
            uiCodeClient2.Text = _codeClient;

            VerificationLicence verif = Module.VerifierLicence(this.CodeModule);

            // Only a valid licence changes the view; otherwise the entry panel stays as the user
            // left it.
            if (verif.Code == CodeVerificationLicence.OK)
            {
                _licenceRecupereeAutomatiquement = true;
                this.AfficherConfirmationLicence();
            }
        }
        #endregion      

        #region Méthodes privées

        /// <summary>
        /// Retourne la valeur de la licence saisie.
        /// </summary>
        /// <returns> La valeur de la licence. </returns>
        private string GetLicenceValue()
        {
            // Trimmed, so whitespace-only input counts as empty both for the polling loop and for
            // the Licence constructor.
            return uiLicence.Text.Trim();
        }

        /// <summary>
        /// Affiche l'UI permettant de resaisir une licence.
        /// </summary>
        private void ResaisirLicence()
        {
            // Back in entry mode, so the footer button saves instead of closing.
            this._terminer = false;

            this.EnableBoutonEnregistrer();

            uiAnnuler.Visible = true;
            uiEnregistrer.Text = "Enregistrer";

            uiAjouter.Visible = false;

            uiMainPanel.Visible = true;
            uiConfirmationPanel.Visible = false;

            uiLicence.Text = string.Empty;
            uiLicence.SelectAll();
        }

        /// <summary>
        /// Enregistre la licence saisie.
        /// </summary>
        private void EnregistrerLicence()
        {
            Ralbenex.Common.SecuNav.VerificationLicence verif;

            // The first block only parses the text. Any exception there is reported as an
            // unrecognised licence, and nothing is verified or saved.
            Licence lic = null;

            try
            {
                lic = new Licence(GetLicenceValue(), true, _codePersonnel);
                // Ties the licence to the host module before verification and storage.
                lic.IdModuleStocke = this.CodeModule;
                if (lic.Niveau != null)
                {
                    lic.IdNiveau = lic.Niveau.Id;
                }
            }
            catch(Exception exLic)
            {
                Log.Write("SecuNav : Module sécurité", exLic);

                MessageBox.Show("Cette licence n'a pas été reconnue comme une licence valide.", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Failures from here on are reported as system errors, a different message from the
            // invalid-licence warning.
            try
            {
                verif = lic.Verifier(true);

                if (verif.Code == CodeVerificationLicence.OK)
                {
                    this.AfficherConfirmationLicence();

                    // When a licence with the same Id is already stored, it is flagged as present
                    // in the database before Save.
                    Licence same = Licence.LoadInstance(lic.Id);
                    if (same != null)
                    {
                        lic.CreatedInDb = true;
                    }

                    // Demo licences go through ExpirerLicence before being saved.
                    if (lic.Demo == true)
                    {
                        lic.ExpirerLicence();
                    }

                    lic.Save();

                    // Marks this as a manual save, so AfficherConfirmationLicence shows the
                    // "enregistrée sur le serveur" wording instead of the automatic messages.
                    _licenceRecupereeAutomatiquement = false;

                    object[] param = { lic.Id.ToString(), this.LibelleModule };
                    Log.Write("SecuNav : Module sécurité", string.Format("Validation de la licence (ID = {0}) pour {1}.", param), LogType.Info);

                    this.AfficherConfirmationLicence();
                }
                else
                {
                    MessageBox.Show("Cette licence n'a pas été reconnue comme une licence valide.", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch(Exception ex)
            {
                Log.Write("SecuNav : Module sécurité", ex);

                MessageBox.Show("Une erreur système empêche l'enregistrement de la licence. Merci de contacter le support RALBENEX Informatique", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Active le bouton enregistrer.
        /// </summary>
        private void EnableBoutonEnregistrer()
        {
            // Uses the same blue as the top message strip; the designer starts the button disabled
            // and silver.
            uiEnregistrer.Enabled = true;
            uiEnregistrer.BackColor = Color.FromArgb(16, 139, 240);
        }

        /// <summary>
        /// Met fin à la récupération continue des licences.
        /// </summary>
        private void ArreterRecuperationContinue()
        {
            // Null when polling never started. Only a running worker gets a cancellation request.
            if (_bgContinueWorker != null && _bgContinueWorker.IsBusy)
            {
                _bgContinueWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Démarrer la récupération continue des licences.
        /// </summary>
        private void LancerRecuperationContinue()
        {
            // Created once and reused on later starts; RunWorkerAsync throws
            // InvalidOperationException if the previous run has not completed.
            if (_bgContinueWorker == null)
            {
                this._bgContinueWorker = new BackgroundWorker();
                this._bgContinueWorker.WorkerSupportsCancellation = true;
                this._bgContinueWorker.DoWork += this._bgContinueWorker_DoWork;
                this._bgContinueWorker.RunWorkerCompleted += this._bgContinueWorker_RunWorkerCompleted;
            }

            _bgContinueWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Affiche le code personnel.
        /// </summary>
        private void AfficherCodePersonnel()
        {
            // Computed once per Initialiser and reused for every server call and for building
            // typed licences.
            _codePersonnel = CodePersonnel.ObtenirCodePersonnelCommun();
            uiCodePerso.Text = _codePersonnel;
        }

        /// <summary>
        /// Affiche l'UI permettant à l'utilisateur de confirmer d'enregistrement de la licence.
        /// </summary>
        private void AfficherConfirmationLicence()
        {
            // The automatic wording needs both a worker-driven confirmation and a stored update
            // result. Creations win over changes; for example, 0 to create and 1 to modify gives
            // "mise à jour", and all empty gives "à jour".
            if (_licenceRecupereeAutomatiquement && _majLicences != null)
            {
                uiTopMessage.Text = string.Format("Client {0} : Mise à jour des licences effectuée", _codeClient);

                if (_majLicences.LicencesACreer.Length > 0)
                {
                    uiMessageConfirmation.Text = "Votre licence a été récupérée automatiquement sur le serveur de RALBENEX Informatique.";
                }
                else if (_majLicences.LicencesAModifier.Length > 0 || _majLicences.LicencesASupprimer.Length > 0)
                {
                    uiMessageConfirmation.Text = "Votre licence a été mise à jour automatiquement.";
                }
                else
                {
                    uiMessageConfirmation.Text = "Votre licence est à jour.";
                }
            }
            else
            {
                uiTopMessage.Text = string.Format("Client {0} : Licence valide", _codeClient);
                uiMessageConfirmation.Text = "Votre licence a bien été enregistrée sur le serveur.";
            }

            // Turns Enregistrer into a close button calling Quitter(true), hides Annuler and shows
            // the add button so another licence can be entered.
            this._terminer = true;

            this.EnableBoutonEnregistrer();

            uiAnnuler.Visible = false;
            uiEnregistrer.Text = "Fermer";

            uiAjouter.Visible = true;

            uiMainPanel.Visible = false;
            uiConfirmationPanel.Visible = true;
        }
        #endregion

        #region Méthodes de IDisposable

        /// <summary>
        /// Dispose of the control and it's member, this is back ground worker safe.
        /// </summary>
        /// <param name="disposing"> The disposing. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The workers are disposed and nulled whatever disposing is. A polling loop still
            // running sees the null field at its next check and exits.
            if (this._bgRecupLicenceWorker != null)
            {
                this._bgRecupLicenceWorker.Dispose();
            }

            this._bgRecupLicenceWorker = null;

            if (this._bgContinueWorker != null)
            {
                this._bgContinueWorker.Dispose();
            }

            this._bgContinueWorker = null;

            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Lays out a fixed 700 by 560 control: a top banner, a message strip, the entry and
        /// confirmation panels in the same area, the wait image and a footer. The labels showing
        /// codes, site, module and messages get their text at runtime from Initialiser and the
        /// display methods.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCSaisieLicence));
            this.uiLibelleModule = new Label();
            this.uiTopPanel = new Panel();
            this.uiLogo = new PictureBox();
            this.uiCopyright = new Label();
            this.uiTitre = new Label();
            this.uiEnregistrer = new Button();
            this.uiFooterPanel = new Panel();
            this.uiAjouter = new Button();
            this.uiAnnuler = new Button();
            this.uiTopMessagePanel = new Panel();
            this.uiTopMessage = new Label();
            this.uiMainPanel = new Panel();
            this.uiInfoCopierColler = new Label();
            this.uiSaisieFlowPanel = new FlowLayoutPanel();
            this.uiCodeClientPanel = new Panel();
            this.uiModifierCodeClient = new HoverPictureBox();
            this.uiTitreCodeClient = new Label();
            this.uiCodeClient = new Label();
            this.uiSitePanel = new Panel();
            this.uiTitreSite = new Label();
            this.uiSite = new Label();
            this.uiLicencePanel = new Panel();
            this.uiTitreLicence = new Label();
            this.uiLicence = new TextBox();
            this.uiTitreSaisie = new Label();
            this.uiCodePerso = new Label();
            this.uiTitreCodePersonnel = new Label();
            this.uiInfoTelephone = new Label();
            this.uiConfirmationPanel = new Panel();
            this.uiMessageConfirmation = new Label();
            this.uiCodeClient2Panel = new Panel();
            this.uiModifierCodeClient2 = new HoverPictureBox();
            this.uiTitreCodeClient2 = new Label();
            this.uiCodeClient2 = new Label();
            this.uiAttente = new PictureBox();
            this.uiTopPanel.SuspendLayout();
            ((ISupportInitialize)this.uiLogo).BeginInit();
            this.uiFooterPanel.SuspendLayout();
            this.uiTopMessagePanel.SuspendLayout();
            this.uiMainPanel.SuspendLayout();
            this.uiSaisieFlowPanel.SuspendLayout();
            this.uiCodeClientPanel.SuspendLayout();
            ((ISupportInitialize)this.uiModifierCodeClient).BeginInit();
            this.uiSitePanel.SuspendLayout();
            this.uiLicencePanel.SuspendLayout();
            this.uiConfirmationPanel.SuspendLayout();
            this.uiCodeClient2Panel.SuspendLayout();
            ((ISupportInitialize)this.uiModifierCodeClient2).BeginInit();
            ((ISupportInitialize)this.uiAttente).BeginInit();
            this.SuspendLayout();
            // 
            // uiLibelleModule
            // 
            this.uiLibelleModule.BackColor = Color.Transparent;
            this.uiLibelleModule.Dock = DockStyle.Top;
            this.uiLibelleModule.FlatStyle = FlatStyle.Flat;
            this.uiLibelleModule.Font = new Font("Century Gothic", 20F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiLibelleModule.ForeColor = Color.White;
            this.uiLibelleModule.Location = new Point(0, 50);
            this.uiLibelleModule.Margin = new Padding(2, 0, 2, 7);
            this.uiLibelleModule.Name = "uiLibelleModule";
            this.uiLibelleModule.Size = new Size(700, 22);
            this.uiLibelleModule.TabIndex = 7;
            this.uiLibelleModule.Text = "Libellé Module";
            this.uiLibelleModule.TextAlign = ContentAlignment.TopCenter;
            // 
            // uiTopPanel
            // 
            this.uiTopPanel.BackColor = Color.FromArgb(54, 52, 65);
            this.uiTopPanel.Controls.Add(this.uiLogo);
            this.uiTopPanel.Controls.Add(this.uiCopyright);
            this.uiTopPanel.Controls.Add(this.uiLibelleModule);
            this.uiTopPanel.Controls.Add(this.uiTitre);
            this.uiTopPanel.Location = new Point(0, 0);
            this.uiTopPanel.Name = "uiTopPanel";
            this.uiTopPanel.Size = new Size(700, 100);
            this.uiTopPanel.TabIndex = 14;
            // 
            // uiLogo
            // 
            this.uiLogo.Image = Resources.LOGO_RALBENEX_Informatique_Quadri;
            this.uiLogo.Location = new Point(15, 15);
            this.uiLogo.Name = "uiLogo";
            this.uiLogo.Size = new Size(70, 70);
            this.uiLogo.TabIndex = 11;
            this.uiLogo.TabStop = false;
            // 
            // uiCopyright
            // 
            this.uiCopyright.BackColor = Color.Transparent;
            this.uiCopyright.Dock = DockStyle.Top;
            this.uiCopyright.FlatStyle = FlatStyle.Flat;
            this.uiCopyright.Font = new Font("Century Gothic", 9F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.uiCopyright.ForeColor = Color.White;
            this.uiCopyright.Location = new Point(0, 72);
            this.uiCopyright.Margin = new Padding(2, 0, 2, 7);
            this.uiCopyright.Name = "uiCopyright";
            this.uiCopyright.Size = new Size(700, 18);
            this.uiCopyright.TabIndex = 9;
            this.uiCopyright.Text = "Copyright RALBENEX Informatique (tous droits réservés)";
            this.uiCopyright.TextAlign = ContentAlignment.BottomCenter;
            // 
            // uiTitre
            // 
            this.uiTitre.BackColor = Color.Transparent;
            this.uiTitre.Dock = DockStyle.Top;
            this.uiTitre.FlatStyle = FlatStyle.Flat;
            this.uiTitre.Font = new Font("Century Gothic", 40F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitre.ForeColor = Color.White;
            this.uiTitre.Location = new Point(0, 0);
            this.uiTitre.Margin = new Padding(0);
            this.uiTitre.Name = "uiTitre";
            this.uiTitre.Size = new Size(700, 50);
            this.uiTitre.TabIndex = 8;
            this.uiTitre.Text = "RALBENEX Licences";
            this.uiTitre.TextAlign = ContentAlignment.TopCenter;
            // 
            // uiEnregistrer
            // 
            this.uiEnregistrer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uiEnregistrer.BackColor = Color.Silver;
            this.uiEnregistrer.Enabled = false;
            this.uiEnregistrer.FlatAppearance.BorderSize = 0;
            this.uiEnregistrer.FlatStyle = FlatStyle.Flat;
            this.uiEnregistrer.Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiEnregistrer.ForeColor = Color.White;
            this.uiEnregistrer.Location = new Point(555, 6);
            this.uiEnregistrer.Margin = new Padding(0);
            this.uiEnregistrer.Name = "uiEnregistrer";
            this.uiEnregistrer.Size = new Size(130, 38);
            this.uiEnregistrer.TabIndex = 8;
            this.uiEnregistrer.Text = "Enregistrer";
            this.uiEnregistrer.UseVisualStyleBackColor = false;
            this.uiEnregistrer.Click += new EventHandler(this.uiEnregistrer_Click);
            // 
            // uiFooterPanel
            // 
            this.uiFooterPanel.BackColor = Color.FromArgb(232, 230, 230);
            this.uiFooterPanel.Controls.Add(this.uiAjouter);
            this.uiFooterPanel.Controls.Add(this.uiAnnuler);
            this.uiFooterPanel.Controls.Add(this.uiEnregistrer);
            this.uiFooterPanel.Dock = DockStyle.Bottom;
            this.uiFooterPanel.Location = new Point(0, 510);
            this.uiFooterPanel.Name = "uiFooterPanel";
            this.uiFooterPanel.Size = new Size(700, 50);
            this.uiFooterPanel.TabIndex = 16;
            // 
            // uiAjouter
            // 
            this.uiAjouter.BackColor = Color.FromArgb(96, 95, 104);
            this.uiAjouter.FlatAppearance.BorderSize = 0;
            this.uiAjouter.FlatStyle = FlatStyle.Flat;
            this.uiAjouter.Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiAjouter.ForeColor = Color.White;
            this.uiAjouter.Location = new Point(12, 6);
            this.uiAjouter.Margin = new Padding(0);
            this.uiAjouter.Name = "uiAjouter";
            this.uiAjouter.Size = new Size(186, 38);
            this.uiAjouter.TabIndex = 50;
            this.uiAjouter.Text = "Ajouter une licence";
            this.uiAjouter.UseVisualStyleBackColor = false;
            this.uiAjouter.Visible = false;
            this.uiAjouter.Click += new EventHandler(this.uiAjouter_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uiAnnuler.BackColor = Color.FromArgb(96, 95, 104);
            this.uiAnnuler.FlatAppearance.BorderSize = 0;
            this.uiAnnuler.FlatStyle = FlatStyle.Flat;
            this.uiAnnuler.Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiAnnuler.ForeColor = Color.White;
            this.uiAnnuler.Location = new Point(415, 6);
            this.uiAnnuler.Margin = new Padding(0);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new Size(130, 38);
            this.uiAnnuler.TabIndex = 7;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = false;
            this.uiAnnuler.Click += new EventHandler(this.uiAnnuler_Click);
            // 
            // uiTopMessagePanel
            // 
            this.uiTopMessagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiTopMessagePanel.BackColor = Color.FromArgb(16, 139, 240);
            this.uiTopMessagePanel.Controls.Add(this.uiTopMessage);
            this.uiTopMessagePanel.Location = new Point(0, 100);
            this.uiTopMessagePanel.Name = "uiTopMessagePanel";
            this.uiTopMessagePanel.Size = new Size(700, 44);
            this.uiTopMessagePanel.TabIndex = 17;
            // 
            // uiTopMessage
            // 
            this.uiTopMessage.Dock = DockStyle.Top;
            this.uiTopMessage.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTopMessage.ForeColor = Color.White;
            this.uiTopMessage.Location = new Point(0, 0);
            this.uiTopMessage.Name = "uiTopMessage";
            this.uiTopMessage.Size = new Size(700, 44);
            this.uiTopMessage.TabIndex = 0;
            this.uiTopMessage.Text = "Client {0} : Récupération de la licence en cours...";
            this.uiTopMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // uiMainPanel
            // 
            this.uiMainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiMainPanel.Controls.Add(this.uiInfoCopierColler);
            this.uiMainPanel.Controls.Add(this.uiSaisieFlowPanel);
            this.uiMainPanel.Controls.Add(this.uiTitreSaisie);
            this.uiMainPanel.Controls.Add(this.uiCodePerso);
            this.uiMainPanel.Controls.Add(this.uiTitreCodePersonnel);
            this.uiMainPanel.Controls.Add(this.uiInfoTelephone);
            this.uiMainPanel.Location = new Point(60, 150);
            this.uiMainPanel.Name = "uiMainPanel";
            this.uiMainPanel.Size = new Size(580, 360);
            this.uiMainPanel.TabIndex = 18;
            // 
            // uiInfoCopierColler
            // 
            this.uiInfoCopierColler.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.uiInfoCopierColler.Font = new Font("Century Gothic", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiInfoCopierColler.ForeColor = Color.FromArgb(114, 114, 114);
            this.uiInfoCopierColler.Location = new Point(0, 325);
            this.uiInfoCopierColler.Name = "uiInfoCopierColler";
            this.uiInfoCopierColler.Size = new Size(538, 32);
            this.uiInfoCopierColler.TabIndex = 6;
            this.uiInfoCopierColler.Text = "Vous pouvez copier/coller la licence que RALBENEX Informatique vous a transmise par mail.\nNB: vous pouvez également demander une licence d'évaluation de 30 jours au même numéro.";
            // 
            // uiSaisieFlowPanel
            // 
            this.uiSaisieFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiSaisieFlowPanel.Controls.Add(this.uiCodeClientPanel);
            this.uiSaisieFlowPanel.Controls.Add(this.uiSitePanel);
            this.uiSaisieFlowPanel.Controls.Add(this.uiLicencePanel);
            this.uiSaisieFlowPanel.FlowDirection = FlowDirection.TopDown;
            this.uiSaisieFlowPanel.Location = new Point(0, 116);
            this.uiSaisieFlowPanel.Margin = new Padding(0);
            this.uiSaisieFlowPanel.Name = "uiSaisieFlowPanel";
            this.uiSaisieFlowPanel.Size = new Size(580, 198);
            this.uiSaisieFlowPanel.TabIndex = 5;
            // 
            // uiCodeClientPanel
            // 
            this.uiCodeClientPanel.Controls.Add(this.uiModifierCodeClient);
            this.uiCodeClientPanel.Controls.Add(this.uiTitreCodeClient);
            this.uiCodeClientPanel.Controls.Add(this.uiCodeClient);
            this.uiCodeClientPanel.Location = new Point(0, 0);
            this.uiCodeClientPanel.Margin = new Padding(0);
            this.uiCodeClientPanel.Name = "uiCodeClientPanel";
            this.uiCodeClientPanel.Size = new Size(580, 42);
            this.uiCodeClientPanel.TabIndex = 5;
            // 
            // uiModifierCodeClient
            // 
            this.uiModifierCodeClient.Cursor = Cursors.Hand;
            this.uiModifierCodeClient.HoverImage = ((Image)(resources.GetObject("uiModifierCodeClient.HoverImage")));
            this.uiModifierCodeClient.Image = Resources.modifier;
            this.uiModifierCodeClient.Location = new Point(197, 5);
            this.uiModifierCodeClient.Name = "uiModifierCodeClient";
            this.uiModifierCodeClient.Size = new Size(29, 29);
            this.uiModifierCodeClient.TabIndex = 17;
            this.uiModifierCodeClient.TabStop = false;
            this.uiModifierCodeClient.Visible = false;
            this.uiModifierCodeClient.Click += new EventHandler(this.uiModifierCodeClient_Click);
            // 
            // uiTitreCodeClient
            // 
            this.uiTitreCodeClient.AutoSize = true;
            this.uiTitreCodeClient.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreCodeClient.ForeColor = Color.Black;
            this.uiTitreCodeClient.Location = new Point(0, 11);
            this.uiTitreCodeClient.Name = "uiTitreCodeClient";
            this.uiTitreCodeClient.Size = new Size(105, 19);
            this.uiTitreCodeClient.TabIndex = 4;
            this.uiTitreCodeClient.Text = "Numéro client";
            // 
            // uiCodeClient
            // 
            this.uiCodeClient.AutoSize = true;
            this.uiCodeClient.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiCodeClient.ForeColor = Color.Black;
            this.uiCodeClient.Location = new Point(119, 11);
            this.uiCodeClient.Name = "uiCodeClient";
            this.uiCodeClient.Size = new Size(73, 19);
            this.uiCodeClient.TabIndex = 5;
            this.uiCodeClient.Text = "01234567";
            // 
            // uiSitePanel
            // 
            this.uiSitePanel.AutoSize = true;
            this.uiSitePanel.Controls.Add(this.uiTitreSite);
            this.uiSitePanel.Controls.Add(this.uiSite);
            this.uiSitePanel.Location = new Point(0, 47);
            this.uiSitePanel.Margin = new Padding(0, 5, 0, 5);
            this.uiSitePanel.Name = "uiSitePanel";
            this.uiSitePanel.Size = new Size(248, 19);
            this.uiSitePanel.TabIndex = 6;
            this.uiSitePanel.Visible = false;
            // 
            // uiTitreSite
            // 
            this.uiTitreSite.AutoSize = true;
            this.uiTitreSite.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreSite.ForeColor = Color.Black;
            this.uiTitreSite.Location = new Point(0, 0);
            this.uiTitreSite.Name = "uiTitreSite";
            this.uiTitreSite.Size = new Size(33, 19);
            this.uiTitreSite.TabIndex = 4;
            this.uiTitreSite.Text = "Site";
            // 
            // uiSite
            // 
            this.uiSite.AutoSize = true;
            this.uiSite.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiSite.ForeColor = Color.Black;
            this.uiSite.Location = new Point(119, 0);
            this.uiSite.Name = "uiSite";
            this.uiSite.Size = new Size(126, 19);
            this.uiSite.TabIndex = 5;
            this.uiSite.Text = "1 rue de l'Exemple";
            // 
            // uiLicencePanel
            // 
            this.uiLicencePanel.Controls.Add(this.uiTitreLicence);
            this.uiLicencePanel.Controls.Add(this.uiLicence);
            this.uiLicencePanel.Location = new Point(0, 71);
            this.uiLicencePanel.Margin = new Padding(0);
            this.uiLicencePanel.Name = "uiLicencePanel";
            this.uiLicencePanel.Size = new Size(580, 83);
            this.uiLicencePanel.TabIndex = 7;
            // 
            // uiTitreLicence
            // 
            this.uiTitreLicence.AutoSize = true;
            this.uiTitreLicence.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreLicence.ForeColor = Color.Black;
            this.uiTitreLicence.Location = new Point(0, 0);
            this.uiTitreLicence.Name = "uiTitreLicence";
            this.uiTitreLicence.Size = new Size(63, 19);
            this.uiTitreLicence.TabIndex = 4;
            this.uiTitreLicence.Text = "Licence";
            // 
            // uiLicence
            // 
            this.uiLicence.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiLicence.BackColor = Color.White;
            this.uiLicence.BorderStyle = BorderStyle.FixedSingle;
            this.uiLicence.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.uiLicence.ForeColor = Color.Black;
            this.uiLicence.Location = new Point(119, 0);
            this.uiLicence.Multiline = true;
            this.uiLicence.Name = "uiLicence";
            this.uiLicence.Size = new Size(442, 81);
            this.uiLicence.TabIndex = 5;
            // 
            // uiTitreSaisie
            // 
            this.uiTitreSaisie.AutoSize = true;
            this.uiTitreSaisie.Font = new Font("Century Gothic", 20F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreSaisie.ForeColor = Color.Black;
            this.uiTitreSaisie.Location = new Point(-1, 89);
            this.uiTitreSaisie.Name = "uiTitreSaisie";
            this.uiTitreSaisie.Size = new Size(197, 23);
            this.uiTitreSaisie.TabIndex = 3;
            this.uiTitreSaisie.Text = "Saisie de la licence";
            // 
            // uiCodePerso
            // 
            this.uiCodePerso.AutoSize = true;
            this.uiCodePerso.Font = new Font("Century Gothic", 18F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiCodePerso.ForeColor = Color.Black;
            this.uiCodePerso.Location = new Point(168, 44);
            this.uiCodePerso.Name = "uiCodePerso";
            this.uiCodePerso.Size = new Size(49, 22);
            this.uiCodePerso.TabIndex = 2;
            this.uiCodePerso.Text = "ABCD";
            // 
            // uiTitreCodePersonnel
            // 
            this.uiTitreCodePersonnel.AutoSize = true;
            this.uiTitreCodePersonnel.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreCodePersonnel.ForeColor = Color.Black;
            this.uiTitreCodePersonnel.Location = new Point(0, 49);
            this.uiTitreCodePersonnel.Name = "uiTitreCodePersonnel";
            this.uiTitreCodePersonnel.Size = new Size(173, 17);
            this.uiTitreCodePersonnel.TabIndex = 1;
            this.uiTitreCodePersonnel.Text = "Indiquez le code personnel :";
            // 
            // uiInfoTelephone
            // 
            this.uiInfoTelephone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiInfoTelephone.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiInfoTelephone.ForeColor = Color.Black;
            this.uiInfoTelephone.Location = new Point(0, 10);
            this.uiInfoTelephone.Name = "uiInfoTelephone";
            this.uiInfoTelephone.Size = new Size(580, 40);
            this.uiInfoTelephone.TabIndex = 0;
            this.uiInfoTelephone.Text = "Téléphonez à RALBENEX Informatique au 01 23 45 67 89, du lundi au vendredi de 8h30 à 12h et de 13h30 à 17h30 et demandez le service de gestion des licences.";
            // 
            // uiConfirmationPanel
            // 
            this.uiConfirmationPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiConfirmationPanel.Controls.Add(this.uiMessageConfirmation);
            this.uiConfirmationPanel.Controls.Add(this.uiCodeClient2Panel);
            this.uiConfirmationPanel.Location = new Point(60, 199);
            this.uiConfirmationPanel.Name = "uiConfirmationPanel";
            this.uiConfirmationPanel.Size = new Size(580, 311);
            this.uiConfirmationPanel.TabIndex = 19;
            this.uiConfirmationPanel.Visible = false;
            // 
            // uiMessageConfirmation
            // 
            this.uiMessageConfirmation.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiMessageConfirmation.ForeColor = Color.Black;
            this.uiMessageConfirmation.Location = new Point(-1, 42);
            this.uiMessageConfirmation.Name = "uiMessageConfirmation";
            this.uiMessageConfirmation.Size = new Size(581, 108);
            this.uiMessageConfirmation.TabIndex = 7;
            this.uiMessageConfirmation.Text = "Votre licence a été récupérée automatiquement sur le serveur de RALBENEX Informatique.";
            // 
            // uiCodeClient2Panel
            // 
            this.uiCodeClient2Panel.Controls.Add(this.uiModifierCodeClient2);
            this.uiCodeClient2Panel.Controls.Add(this.uiTitreCodeClient2);
            this.uiCodeClient2Panel.Controls.Add(this.uiCodeClient2);
            this.uiCodeClient2Panel.Location = new Point(0, 0);
            this.uiCodeClient2Panel.Margin = new Padding(0);
            this.uiCodeClient2Panel.Name = "uiCodeClient2Panel";
            this.uiCodeClient2Panel.Size = new Size(580, 42);
            this.uiCodeClient2Panel.TabIndex = 6;
            // 
            // uiModifierCodeClient2
            // 
            this.uiModifierCodeClient2.Cursor = Cursors.Hand;
            this.uiModifierCodeClient2.HoverImage = ((Image)(resources.GetObject("uiModifierCodeClient2.HoverImage")));
            this.uiModifierCodeClient2.Image = Resources.modifier;
            this.uiModifierCodeClient2.Location = new Point(176, 6);
            this.uiModifierCodeClient2.Name = "uiModifierCodeClient2";
            this.uiModifierCodeClient2.Size = new Size(29, 29);
            this.uiModifierCodeClient2.TabIndex = 16;
            this.uiModifierCodeClient2.TabStop = false;
            this.uiModifierCodeClient2.Click += new EventHandler(this.uiModifierCodeClient_Click);
            // 
            // uiTitreCodeClient2
            // 
            this.uiTitreCodeClient2.AutoSize = true;
            this.uiTitreCodeClient2.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreCodeClient2.ForeColor = Color.Black;
            this.uiTitreCodeClient2.Location = new Point(-1, 11);
            this.uiTitreCodeClient2.Name = "uiTitreCodeClient2";
            this.uiTitreCodeClient2.Size = new Size(105, 19);
            this.uiTitreCodeClient2.TabIndex = 4;
            this.uiTitreCodeClient2.Text = "Numéro client";
            // 
            // uiCodeClient2
            // 
            this.uiCodeClient2.AutoSize = true;
            this.uiCodeClient2.Font = new Font("Century Gothic", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiCodeClient2.ForeColor = Color.Black;
            this.uiCodeClient2.Location = new Point(100, 11);
            this.uiCodeClient2.Name = "uiCodeClient2";
            this.uiCodeClient2.Size = new Size(73, 19);
            this.uiCodeClient2.TabIndex = 5;
            this.uiCodeClient2.Text = "01234567";
            // 
            // uiAttente
            // 
            this.uiAttente.Image = ((Image)(resources.GetObject("uiAttente.Image")));
            this.uiAttente.Location = new Point(304, 291);
            this.uiAttente.Name = "uiAttente";
            this.uiAttente.Size = new Size(72, 72);
            this.uiAttente.TabIndex = 6;
            this.uiAttente.TabStop = false;
            this.uiAttente.Visible = false;
            // 
            // UCSaisieLicence
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(252, 250, 250);
            this.Controls.Add(this.uiConfirmationPanel);
            this.Controls.Add(this.uiMainPanel);
            this.Controls.Add(this.uiAttente);
            this.Controls.Add(this.uiTopPanel);
            this.Controls.Add(this.uiTopMessagePanel);
            this.Controls.Add(this.uiFooterPanel);
            this.Name = "UCSaisieLicence";
            this.Size = new Size(700, 560);
            this.uiTopPanel.ResumeLayout(false);
            ((ISupportInitialize)this.uiLogo).EndInit();
            this.uiFooterPanel.ResumeLayout(false);
            this.uiTopMessagePanel.ResumeLayout(false);
            this.uiMainPanel.ResumeLayout(false);
            this.uiMainPanel.PerformLayout();
            this.uiSaisieFlowPanel.ResumeLayout(false);
            this.uiSaisieFlowPanel.PerformLayout();
            this.uiCodeClientPanel.ResumeLayout(false);
            this.uiCodeClientPanel.PerformLayout();
            ((ISupportInitialize)this.uiModifierCodeClient).EndInit();
            this.uiSitePanel.ResumeLayout(false);
            this.uiSitePanel.PerformLayout();
            this.uiLicencePanel.ResumeLayout(false);
            this.uiLicencePanel.PerformLayout();
            this.uiConfirmationPanel.ResumeLayout(false);
            this.uiCodeClient2Panel.ResumeLayout(false);
            this.uiCodeClient2Panel.PerformLayout();
            ((ISupportInitialize)this.uiModifierCodeClient2).EndInit();
            ((ISupportInitialize)this.uiAttente).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
