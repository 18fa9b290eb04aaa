/*
 * A WinForms user control that collects a user name and password and passes them to a SecuNavLogin
 * component. It raises UtilisateurAuthentifie when login succeeds and LoginAnnule when the user
 * cancels. The host calls VerifyLogin first: with a UtilisateurAuthentifie subscriber, it tries a
 * login from the Windows user when asked, then an automatic login. Only if neither succeeds does
 * it prefill the last user name and bind the parent form's Enter and Escape keys to OK and
 * Annuler. Clicking OK copies the fields into the component and calls Login; on failure the
 * password is cleared and the component's error message is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
using Ralbenex.Common.SecuNav.Components;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Windows;
using Ralbenex.Common;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class UCSecuNavLogin : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Ralbenex.Common.SecuNav.Components.SecuNavLogin uiLogin;
        private Ralbenex.Common.WinUI.RalbenexLabel lbUtilisateur;
        private Ralbenex.Common.WinUI.RalbenexLabel lblMotDePasse;
        private Ralbenex.Common.WinUI.RalbenexTextBox tbUtilisateur;
        private Ralbenex.Common.WinUI.RalbenexTextBox tbMotDePasse;
        private Ralbenex.Common.WinUI.RalbenexCheckBox uiCbSouvenir;
        private Ralbenex.Common.WinUI.RalbenexButton btnLogin;
        private Ralbenex.Common.WinUI.RalbenexButton btnAnnuler;
        public event System.EventHandler UtilisateurAuthentifie;
        public event System.EventHandler LoginAnnule;
        /// <summary>
        /// Backing value for ShowSeSouvenirDeMonCompte; only the setter pushes it onto the
        /// checkbox's visibility.
        /// </summary>
        private bool _showSeSouvenirDeMonCompte = true;

        public UCSecuNavLogin()
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }

        #region Propriétés
        [DefaultValue(true)]
        public bool ShowSeSouvenirDeMonCompte
        {
            get
            {
                return _showSeSouvenirDeMonCompte;
            }
            set
            {
                _showSeSouvenirDeMonCompte = value;
                this.uiCbSouvenir.Visible = value;
            }
        }

        /// <summary>
        /// Stores nothing in this control: the value is read from and written to uiLogin.
        /// </summary>
        [DefaultValue(true)]
        public bool AfficherDernierNomDUtilisateur
        {
            get
            {
                return this.uiLogin.AfficherDernierNomDUtilisateur;
            }
            set
            {
                this.uiLogin.AfficherDernierNomDUtilisateur = value;
            }
        }
        #endregion

        /// <summary>
        /// Empties the typed password when the window handle is destroyed, before the base handling
        /// runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.tbMotDePasse.Text = string.Empty;
            base.OnHandleDestroyed(e);
        }

        #region Login
        public void VerifyLogin(bool utiliserAD = false)
        {
            // Because of short-circuiting, LoginAD is never called without a subscriber, and the
            // Windows user is only looked up when utiliserAD is true.
            if (utiliserAD && this.UtilisateurAuthentifie != null && this.uiLogin.LoginAD(Ralbenex.Common.Windows.SecurityUtils.GetWindowsUser().User.Value))
            {
                this.UtilisateurAuthentifie(this, System.EventArgs.Empty);
                return;
            }

            // Reached when the Windows attempt is skipped or fails; AutoLogin is likewise skipped
            // when nobody listens.
            if (this.UtilisateurAuthentifie != null && this.uiLogin.AutoLogin())
            {
                this.UtilisateurAuthentifie(this, System.EventArgs.Empty);
            }
            else
            {
                // Securité
                if (this.ParentForm != null)
                {
                    if (AfficherDernierNomDUtilisateur)
                    {
                        // Nom d'utilisateur
                        this.tbUtilisateur.Text = this.uiLogin.LireDernierNomDUtilisateur();
                        if (!string.IsNullOrEmpty(this.tbUtilisateur.Text))
                        {
                            // Moves focus forward from the user name box to the next tab stop, the
                            // password box (TabIndex 1), so a returning user only types the
                            // password.
                            this.SelectNextControl(this.tbUtilisateur, true, true, true, false);
                        }
                    }
                    // Auto accept/cancel
                    this.ParentForm.AcceptButton = this.btnLogin;
                    // Done only when the control sits on a form; otherwise Enter and Escape stay
                    // unbound.
                    this.ParentForm.CancelButton = this.btnAnnuler;
                }
            }
        }

        private void btnAnnuler_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.LoginAnnule != null)
                {
                    // Raised with null event arguments, as in btnLogin_Click, so handlers must not
                    // rely on e.
                    this.LoginAnnule(this, null);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions thrown by LoginAnnule handlers are passed to ExceptionHelper instead
                // of propagating.
                ExceptionHelper.HandleException("SecuNav : Module sécurité", System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void btnLogin_Click(object sender, System.EventArgs e)
        {
            // The checkbox and both fields are copied into uiLogin before Login is called.
            this.uiLogin.RememberIdentity = this.uiCbSouvenir.Checked;
            this.uiLogin.Username = this.tbUtilisateur.Text;
            this.uiLogin.Password = this.tbMotDePasse.Text;

            if (this.uiLogin.Login())
            {
                if (this.UtilisateurAuthentifie != null)
                {
                    this.UtilisateurAuthentifie(this, null);
                }
            }
            else
            {
                // On failure the password is wiped and the user name selected, so typing replaces
                // it.
                this.tbMotDePasse.Text = string.Empty;
                this.tbUtilisateur.SelectAll();
                this.tbUtilisateur.Focus();

                MessageBox.Show(this.uiLogin.GetLastErrorMessage(),
                                "Message d'ouverture de session",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // This also disposes uiLogin, which was created with this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order is user name 0, password 1, checkbox 2, OK 3, Annuler 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnLogin = new Ralbenex.Common.WinUI.RalbenexButton();
            this.lbUtilisateur = new Ralbenex.Common.WinUI.RalbenexLabel();
            this.lblMotDePasse = new Ralbenex.Common.WinUI.RalbenexLabel();
            this.tbUtilisateur = new Ralbenex.Common.WinUI.RalbenexTextBox();
            this.tbMotDePasse = new Ralbenex.Common.WinUI.RalbenexTextBox();
            this.btnAnnuler = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiCbSouvenir = new Ralbenex.Common.WinUI.RalbenexCheckBox();
            this.uiLogin = new Ralbenex.Common.SecuNav.Components.SecuNavLogin(this.components);
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnLogin.Location = new System.Drawing.Point(207, 92);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "OK";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lbUtilisateur
            // 
            this.lbUtilisateur.Location = new System.Drawing.Point(3, 5);
            this.lbUtilisateur.Name = "lbUtilisateur";
            this.lbUtilisateur.Size = new System.Drawing.Size(60, 21);
            this.lbUtilisateur.TabIndex = 1;
            this.lbUtilisateur.Text = "Utilisateur";
            // 
            // lblMotDePasse
            // 
            this.lblMotDePasse.Location = new System.Drawing.Point(3, 31);
            this.lblMotDePasse.Name = "lblMotDePasse";
            this.lblMotDePasse.Size = new System.Drawing.Size(78, 21);
            this.lblMotDePasse.TabIndex = 2;
            this.lblMotDePasse.Text = "Mot de passe";
            // 
            // tbUtilisateur
            // 
            this.tbUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUtilisateur.Location = new System.Drawing.Point(95, 2);
            this.tbUtilisateur.Name = "tbUtilisateur";
            this.tbUtilisateur.Size = new System.Drawing.Size(266, 23);
            this.tbUtilisateur.TabIndex = 0;
            // 
            // tbMotDePasse
            // 
            this.tbMotDePasse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMotDePasse.Location = new System.Drawing.Point(95, 28);
            this.tbMotDePasse.Name = "tbMotDePasse";
            this.tbMotDePasse.PasswordChar = '*';
            this.tbMotDePasse.Size = new System.Drawing.Size(266, 23);
            this.tbMotDePasse.TabIndex = 1;
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAnnuler.Location = new System.Drawing.Point(288, 92);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(75, 23);
            this.btnAnnuler.TabIndex = 4;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // uiCbSouvenir
            // 
            this.uiCbSouvenir.AutoSize = true;
            this.uiCbSouvenir.Location = new System.Drawing.Point(6, 63);
            this.uiCbSouvenir.Name = "uiCbSouvenir";
            this.uiCbSouvenir.Size = new System.Drawing.Size(360, 20);
            this.uiCbSouvenir.TabIndex = 2;
            this.uiCbSouvenir.Text = "Se souvenir de mon nom d\'utilisateur et de mon mot de passe";
            // 
            // uiLogin
            // 
            this.uiLogin.Password = null;
            this.uiLogin.RememberIdentity = true;
            this.uiLogin.Username = null;
            // 
            // UCSecuNavLogin
            // 
            this.Controls.Add(this.uiCbSouvenir);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.tbMotDePasse);
            this.Controls.Add(this.tbUtilisateur);
            this.Controls.Add(this.lblMotDePasse);
            this.Controls.Add(this.lbUtilisateur);
            this.Controls.Add(this.btnLogin);
            this.Name = "UCSecuNavLogin";
            this.Size = new System.Drawing.Size(366, 121);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
