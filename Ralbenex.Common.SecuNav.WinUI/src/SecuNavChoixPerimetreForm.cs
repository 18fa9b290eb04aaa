using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Permet à un utilisateur de choisir un périmètre dans une liste
	/// </summary>
	public partial class SecuNavChoixPerimetreForm : Form
	{
		private StoredObjectList<Perimetre> _listePerimetre;
		private string _titre;
		private Module _Module;
		private Perimetre _perimetreChoisi;


		public SecuNavChoixPerimetreForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// titreForm becomes the window caption and titreLabel the heading above the list.
		/// </summary>
		public SecuNavChoixPerimetreForm(string titreForm, string titreLabel, StoredObjectList<Perimetre> listePerimetre)
		{
			InitializeComponent();

			this.Text = titreForm;
			uiTitre.Text = titreLabel;
			this._listePerimetre = listePerimetre;
		}

		#region Membres publics
		public string Titre
		{
			get { return _titre; }
			set { _titre = value; }
		}

		public Module Module
		{
			get { return _Module; }
			set { _Module = value; }
		} 

		public Perimetre PerimetreChoisi
		{
		   // Reads the drop-down's current selection rather than the stored field, so after the
		   // dialog closes it returns what the user picked.
		   get { return (Perimetre)uiListePerimetres.SelectedItem; }
           set {
				_perimetreChoisi = value;
				uiListePerimetres.SelectedItem = _perimetreChoisi;
			}
		}
		#endregion

		/// <summary>
		/// Défini pour l'application le bouton par défaut si l'utilisateur presse
		/// la touche [Entrée] et le bouton de fermeture de la form s'il presse la touche [Echap]
		/// </summary>
		private void SetAcceptCancelButtons()
		{
			this.ParentForm.AcceptButton = this.uiOk;
			this.ParentForm.CancelButton = this.uiAnnuler;
		}

		/// <summary>
		/// Chargement initial de la form: tri des périmètres par libellé
		/// et remplissage de la liste
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChoixPerimetreForm_Load(object sender, EventArgs e)
		{
			// Sorted before binding so the drop-down lists entries by Libelle, ascending.
			_listePerimetre.Sort(new PropertyComparer<Perimetre>("Libelle", System.ComponentModel.ListSortDirection.Ascending));
			uiListePerimetres.DataSource = _listePerimetre;
			if (_perimetreChoisi != null)
				uiListePerimetres.SelectedItem = _perimetreChoisi;
		}

		/// <summary>
		/// Validation de la form en cas de clic sur le bouton 'Ok'
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uiOk_Click(object sender, EventArgs e)
		{
			// On a modal dialog, setting DialogResult closes it and ShowDialog returns OK; the
			// caller then reads PerimetreChoisi.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Fermeture de la form en cas de clic sur le bouton 'Annuler'
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uiAnnuler_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
