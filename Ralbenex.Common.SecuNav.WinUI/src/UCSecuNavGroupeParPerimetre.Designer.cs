namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class UCSecuNavGroupeParPerimetre
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiBoxGroupesPerimetres = new System.Windows.Forms.GroupBox();
            this.uiGroupesPerimetres = new System.Windows.Forms.DataGridView();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.uiOk = new System.Windows.Forms.Button();
            this.uiBoxGroupesPerimetres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupesPerimetres)).BeginInit();
            this.SuspendLayout();
            // 
            // uiBoxGroupesPerimetres
            // 
            this.uiBoxGroupesPerimetres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBoxGroupesPerimetres.Controls.Add(this.uiGroupesPerimetres);
            this.uiBoxGroupesPerimetres.Location = new System.Drawing.Point(3, 3);
            this.uiBoxGroupesPerimetres.Name = "uiBoxGroupesPerimetres";
            this.uiBoxGroupesPerimetres.Size = new System.Drawing.Size(640, 492);
            this.uiBoxGroupesPerimetres.TabIndex = 26;
            this.uiBoxGroupesPerimetres.TabStop = false;
            this.uiBoxGroupesPerimetres.Text = "Groupes par périmètre";
            // 
            // uiGroupesPerimetres
            // 
            this.uiGroupesPerimetres.AllowUserToAddRows = false;
            this.uiGroupesPerimetres.AllowUserToDeleteRows = false;
            this.uiGroupesPerimetres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupesPerimetres.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uiGroupesPerimetres.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uiGroupesPerimetres.Location = new System.Drawing.Point(22, 37);
            this.uiGroupesPerimetres.Name = "uiGroupesPerimetres";
            this.uiGroupesPerimetres.Size = new System.Drawing.Size(596, 435);
            this.uiGroupesPerimetres.TabIndex = 9;
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.Location = new System.Drawing.Point(534, 502);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(87, 27);
            this.uiAnnuler.TabIndex = 29;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // uiOk
            // 
            this.uiOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOk.Location = new System.Drawing.Point(440, 502);
            this.uiOk.Name = "uiOk";
            this.uiOk.Size = new System.Drawing.Size(87, 27);
            this.uiOk.TabIndex = 28;
            this.uiOk.Text = "Ok";
            this.uiOk.UseVisualStyleBackColor = true;
            this.uiOk.Click += new System.EventHandler(this.uiOk_Click);
            // 
            // UCSecuNavGroupeParPerimetre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiOk);
            this.Controls.Add(this.uiBoxGroupesPerimetres);
            this.Name = "UCSecuNavGroupeParPerimetre";
            this.Size = new System.Drawing.Size(647, 541);
            this.Load += new System.EventHandler(this.UCSecuNavGroupeParPerimetre_Load);
            this.uiBoxGroupesPerimetres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupesPerimetres)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox uiBoxGroupesPerimetres;
        private System.Windows.Forms.DataGridView uiGroupesPerimetres;
        private System.Windows.Forms.Button uiAnnuler;
        private System.Windows.Forms.Button uiOk;
    }
}
