/*
 * Wizard step that tests whether the licence service can be reached through the form's proxy.
 * Initialiser must run once the control sits in a MarqueurForm, because every step reads and
 * writes that form. Each attempt starts a new BackgroundWorker: DoWork calls
 * ServiceLicence.VerifierConnexionInternet off the UI thread and stores the result in _acces, and
 * the completion handler branches on it. On success it saves the working proxy credentials on the
 * form and moves to the credentials step; on a proxy refusal it shows the proxy fields for a
 * retry; otherwise it offers only a return.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Web;

namespace Ralbenex.Common.Authentification.WinUI
{
    /// <summary>
    /// Etape de l'assistant du marqueur : essaie le service des licences (en tâche de fond) ; s'il répond, passe aux
    /// identifiants, si le proxy refuse, demande ses identifiants, sinon revient au code client.
    /// </summary>
    internal class UCConnexionWS : UserControl
    {
        private BackgroundWorker _bgWorker;
        /// <summary>
        /// Written by DoWork on the worker thread and read in RunWorkerCompleted, which only fires
        /// after DoWork has ended.
        /// </summary>
        private AccesWebService _acces;
        private Label uiMessage;
        private Panel uiProxyPanel;
        private TextBox uiLoginProxy;
        private TextBox uiPwdProxy;
        private Button uiEnregistrer;
        private Button uiAnnuler;

        public UCConnexionWS()
        {
            uiMessage = new Label { Dock = DockStyle.Top, Height = 60, Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel), TextAlign = ContentAlignment.MiddleCenter, Text = "Connexion au service RALBENEX en cours..." };
            uiLoginProxy = new TextBox { Location = new Point(200, 10), Width = 200 };
            uiPwdProxy = new TextBox { Location = new Point(200, 40), Width = 200, UseSystemPasswordChar = true };
            uiProxyPanel = new Panel { Dock = DockStyle.Top, Height = 80, Visible = false };
            uiProxyPanel.Controls.Add(new Label { Text = "Identifiant du proxy", Location = new Point(20, 12), AutoSize = true });
            uiProxyPanel.Controls.Add(new Label { Text = "Mot de passe du proxy", Location = new Point(20, 42), AutoSize = true });
            uiProxyPanel.Controls.Add(uiLoginProxy);
            uiProxyPanel.Controls.Add(uiPwdProxy);
            uiEnregistrer = new Button { Text = "Enregistrer", Location = new Point(200, 160), Visible = false };
            uiAnnuler = new Button { Text = "Annuler", Location = new Point(300, 160), Visible = false };
            // Retries with the typed proxy credentials; they are copied to the form only if that
            // attempt succeeds.
            uiEnregistrer.Click += delegate { DemarrerConnexion(uiLoginProxy.Text, uiPwdProxy.Text); };
            uiAnnuler.Click += delegate { ParentForm.AfficherSaisieCodeClient(); };
            Controls.Add(uiEnregistrer);
            Controls.Add(uiAnnuler);
            Controls.Add(uiProxyPanel);
            // With Dock = Top, the control added last takes the topmost band, so uiMessage sits
            // above uiProxyPanel.
            Controls.Add(uiMessage);
        }

        /// <summary>
        /// Hides Control.ParentForm; it is null when the host is not a MarqueurForm, and every use
        /// below would then throw NullReferenceException.
        /// </summary>
        private new MarqueurForm ParentForm
        {
            get { return base.ParentForm as MarqueurForm; }
        }

        public void Initialiser()
        {
            // The first attempt uses the proxy credentials the form already holds.
            DemarrerConnexion(ParentForm.ProxyLogin, ParentForm.ProxyPassword);
        }

        private void DemarrerConnexion(string login, string pwd)
        {
            // Hiding the fields and buttons keeps the user from starting another attempt while
            // this one runs.
            uiProxyPanel.Visible = uiEnregistrer.Visible = uiAnnuler.Visible = false;
            uiMessage.Text = "Connexion au service RALBENEX en cours...";
            // The address is read on the UI thread before the worker starts; login and pwd are
            // captured by the closure.
            string adresse = ParentForm.ProxyAddress;
            _bgWorker = new BackgroundWorker();
            _bgWorker.DoWork += delegate { _acces = ServiceLicence.VerifierConnexionInternet(adresse, login, pwd); };
            _bgWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                // An exception thrown in DoWork arrives here as e.Error and is mapped to
                // AccesNonPossibleWebException, which lands in the default branch.
                if (e.Error != null)
                {
                    Log.WriteSync("RALBENEX Authentification", e.Error);
                    _acces = AccesWebService.AccesNonPossibleWebException;
                }
                switch (_acces)
                {
                    case AccesWebService.AccesPossible:
                        ParentForm.ProxyLogin = login;
                        ParentForm.ProxyPassword = pwd;
                        ParentForm.AccesConnexionWS = AccesWeb.AccesValide;
                        ParentForm.AfficherSaisieIdentifiants();
                        break;
                    // The proxy refused the credentials: the fields and both buttons are shown so
                    // the user can type new ones and retry.
                    case AccesWebService.AccesNonPossibleUnAuthorised:
                        ParentForm.AccesConnexionWS = AccesWeb.ErreurAuthentificationProxy;
                        uiMessage.Text = "Le proxy demande une authentification.";
                        uiProxyPanel.Visible = uiEnregistrer.Visible = uiAnnuler.Visible = true;
                        break;
                    // Any other result shows only Annuler, so the only way on is back to the
                    // client code.
                    default:
                        ParentForm.AccesConnexionWS = AccesWeb.AutreErreur;
                        uiMessage.Text = "Le service RALBENEX n'est pas joignable.";
                        uiAnnuler.Visible = true;
                        break;
                }
            };
            _bgWorker.RunWorkerAsync();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the worker of the most recent attempt is referenced here, so it is the only one
            // disposed.
            if (disposing && _bgWorker != null)
                _bgWorker.Dispose();
            base.Dispose(disposing);
        }
    }
}
