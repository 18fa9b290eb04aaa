/*
 * Shows a small dialog filled entirely by a UCSaisieMenu control. It takes an optional title for
 * the control's Text and an optional initial value. ParametreSaisi passes reads and writes
 * straight through to the control. On Load, the control's OK and cancel events are wired to set
 * DialogResult, which closes the form when it is shown with ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Description résumée de SaisieForm.
	/// </summary>
	internal class SaisieForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private UCSaisieMenu ucSaisieMenu;

		public SaisieForm()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

        /// <summary>
        /// The title goes into the user control's Text, not the form's caption.
        /// </summary>
        public SaisieForm(string titre)
        {
            InitializeComponent();
            this.ucSaisieMenu.Text = titre;
        }

        /// <summary>
        /// Sets the initial value that the user can edit, which ParametreSaisi reads back
        /// afterwards.
        /// </summary>
        public SaisieForm(string titre, string saisie)
        {
            InitializeComponent();
            this.ucSaisieMenu.Text = titre;
            this.ucSaisieMenu.ParametreSaisi = saisie;
        }

        public string ParametreSaisi
        {
            get { return ucSaisieMenu.ParametreSaisi;}
            set { ucSaisieMenu.ParametreSaisi = value;}
        }

        private void SaisieForm_Load(object sender, EventArgs e)
        {
            // The subscriptions are made at Load, so the constructors only configure values.
            this.ucSaisieMenu.SaisieMenuOk += new EventHandler(ucSaisieMenu_SaisieMenuOk);
            this.ucSaisieMenu.SaisieMenuAnnuler += new EventHandler(ucSaisieMenu_SaisieMenuAnnuler);
            this.ucSaisieMenu.SetAcceptCancelButtons();
        }

        void ucSaisieMenu_SaisieMenuAnnuler(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.Cancel;
           
        }

        void ucSaisieMenu_SaisieMenuOk(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only when disposing explicitly.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
	}
}
