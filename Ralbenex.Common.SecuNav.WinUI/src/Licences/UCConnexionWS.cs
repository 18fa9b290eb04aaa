/*
 * Checks in the background whether the licence web service can be reached, then sends the hosting
 * LicenceForm to its next screen based on the result. A successful check, a timeout or a web error
 * all lead to client-code entry. An unauthorised result opens the proxy credentials panel, whose
 * Save button runs the check again with the typed login and password. The result is kept in the
 * parent form's AccesConnexionWS: the worker writes it and the completion handler reads it.
 * Initialiser must be called after the control is placed in a LicenceForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Web;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
    internal partial class UCConnexionWS : UserControl
    {
        /// <summary>
        /// Created on the first check and reused for every retry, so the handlers are attached only
        /// once.
        /// </summary>
        private BackgroundWorker _bgWorker;
        /// <summary>
        /// Null until the proxy panel is submitted. A non-null value tells the completion handler
        /// that the user typed these credentials.
        /// </summary>
        private string _login;
        private string _pwd;

        #region Constructeurs & Fermeture
        public UCConnexionWS()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The worker is not held in components, so it is disposed separately.
            if (_bgWorker != null)
            {
                _bgWorker.Dispose();
            }
            _bgWorker = null;
            base.Dispose(disposing);
        }
        #endregion

        #region Propriétés
        public string CodeModule
        {
            get
            {
                // Returns null when the control is not hosted by a LicenceForm.
                if (ParentForm == null) return null;
                return ParentForm.CodeModule;
            }
        }

        public string LibelleModule
        {
            get
            {
                if (ParentForm == null) return null;
                return ParentForm.LibelleModule;
            }
        }

        public Ralbenex.Common.SecuNav.AccesWebService AccesConnexionWS
        {
            get
            {
                return ParentForm.AccesConnexionWS;
            }
            set
            {
                ParentForm.AccesConnexionWS = value;
            }
        }

        /// <summary>
        /// Hides the base property; the as cast gives null for any other form type.
        /// </summary>
        private new LicenceForm ParentForm
        {
            get
            {
                return base.ParentForm as LicenceForm;
            }
        }
        #endregion

        #region Initialisation
        public void Initialiser()
        {
            uiLibelleModule.Text = this.LibelleModule;
            DemarrerConnexionInternet();
        }
        #endregion

        #region Evènements des contrôles
        private void uiEnregistrer_Click(object sender, EventArgs e)
        {
            ValiderIdentifiantsProxy();
        }

        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            ParentForm.AfficherSaisieCodeClient();
        }

        /// <summary>
        /// Runs off the UI thread. If the check throws, the exception is logged and
        /// AccesConnexionWS keeps its earlier value, which the completion handler then acts on.
        /// </summary>
        private void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //Vérifie si le service web est accessible
                this.AccesConnexionWS = ServiceLicence.VerifierConnexionInternet(null, _login, _pwd);
            }
            catch (Exception ex)
            {
                Log.Write("SecuNav : Module sécurité", ex);
            }
        }

        private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            switch (this.AccesConnexionWS)
            {
                case AccesWebService.AccesPossible:
                    // Typed credentials are saved only after they work. They are merged into the
                    // stored proxy settings, or into new settings when none exist.
                    if (_login != null)
                    {
                        WebConnectionHelper helper = new WebConnectionHelper();
                        ParametrageProxy parametrage = helper.RecupererParametrageProxy();
                        if (parametrage == null)
                            parametrage = new ParametrageProxy();
                        parametrage.Login = _login;
                        parametrage.Password = _pwd;
                        helper.EnregistrerParametrageProxy(parametrage);
                    }
                    this.ParentForm.AfficherSaisieCodeClient();
                    break;
                case AccesWebService.AccesNonPossibleUnAuthorised:
                    // The error box appears only on a retry with typed credentials; the first
                    // unauthorised result just opens the panel.
                    if (_login != null)
                    {
                        MessageBox.Show("Identifiants proxy incorrects", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                    AfficherSaisieIdentifiantsProxy();
                    break;
                // Timeouts and other web errors skip proxy entry and go straight to client-code
                // entry.
                case AccesWebService.AccesNonPossibleTimeOut:
                case AccesWebService.AccesNonPossibleWebException:
                    ParentForm.AfficherSaisieCodeClient();
                    break;
            }
        }
        #endregion

        #region Méthodes
        private void ValiderIdentifiantsProxy()
        {
            _login = uiLoginProxy.Text;
            _pwd = uiPwdProxy.Text;
            DemarrerConnexionInternet();
        }

        private void AfficherSaisieIdentifiantsProxy()
        {
            uiProxyPanel.Visible = true;
            uiEnregistrer.Visible = true;
            uiAnnuler.Visible = true;
        }

        private void DemarrerConnexionInternet()
        {
            // Hides the panel and buttons while the check runs, so the same credentials cannot be
            // submitted again mid-run.
            uiProxyPanel.Visible = false;
            uiEnregistrer.Visible = false;
            uiAnnuler.Visible = false;
            if (_bgWorker == null)
            {
                _bgWorker = new BackgroundWorker();
                _bgWorker.WorkerSupportsCancellation = true;
                _bgWorker.DoWork += new DoWorkEventHandler(_bgWorker_DoWork);
                _bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgWorker_RunWorkerCompleted);
            }
            _bgWorker.RunWorkerAsync();
        }
        #endregion
    }
}
