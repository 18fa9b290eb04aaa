/*
 * Collects the customer code that the licence flow needs and passes control to the parent form's
 * connection test. Initialiser first reads the code through reflection from a static property in
 * another assembly, falls back to the registry, and skips manual entry when either source gives a
 * non-empty value. Otherwise the user types a code, which is trimmed, padded from six to eight
 * digits, checked, saved to the registry and then handed on. The code is never stored in the
 * control: it lives on the hosting MarqueurForm, so the control must be placed on that form before
 * Initialiser or any event handler runs.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Ralbenex.Common.Web;
using Ralbenex.Common.Windows;
using System.Text.RegularExpressions;

namespace Ralbenex.Common.Authentification.WinUI
{
    /// <summary>
    /// Controle utilisateur du marqueur contenant le formulaire de saisie du marqueur/licence.
    /// </summary>
    internal class UCSaisieCodeClient : UserControl
    {
        #region Constantes

        /// <summary>
        /// SetCodeClientInRegistry writes this value only when forcerCodeClientInterne is true;
        /// ValiderCodeClient uses the default false, so entering it here leaves the registry
        /// untouched.
        /// </summary>
        internal const string CodeClientInterne = "01234567";

        #endregion

        #region Composants

        private System.ComponentModel.IContainer components;
        private Label uiLibelleModule;
        private Label uiTitreCodeClient;
        private TextBox uiCodeClient;
        private Button uiValiderCodeClient;
        private Panel uiTopPanel;
        private Label uiCopyright;
        private Label uiTitre;
        private Panel uiSaisieCodeClientPanel;
        private Panel uiFooterPanel;
        private Button uiAnnuler;
        private Panel uiCodeClientTextPanel;
        private Label uiInfoTelephone;
        private PictureBox uiLogo;

        #endregion

        #region Points d'entrée

        /// <summary>
        /// Instancie un control UCSaisieCodeClient
        /// </summary>
        public UCSaisieCodeClient()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Acces web provenant de la forme
        /// </summary>
        public AccesWeb AccesConnexionWS
        {
            // Throws NullReferenceException when the control is not hosted in a MarqueurForm,
            // because ParentForm is then null.
            get { return ParentForm.AccesConnexionWS; }
        }

        #endregion

        #region Propriétés privées

        /// <summary>
        /// Encapsulation de la Form parent
        /// </summary>
        private new MarqueurForm ParentForm
        {
            get
            {
                // The as cast gives null for any other parent form, or before the control is
                // attached to one.
                return base.ParentForm as MarqueurForm;
            }
        }

        /// <summary>
        /// Reads and writes go through the parent form, so later steps of the form see the value
        /// chosen here.
        /// </summary>
        private string CodeClient
        {
            get
            {
                return ParentForm.CodeClient;
            }
            set
            {
                ParentForm.CodeClient = value;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Intilisation du control UCSaisieCodeClient
        /// </summary>
        public void Initialiser()
        {

            // Stays null whenever the reflection path fails or yields nothing, and the registry
            // fallback below depends on that.
            object codeClientFromBase=null;

            try
            {
                // A missing assembly, type or property ends up in the catch; a missing property
                // gives GetProperty null and then a NullReferenceException. The error is logged
                // and the registry fallback is used.
                Assembly assemblySecuNav = Assembly.Load("Ralbenex.Common.SecuNav");
                Type typeCodeClient = assemblySecuNav.GetType("Ralbenex.Common.SecuNav.CodeClient");

                if(typeCodeClient != null)
                {
                    // The property is static, so GetValue gets no instance and no index arguments.
                    codeClientFromBase = typeCodeClient.GetProperty("CodePrincipal").GetValue(null, null);
                }

                if(codeClientFromBase != null)
                {
                    CodeClient = codeClientFromBase.ToString();
                }
            }
            catch(Exception ex)
            {
                Log.WriteSync("RALBENEX Authentification", ex);
            }

            if(codeClientFromBase==null)
            {
                CodeClient = GetCodeClientFromRegistry();
            }

            // With a known code, the entry form is skipped and the connection test shows at once.
            if (!string.IsNullOrEmpty(CodeClient))
            {
                GererConnexion();
            }
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Déclenché lors de la saisie d'une touche dans le conteneur du formulaire du marqueur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiCodeClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            // AcceptsReturn is set on the text box, so Enter reaches this handler and validates
            // just as the OK button does.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
            {
                ValiderCodeClient();
            }
        }

        /// <summary>
        /// Action sur le bouton Valider
        /// </summary>
        /// <param name="sender">Pointeur sur le bouton ayant déclanché l'evènement</param>
        /// <param name="e">Parametres supplementaire de l'événement</param>
        private void uiValiderCodeClient_Click(object sender, EventArgs e)
        {
            ValiderCodeClient();
        }

        /// <summary>
        /// Gestion de l'action sur le bouton
        /// </summary>
        /// <param name="sender">Pointeur sur le bouton ayant déclanché l'evènement</param>
        /// <param name="e">Parametres supplementaire de l'événement</param>
        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            ParentForm.Quitter(false);
        }


        private void uiSuivant_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Méthodes privées

        private void ValiderCodeClient()
        {
            try
            {
                //On retire les espaces qui seraient trop problématique ailleurs
                if(!string.IsNullOrEmpty(uiCodeClient.Text))
                {
                    uiCodeClient.Text = uiCodeClient.Text.Trim();
                }

                //Les codes clients RALBENEX Informatique sont sur 8 chiffres mais certains n'ont pas le '0' en préfixe qui doit alors être ajouté automatiquement
                if(Regex.IsMatch(uiCodeClient.Text, @"\b\d{6}\b"))
                {
                    uiCodeClient.Text = uiCodeClient.Text.PadLeft(8, '0');
                }

                //Format 8 chiffres stricts et pas de code nul
                if (!Regex.IsMatch(uiCodeClient.Text, @"\b\d{8}\b") 
                     || string.IsNullOrEmpty(uiCodeClient.Text))
                {
                    MessageBox.Show("Le format du code renseigné ne correspond pas à votre code client RALBENEX Informatique. Votre code client RALBENEX Informatique comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.",
                        "Code client non conforme", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // The code is set on the parent form before it is saved, so the connection test
                // sees it even if the registry write fails.
                CodeClient = uiCodeClient.Text;

                // On enregistre le code client dans la base de registre
                SetCodeClientInRegistry(CodeClient);

                // Blocks a second validation while the connection test runs. Only the two inputs
                // are enabled again on error; the phone notice stays hidden.
                uiCodeClient.Enabled = false;
                uiValiderCodeClient.Enabled = false;
                uiInfoTelephone.Visible = false;

                GererConnexion();
            }
            catch (Exception ex)
            {
                // SetCodeClientInRegistry handles and logs its own errors, so exceptions here come
                // from the parent form or GererConnexion.
                Log.WriteSync("RALBENEX Authentification", ex);

                uiCodeClient.Enabled = true;
                uiValiderCodeClient.Enabled = true;

                MessageBox.Show("Une erreur est survenue lors de l'enregistrement du code client." +
                    "\nMerci de contacter le support RALBENEX Informatique", "RALBENEX Licences", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Affiche le conteneur de vérification de connexion
        /// </summary>
        private void GererConnexion()
        {
            // The parent form replaces this control with the connection test view. Both
            // Initialiser and ValiderCodeClient end here.
            ParentForm.AfficherTestConnexionWS();
        }


        #endregion

        #region Méthodes statiques privées

        /// <summary>
        /// Lecture de la cle CodeClient dans la base de registre
        /// </summary>
        /// <returns>Code client RALBENEX</returns>
        private static string GetCodeClientFromRegistry()
        {
            try
            {
                // Any exception is logged and gives null, which Initialiser treats the same as a
                // missing value.
                return Registry64Helper.GetHKLMRegistryKeyStringValue(@"SOFTWARE\RALBENEX", "NumeroClient", Registry64Helper.RegistrySearch.All);
            }

            catch (Exception ex)
            {
                Log.WriteSync("RALBENEX Authentification", ex);
            }
            return null;
        }

        /// <summary>
        /// Enregistrement du code client dans la base de registre
        /// </summary>
        /// <param name="codeClient">Code client</param>
        /// <param name="forcerCodeClientInterne">Indique si il faut forcer l'enregistrement du code client interne</param>
        private static void SetCodeClientInRegistry(string codeClient, bool forcerCodeClientInterne = false)
        {
            try
            {
                // !forcerCodeClientInterne => on ne stocke pas le code client interne
                if (!codeClient.Equals(CodeClientInterne) || forcerCodeClientInterne)
                {
                    Registry64Helper.SetHKLMRegistryKeyStringValue(@"SOFTWARE\RALBENEX", "NumeroClient", codeClient, Registry64Helper.RegistrySearch.All);
                }
            }
            catch (Exception ex)
            {
                Log.WriteSync("RALBENEX Authentification", ex);
            }

        }

        #endregion

        #region Code généré par le concepteur

        /// <summary>
        /// Nettoyage des ressources utilisées
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées</param>
        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 700x560 surface with a dark header, the entry panel with the text box
        /// and OK button, a notice whose text comes from the resources, and a footer with Annuler,
        /// which calls Quitter(false).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSaisieCodeClient));
            this.uiLibelleModule = new Label();
            this.uiTitreCodeClient = new Label();
            this.uiCodeClient = new TextBox();
            this.uiValiderCodeClient = new Button();
            this.uiTopPanel = new Panel();
            this.uiLogo = new PictureBox();
            this.uiCopyright = new Label();
            this.uiTitre = new Label();
            this.uiSaisieCodeClientPanel = new Panel();
            this.uiCodeClientTextPanel = new Panel();
            this.uiFooterPanel = new Panel();
            this.uiAnnuler = new Button();
            this.uiInfoTelephone = new Label();
            this.uiTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiLogo)).BeginInit();
            this.uiSaisieCodeClientPanel.SuspendLayout();
            this.uiCodeClientTextPanel.SuspendLayout();
            this.uiFooterPanel.SuspendLayout();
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
            this.uiLibelleModule.Text = "Vérification des licences";
            this.uiLibelleModule.TextAlign = ContentAlignment.TopCenter;
            // 
            // uiTitreCodeClient
            // 
            this.uiTitreCodeClient.AutoSize = true;
            this.uiTitreCodeClient.Font = new Font("Century Gothic", 22F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreCodeClient.ForeColor = Color.Black;
            this.uiTitreCodeClient.Location = new Point(0, 0);
            this.uiTitreCodeClient.Margin = new Padding(0);
            this.uiTitreCodeClient.Name = "uiTitreCodeClient";
            this.uiTitreCodeClient.Size = new Size(169, 25);
            this.uiTitreCodeClient.TabIndex = 4;
            this.uiTitreCodeClient.Text = "Numéro client ";
            // 
            // uiCodeClient
            // 
            this.uiCodeClient.AcceptsReturn = true;
            this.uiCodeClient.BackColor = Color.White;
            this.uiCodeClient.BorderStyle = BorderStyle.None;
            this.uiCodeClient.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiCodeClient.ForeColor = Color.Black;
            this.uiCodeClient.Location = new Point(9, 4);
            this.uiCodeClient.Margin = new Padding(0);
            this.uiCodeClient.MaxLength = 8;
            this.uiCodeClient.Name = "uiCodeClient";
            this.uiCodeClient.Size = new Size(102, 23);
            this.uiCodeClient.TabIndex = 1;
            this.uiCodeClient.KeyPress += new KeyPressEventHandler(this.uiCodeClient_KeyPress);
            // 
            // uiValiderCodeClient
            // 
            this.uiValiderCodeClient.BackColor = Color.FromArgb(16, 139, 240);
            this.uiValiderCodeClient.FlatAppearance.BorderSize = 0;
            this.uiValiderCodeClient.FlatStyle = FlatStyle.Flat;
            this.uiValiderCodeClient.Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiValiderCodeClient.ForeColor = Color.White;
            this.uiValiderCodeClient.Location = new Point(130, 34);
            this.uiValiderCodeClient.Margin = new Padding(0);
            this.uiValiderCodeClient.Name = "uiValiderCodeClient";
            this.uiValiderCodeClient.Size = new Size(49, 30);
            this.uiValiderCodeClient.TabIndex = 20;
            this.uiValiderCodeClient.Text = "OK";
            this.uiValiderCodeClient.UseVisualStyleBackColor = false;
            this.uiValiderCodeClient.Click += new EventHandler(this.uiValiderCodeClient_Click);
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
            this.uiLogo.Image = Ralbenex.Common.Authentification.WinUI.Properties.Resources.LOGO_RALBENEX_Informatique_Quadri;
            this.uiLogo.Location = new Point(15, 15);
            this.uiLogo.Name = "uiLogo";
            this.uiLogo.Size = new Size(70, 70);
            this.uiLogo.TabIndex = 18;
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
            this.uiTitre.Text = "RALBENEX Informatique";
            this.uiTitre.TextAlign = ContentAlignment.TopCenter;
            // 
            // uiSaisieCodeClientPanel
            // 
            this.uiSaisieCodeClientPanel.Controls.Add(this.uiCodeClientTextPanel);
            this.uiSaisieCodeClientPanel.Controls.Add(this.uiTitreCodeClient);
            this.uiSaisieCodeClientPanel.Controls.Add(this.uiValiderCodeClient);
            this.uiSaisieCodeClientPanel.Location = new Point(60, 136);
            this.uiSaisieCodeClientPanel.Name = "uiSaisieCodeClientPanel";
            this.uiSaisieCodeClientPanel.Size = new Size(640, 70);
            this.uiSaisieCodeClientPanel.TabIndex = 15;
            // 
            // uiCodeClientTextPanel
            // 
            this.uiCodeClientTextPanel.BackColor = Color.White;
            this.uiCodeClientTextPanel.BorderStyle = BorderStyle.FixedSingle;
            this.uiCodeClientTextPanel.Controls.Add(this.uiCodeClient);
            this.uiCodeClientTextPanel.ForeColor = Color.Black;
            this.uiCodeClientTextPanel.Location = new Point(5, 34);
            this.uiCodeClientTextPanel.Name = "uiCodeClientTextPanel";
            this.uiCodeClientTextPanel.Size = new Size(125, 30);
            this.uiCodeClientTextPanel.TabIndex = 7;
            // 
            // uiFooterPanel
            // 
            this.uiFooterPanel.BackColor = Color.FromArgb(232, 230, 230);
            this.uiFooterPanel.Controls.Add(this.uiAnnuler);
            this.uiFooterPanel.Dock = DockStyle.Bottom;
            this.uiFooterPanel.Location = new Point(0, 510);
            this.uiFooterPanel.Name = "uiFooterPanel";
            this.uiFooterPanel.Size = new Size(700, 50);
            this.uiFooterPanel.TabIndex = 16;
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uiAnnuler.BackColor = Color.FromArgb(96, 95, 104);
            this.uiAnnuler.FlatAppearance.BorderSize = 0;
            this.uiAnnuler.FlatStyle = FlatStyle.Flat;
            this.uiAnnuler.Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiAnnuler.ForeColor = Color.White;
            this.uiAnnuler.Location = new Point(555, 6);
            this.uiAnnuler.Margin = new Padding(0);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new Size(130, 38);
            this.uiAnnuler.TabIndex = 7;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = false;
            this.uiAnnuler.Click += new EventHandler(this.uiAnnuler_Click);
            // 
            // uiInfoTelephone
            // 
            this.uiInfoTelephone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiInfoTelephone.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.uiInfoTelephone.ForeColor = Color.Black;
            this.uiInfoTelephone.Location = new Point(62, 451);
            this.uiInfoTelephone.Name = "uiInfoTelephone";
            this.uiInfoTelephone.Size = new Size(580, 52);
            this.uiInfoTelephone.TabIndex = 17;
            this.uiInfoTelephone.Text = resources.GetString("uiInfoTelephone.Text");
            // 
            // UCSaisieCodeClient
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(252, 250, 250);
            this.Controls.Add(this.uiInfoTelephone);
            this.Controls.Add(this.uiFooterPanel);
            this.Controls.Add(this.uiSaisieCodeClientPanel);
            this.Controls.Add(this.uiTopPanel);
            this.Name = "UCSaisieCodeClient";
            this.Size = new Size(700, 560);
            this.uiTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiLogo)).EndInit();
            this.uiSaisieCodeClientPanel.ResumeLayout(false);
            this.uiSaisieCodeClientPanel.PerformLayout();
            this.uiCodeClientTextPanel.ResumeLayout(false);
            this.uiCodeClientTextPanel.PerformLayout();
            this.uiFooterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
