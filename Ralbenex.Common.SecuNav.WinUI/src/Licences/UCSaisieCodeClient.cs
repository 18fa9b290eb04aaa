/*
 * A WinForms user control asks for the customer code, saves it as the principal code, and then
 * either goes straight to licence entry or first finds out which site the user is on. Initialiser
 * fills the module label and any stored code. Enter or OK runs ValiderCodeClient, which normalises
 * the code, saves it and locks the input. When AccesConnexionWS is No, GererSites runs a
 * BackgroundWorker whose completion handler does one of three things: it skips the site step,
 * auto-selects a single site, or builds a radio list. Suivant then validates either the chosen
 * site or a typed-in new one. Settings are read from the parent LicenceForm, and control goes back
 * to it through AfficherSaisieLicence or Quitter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;
using Ralbenex.Common.SecuNav.WinUI.Properties;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
	internal class UCSaisieCodeClient : UserControl
	{
		/// <summary>
		/// Holds the validated code and is set only after the format checks pass; every
		/// AfficherSaisieLicence call passes it on.
		/// </summary>
		private string _codeClient;
		/// <summary>
		/// Written on the worker thread in _bgWorker_DoWork and read on the UI thread in the
		/// completion handler. It stays null when MultiSites is false, when the fetch returns null
		/// or when the fetch throws.
		/// </summary>
		private List<SiteLicence> _sites;
		private BackgroundWorker _bgWorker;

		/// <summary>
		/// Set together with _radioSelectionne by radio_CheckedChanged and cleared by
		/// uiAjouterSite_Click; ValiderSelectionSite requires it to be non-null.
		/// </summary>
		private SiteLicence _siteSelectionne;
		private RadioButton _radioSelectionne;

		/// <summary>
		/// Chooses whether uiSuivant_Click validates a new address or the selected radio.
		/// </summary>
		private bool _modeCreationSite;


		public UCSaisieCodeClient()
		{
			this.InitializeComponent();
			ToolTip tLicences = new ToolTip();
			tLicences.SetToolTip(this.uiAjouterSite, "Ajouter un site supplémentaire");
		}

		/// <summary>
		/// Hides the base ParentForm with a typed cast, so it is null whenever the hosting form is
		/// not a LicenceForm.
		/// </summary>
		private LicenceForm ParentForm
		{
			get
			{
				return base.ParentForm as LicenceForm;
			}
		}

		/// <summary>
		/// Falls back to false when there is no LicenceForm parent; the two properties below fall
		/// back to null in the same way.
		/// </summary>
		public bool MultiSites
		{
			get
			{
				if (this.ParentForm == null)
				{
					return false;
				}
				else
				{
					return this.ParentForm.MultiSites;
				}
			}
		}
		public string CodeModule
		{
			get
			{
				if (this.ParentForm == null)
				{
					return null;
				}
				else
				{
					return this.ParentForm.CodeModule;
				}
			}
		}
		public string LibelleModule
		{
			get
			{
				if (this.ParentForm == null)
				{
					return null;
				}
				else
				{
					return this.ParentForm.LibelleModule;
				}
			}
		}
        
		/// <summary>
		/// Unlike its siblings it dereferences ParentForm without a null check, so it needs the
		/// control to be hosted in a LicenceForm.
		/// </summary>
		public AccesWebService AccesConnexionWS
        {
			get
            {
				return this.ParentForm.AccesConnexionWS;
            }
        }

		/// <summary>
		/// Must run after the control is parented because it reads ParentForm.AjoutSite. When
		/// selectionnerSiteUniquement is true, the input is locked and the stored code is validated
		/// at once, which jumps straight to the site step.
		/// </summary>
		public void Initialiser(bool selectionnerSiteUniquement = false)
		{
			this.uiLibelleModule.Text = this.LibelleModule;
			this.uiAjouterSite.Visible = this.ParentForm.AjoutSite;
			if (CodeClient.CodePrincipal != null)
			{
				this.uiCodeClient.Text = CodeClient.CodePrincipal.Code;
			}
			if(selectionnerSiteUniquement)
            {
				uiCodeClient.Enabled = false;
				uiValiderCodeClient.Enabled = false;
				ValiderCodeClient();
			}
		}

		private void uiCodeClient_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '\r' is the Enter key, so Enter does the same as the OK button.
			if (e.KeyChar == '\r')
			{
				this.ValiderCodeClient();
			}
		}


		private void uiValiderCodeClient_Click(object sender, EventArgs e)
		{
			this.ValiderCodeClient();
		}

		/// <summary>
		/// Clears the radio selection so Suivant cannot submit a stale site. It then enables
		/// Suivant, because the new-site form needs no selection.
		/// </summary>
		private void uiAjouterSite_Click(object sender, EventArgs e)
		{
			if (this._radioSelectionne != null)
			{
				this._radioSelectionne.Checked = false;
			}
			this._siteSelectionne = null;

			this._modeCreationSite = true;

			this.uiListeSitesPanel.Visible = false;
			this.uiNouveauSitePanel.Visible = true;

			this.uiAjouterSite.Visible = false;
			this.uiRetourSite.Visible = true;
			this.EnableBoutonSuivant();
		}

		/// <summary>
		/// The earlier selection is not restored and Suivant stays enabled, so pressing it now
		/// shows the "must select a site" message.
		/// </summary>
		private void uiRetourSite_Click(object sender, EventArgs e)
		{
			this._modeCreationSite = false;

			this.uiListeSitesPanel.Visible = true;
			this.uiNouveauSitePanel.Visible = false;

			this.uiRetourSite.Visible = false;
			this.uiAjouterSite.Visible = true;
		}

		private void uiAnnuler_Click(object sender, EventArgs e)
		{
			this.ParentForm.Quitter(false);
		}

		private void uiSuivant_Click(object sender, EventArgs e)
		{
			if (this._modeCreationSite)
			{
				ValiderNouveauSite();
			}
			else
			{
				ValiderSelectionSite();
			}
		}

		/// <summary>
		/// Runs off the UI thread. Exceptions are logged and swallowed, so the completion handler
		/// sees _sites as null and carries on without a site.
		/// </summary>
		private void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
            try
            {
				if (MultiSites)
				{
					SiteLicence[] sites = SiteClient.GetSitesClient();
					if (sites != null)
					{
						this._sites = new List<SiteLicence>(sites);
					}
				}
			}
			catch(Exception ex)
            {
				Log.Write("SecuNav : Module sécurité", ex);
			}
		}

		private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.uiAttente.Visible = false;
			// Zero sites leads to licence entry with no site, one site is saved and used without
			// asking, and two or more build the selection list.
			if (this._sites != null && this._sites.Count > 0)
			{
				if (this._sites.Count > 1)
				{
					// With DockStyle.Top, controls added later dock above earlier ones. The
					// message panel added first ends up at the bottom, the radios sit above it in
					// reverse order, and the help label added last ends up on top.
					if(this.ParentForm.AjoutSite)
                    {
						AjouterMessageAjoutSite();
                    }
					foreach (SiteLicence site in this._sites)
					{
						this.uiListeSitesPanel.Controls.Add(this.GetRadioFromSite(site));
					}
					AjouterAideAjoutSite();
					this.uiSelectionSitePanel.Visible = true;
				}
				else
				{
					SiteClient.EnregistrerSite(this._sites[0]);
					this.ParentForm.AfficherSaisieLicence(this._codeClient, this._sites[0].IdSite, SiteClient.FormaterAdresse(this._sites[0]));
				}
			}
			else
			{
				this.ParentForm.AfficherSaisieLicence(this._codeClient, null, null);
			}
		}

		private void DisposeBgWorker()
		{
			if (this._bgWorker != null)
			{
				this._bgWorker.Dispose();
				this._bgWorker = null;
			}
		}

		/// <summary>
		/// Example: " 123456 " is trimmed to "123456", matches the six-digit test, is padded to
		/// "00123456", and then passes the eight-digit test. Both tests are word-boundary searches
		/// rather than whole-string matches.
		/// </summary>
		private void ValiderCodeClient()
		{
			try
			{
				if (!string.IsNullOrEmpty(this.uiCodeClient.Text))
				{
					this.uiCodeClient.Text = this.uiCodeClient.Text.Trim();
				}
				if (Regex.IsMatch(this.uiCodeClient.Text, @"\b\d{6}\b"))
				{
					this.uiCodeClient.Text = this.uiCodeClient.Text.PadLeft(8, '0');
				}
				if (!Regex.IsMatch(this.uiCodeClient.Text, @"\b\d{8}\b") || string.IsNullOrEmpty(this.uiCodeClient.Text))
				{
					MessageBox.Show("Le format du code renseigné ne correspond pas à votre code client RALBENEX Informatique. Votre code client RALBENEX Informatique comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.", "Code client non conforme", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					this._codeClient = this.uiCodeClient.Text;

					CodeClient codePrincipal = CodeClient.CodePrincipal;
					// Creates and saves a new principal code record when none exists; otherwise
					// the existing record is overwritten and saved.
					if (codePrincipal == null)
					{
						codePrincipal = new CodeClient();
						codePrincipal.Code = this.uiCodeClient.Text;
						codePrincipal.Principal = true;
						codePrincipal.Save();
					}
					else
					{
						codePrincipal.Code = this.uiCodeClient.Text;
						codePrincipal.Save();
					}

					// Locking the input here stops a second Enter from starting the flow again
					// while sites load.
					this.uiCodeClient.Enabled = false;
					this.uiValiderCodeClient.Enabled = false;
					this.uiInfoTelephone.Visible = false;

					// Only the No value goes through the site lookup; any other value goes
					// straight to licence entry with no site.
					if (this.AccesConnexionWS == AccesWebService.No)
					{
						this.GererSites();
					}
					else
					{
						this.ParentForm.AfficherSaisieLicence(this._codeClient, null, null);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write("SecuNav : Module sécurité", ex);
				// Re-enables the input so the user can retry after a failed save.
				this.uiCodeClient.Enabled = true;
				this.uiValiderCodeClient.Enabled = true;

				System.Windows.Forms.MessageBox.Show("Une erreur est survenue lors de l'enregistrement du code client.\nMerci de contacter le support RALBENEX Informatique", "RALBENEX Licences", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		private void GererSites()
		{
			// The worker is created once and reused, and its handlers are attached only at
			// creation so they never stack up.
			if (this._bgWorker == null)
			{
				this._bgWorker = new BackgroundWorker();
				this._bgWorker.WorkerSupportsCancellation = true;
				this._bgWorker.DoWork += this._bgWorker_DoWork;
				this._bgWorker.RunWorkerCompleted += this._bgWorker_RunWorkerCompleted;
			}
			this.uiAttente.Visible = true;
			this._bgWorker.RunWorkerAsync();
		}

		private void ValiderSelectionSite()
		{
			if (this._siteSelectionne == null)
			{
				System.Windows.Forms.MessageBox.Show("Vous devez sélectionner un site géographique", "RALBENEX Licences", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else
			{
				SiteClient.EnregistrerSite(this._siteSelectionne);
				this.ParentForm.AfficherSaisieLicence(this._codeClient, this._siteSelectionne.IdSite, SiteClient.FormaterAdresse(this._siteSelectionne));
			}
		}

		private void ValiderNouveauSite()
		{
			if (string.IsNullOrEmpty(this.uiAdresse1.Text))
			{
				System.Windows.Forms.MessageBox.Show("Vous devez saisir une adresse", "RALBENEX Licences", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else if (string.IsNullOrEmpty(this.uiCodePostal.Text))
			{
				System.Windows.Forms.MessageBox.Show("Vous devez saisir un code postal", "RALBENEX Licences", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else if (string.IsNullOrEmpty(this.uiVille.Text))
			{
				System.Windows.Forms.MessageBox.Show("Vous devez saisir une ville", "RALBENEX Licences", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else
			{
				SiteLicence site = new SiteLicence
				{
					Id = Guid.NewGuid(),
					Adresse1 = this.uiAdresse1.Text.Trim().ToUpper(),
					Adresse2 = this.uiAdresse2.Text.Trim().ToUpper(),
					CodePostal = this.uiCodePostal.Text.Trim().ToUpper(),
					Ville = this.uiVille.Text.Trim().ToUpper()
				};
				site.IdSite = site.Id.ToString();
				SiteClient.CreerSiteClient(site);
				this.ParentForm.AfficherSaisieLicence(this._codeClient, site.IdSite, SiteClient.FormaterAdresse(site));
			}
		}

		private void AjouterAideAjoutSite()
		{
			Label aide = new Label();
			aide.AutoSize = true;
			aide.Dock = DockStyle.Top;
			// The size of 14 is in pixels, as set by GraphicsUnit.Pixel, and matches the radio
			// buttons.
			aide.Font = new Font("Century Gothic", 14, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			aide.Location = new Point(0, 0);
			aide.Margin = new Padding(0);
			aide.Padding = new Padding(0, 3, 0, 3);
			aide.Text = "Merci de sélectionner dans la liste ci-dessous le site sur lequel\nvous vous trouvez actuellement.";
			this.uiListeSitesPanel.Controls.Add(aide);
		}

		private void AjouterMessageAjoutSite()
		{
			Panel panel = new Panel();
			panel.Dock = DockStyle.Top;
			panel.Size = new Size(600, 30);

			Label message = new Label();
			message.AutoSize = true;
			message.Font = new Font("Century Gothic", 14, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			message.Location = new Point(0, 0);
			message.Margin = new Padding(0, 0, 0, 0);
			message.Padding = new Padding(0, 0, 0, 0);
			message.Text = "Si votre site n'est pas présent dans la liste ci-dessus,";
			panel.Controls.Add(message);

			LinkLabel lien = new LinkLabel();
			lien.AutoSize = true;
			lien.Font = new Font("Century Gothic", 14, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			lien.Margin = new Padding(0);
			lien.Padding = new Padding(0, 0, 0, 0);
			lien.Text = "cliquez ici";
			lien.Click += this.uiAjouterSite_Click;
			// Places the link right after the auto-sized message label, 7 pixels to the left, so
			// the two read as one sentence.
			lien.Location = new Point(message.Location.X + message.Width - 7, message.Location.Y);
			panel.Controls.Add(lien);
			// Index 0 puts the link at the front of the z-order, so it draws over the label where
			// they overlap.
			panel.Controls.SetChildIndex(lien,0);

			this.uiListeSitesPanel.Controls.Add(panel);
		}

		private RadioButton GetRadioFromSite(SiteLicence site)
		{
			RadioButton radio = new RadioButton();
			radio.AutoSize = true;
			radio.Dock = DockStyle.Top;
			radio.Font = new Font("Century Gothic", 14, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			radio.Location = new Point(0, 0);
			radio.Margin = new Padding(0);
			radio.Padding = new Padding(0, 3, 0, 3);
			radio.Size = new Size(635, 35);
			radio.TabStop = true;
			radio.UseVisualStyleBackColor = true;
			// The Tag carries the site so radio_CheckedChanged can recover it without a lookup.
			radio.Tag = site;
			radio.CheckedChanged += this.radio_CheckedChanged;
			radio.Text = SiteClient.FormaterAdresse(site);
			return radio;
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires both on the radio being unchecked and on the one being checked.
			// Only the newly checked one updates the selection, and WinForms unchecks the others
			// because they share one parent panel.
			if ((sender as RadioButton).Checked)
			{
				this._radioSelectionne = sender as RadioButton;
				this._siteSelectionne = (sender as RadioButton).Tag as SiteLicence;
				this.EnableBoutonSuivant();
			}
		}

		/// <summary>
		/// The designer starts Suivant disabled and silver. This gives it the same blue as OK, and
		/// nothing here disables it again.
		/// </summary>
		private void EnableBoutonSuivant()
		{
			this.uiSuivant.Enabled = true;
			this.uiSuivant.BackColor = Color.FromArgb(16, 139, 240);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The worker is disposed whether or not disposing is true.
			if (this._bgWorker != null)
			{
				this._bgWorker.Dispose();
			}
			this._bgWorker = null;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Among these settings, the customer-code box is limited to 8 characters and the postal
		/// code to 5. Suivant starts disabled, and the site panel, the new-site form and the
		/// waiting image start hidden until code shows them.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSaisieCodeClient));
            this.uiLibelleModule = new System.Windows.Forms.Label();
            this.uiTitreCodeClient = new System.Windows.Forms.Label();
            this.uiCodeClient = new System.Windows.Forms.TextBox();
            this.uiValiderCodeClient = new System.Windows.Forms.Button();
            this.uiTopPanel = new System.Windows.Forms.Panel();
            this.uiLogo = new System.Windows.Forms.PictureBox();
            this.uiCopyright = new System.Windows.Forms.Label();
            this.uiTitre = new System.Windows.Forms.Label();
            this.uiSaisieCodeClientPanel = new System.Windows.Forms.Panel();
            this.uiCodeClientTextPanel = new System.Windows.Forms.Panel();
            this.uiSuivant = new System.Windows.Forms.Button();
            this.uiFooterPanel = new System.Windows.Forms.Panel();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.uiSelectionSitePanel = new System.Windows.Forms.Panel();
            this.uiRetourSite = new Ralbenex.Common.SecuNav.WinUI.Licences.HoverPictureBox();
            this.uiAjouterSite = new Ralbenex.Common.SecuNav.WinUI.Licences.HoverPictureBox();
            this.uiNouveauSitePanel = new System.Windows.Forms.Panel();
            this.uiTitreAdresse = new System.Windows.Forms.Label();
            this.uiTitreVille = new System.Windows.Forms.Label();
            this.uiTitreCodePostal = new System.Windows.Forms.Label();
            this.uiVillePanel = new System.Windows.Forms.Panel();
            this.uiVille = new System.Windows.Forms.TextBox();
            this.uiCodePostalPanel = new System.Windows.Forms.Panel();
            this.uiCodePostal = new System.Windows.Forms.TextBox();
            this.uiAdresse2Panel = new System.Windows.Forms.Panel();
            this.uiAdresse2 = new System.Windows.Forms.TextBox();
            this.uiAdresse1Panel = new System.Windows.Forms.Panel();
            this.uiAdresse1 = new System.Windows.Forms.TextBox();
            this.uiListeSitesPanel = new System.Windows.Forms.Panel();
            this.uiTitreSite = new System.Windows.Forms.Label();
            this.uiAttente = new System.Windows.Forms.PictureBox();
            this.uiInfoTelephone = new System.Windows.Forms.Label();
            this.uiTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiLogo)).BeginInit();
            this.uiSaisieCodeClientPanel.SuspendLayout();
            this.uiCodeClientTextPanel.SuspendLayout();
            this.uiFooterPanel.SuspendLayout();
            this.uiSelectionSitePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiRetourSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiAjouterSite)).BeginInit();
            this.uiNouveauSitePanel.SuspendLayout();
            this.uiVillePanel.SuspendLayout();
            this.uiCodePostalPanel.SuspendLayout();
            this.uiAdresse2Panel.SuspendLayout();
            this.uiAdresse1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiAttente)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLibelleModule
            // 
            this.uiLibelleModule.BackColor = System.Drawing.Color.Transparent;
            this.uiLibelleModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiLibelleModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiLibelleModule.Font = new System.Drawing.Font("Century Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiLibelleModule.ForeColor = System.Drawing.Color.White;
            this.uiLibelleModule.Location = new System.Drawing.Point(0, 50);
            this.uiLibelleModule.Margin = new System.Windows.Forms.Padding(2, 0, 2, 7);
            this.uiLibelleModule.Name = "uiLibelleModule";
            this.uiLibelleModule.Size = new System.Drawing.Size(700, 22);
            this.uiLibelleModule.TabIndex = 7;
            this.uiLibelleModule.Text = "Libellé Module";
            this.uiLibelleModule.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiTitreCodeClient
            // 
            this.uiTitreCodeClient.AutoSize = true;
            this.uiTitreCodeClient.Font = new System.Drawing.Font("Century Gothic", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreCodeClient.ForeColor = System.Drawing.Color.Black;
            this.uiTitreCodeClient.Location = new System.Drawing.Point(0, 0);
            this.uiTitreCodeClient.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreCodeClient.Name = "uiTitreCodeClient";
            this.uiTitreCodeClient.Size = new System.Drawing.Size(169, 25);
            this.uiTitreCodeClient.TabIndex = 4;
            this.uiTitreCodeClient.Text = "Numéro client ";
            // 
            // uiCodeClient
            // 
            this.uiCodeClient.AcceptsReturn = true;
            this.uiCodeClient.BackColor = System.Drawing.Color.White;
            this.uiCodeClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiCodeClient.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiCodeClient.ForeColor = System.Drawing.Color.Black;
            this.uiCodeClient.Location = new System.Drawing.Point(9, 4);
            this.uiCodeClient.Margin = new System.Windows.Forms.Padding(0);
            this.uiCodeClient.MaxLength = 8;
            this.uiCodeClient.Name = "uiCodeClient";
            this.uiCodeClient.Size = new System.Drawing.Size(102, 23);
            this.uiCodeClient.TabIndex = 1;
            this.uiCodeClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uiCodeClient_KeyPress);
            // 
            // uiValiderCodeClient
            // 
            this.uiValiderCodeClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(139)))), ((int)(((byte)(240)))));
            this.uiValiderCodeClient.FlatAppearance.BorderSize = 0;
            this.uiValiderCodeClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiValiderCodeClient.Font = new System.Drawing.Font("Century Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiValiderCodeClient.ForeColor = System.Drawing.Color.White;
            this.uiValiderCodeClient.Location = new System.Drawing.Point(130, 34);
            this.uiValiderCodeClient.Margin = new System.Windows.Forms.Padding(0);
            this.uiValiderCodeClient.Name = "uiValiderCodeClient";
            this.uiValiderCodeClient.Size = new System.Drawing.Size(49, 30);
            this.uiValiderCodeClient.TabIndex = 20;
            this.uiValiderCodeClient.Text = "OK";
            this.uiValiderCodeClient.UseVisualStyleBackColor = false;
            this.uiValiderCodeClient.Click += new System.EventHandler(this.uiValiderCodeClient_Click);
            // 
            // uiTopPanel
            // 
            this.uiTopPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(52)))), ((int)(((byte)(65)))));
            this.uiTopPanel.Controls.Add(this.uiLogo);
            this.uiTopPanel.Controls.Add(this.uiCopyright);
            this.uiTopPanel.Controls.Add(this.uiLibelleModule);
            this.uiTopPanel.Controls.Add(this.uiTitre);
            this.uiTopPanel.Location = new System.Drawing.Point(0, 0);
            this.uiTopPanel.Name = "uiTopPanel";
            this.uiTopPanel.Size = new System.Drawing.Size(700, 100);
            this.uiTopPanel.TabIndex = 14;
            // 
            // uiLogo
            // 
            this.uiLogo.Image = global::Ralbenex.Common.SecuNav.WinUI.Properties.Resources.LOGO_RALBENEX_Informatique_Quadri;
            this.uiLogo.Location = new System.Drawing.Point(15, 15);
            this.uiLogo.Name = "uiLogo";
            this.uiLogo.Size = new System.Drawing.Size(70, 70);
            this.uiLogo.TabIndex = 18;
            this.uiLogo.TabStop = false;
            // 
            // uiCopyright
            // 
            this.uiCopyright.BackColor = System.Drawing.Color.Transparent;
            this.uiCopyright.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiCopyright.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiCopyright.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.uiCopyright.ForeColor = System.Drawing.Color.White;
            this.uiCopyright.Location = new System.Drawing.Point(0, 72);
            this.uiCopyright.Margin = new System.Windows.Forms.Padding(2, 0, 2, 7);
            this.uiCopyright.Name = "uiCopyright";
            this.uiCopyright.Size = new System.Drawing.Size(700, 18);
            this.uiCopyright.TabIndex = 9;
            this.uiCopyright.Text = "Copyright RALBENEX Informatique (tous droits réservés)";
            this.uiCopyright.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // uiTitre
            // 
            this.uiTitre.BackColor = System.Drawing.Color.Transparent;
            this.uiTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiTitre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiTitre.Font = new System.Drawing.Font("Century Gothic", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitre.ForeColor = System.Drawing.Color.White;
            this.uiTitre.Location = new System.Drawing.Point(0, 0);
            this.uiTitre.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitre.Name = "uiTitre";
            this.uiTitre.Size = new System.Drawing.Size(700, 50);
            this.uiTitre.TabIndex = 8;
            this.uiTitre.Text = "RALBENEX Licences";
            this.uiTitre.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiSaisieCodeClientPanel
            // 
            this.uiSaisieCodeClientPanel.Controls.Add(this.uiCodeClientTextPanel);
            this.uiSaisieCodeClientPanel.Controls.Add(this.uiTitreCodeClient);
            this.uiSaisieCodeClientPanel.Controls.Add(this.uiValiderCodeClient);
            this.uiSaisieCodeClientPanel.Location = new System.Drawing.Point(60, 136);
            this.uiSaisieCodeClientPanel.Name = "uiSaisieCodeClientPanel";
            this.uiSaisieCodeClientPanel.Size = new System.Drawing.Size(640, 70);
            this.uiSaisieCodeClientPanel.TabIndex = 15;
            // 
            // uiCodeClientTextPanel
            // 
            this.uiCodeClientTextPanel.BackColor = System.Drawing.Color.White;
            this.uiCodeClientTextPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiCodeClientTextPanel.Controls.Add(this.uiCodeClient);
            this.uiCodeClientTextPanel.ForeColor = System.Drawing.Color.Black;
            this.uiCodeClientTextPanel.Location = new System.Drawing.Point(5, 34);
            this.uiCodeClientTextPanel.Name = "uiCodeClientTextPanel";
            this.uiCodeClientTextPanel.Size = new System.Drawing.Size(125, 30);
            this.uiCodeClientTextPanel.TabIndex = 7;
            // 
            // uiSuivant
            // 
            this.uiSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSuivant.BackColor = System.Drawing.Color.Silver;
            this.uiSuivant.Enabled = false;
            this.uiSuivant.FlatAppearance.BorderSize = 0;
            this.uiSuivant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiSuivant.Font = new System.Drawing.Font("Century Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiSuivant.ForeColor = System.Drawing.Color.White;
            this.uiSuivant.Location = new System.Drawing.Point(555, 6);
            this.uiSuivant.Margin = new System.Windows.Forms.Padding(0);
            this.uiSuivant.Name = "uiSuivant";
            this.uiSuivant.Size = new System.Drawing.Size(130, 38);
            this.uiSuivant.TabIndex = 8;
            this.uiSuivant.Text = "Suivant";
            this.uiSuivant.UseVisualStyleBackColor = false;
            this.uiSuivant.Click += new System.EventHandler(this.uiSuivant_Click);
            // 
            // uiFooterPanel
            // 
            this.uiFooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.uiFooterPanel.Controls.Add(this.uiAnnuler);
            this.uiFooterPanel.Controls.Add(this.uiSuivant);
            this.uiFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiFooterPanel.Location = new System.Drawing.Point(0, 510);
            this.uiFooterPanel.Name = "uiFooterPanel";
            this.uiFooterPanel.Size = new System.Drawing.Size(700, 50);
            this.uiFooterPanel.TabIndex = 16;
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(95)))), ((int)(((byte)(104)))));
            this.uiAnnuler.FlatAppearance.BorderSize = 0;
            this.uiAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiAnnuler.Font = new System.Drawing.Font("Century Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiAnnuler.ForeColor = System.Drawing.Color.White;
            this.uiAnnuler.Location = new System.Drawing.Point(415, 6);
            this.uiAnnuler.Margin = new System.Windows.Forms.Padding(0);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(130, 38);
            this.uiAnnuler.TabIndex = 7;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = false;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // uiSelectionSitePanel
            // 
            this.uiSelectionSitePanel.Controls.Add(this.uiRetourSite);
            this.uiSelectionSitePanel.Controls.Add(this.uiAjouterSite);
            this.uiSelectionSitePanel.Controls.Add(this.uiNouveauSitePanel);
            this.uiSelectionSitePanel.Controls.Add(this.uiListeSitesPanel);
            this.uiSelectionSitePanel.Controls.Add(this.uiTitreSite);
            this.uiSelectionSitePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiSelectionSitePanel.Location = new System.Drawing.Point(0, 235);
            this.uiSelectionSitePanel.Name = "uiSelectionSitePanel";
            this.uiSelectionSitePanel.Size = new System.Drawing.Size(700, 275);
            this.uiSelectionSitePanel.TabIndex = 16;
            this.uiSelectionSitePanel.Visible = false;
            // 
            // uiRetourSite
            // 
            this.uiRetourSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiRetourSite.HoverImage = global::Ralbenex.Common.SecuNav.WinUI.Properties.Resources.fleche_gauche_hover;
            this.uiRetourSite.Image = global::Ralbenex.Common.SecuNav.WinUI.Properties.Resources.fleche_gauche;
            this.uiRetourSite.Location = new System.Drawing.Point(28, 0);
            this.uiRetourSite.Name = "uiRetourSite";
            this.uiRetourSite.Size = new System.Drawing.Size(29, 29);
            this.uiRetourSite.TabIndex = 15;
            this.uiRetourSite.TabStop = false;
            this.uiRetourSite.Visible = false;
            this.uiRetourSite.Click += new System.EventHandler(this.uiRetourSite_Click);
            // 
            // uiAjouterSite
            // 
            this.uiAjouterSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiAjouterSite.HoverImage = global::Ralbenex.Common.SecuNav.WinUI.Properties.Resources.ajout_hover;
            this.uiAjouterSite.Image = global::Ralbenex.Common.SecuNav.WinUI.Properties.Resources.ajout;
            this.uiAjouterSite.Location = new System.Drawing.Point(28, 0);
            this.uiAjouterSite.Name = "uiAjouterSite";
            this.uiAjouterSite.Size = new System.Drawing.Size(29, 29);
            this.uiAjouterSite.TabIndex = 14;
            this.uiAjouterSite.TabStop = false;
            this.uiAjouterSite.Click += new System.EventHandler(this.uiAjouterSite_Click);
            // 
            // uiNouveauSitePanel
            // 
            this.uiNouveauSitePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNouveauSitePanel.Controls.Add(this.uiTitreAdresse);
            this.uiNouveauSitePanel.Controls.Add(this.uiTitreVille);
            this.uiNouveauSitePanel.Controls.Add(this.uiTitreCodePostal);
            this.uiNouveauSitePanel.Controls.Add(this.uiVillePanel);
            this.uiNouveauSitePanel.Controls.Add(this.uiCodePostalPanel);
            this.uiNouveauSitePanel.Controls.Add(this.uiAdresse2Panel);
            this.uiNouveauSitePanel.Controls.Add(this.uiAdresse1Panel);
            this.uiNouveauSitePanel.Location = new System.Drawing.Point(0, 28);
            this.uiNouveauSitePanel.Name = "uiNouveauSitePanel";
            this.uiNouveauSitePanel.Size = new System.Drawing.Size(700, 238);
            this.uiNouveauSitePanel.TabIndex = 9;
            this.uiNouveauSitePanel.Visible = false;
            // 
            // uiTitreAdresse
            // 
            this.uiTitreAdresse.AutoSize = true;
            this.uiTitreAdresse.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreAdresse.ForeColor = System.Drawing.Color.Black;
            this.uiTitreAdresse.Location = new System.Drawing.Point(61, 17);
            this.uiTitreAdresse.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreAdresse.Name = "uiTitreAdresse";
            this.uiTitreAdresse.Size = new System.Drawing.Size(80, 21);
            this.uiTitreAdresse.TabIndex = 13;
            this.uiTitreAdresse.Text = "Adresse";
            // 
            // uiTitreVille
            // 
            this.uiTitreVille.AutoSize = true;
            this.uiTitreVille.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreVille.ForeColor = System.Drawing.Color.Black;
            this.uiTitreVille.Location = new System.Drawing.Point(213, 141);
            this.uiTitreVille.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreVille.Name = "uiTitreVille";
            this.uiTitreVille.Size = new System.Drawing.Size(46, 21);
            this.uiTitreVille.TabIndex = 12;
            this.uiTitreVille.Text = "Ville";
            // 
            // uiTitreCodePostal
            // 
            this.uiTitreCodePostal.AutoSize = true;
            this.uiTitreCodePostal.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreCodePostal.ForeColor = System.Drawing.Color.Black;
            this.uiTitreCodePostal.Location = new System.Drawing.Point(61, 141);
            this.uiTitreCodePostal.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreCodePostal.Name = "uiTitreCodePostal";
            this.uiTitreCodePostal.Size = new System.Drawing.Size(124, 21);
            this.uiTitreCodePostal.TabIndex = 8;
            this.uiTitreCodePostal.Text = "Code postal ";
            // 
            // uiVillePanel
            // 
            this.uiVillePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiVillePanel.BackColor = System.Drawing.Color.White;
            this.uiVillePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiVillePanel.Controls.Add(this.uiVille);
            this.uiVillePanel.ForeColor = System.Drawing.Color.Black;
            this.uiVillePanel.Location = new System.Drawing.Point(217, 168);
            this.uiVillePanel.Name = "uiVillePanel";
            this.uiVillePanel.Size = new System.Drawing.Size(468, 30);
            this.uiVillePanel.TabIndex = 11;
            // 
            // uiVille
            // 
            this.uiVille.AcceptsReturn = true;
            this.uiVille.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiVille.BackColor = System.Drawing.Color.White;
            this.uiVille.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiVille.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiVille.ForeColor = System.Drawing.Color.Black;
            this.uiVille.Location = new System.Drawing.Point(9, 4);
            this.uiVille.Margin = new System.Windows.Forms.Padding(0);
            this.uiVille.MaxLength = 0;
            this.uiVille.Name = "uiVille";
            this.uiVille.Size = new System.Drawing.Size(444, 23);
            this.uiVille.TabIndex = 6;
            // 
            // uiCodePostalPanel
            // 
            this.uiCodePostalPanel.BackColor = System.Drawing.Color.White;
            this.uiCodePostalPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiCodePostalPanel.Controls.Add(this.uiCodePostal);
            this.uiCodePostalPanel.ForeColor = System.Drawing.Color.Black;
            this.uiCodePostalPanel.Location = new System.Drawing.Point(65, 168);
            this.uiCodePostalPanel.Name = "uiCodePostalPanel";
            this.uiCodePostalPanel.Size = new System.Drawing.Size(125, 30);
            this.uiCodePostalPanel.TabIndex = 10;
            // 
            // uiCodePostal
            // 
            this.uiCodePostal.AcceptsReturn = true;
            this.uiCodePostal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCodePostal.BackColor = System.Drawing.Color.White;
            this.uiCodePostal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiCodePostal.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiCodePostal.ForeColor = System.Drawing.Color.Black;
            this.uiCodePostal.Location = new System.Drawing.Point(9, 4);
            this.uiCodePostal.Margin = new System.Windows.Forms.Padding(0);
            this.uiCodePostal.MaxLength = 5;
            this.uiCodePostal.Name = "uiCodePostal";
            this.uiCodePostal.Size = new System.Drawing.Size(102, 23);
            this.uiCodePostal.TabIndex = 5;
            // 
            // uiAdresse2Panel
            // 
            this.uiAdresse2Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAdresse2Panel.BackColor = System.Drawing.Color.White;
            this.uiAdresse2Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiAdresse2Panel.Controls.Add(this.uiAdresse2);
            this.uiAdresse2Panel.ForeColor = System.Drawing.Color.Black;
            this.uiAdresse2Panel.Location = new System.Drawing.Point(65, 90);
            this.uiAdresse2Panel.Name = "uiAdresse2Panel";
            this.uiAdresse2Panel.Size = new System.Drawing.Size(620, 30);
            this.uiAdresse2Panel.TabIndex = 9;
            // 
            // uiAdresse2
            // 
            this.uiAdresse2.AcceptsReturn = true;
            this.uiAdresse2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAdresse2.BackColor = System.Drawing.Color.White;
            this.uiAdresse2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiAdresse2.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiAdresse2.ForeColor = System.Drawing.Color.Black;
            this.uiAdresse2.Location = new System.Drawing.Point(9, 4);
            this.uiAdresse2.Margin = new System.Windows.Forms.Padding(0);
            this.uiAdresse2.MaxLength = 0;
            this.uiAdresse2.Name = "uiAdresse2";
            this.uiAdresse2.Size = new System.Drawing.Size(596, 23);
            this.uiAdresse2.TabIndex = 4;
            // 
            // uiAdresse1Panel
            // 
            this.uiAdresse1Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAdresse1Panel.BackColor = System.Drawing.Color.White;
            this.uiAdresse1Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiAdresse1Panel.Controls.Add(this.uiAdresse1);
            this.uiAdresse1Panel.ForeColor = System.Drawing.Color.Black;
            this.uiAdresse1Panel.Location = new System.Drawing.Point(65, 44);
            this.uiAdresse1Panel.Name = "uiAdresse1Panel";
            this.uiAdresse1Panel.Size = new System.Drawing.Size(620, 30);
            this.uiAdresse1Panel.TabIndex = 8;
            // 
            // uiAdresse1
            // 
            this.uiAdresse1.AcceptsReturn = true;
            this.uiAdresse1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAdresse1.BackColor = System.Drawing.Color.White;
            this.uiAdresse1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiAdresse1.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiAdresse1.ForeColor = System.Drawing.Color.Black;
            this.uiAdresse1.Location = new System.Drawing.Point(9, 4);
            this.uiAdresse1.Margin = new System.Windows.Forms.Padding(0);
            this.uiAdresse1.MaxLength = 0;
            this.uiAdresse1.Name = "uiAdresse1";
            this.uiAdresse1.Size = new System.Drawing.Size(596, 23);
            this.uiAdresse1.TabIndex = 3;
            // 
            // uiListeSitesPanel
            // 
            this.uiListeSitesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiListeSitesPanel.AutoScroll = true;
            this.uiListeSitesPanel.Location = new System.Drawing.Point(65, 28);
            this.uiListeSitesPanel.Name = "uiListeSitesPanel";
            this.uiListeSitesPanel.Size = new System.Drawing.Size(635, 247);
            this.uiListeSitesPanel.TabIndex = 7;
            // 
            // uiTitreSite
            // 
            this.uiTitreSite.AutoSize = true;
            this.uiTitreSite.Font = new System.Drawing.Font("Century Gothic", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreSite.ForeColor = System.Drawing.Color.Black;
            this.uiTitreSite.Location = new System.Drawing.Point(60, 0);
            this.uiTitreSite.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreSite.Name = "uiTitreSite";
            this.uiTitreSite.Size = new System.Drawing.Size(209, 25);
            this.uiTitreSite.TabIndex = 4;
            this.uiTitreSite.Text = "Site géographique";
            // 
            // uiAttente
            // 
            this.uiAttente.Image = ((System.Drawing.Image)(resources.GetObject("uiAttente.Image")));
            this.uiAttente.Location = new System.Drawing.Point(304, 291);
            this.uiAttente.Name = "uiAttente";
            this.uiAttente.Size = new System.Drawing.Size(72, 72);
            this.uiAttente.TabIndex = 6;
            this.uiAttente.TabStop = false;
            this.uiAttente.Visible = false;
            // 
            // uiInfoTelephone
            // 
            this.uiInfoTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiInfoTelephone.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiInfoTelephone.ForeColor = System.Drawing.Color.Black;
            this.uiInfoTelephone.Location = new System.Drawing.Point(62, 451);
            this.uiInfoTelephone.Name = "uiInfoTelephone";
            this.uiInfoTelephone.Size = new System.Drawing.Size(580, 52);
            this.uiInfoTelephone.TabIndex = 17;
            this.uiInfoTelephone.Text = resources.GetString("uiInfoTelephone.Text");
            // 
            // UCSaisieCodeClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.uiInfoTelephone);
            this.Controls.Add(this.uiSelectionSitePanel);
            this.Controls.Add(this.uiAttente);
            this.Controls.Add(this.uiFooterPanel);
            this.Controls.Add(this.uiSaisieCodeClientPanel);
            this.Controls.Add(this.uiTopPanel);
            this.Name = "UCSaisieCodeClient";
            this.Size = new System.Drawing.Size(700, 560);
            this.uiTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiLogo)).EndInit();
            this.uiSaisieCodeClientPanel.ResumeLayout(false);
            this.uiSaisieCodeClientPanel.PerformLayout();
            this.uiCodeClientTextPanel.ResumeLayout(false);
            this.uiCodeClientTextPanel.PerformLayout();
            this.uiFooterPanel.ResumeLayout(false);
            this.uiSelectionSitePanel.ResumeLayout(false);
            this.uiSelectionSitePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiRetourSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiAjouterSite)).EndInit();
            this.uiNouveauSitePanel.ResumeLayout(false);
            this.uiNouveauSitePanel.PerformLayout();
            this.uiVillePanel.ResumeLayout(false);
            this.uiVillePanel.PerformLayout();
            this.uiCodePostalPanel.ResumeLayout(false);
            this.uiCodePostalPanel.PerformLayout();
            this.uiAdresse2Panel.ResumeLayout(false);
            this.uiAdresse2Panel.PerformLayout();
            this.uiAdresse1Panel.ResumeLayout(false);
            this.uiAdresse1Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiAttente)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Nothing in InitializeComponent assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private IContainer components = null;
		private PictureBox uiAttente;
		private Label uiLibelleModule;
		private Label uiTitreCodeClient;
		private TextBox uiCodeClient;
		private Button uiValiderCodeClient;
		private Panel uiTopPanel;
		private Label uiCopyright;
		private Label uiTitre;
		private Panel uiSaisieCodeClientPanel;
		private Button uiSuivant;
		private Panel uiFooterPanel;
		private Button uiAnnuler;
		private Panel uiSelectionSitePanel;
		private Label uiTitreSite;
		private Panel uiListeSitesPanel;
		private Panel uiCodeClientTextPanel;
		private Panel uiNouveauSitePanel;
		private Label uiTitreAdresse;
		private Label uiTitreVille;
		private Label uiTitreCodePostal;
		private Panel uiVillePanel;
		private TextBox uiVille;
		private Panel uiCodePostalPanel;
		private TextBox uiCodePostal;
		private Panel uiAdresse2Panel;
		private TextBox uiAdresse2;
		private Panel uiAdresse1Panel;
		private TextBox uiAdresse1;
		private HoverPictureBox uiAjouterSite;
        private HoverPictureBox uiRetourSite;
        private Label uiInfoTelephone;
        private PictureBox uiLogo;
    }
}
