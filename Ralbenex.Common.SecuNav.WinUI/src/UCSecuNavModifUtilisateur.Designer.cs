namespace Ralbenex.Common.SecuNav.WinUI
{
  partial class UCSecuNavModifUtilisateur
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lblTitre = new System.Windows.Forms.Label();
      this.lblNomUtilisateur = new System.Windows.Forms.Label();
      this.tbNomUtilisateur = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.utilisateurBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tbMotDePasse = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tbPrenom = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbNom = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.tbNomAffiché = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.tbDescription = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBox1 = new Ralbenex.Common.WinUI.RalbenexPanel(this.components);
      this.btnSupprimer = new System.Windows.Forms.Button();
      this.btnAjouter = new System.Windows.Forms.Button();
      this.lbGroupes = new System.Windows.Forms.ListBox();
      this.groupesBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.btnAnnuler = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.uiCpteDésactivé = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new Ralbenex.Common.WinUI.RalbenexPanel(this.components);
      this.uiSupprimerDroit = new System.Windows.Forms.Button();
      this.uiAjouterDroit = new System.Windows.Forms.Button();
      this.uiDroits = new System.Windows.Forms.ListBox();
      this.textBox1 = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.uiDateNaissance = new System.Windows.Forms.Label();
      this.uiLoginAD = new Ralbenex.Common.WinUI.RalbenexTextBox();
      this.uiLoginAdLabel = new System.Windows.Forms.Label();
      this.uiRechercherCompteAD = new System.Windows.Forms.Button();
      this.uiSupprimerCompteAD = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.utilisateurBindingSource)).BeginInit();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupesBindingSource)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitre
      // 
      this.lblTitre.AutoSize = true;
      this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitre.Location = new System.Drawing.Point(3, 0);
      this.lblTitre.Name = "lblTitre";
      this.lblTitre.Size = new System.Drawing.Size(171, 24);
      this.lblTitre.TabIndex = 7;
      this.lblTitre.Text = "Nouvel utilisateur";
      // 
      // lblNomUtilisateur
      // 
      this.lblNomUtilisateur.AutoSize = true;
      this.lblNomUtilisateur.Location = new System.Drawing.Point(4, 62);
      this.lblNomUtilisateur.Name = "lblNomUtilisateur";
      this.lblNomUtilisateur.Size = new System.Drawing.Size(104, 15);
      this.lblNomUtilisateur.TabIndex = 8;
      this.lblNomUtilisateur.Text = "Nom d'utilisateur*";
      // 
      // tbNomUtilisateur
      // 
      this.tbNomUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNomUtilisateur.AutoCompleteMinWidth = 0;
      this.tbNomUtilisateur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "Login", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbNomUtilisateur.Location = new System.Drawing.Point(125, 58);
      this.tbNomUtilisateur.Name = "tbNomUtilisateur";
      this.tbNomUtilisateur.Size = new System.Drawing.Size(384, 23);
      this.tbNomUtilisateur.TabIndex = 0;
      // 
      // utilisateurBindingSource
      // 
      this.utilisateurBindingSource.DataSource = typeof(Ralbenex.Common.SecuNav.Utilisateur);
      // 
      // tbMotDePasse
      // 
      this.tbMotDePasse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbMotDePasse.AutoCompleteMinWidth = 0;
      this.tbMotDePasse.Location = new System.Drawing.Point(125, 88);
      this.tbMotDePasse.Name = "tbMotDePasse";
      this.tbMotDePasse.PasswordChar = '*';
      this.tbMotDePasse.Size = new System.Drawing.Size(384, 23);
      this.tbMotDePasse.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(4, 92);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(77, 15);
      this.label1.TabIndex = 10;
      this.label1.Text = "Mot de passe";
      // 
      // tbPrenom
      // 
      this.tbPrenom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbPrenom.AutoCompleteMinWidth = 0;
      this.tbPrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "Prenom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbPrenom.Location = new System.Drawing.Point(125, 129);
      this.tbPrenom.Name = "tbPrenom";
      this.tbPrenom.Size = new System.Drawing.Size(384, 23);
      this.tbPrenom.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(4, 132);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(49, 15);
      this.label2.TabIndex = 12;
      this.label2.Text = "Prénom";
      // 
      // tbNom
      // 
      this.tbNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNom.AutoCompleteMinWidth = 0;
      this.tbNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "Nom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbNom.Location = new System.Drawing.Point(125, 159);
      this.tbNom.Name = "tbNom";
      this.tbNom.Size = new System.Drawing.Size(384, 23);
      this.tbNom.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(4, 162);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(34, 15);
      this.label3.TabIndex = 14;
      this.label3.Text = "Nom";
      // 
      // tbNomAffiché
      // 
      this.tbNomAffiché.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNomAffiché.AutoCompleteMinWidth = 0;
      this.tbNomAffiché.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "NomAffiche", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbNomAffiché.Location = new System.Drawing.Point(125, 189);
      this.tbNomAffiché.Name = "tbNomAffiché";
      this.tbNomAffiché.Size = new System.Drawing.Size(384, 23);
      this.tbNomAffiché.TabIndex = 4;
      this.tbNomAffiché.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNomAffiché_KeyPress);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(4, 192);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(78, 15);
      this.label4.TabIndex = 16;
      this.label4.Text = "Nom affiché*";
      // 
      // tbDescription
      // 
      this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbDescription.AutoCompleteMinWidth = 0;
      this.tbDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "Description", true));
      this.tbDescription.Location = new System.Drawing.Point(125, 249);
      this.tbDescription.Multiline = true;
      this.tbDescription.Name = "tbDescription";
      this.tbDescription.Size = new System.Drawing.Size(384, 45);
      this.tbDescription.TabIndex = 5;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(4, 252);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(67, 15);
      this.label5.TabIndex = 18;
      this.label5.Text = "Description";
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.btnSupprimer);
      this.groupBox1.Controls.Add(this.btnAjouter);
      this.groupBox1.Controls.Add(this.lbGroupes);
      this.groupBox1.Location = new System.Drawing.Point(7, 373);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(502, 171);
      this.groupBox1.TabIndex = 22;
      this.groupBox1.Text = "Appartient aux groupes";
      // 
      // btnSupprimer
      // 
      this.btnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSupprimer.Location = new System.Drawing.Point(100, 137);
      this.btnSupprimer.Name = "btnSupprimer";
      this.btnSupprimer.Size = new System.Drawing.Size(87, 27);
      this.btnSupprimer.TabIndex = 8;
      this.btnSupprimer.Text = "Supprimer";
      this.btnSupprimer.UseVisualStyleBackColor = true;
      this.btnSupprimer.Click += new System.EventHandler(this.btnSupprimer_Click);
      // 
      // btnAjouter
      // 
      this.btnAjouter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAjouter.Location = new System.Drawing.Point(6, 137);
      this.btnAjouter.Name = "btnAjouter";
      this.btnAjouter.Size = new System.Drawing.Size(87, 27);
      this.btnAjouter.TabIndex = 7;
      this.btnAjouter.Text = "Ajouter...";
      this.btnAjouter.UseVisualStyleBackColor = true;
      this.btnAjouter.Click += new System.EventHandler(this.btnAjouter_Click);
      // 
      // lbGroupes
      // 
      this.lbGroupes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lbGroupes.DataSource = this.groupesBindingSource;
      this.lbGroupes.FormattingEnabled = true;
      this.lbGroupes.HorizontalScrollbar = true;
      this.lbGroupes.ItemHeight = 15;
      this.lbGroupes.Location = new System.Drawing.Point(7, 22);
      this.lbGroupes.MinimumSize = new System.Drawing.Size(116, 22);
      this.lbGroupes.Name = "lbGroupes";
      this.lbGroupes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.lbGroupes.Size = new System.Drawing.Size(487, 109);
      this.lbGroupes.TabIndex = 6;
      this.lbGroupes.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbGroupes_PreviewKeyDown);
      // 
      // groupesBindingSource
      // 
      this.groupesBindingSource.DataMember = "Groupes";
      this.groupesBindingSource.DataSource = this.utilisateurBindingSource;
      // 
      // btnAnnuler
      // 
      this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnnuler.Location = new System.Drawing.Point(418, 726);
      this.btnAnnuler.Name = "btnAnnuler";
      this.btnAnnuler.Size = new System.Drawing.Size(87, 27);
      this.btnAnnuler.TabIndex = 10;
      this.btnAnnuler.Text = "Annuler";
      this.btnAnnuler.UseVisualStyleBackColor = true;
      this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(324, 726);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(87, 27);
      this.btnOK.TabIndex = 9;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // uiCpteDésactivé
      // 
      this.uiCpteDésactivé.AutoSize = true;
      this.uiCpteDésactivé.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.utilisateurBindingSource, "Desactive", true));
      this.uiCpteDésactivé.Location = new System.Drawing.Point(125, 348);
      this.uiCpteDésactivé.Name = "uiCpteDésactivé";
      this.uiCpteDésactivé.Size = new System.Drawing.Size(152, 19);
      this.uiCpteDésactivé.TabIndex = 23;
      this.uiCpteDésactivé.Text = "Le compte est désactivé";
      this.uiCpteDésactivé.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox2.Controls.Add(this.uiSupprimerDroit);
      this.groupBox2.Controls.Add(this.uiAjouterDroit);
      this.groupBox2.Controls.Add(this.uiDroits);
      this.groupBox2.Location = new System.Drawing.Point(7, 550);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(502, 170);
      this.groupBox2.TabIndex = 24;
      this.groupBox2.Text = "Possède les droits";
      // 
      // uiSupprimerDroit
      // 
      this.uiSupprimerDroit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.uiSupprimerDroit.Location = new System.Drawing.Point(101, 136);
      this.uiSupprimerDroit.Name = "uiSupprimerDroit";
      this.uiSupprimerDroit.Size = new System.Drawing.Size(87, 27);
      this.uiSupprimerDroit.TabIndex = 8;
      this.uiSupprimerDroit.Text = "Supprimer";
      this.uiSupprimerDroit.UseVisualStyleBackColor = true;
      this.uiSupprimerDroit.Click += new System.EventHandler(this.uiSupprimerDroit_Click);
      // 
      // uiAjouterDroit
      // 
      this.uiAjouterDroit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.uiAjouterDroit.Location = new System.Drawing.Point(7, 136);
      this.uiAjouterDroit.Name = "uiAjouterDroit";
      this.uiAjouterDroit.Size = new System.Drawing.Size(87, 27);
      this.uiAjouterDroit.TabIndex = 7;
      this.uiAjouterDroit.Text = "Ajouter...";
      this.uiAjouterDroit.UseVisualStyleBackColor = true;
      this.uiAjouterDroit.Click += new System.EventHandler(this.uiAjouterDroit_Click);
      // 
      // uiDroits
      // 
      this.uiDroits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.uiDroits.FormattingEnabled = true;
      this.uiDroits.ItemHeight = 15;
      this.uiDroits.Location = new System.Drawing.Point(7, 22);
      this.uiDroits.MinimumSize = new System.Drawing.Size(116, 4);
      this.uiDroits.Name = "uiDroits";
      this.uiDroits.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.uiDroits.Size = new System.Drawing.Size(487, 109);
      this.uiDroits.TabIndex = 6;
      this.uiDroits.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uiDroits_PreviewKeyDown);
      // 
      // textBox1
      // 
      this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox1.AutoCompleteMinWidth = 0;
      this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "DateNaissance", true));
      this.textBox1.Location = new System.Drawing.Point(125, 220);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(384, 23);
      this.textBox1.TabIndex = 25;
      // 
      // uiDateNaissance
      // 
      this.uiDateNaissance.AutoSize = true;
      this.uiDateNaissance.Location = new System.Drawing.Point(4, 223);
      this.uiDateNaissance.Name = "uiDateNaissance";
      this.uiDateNaissance.Size = new System.Drawing.Size(101, 15);
      this.uiDateNaissance.TabIndex = 26;
      this.uiDateNaissance.Text = "Date de naissance";
      // 
      // uiLoginAD
      // 
      this.uiLoginAD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.uiLoginAD.AutoCompleteMinWidth = 0;
      this.uiLoginAD.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "LoginAD", true));
      this.uiLoginAD.Enabled = false;
      this.uiLoginAD.Location = new System.Drawing.Point(125, 300);
      this.uiLoginAD.Name = "uiLoginAD";
      this.uiLoginAD.Size = new System.Drawing.Size(270, 23);
      this.uiLoginAD.TabIndex = 25;
      // 
      // uiLoginAdLabel
      // 
      this.uiLoginAdLabel.AutoSize = true;
      this.uiLoginAdLabel.Location = new System.Drawing.Point(4, 303);
      this.uiLoginAdLabel.Name = "uiLoginAdLabel";
      this.uiLoginAdLabel.Size = new System.Drawing.Size(69, 15);
      this.uiLoginAdLabel.TabIndex = 26;
      this.uiLoginAdLabel.Text = "Compte AD";
      // 
      // uiRechercherCompteAD
      // 
      this.uiRechercherCompteAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.uiRechercherCompteAD.Location = new System.Drawing.Point(422, 300);
      this.uiRechercherCompteAD.Name = "uiRechercherCompteAD";
      this.uiRechercherCompteAD.Size = new System.Drawing.Size(87, 27);
      this.uiRechercherCompteAD.TabIndex = 10;
      this.uiRechercherCompteAD.Text = "Rechercher";
      this.uiRechercherCompteAD.UseVisualStyleBackColor = true;
      this.uiRechercherCompteAD.Click += new System.EventHandler(this.uiRechercherCompteAD_Click);
      // 
      // uiSupprimerCompteAD
      // 
      this.uiSupprimerCompteAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.uiSupprimerCompteAD.BackColor = System.Drawing.Color.Transparent;
      this.uiSupprimerCompteAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uiSupprimerCompteAD.ForeColor = System.Drawing.Color.Red;
      this.uiSupprimerCompteAD.Location = new System.Drawing.Point(392, 300);
      this.uiSupprimerCompteAD.Name = "uiSupprimerCompteAD";
      this.uiSupprimerCompteAD.Size = new System.Drawing.Size(21, 23);
      this.uiSupprimerCompteAD.TabIndex = 10;
      this.uiSupprimerCompteAD.Text = "X";
      this.uiSupprimerCompteAD.UseVisualStyleBackColor = false;
      this.uiSupprimerCompteAD.Click += new System.EventHandler(this.uiSupprimerCompteAD_Click);
      // 
      // UCSecuNavModifUtilisateur
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.uiSupprimerCompteAD);
      this.Controls.Add(this.uiLoginAdLabel);
      this.Controls.Add(this.uiDateNaissance);
      this.Controls.Add(this.uiLoginAD);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.uiCpteDésactivé);
      this.Controls.Add(this.uiRechercherCompteAD);
      this.Controls.Add(this.btnAnnuler);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.tbDescription);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.tbNomAffiché);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.tbNom);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.tbPrenom);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbMotDePasse);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tbNomUtilisateur);
      this.Controls.Add(this.lblNomUtilisateur);
      this.Controls.Add(this.lblTitre);
      this.Name = "UCSecuNavModifUtilisateur";
      this.Size = new System.Drawing.Size(517, 777);
      ((System.ComponentModel.ISupportInitialize)(this.utilisateurBindingSource)).EndInit();
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupesBindingSource)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label lblTitre;
    private System.Windows.Forms.Label lblNomUtilisateur;
    private Ralbenex.Common.WinUI.RalbenexTextBox tbNomUtilisateur;
    private Ralbenex.Common.WinUI.RalbenexTextBox tbMotDePasse;
    private System.Windows.Forms.Label label1;
    private Ralbenex.Common.WinUI.RalbenexTextBox tbPrenom;
    private System.Windows.Forms.Label label2;
    private Ralbenex.Common.WinUI.RalbenexTextBox tbNom;
    private System.Windows.Forms.Label label3;
    private Ralbenex.Common.WinUI.RalbenexTextBox tbNomAffiché;
    private System.Windows.Forms.Label label4;
    private Ralbenex.Common.WinUI.RalbenexTextBox tbDescription;
    private System.Windows.Forms.Label label5;
    private Ralbenex.Common.WinUI.RalbenexPanel groupBox1;
    public System.Windows.Forms.Button btnAnnuler;
    public System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.BindingSource utilisateurBindingSource;
    private System.Windows.Forms.ListBox lbGroupes;
    private System.Windows.Forms.Button btnSupprimer;
    private System.Windows.Forms.Button btnAjouter;
    private System.Windows.Forms.CheckBox uiCpteDésactivé;
    private Ralbenex.Common.WinUI.RalbenexPanel groupBox2;
    private System.Windows.Forms.Button uiSupprimerDroit;
    private System.Windows.Forms.Button uiAjouterDroit;
    private System.Windows.Forms.ListBox uiDroits;
    private System.Windows.Forms.BindingSource groupesBindingSource;
    private Ralbenex.Common.WinUI.RalbenexTextBox textBox1;
    private System.Windows.Forms.Label uiDateNaissance;
    private Ralbenex.Common.WinUI.RalbenexTextBox uiLoginAD;
    private System.Windows.Forms.Label uiLoginAdLabel;
    public System.Windows.Forms.Button uiRechercherCompteAD;
    public System.Windows.Forms.Button uiSupprimerCompteAD;
  }
}
