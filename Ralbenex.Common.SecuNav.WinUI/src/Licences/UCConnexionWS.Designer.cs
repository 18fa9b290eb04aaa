using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
    partial class UCConnexionWS
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConnexionWS));
            this.uiAttente = new System.Windows.Forms.PictureBox();
            this.uiLibelleModule = new System.Windows.Forms.Label();
            this.uiTopPanel = new System.Windows.Forms.Panel();
            this.uiCopyright = new System.Windows.Forms.Label();
            this.uiTitre = new System.Windows.Forms.Label();
            this.uiFooterPanel = new System.Windows.Forms.Panel();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.uiEnregistrer = new System.Windows.Forms.Button();
            this.uiMessage = new System.Windows.Forms.Label();
            this.uiMessageAttente = new System.Windows.Forms.Label();
            this.uiAttentePanel = new System.Windows.Forms.Panel();
            this.uiProxyPanel = new System.Windows.Forms.Panel();
            this.uiTitreMessageProxy = new System.Windows.Forms.Label();
            this.uiTitrePwdProxy = new System.Windows.Forms.Label();
            this.uiTitreLoginProxy = new System.Windows.Forms.Label();
            this.uiLoginProxyPanel = new System.Windows.Forms.Panel();
            this.uiLoginProxy = new System.Windows.Forms.TextBox();
            this.uiPwdProxyPanel = new System.Windows.Forms.Panel();
            this.uiPwdProxy = new System.Windows.Forms.TextBox();
            this.uiLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiAttente)).BeginInit();
            this.uiTopPanel.SuspendLayout();
            this.uiFooterPanel.SuspendLayout();
            this.uiAttentePanel.SuspendLayout();
            this.uiProxyPanel.SuspendLayout();
            this.uiLoginProxyPanel.SuspendLayout();
            this.uiPwdProxyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // uiAttente
            // 
            this.uiAttente.Image = ((System.Drawing.Image)(resources.GetObject("uiAttente.Image")));
            this.uiAttente.Location = new System.Drawing.Point(307, 135);
            this.uiAttente.Name = "uiAttente";
            this.uiAttente.Size = new System.Drawing.Size(72, 72);
            this.uiAttente.TabIndex = 6;
            this.uiAttente.TabStop = false;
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
            // uiFooterPanel
            // 
            this.uiFooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.uiFooterPanel.Controls.Add(this.uiAnnuler);
            this.uiFooterPanel.Controls.Add(this.uiEnregistrer);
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
            this.uiAnnuler.TabIndex = 4;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = false;
            this.uiAnnuler.Visible = false;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // uiEnregistrer
            // 
            this.uiEnregistrer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiEnregistrer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(139)))), ((int)(((byte)(240)))));
            this.uiEnregistrer.FlatAppearance.BorderSize = 0;
            this.uiEnregistrer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiEnregistrer.Font = new System.Drawing.Font("Century Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiEnregistrer.ForeColor = System.Drawing.Color.White;
            this.uiEnregistrer.Location = new System.Drawing.Point(555, 6);
            this.uiEnregistrer.Margin = new System.Windows.Forms.Padding(0);
            this.uiEnregistrer.Name = "uiEnregistrer";
            this.uiEnregistrer.Size = new System.Drawing.Size(130, 38);
            this.uiEnregistrer.TabIndex = 3;
            this.uiEnregistrer.Text = "Enregistrer";
            this.uiEnregistrer.UseVisualStyleBackColor = false;
            this.uiEnregistrer.Visible = false;
            this.uiEnregistrer.Click += new System.EventHandler(this.uiEnregistrer_Click);
            // 
            // uiMessage
            // 
            this.uiMessage.Font = new System.Drawing.Font("Century Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiMessage.ForeColor = System.Drawing.Color.Black;
            this.uiMessage.Location = new System.Drawing.Point(0, 85);
            this.uiMessage.Name = "uiMessage";
            this.uiMessage.Size = new System.Drawing.Size(700, 19);
            this.uiMessage.TabIndex = 17;
            this.uiMessage.Text = "Vérification de la connexion internet en cours...";
            this.uiMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiMessageAttente
            // 
            this.uiMessageAttente.Font = new System.Drawing.Font("Century Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiMessageAttente.ForeColor = System.Drawing.Color.Black;
            this.uiMessageAttente.Location = new System.Drawing.Point(0, 226);
            this.uiMessageAttente.Name = "uiMessageAttente";
            this.uiMessageAttente.Size = new System.Drawing.Size(700, 19);
            this.uiMessageAttente.TabIndex = 19;
            this.uiMessageAttente.Text = "Merci de patienter, cela ne prendra que quelques secondes.";
            this.uiMessageAttente.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiAttentePanel
            // 
            this.uiAttentePanel.Controls.Add(this.uiMessage);
            this.uiAttentePanel.Controls.Add(this.uiMessageAttente);
            this.uiAttentePanel.Controls.Add(this.uiAttente);
            this.uiAttentePanel.Location = new System.Drawing.Point(0, 106);
            this.uiAttentePanel.Name = "uiAttentePanel";
            this.uiAttentePanel.Size = new System.Drawing.Size(700, 398);
            this.uiAttentePanel.TabIndex = 20;
            // 
            // uiProxyPanel
            // 
            this.uiProxyPanel.Controls.Add(this.uiTitreMessageProxy);
            this.uiProxyPanel.Controls.Add(this.uiTitrePwdProxy);
            this.uiProxyPanel.Controls.Add(this.uiTitreLoginProxy);
            this.uiProxyPanel.Controls.Add(this.uiLoginProxyPanel);
            this.uiProxyPanel.Controls.Add(this.uiPwdProxyPanel);
            this.uiProxyPanel.Location = new System.Drawing.Point(0, 106);
            this.uiProxyPanel.Name = "uiProxyPanel";
            this.uiProxyPanel.Size = new System.Drawing.Size(700, 398);
            this.uiProxyPanel.TabIndex = 20;
            this.uiProxyPanel.Visible = false;
            // 
            // uiTitreMessageProxy
            // 
            this.uiTitreMessageProxy.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreMessageProxy.ForeColor = System.Drawing.Color.Black;
            this.uiTitreMessageProxy.Location = new System.Drawing.Point(38, 55);
            this.uiTitreMessageProxy.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreMessageProxy.Name = "uiTitreMessageProxy";
            this.uiTitreMessageProxy.Size = new System.Drawing.Size(624, 90);
            this.uiTitreMessageProxy.TabIndex = 16;
            this.uiTitreMessageProxy.Text = "Un proxy internet est paramétré sur votre poste pour se connecter à internet. Mer" +
                "ci d\'indiquer vos identifiants proxy pour pouvoir récupérer votre licence depuis" +
                " le serveur RALBENEX Informatique.";
            // 
            // uiTitrePwdProxy
            // 
            this.uiTitrePwdProxy.AutoSize = true;
            this.uiTitrePwdProxy.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitrePwdProxy.ForeColor = System.Drawing.Color.Black;
            this.uiTitrePwdProxy.Location = new System.Drawing.Point(38, 250);
            this.uiTitrePwdProxy.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitrePwdProxy.Name = "uiTitrePwdProxy";
            this.uiTitrePwdProxy.Size = new System.Drawing.Size(130, 21);
            this.uiTitrePwdProxy.TabIndex = 18;
            this.uiTitrePwdProxy.Text = "Mot de passe";
            // 
            // uiTitreLoginProxy
            // 
            this.uiTitreLoginProxy.AutoSize = true;
            this.uiTitreLoginProxy.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiTitreLoginProxy.ForeColor = System.Drawing.Color.Black;
            this.uiTitreLoginProxy.Location = new System.Drawing.Point(38, 169);
            this.uiTitreLoginProxy.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitreLoginProxy.Name = "uiTitreLoginProxy";
            this.uiTitreLoginProxy.Size = new System.Drawing.Size(154, 21);
            this.uiTitreLoginProxy.TabIndex = 15;
            this.uiTitreLoginProxy.Text = "Nom d\'utilisateur";
            // 
            // uiLoginProxyPanel
            // 
            this.uiLoginProxyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLoginProxyPanel.BackColor = System.Drawing.Color.White;
            this.uiLoginProxyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLoginProxyPanel.Controls.Add(this.uiLoginProxy);
            this.uiLoginProxyPanel.ForeColor = System.Drawing.Color.Black;
            this.uiLoginProxyPanel.Location = new System.Drawing.Point(42, 198);
            this.uiLoginProxyPanel.Name = "uiLoginProxyPanel";
            this.uiLoginProxyPanel.Size = new System.Drawing.Size(620, 30);
            this.uiLoginProxyPanel.TabIndex = 14;
            // 
            // uiLoginProxy
            // 
            this.uiLoginProxy.AcceptsReturn = true;
            this.uiLoginProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLoginProxy.BackColor = System.Drawing.Color.White;
            this.uiLoginProxy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiLoginProxy.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiLoginProxy.ForeColor = System.Drawing.Color.Black;
            this.uiLoginProxy.Location = new System.Drawing.Point(9, 4);
            this.uiLoginProxy.Margin = new System.Windows.Forms.Padding(0);
            this.uiLoginProxy.MaxLength = 0;
            this.uiLoginProxy.Name = "uiLoginProxy";
            this.uiLoginProxy.Size = new System.Drawing.Size(596, 23);
            this.uiLoginProxy.TabIndex = 1;
            // 
            // uiPwdProxyPanel
            // 
            this.uiPwdProxyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPwdProxyPanel.BackColor = System.Drawing.Color.White;
            this.uiPwdProxyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPwdProxyPanel.Controls.Add(this.uiPwdProxy);
            this.uiPwdProxyPanel.ForeColor = System.Drawing.Color.Black;
            this.uiPwdProxyPanel.Location = new System.Drawing.Point(42, 277);
            this.uiPwdProxyPanel.Name = "uiPwdProxyPanel";
            this.uiPwdProxyPanel.Size = new System.Drawing.Size(620, 30);
            this.uiPwdProxyPanel.TabIndex = 17;
            // 
            // uiPwdProxy
            // 
            this.uiPwdProxy.AcceptsReturn = true;
            this.uiPwdProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPwdProxy.BackColor = System.Drawing.Color.White;
            this.uiPwdProxy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiPwdProxy.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uiPwdProxy.ForeColor = System.Drawing.Color.Black;
            this.uiPwdProxy.Location = new System.Drawing.Point(9, 4);
            this.uiPwdProxy.Margin = new System.Windows.Forms.Padding(0);
            this.uiPwdProxy.MaxLength = 0;
            this.uiPwdProxy.Name = "uiPwdProxy";
            this.uiPwdProxy.PasswordChar = '*';
            this.uiPwdProxy.Size = new System.Drawing.Size(596, 23);
            this.uiPwdProxy.TabIndex = 2;
            // 
            // uiLogo
            // 
            this.uiLogo.Image = global::Ralbenex.Common.SecuNav.WinUI.Properties.Resources.LOGO_RALBENEX_Informatique_Quadri;
            this.uiLogo.Location = new System.Drawing.Point(15, 15);
            this.uiLogo.Name = "uiLogo";
            this.uiLogo.Size = new System.Drawing.Size(70, 70);
            this.uiLogo.TabIndex = 10;
            this.uiLogo.TabStop = false;
            // 
            // UCConnexionWS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.uiProxyPanel);
            this.Controls.Add(this.uiAttentePanel);
            this.Controls.Add(this.uiFooterPanel);
            this.Controls.Add(this.uiTopPanel);
            this.Name = "UCConnexionWS";
            this.Size = new System.Drawing.Size(700, 560);
            ((System.ComponentModel.ISupportInitialize)(this.uiAttente)).EndInit();
            this.uiTopPanel.ResumeLayout(false);
            this.uiFooterPanel.ResumeLayout(false);
            this.uiAttentePanel.ResumeLayout(false);
            this.uiProxyPanel.ResumeLayout(false);
            this.uiProxyPanel.PerformLayout();
            this.uiLoginProxyPanel.ResumeLayout(false);
            this.uiLoginProxyPanel.PerformLayout();
            this.uiPwdProxyPanel.ResumeLayout(false);
            this.uiPwdProxyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiLogo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private PictureBox uiAttente;
        private Label uiLibelleModule;
        private Panel uiTopPanel;
        private Label uiCopyright;
        private Label uiTitre;
        private PictureBox uiLogo;
        private Panel uiFooterPanel;
        private Label uiMessage;
        private Label uiMessageAttente;
        private Panel uiAttentePanel;
        private Panel uiProxyPanel;
        private Label uiTitreMessageProxy;
        private Panel uiPwdProxyPanel;
        private TextBox uiPwdProxy;
        private Label uiTitrePwdProxy;
        private Panel uiLoginProxyPanel;
        private TextBox uiLoginProxy;
        private Label uiTitreLoginProxy;
        private Button uiAnnuler;
        private Button uiEnregistrer;
    }
}
