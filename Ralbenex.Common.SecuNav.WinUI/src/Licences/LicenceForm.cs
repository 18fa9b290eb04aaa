/*
 * A licence dialog that loads the licence instance and the module name when it opens, then moves
 * between four docked screens: web service connection, customer code entry, licence entry and
 * customer code change. It switches screens by changing which of them is visible. Quitter ends the
 * dialog with OK or Cancel in place of the Abort set at construction. Without chrome, a message
 * filter for the whole application raises static mouse events that let the user drag the window
 * from any point. Database errors during start-up are logged, shown in a message box and close the
 * dialog with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ralbenex.Common.SecuNav.Plugins;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
    /// <summary>
    /// Gère les licences pour les applications Ralbenex.
    /// </summary>
    public class LicenceForm : Form
    {
        #region Propriétés

        /// <summary>
        /// Validation des licences sur serveur.
        /// </summary>
        public bool MultiSites { get; set; }

        public bool AjoutSite { get; set; }

        /// <summary>
        /// Identifiant du module dans la base de données.
        /// </summary>
        public string CodeModule { get; set; }

        /// <summary>
        /// Nom du module.
        /// </summary>
        public string LibelleModule { get; set; }

        /// <summary>
        /// Point de connexion à l'accés web service.
        /// </summary>
        public AccesWebService AccesConnexionWS { get; set; }

        #endregion Propriétés

        #region Attributs

        /// <summary>
        /// Last pointer position in screen coordinates; each drag step moves the form by the
        /// distance from this point and then replaces it.
        /// </summary>
        private Point _firstPoint;

        /// <summary>
        /// True between a filtered button-down and button-up; move messages drag the form only
        /// while it is set.
        /// </summary>
        private bool _mouseIsDown = false;

        /// <summary>
        /// Kept so that FormClosing and Dispose can remove the same filter that Load added.
        /// </summary>
        private IMessageFilter _messageFilter;

        /// <summary>
        /// Read in Load and FormClosing to decide whether the drag filter is added and removed.
        /// </summary>
        private bool _afficherChrome = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All four screens fill the same client area, so the one that is visible is the screen the
        /// user sees.
        /// </summary>
        private UCSaisieCodeClient ucSaisieCodeClient;

        private UCConnexionWS ucConnexionWS;

        private UCSaisieLicence ucSaisieLicence;

        private UCChangementCodeClient ucChangementCodeClient;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// The designer sets up the screens first; the Abort result remains until Quitter sets OK
        /// or Cancel.
        /// </summary>
        private LicenceForm()
        {
            InitializeComponent();

            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Chrome settings must be fixed here, before Load reads _afficherChrome. With chrome the
        /// size is locked at 700x600; otherwise the designer's 700x560 limits stay.
        /// </summary>
        public LicenceForm(string codeModule, bool multiSites = false, bool ajoutSite = false, string libelleModule = null, bool afficherChrome = false)
            : this()
        {
            AjoutSite = ajoutSite;
            MultiSites = multiSites;
            CodeModule = codeModule;
            LibelleModule = libelleModule;

            ControlBox = afficherChrome;
            _afficherChrome = afficherChrome;
            if (afficherChrome)
            {
              this.MaximumSize=new Size(700,600);
               this.MinimumSize = new Size(700, 600);
            }
        }

        #endregion Constructeurs

        #region Méthodes Privées

        /// <summary>
        /// Resets the change screen and shows it over the licence screen; the entry and connection
        /// screens are left as they are.
        /// </summary>
        internal void AfficherChangementCodeClient()
        {
            this.ucChangementCodeClient.Initialiser();

            this.ucChangementCodeClient.Visible = true;
            this.ucSaisieLicence.Visible = false;
        }

        /// <summary>
        /// A null code means the change was abandoned, so the licence screen comes back. With a new
        /// code, multi-site mode returns to customer code entry, and single-site mode opens licence
        /// entry for that code with no site id or address.
        /// </summary>
        internal void FermerChangementCodeClient(string nouveauCodeClient)
        {
            this.ucChangementCodeClient.Visible = false;

            if (nouveauCodeClient == null)
            {
                this.ucSaisieLicence.Visible = true;
            }
            else
            {
                if (this.MultiSites == true)
                {
                    this.ucSaisieLicence.Visible = false;

                    this.ucSaisieCodeClient.Initialiser(true /* true parce qu'il faudra toujours mettre à jour la table client en multisites */);
                    this.ucSaisieCodeClient.Visible = true;
                }
                else
                {
                    AfficherSaisieLicence(nouveauCodeClient, null, null);
                }
            }
        }

        /// <summary>
        /// Called by Initialiser once the licence data has loaded, so it is the first screen shown.
        /// </summary>
        internal void AfficherConnexionWS()
        {
            this.ucConnexionWS.Initialiser();
            this.ucConnexionWS.Visible = true;
        }

        /// <summary>
        /// 1) affiche l'écran pour la saisie du code client, si le code client n'existe pas en base ou
        ///    qu'il n'y a pas de licences
        ///
        /// 2) sinon, affiche l'écran de saisie des licences associées au code client actuel
        /// </summary>
        internal void AfficherSaisieCodeClient()
        {
            try
            {
                // Code entry is needed only when the customer table is in use and either no main
                // code exists or no licence is stored.
                if (CodeClient.IgnorerTableCodeClient == false
                    && (CodeClient.CodePrincipal == null || Licence.CountAllLicences() == 0))
                {
                    this.ucSaisieCodeClient.Initialiser(false);

                    this.ucConnexionWS.Visible = false;
                    this.ucSaisieCodeClient.Visible = true;
                }
                else
                {
                    // Site id and address stay null in single-site mode and come from the current
                    // site in multi-site mode.
                    string idSite = null;
                    string adresseSite = null;
                    if (MultiSites)
                    {
                        idSite = SiteClient.CurrentIdSite;
                        adresseSite = SiteClient.CurrentAdresseSite;
                    }

                    AfficherSaisieLicence(CodeClient.CodePrincipal.Code, idSite, adresseSite);
                }
            }
            catch (Exception ex)
            {
                // A failure while reading the code or the licence count is reported as a database
                // connection error and closes the dialog with Cancel.
                Log.Write("SecuNav : Module sécurité", ex);

                MessageBox.Show("Impossible de se connecter à la base de données.\nVérifiez le paramétrage de votre application.", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Quitter(false);
            }
        }

        /// <summary>
        /// Shows only the licence screen. With web service access authorised it starts fetching
        /// licences; otherwise it calls the control's own AfficherSaisieLicence with false.
        /// </summary>
        internal void AfficherSaisieLicence(string codeClient, string idSite, string adresseSite)
        {
            this.ucSaisieLicence.Initialiser(codeClient, idSite, adresseSite);
            this.ucSaisieLicence.Visible = true;
            this.ucSaisieCodeClient.Visible = false;
            this.ucConnexionWS.Visible = false;

            if (AccesConnexionWS == AccesWebService.Autorise)
                this.ucSaisieLicence.LancerRecuperationLicences();
            else
                this.ucSaisieLicence.AfficherSaisieLicence(false);
        }

        /// <summary>
        /// The result is set before Close so that it is already in place when FormClosing runs.
        /// </summary>
        internal void Quitter(bool ok)
        {
            if (ok)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            this.Close();
        }

        #endregion Méthodes Privées

        #region Events

        private void LicenceForm_Load(object sender, EventArgs e)
        {
            if (!_afficherChrome)
            {
                // Every mouse message in the application passes through this filter, which raises
                // static events handled by this form.
                this._messageFilter = new MouseMessageFilter();
                Application.AddMessageFilter(this._messageFilter);

                MouseMessageFilter.MouseMove += new MouseEventHandler(LicenceForm_MouseMove);
                MouseMessageFilter.MouseDown += new MouseEventHandler(LicenceForm_MouseDown);
                MouseMessageFilter.MouseUp += new MouseEventHandler(LicenceForm_MouseUp);
            }
            // Runs after the filter is attached. On failure Initialiser calls Quitter, which
            // closes the form from within Load.
            Initialiser();
        }

        private void LicenceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The four screens are disposed as the form closes.
            this.ucConnexionWS.Dispose();
            this.ucSaisieCodeClient.Dispose();
            this.ucSaisieLicence.Dispose();
            this.ucChangementCodeClient.Dispose();

            if (!_afficherChrome)
            {
                Application.RemoveMessageFilter(this._messageFilter);
                // Removing a new delegate works because delegates compare by target and method.
                // The events are static, so the handlers must be detached or they would still move
                // this form after it closes.
                MouseMessageFilter.MouseMove -= new MouseEventHandler(LicenceForm_MouseMove);
                MouseMessageFilter.MouseDown -= new MouseEventHandler(LicenceForm_MouseDown);
                MouseMessageFilter.MouseUp -= new MouseEventHandler(LicenceForm_MouseUp);
            }
        }

        #endregion Events

        #region Déplacement

        /// <summary>
        /// Loads the licence instance with Guid.Empty. LibelleModule is then filled from the module
        /// record only if no label was given and no SecuNav plugin is set; if no module is found it
        /// stays as it was.
        /// </summary>
        private void Initialiser()
        {
            try
            {
                // 1) on charge l'instance de licence
                Licence.LoadInstance(Guid.Empty);

                // 2) on charge le nom du module
                if (string.IsNullOrEmpty(LibelleModule)
                    && SecuNavPluginHelper.SecuNavPlugin == null)
                {
                    Module module = Module.LoadInstanceFromId(CodeModule);
                    if (module != null)
                    {
                        LibelleModule = module.Nom;
                    }
                }

                AfficherConnexionWS();
            }
            catch (Exception ex)
            {
                Log.Write("SecuNav : Module sécurité", ex);

                MessageBox.Show("Impossible de se connecter à la base de données.\nVérifiez le paramétrage de votre application.", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Quitter(false);
            }
        }

        /// <summary>
        /// Because the filter sees every button-down in the application, a press on any child
        /// control starts a drag.
        /// </summary>
        void LicenceForm_MouseDown(object sender, MouseEventArgs e)
        {
            _firstPoint = e.Location;
            _mouseIsDown = true;
            Console.WriteLine(e.Location.ToString());
        }

        /// <summary>
        /// Example: reference (100, 50) and pointer (110, 45) give X = -10 and Y = 5, so the form
        /// moves 10 pixels right and 5 up, and (110, 45) becomes the new reference.
        /// </summary>
        void LicenceForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseIsDown)
            {
                int X = this._firstPoint.X - e.Location.X;
                int Y = this._firstPoint.Y - e.Location.Y;

                this._firstPoint = e.Location;
                this.Location = new Point(this.Location.X - X, this.Location.Y - Y);
            }
        }

        void LicenceForm_MouseUp(object sender, MouseEventArgs e)
        {
            _mouseIsDown = false;
        }

        #endregion Déplacement

        #region Divers

        /// <summary>
        /// The filter is removed here too in case the form is disposed without closing; the static
        /// handlers are detached only in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (_messageFilter != null)
            {
                Application.RemoveMessageFilter(this._messageFilter);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Reports mouse messages as static events carrying the pointer's screen position, with no
        /// button and no click count, whatever control the message was meant for.
        /// </summary>
        private class MouseMessageFilter : IMessageFilter
        {
            private const int WM_MOUSEMOVE = 0x0200;
            /// <summary>
            /// 0x0201 and 0x0202 are the Win32 left-button down and up messages, so only the left
            /// button starts or ends a drag.
            /// </summary>
            private const int WM_MOUSEDOWN = 0x0201;
            private const int WM_MOUSEUP = 0x0202;

            /// <summary>
            /// Empty delegates let the events be raised without a null check when there is no
            /// subscriber.
            /// </summary>
            public static event MouseEventHandler MouseMove = delegate { };
            public static event MouseEventHandler MouseDown = delegate { };
            public static event MouseEventHandler MouseUp = delegate { };

            /// <summary>Filters out a message before it is dispatched.</summary>
            /// <param name="m">The message to be dispatched. You cannot modify this message.</param>
            /// <returns>
            /// true to filter the message and stop it from being dispatched; false to allow the message to continue to the next filter or control.
            /// </returns>
            public bool PreFilterMessage(ref Message m)
            {
                // The position comes from Control.MousePosition, in screen coordinates, not from
                // the message, so every control reports the same frame.
                Point mousePos = Control.MousePosition;

                switch (m.Msg)
                {
                    case WM_MOUSEDOWN:
                        MouseDown(null, new MouseEventArgs(MouseButtons.None, 0, mousePos.X, mousePos.Y, 0));
                        break;

                    case WM_MOUSEMOVE:
                        MouseMove(null, new MouseEventArgs(MouseButtons.None, 0, mousePos.X, mousePos.Y, 0));
                        break;

                    case WM_MOUSEUP:
                        MouseUp(null, new MouseEventArgs(MouseButtons.None, 0, mousePos.X, mousePos.Y, 0));
                        break;
                }

                return false; // always allow message to continue to the next filter control
            }
        }

        /// <summary>
        /// Designer layout: the four screens share one 694x554 client area, and only the connection
        /// screen starts visible. The form is fixed at 700x560 until the constructor may change
        /// that limit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenceForm));
            this.ucSaisieCodeClient = new UCSaisieCodeClient();
            this.ucConnexionWS = new UCConnexionWS();
            this.ucSaisieLicence = new UCSaisieLicence();
            this.ucChangementCodeClient = new UCChangementCodeClient();
            this.SuspendLayout();
            // 
            // ucSaisieCodeClient
            // 
            this.ucSaisieCodeClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucSaisieCodeClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSaisieCodeClient.Location = new System.Drawing.Point(0, 0);
            this.ucSaisieCodeClient.Name = "ucSaisieCodeClient";
            this.ucSaisieCodeClient.Size = new System.Drawing.Size(694, 554);
            this.ucSaisieCodeClient.TabIndex = 0;
            this.ucSaisieCodeClient.Visible = false;
            // 
            // ucConnexionWS
            // 
            this.ucConnexionWS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucConnexionWS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConnexionWS.Location = new System.Drawing.Point(0, 0);
            this.ucConnexionWS.Name = "ucConnexionWS";
            this.ucConnexionWS.Size = new System.Drawing.Size(694, 554);
            this.ucConnexionWS.TabIndex = 1;
            // 
            // ucSaisieLicence
            // 
            this.ucSaisieLicence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucSaisieLicence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSaisieLicence.Location = new System.Drawing.Point(0, 0);
            this.ucSaisieLicence.Name = "ucSaisieLicence";
            this.ucSaisieLicence.Size = new System.Drawing.Size(694, 554);
            this.ucSaisieLicence.TabIndex = 2;
            this.ucSaisieLicence.Visible = false;
            // 
            // ucChangementCodeClient
            // 
            this.ucChangementCodeClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucChangementCodeClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChangementCodeClient.Location = new System.Drawing.Point(0, 0);
            this.ucChangementCodeClient.Name = "ucChangementCodeClient";
            this.ucChangementCodeClient.Size = new System.Drawing.Size(694, 554);
            this.ucChangementCodeClient.TabIndex = 3;
            this.ucChangementCodeClient.Visible = false;
            // 
            // LicenceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 554);
            this.ControlBox = false;
            this.Controls.Add(this.ucChangementCodeClient);
            this.Controls.Add(this.ucSaisieLicence);
            this.Controls.Add(this.ucSaisieCodeClient);
            this.Controls.Add(this.ucConnexionWS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 560);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 560);
            this.Name = "LicenceForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenceForm_FormClosing);
            this.Load += new System.EventHandler(this.LicenceForm_Load);
            this.ResumeLayout(false);
        }

        #endregion Divers
    }
}
