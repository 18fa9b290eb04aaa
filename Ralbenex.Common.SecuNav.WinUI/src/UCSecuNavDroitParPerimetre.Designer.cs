namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class UCSecuNavDroitParPerimetre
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
            this.uiBoxDroitsPerimetres = new System.Windows.Forms.GroupBox();
            this.uiDroitsPerimetres = new System.Windows.Forms.DataGridView();
            this.uiOk = new System.Windows.Forms.Button();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.uiBoxDroitsPerimetres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiDroitsPerimetres)).BeginInit();
            this.SuspendLayout();
            // 
            // uiBoxDroitsPerimetres
            // 
            this.uiBoxDroitsPerimetres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBoxDroitsPerimetres.Controls.Add(this.uiDroitsPerimetres);
            this.uiBoxDroitsPerimetres.Location = new System.Drawing.Point(0, 0);
            this.uiBoxDroitsPerimetres.Name = "uiBoxDroitsPerimetres";
            this.uiBoxDroitsPerimetres.Size = new System.Drawing.Size(348, 187);
            this.uiBoxDroitsPerimetres.TabIndex = 25;
            this.uiBoxDroitsPerimetres.TabStop = false;
            this.uiBoxDroitsPerimetres.Text = "Droits par périmètre pour le module :";
            // 
            // uiDroitsPerimetres
            // 
            this.uiDroitsPerimetres.AllowUserToAddRows = false;
            this.uiDroitsPerimetres.AllowUserToDeleteRows = false;
            this.uiDroitsPerimetres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDroitsPerimetres.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uiDroitsPerimetres.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uiDroitsPerimetres.Location = new System.Drawing.Point(22, 29);
            this.uiDroitsPerimetres.Name = "uiDroitsPerimetres";
            this.uiDroitsPerimetres.Size = new System.Drawing.Size(302, 138);
            this.uiDroitsPerimetres.TabIndex = 8;
            // 
            // uiOk
            // 
            this.uiOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOk.Location = new System.Drawing.Point(142, 194);
            this.uiOk.Name = "uiOk";
            this.uiOk.Size = new System.Drawing.Size(87, 27);
            this.uiOk.TabIndex = 26;
            this.uiOk.Text = "Ok";
            this.uiOk.UseVisualStyleBackColor = true;
            this.uiOk.Click += new System.EventHandler(this.uiOk_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.Location = new System.Drawing.Point(237, 194);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(87, 27);
            this.uiAnnuler.TabIndex = 27;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // UCSecuNavDroitParPerimetre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiOk);
            this.Controls.Add(this.uiBoxDroitsPerimetres);
            this.Name = "UCSecuNavDroitParPerimetre";
            this.Size = new System.Drawing.Size(348, 234);
            this.uiBoxDroitsPerimetres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiDroitsPerimetres)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox uiBoxDroitsPerimetres;
        private System.Windows.Forms.DataGridView uiDroitsPerimetres;
        private System.Windows.Forms.Button uiOk;
        private System.Windows.Forms.Button uiAnnuler;
    }
}
