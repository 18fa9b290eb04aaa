namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class SecuNavSelSecurityItemsForm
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
            this.btnOK = new System.Windows.Forms.Button();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.selSecurityItems = new UCSecuNavSelSecurityItems();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(129, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiAnnuler.Location = new System.Drawing.Point(222, 244);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(87, 27);
            this.uiAnnuler.TabIndex = 2;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // selSecurityItems
            // 
            this.selSecurityItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.selSecurityItems.Groupes = null;
            this.selSecurityItems.Location = new System.Drawing.Point(0, 0);
            this.selSecurityItems.Margin = new System.Windows.Forms.Padding(0);
            this.selSecurityItems.Name = "selSecurityItems";
            this.selSecurityItems.Size = new System.Drawing.Size(424, 228);
            this.selSecurityItems.TabIndex = 0;
            this.selSecurityItems.Utilisateurs = null;
            // 
            // SecuNavSelSecurityItemsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uiAnnuler;
            this.ClientSize = new System.Drawing.Size(424, 280);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.selSecurityItems);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecuNavSelSecurityItemsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sélection de groupes";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button uiAnnuler;
        private UCSecuNavSelSecurityItems selSecurityItems;
    }
}
