namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class SecuNavSelUtilisateurParPerimetre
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuNavSelUtilisateurParPerimetre));
            Janus.Windows.GridEX.GridEXLayout uiListeUtilisateur_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiListePerimetres_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.uiOK = new System.Windows.Forms.Button();
            this.uiUtilisateurs = new System.Windows.Forms.Label();
            this.uiPerimetres = new System.Windows.Forms.Label();
            this.uiListeUtilisateur = new Ralbenex.Common.WinUI.RalbenexDataGridEX();
            this.uiListePerimetres = new Ralbenex.Common.WinUI.RalbenexDataGridEX();
            ((System.ComponentModel.ISupportInitialize)(this.uiListeUtilisateur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiListePerimetres)).BeginInit();
            this.SuspendLayout();
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiAnnuler.Location = new System.Drawing.Point(406, 254);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(87, 27);
            this.uiAnnuler.TabIndex = 10;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // uiOK
            // 
            this.uiOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOK.Location = new System.Drawing.Point(312, 254);
            this.uiOK.Name = "uiOK";
            this.uiOK.Size = new System.Drawing.Size(87, 27);
            this.uiOK.TabIndex = 9;
            this.uiOK.Text = "OK";
            this.uiOK.UseVisualStyleBackColor = true;
            this.uiOK.Click += new System.EventHandler(this.uiOK_Click);
            // 
            // uiUtilisateurs
            // 
            this.uiUtilisateurs.AutoSize = true;
            this.uiUtilisateurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiUtilisateurs.Location = new System.Drawing.Point(12, 12);
            this.uiUtilisateurs.Name = "uiUtilisateurs";
            this.uiUtilisateurs.Size = new System.Drawing.Size(122, 13);
            this.uiUtilisateurs.TabIndex = 13;
            this.uiUtilisateurs.Text = "Choisir un utilisateur";
            // 
            // uiPerimetres
            // 
            this.uiPerimetres.AutoSize = true;
            this.uiPerimetres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPerimetres.Location = new System.Drawing.Point(255, 12);
            this.uiPerimetres.Name = "uiPerimetres";
            this.uiPerimetres.Size = new System.Drawing.Size(187, 13);
            this.uiPerimetres.TabIndex = 14;
            this.uiPerimetres.Text = "Cocher un ou plusieur périmètre";
            // 
            // uiListeUtilisateur
            // 
            this.uiListeUtilisateur.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiListeUtilisateur.BuiltInTextsData = resources.GetString("uiListeUtilisateur.BuiltInTextsData");
            uiListeUtilisateur_DesignTimeLayout.LayoutString = resources.GetString("uiListeUtilisateur_DesignTimeLayout.LayoutString");
            this.uiListeUtilisateur.DesignTimeLayout = uiListeUtilisateur_DesignTimeLayout;
            this.uiListeUtilisateur.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.uiListeUtilisateur.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.uiListeUtilisateur.GroupByBoxVisible = false;
            this.uiListeUtilisateur.Location = new System.Drawing.Point(12, 40);
            this.uiListeUtilisateur.Name = "uiListeUtilisateur";
            this.uiListeUtilisateur.Size = new System.Drawing.Size(227, 199);
            this.uiListeUtilisateur.TabIndex = 11;
            this.uiListeUtilisateur.SelectionChanged += new System.EventHandler(this.uiListeUtilisateur_SelectionChanged);
            // 
            // uiListePerimetres
            // 
            this.uiListePerimetres.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiListePerimetres.BuiltInTextsData = resources.GetString("uiListePerimetres.BuiltInTextsData");
            uiListePerimetres_DesignTimeLayout.LayoutString = resources.GetString("uiListePerimetres_DesignTimeLayout.LayoutString");
            this.uiListePerimetres.DesignTimeLayout = uiListePerimetres_DesignTimeLayout;
            this.uiListePerimetres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiListePerimetres.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.uiListePerimetres.GroupByBoxVisible = false;
            this.uiListePerimetres.Location = new System.Drawing.Point(258, 40);
            this.uiListePerimetres.Name = "uiListePerimetres";
            this.uiListePerimetres.Size = new System.Drawing.Size(235, 199);
            this.uiListePerimetres.TabIndex = 12;
            this.uiListePerimetres.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this.uiListePerimetres_RowCheckStateChanged);
            // 
            // SecuNavSelUtilisateurParPerimetre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 291);
            this.Controls.Add(this.uiPerimetres);
            this.Controls.Add(this.uiUtilisateurs);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiListePerimetres);
            this.Controls.Add(this.uiListeUtilisateur);
            this.Controls.Add(this.uiOK);
            this.Name = "SecuNavSelUtilisateurParPerimetre";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attribution du droit";
            this.SizeChanged += new System.EventHandler(this.SecuNavSelUtilisateurParPerimetre_SizeChanged);
            this.Load += new System.EventHandler(this.SecuNavSelUtilisateurParPerimetre_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiListeUtilisateur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiListePerimetres)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button uiAnnuler;
        public System.Windows.Forms.Button uiOK;
        private Ralbenex.Common.WinUI.RalbenexDataGridEX uiListeUtilisateur;
        private Ralbenex.Common.WinUI.RalbenexDataGridEX uiListePerimetres;
        private System.Windows.Forms.Label uiUtilisateurs;
        private System.Windows.Forms.Label uiPerimetres;
    }
}
