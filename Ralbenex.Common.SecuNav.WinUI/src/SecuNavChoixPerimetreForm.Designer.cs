namespace Ralbenex.Common.SecuNav.WinUI
{
	public partial class SecuNavChoixPerimetreForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ComboBox uiListePerimetres;
		private System.Windows.Forms.Label uiTitre;
		private System.Windows.Forms.Button uiOk;
		private System.Windows.Forms.Button uiAnnuler;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Methode de génération du code du windows designer
		/// </summary>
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
			this.uiListePerimetres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.uiListePerimetres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uiListePerimetres.FormattingEnabled = true;
			this.uiListePerimetres.Location = new System.Drawing.Point(12, 39);
			this.uiListePerimetres.Name = "uiListePerimetres";
			this.uiListePerimetres.Size = new System.Drawing.Size(364, 21);
			this.uiListePerimetres.TabIndex = 0;
			// 
			// uiTitre
			// 
			this.uiTitre.AutoSize = true;
			this.uiTitre.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.uiTitre.Location = new System.Drawing.Point(12, 9);
			this.uiTitre.Name = "uiTitre";
			this.uiTitre.Size = new System.Drawing.Size(273, 18);
			this.uiTitre.TabIndex = 2;
			this.uiTitre.Text = "Choisissez le nouveau périmètre";
			// 
			// uiOk
			// 
			this.uiOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uiOk.Location = new System.Drawing.Point(226, 72);
			this.uiOk.Name = "uiOk";
			this.uiOk.Size = new System.Drawing.Size(75, 23);
			this.uiOk.TabIndex = 3;
			this.uiOk.Text = "OK";
			this.uiOk.UseVisualStyleBackColor = true;
			this.uiOk.Click += new System.EventHandler(this.uiOk_Click);
			// 
			// uiAnnuler
			// 
			this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uiAnnuler.Location = new System.Drawing.Point(307, 72);
			this.uiAnnuler.Name = "uiAnnuler";
			this.uiAnnuler.Size = new System.Drawing.Size(75, 23);
			this.uiAnnuler.TabIndex = 4;
			this.uiAnnuler.Text = "Annuler";
			this.uiAnnuler.UseVisualStyleBackColor = true;
			this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
			// 
			// SecuNavChoixPerimetreForm
			// 
			this.AcceptButton = this.uiOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.uiAnnuler;
			this.ClientSize = new System.Drawing.Size(388, 109);
			this.Controls.Add(this.uiAnnuler);
			this.Controls.Add(this.uiOk);
			this.Controls.Add(this.uiTitre);
			this.Controls.Add(this.uiListePerimetres);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SecuNavChoixPerimetreForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ChoixPerimetreForm";
			this.Load += new System.EventHandler(this.ChoixPerimetreForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
