namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class ChoixPerimetreForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uiListePerimetres = new System.Windows.Forms.ComboBox();
            this.uiTitre = new System.Windows.Forms.Label();
            this.uiOk = new System.Windows.Forms.Button();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uiListePerimetres
            // 
            this.uiListePerimetres.FormattingEnabled = true;
            this.uiListePerimetres.Location = new System.Drawing.Point(75, 51);
            this.uiListePerimetres.Name = "uiListePerimetres";
            this.uiListePerimetres.Size = new System.Drawing.Size(250, 21);
            this.uiListePerimetres.TabIndex = 0;
            // 
            // uiTitre
            // 
            this.uiTitre.AutoSize = true;
            this.uiTitre.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.uiTitre.Location = new System.Drawing.Point(63, 18);
            this.uiTitre.Name = "uiTitre";
            this.uiTitre.Size = new System.Drawing.Size(273, 18);
            this.uiTitre.TabIndex = 2;
            this.uiTitre.Text = "Choisissez le nouveau périmètre";
            // 
            // uiOk
            // 
            this.uiOk.Location = new System.Drawing.Point(102, 93);
            this.uiOk.Name = "uiOk";
            this.uiOk.Size = new System.Drawing.Size(75, 23);
            this.uiOk.TabIndex = 3;
            this.uiOk.Text = "OK";
            this.uiOk.UseVisualStyleBackColor = true;
            this.uiOk.Click += new System.EventHandler(this.uiOk_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Location = new System.Drawing.Point(206, 93);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(75, 23);
            this.uiAnnuler.TabIndex = 4;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // ChoixPerimetreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 130);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiOk);
            this.Controls.Add(this.uiTitre);
            this.Controls.Add(this.uiListePerimetres);
            this.Name = "ChoixPerimetreForm";
            this.Text = "ChoixPerimetreForm";
            this.Load += new System.EventHandler(this.ChoixPerimetreForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox uiListePerimetres;
        private System.Windows.Forms.Label uiTitre;
        private System.Windows.Forms.Button uiOk;
        private System.Windows.Forms.Button uiAnnuler;
    }
}
