using System;
namespace Ralbenex.Common.SecuNav.WinUI
{
	partial class SecuNavSaisieForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.ucSaisieMenu = new Ralbenex.Common.SecuNav.WinUI.UCSaisieMenu();
            this.SuspendLayout();
            // 
            // ucSaisieMenu
            // 
            this.ucSaisieMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSaisieMenu.Location = new System.Drawing.Point(0, 0);
            this.ucSaisieMenu.Name = "ucSaisieMenu";
            this.ucSaisieMenu.ParametreSaisi = "";
            this.ucSaisieMenu.Size = new System.Drawing.Size(444, 107);
            this.ucSaisieMenu.TabIndex = 0;
            // 
            // SaisieForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 107);
            this.Controls.Add(this.ucSaisieMenu);
            this.Name = "SaisieForm";
            this.Text = "SaisieForm";
            this.Load += new System.EventHandler(this.SaisieForm_Load);
            this.ResumeLayout(false);

		}

		#endregion
        private UCSaisieMenu ucSaisieMenu;
    }
}
