namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class UCSecuNavModifUtilisateurMinimum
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
            this.lblNomUtilisateur = new System.Windows.Forms.Label();
            this.tbNomUtilisateur = new System.Windows.Forms.TextBox();
            this.utilisateurBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbMotDePasse = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNomAffiché = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.utilisateurBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNomUtilisateur
            // 
            this.lblNomUtilisateur.AutoSize = true;
            this.lblNomUtilisateur.Location = new System.Drawing.Point(4, 10);
            this.lblNomUtilisateur.Name = "lblNomUtilisateur";
            this.lblNomUtilisateur.Size = new System.Drawing.Size(94, 13);
            this.lblNomUtilisateur.TabIndex = 8;
            this.lblNomUtilisateur.Text = "Nom d'utilisateur* :";
            // 
            // tbNomUtilisateur
            // 
            this.tbNomUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNomUtilisateur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "Login", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbNomUtilisateur.Location = new System.Drawing.Point(108, 7);
            this.tbNomUtilisateur.Name = "tbNomUtilisateur";
            this.tbNomUtilisateur.Size = new System.Drawing.Size(302, 20);
            this.tbNomUtilisateur.TabIndex = 0;
            // 
            // utilisateurBindingSource
            // 
            this.utilisateurBindingSource.DataSource = typeof(Ralbenex.Common.SecuNav.Utilisateur);
            // 
            // tbMotDePasse
            // 
            this.tbMotDePasse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMotDePasse.Location = new System.Drawing.Point(108, 33);
            this.tbMotDePasse.Name = "tbMotDePasse";
            this.tbMotDePasse.Size = new System.Drawing.Size(302, 20);
            this.tbMotDePasse.TabIndex = 1;
            this.tbMotDePasse.UseSystemPasswordChar = true;
            this.tbMotDePasse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMotDePasse_KeyPress);
            this.tbMotDePasse.TextChanged += new System.EventHandler(this.tbMotDePasse_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Mot de passe :";
            // 
            // tbNomAffiché
            // 
            this.tbNomAffiché.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNomAffiché.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.utilisateurBindingSource, "NomAffiche", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbNomAffiché.Location = new System.Drawing.Point(108, 59);
            this.tbNomAffiché.Name = "tbNomAffiché";
            this.tbNomAffiché.Size = new System.Drawing.Size(302, 20);
            this.tbNomAffiché.TabIndex = 4;
            this.tbNomAffiché.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNomAffiché_KeyPress);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Nom affiché* :";
            // 
            // groupesBindingSource
            // 
            this.groupesBindingSource.DataMember = "Groupes";
            this.groupesBindingSource.DataSource = this.utilisateurBindingSource;
            // 
            // UCSecuNavModifUtilisateurMinimum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbNomAffiché);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMotDePasse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNomUtilisateur);
            this.Controls.Add(this.lblNomUtilisateur);
            this.MinimumSize = new System.Drawing.Size(182, 60);
            this.Name = "SecuNavModifUtilisateurMinimum";
            this.Size = new System.Drawing.Size(419, 86);
            ((System.ComponentModel.ISupportInitialize)(this.utilisateurBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblNomUtilisateur;
        private System.Windows.Forms.TextBox tbNomUtilisateur;
        private System.Windows.Forms.TextBox tbMotDePasse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNomAffiché;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource utilisateurBindingSource;
        private System.Windows.Forms.BindingSource groupesBindingSource;
    }
}
