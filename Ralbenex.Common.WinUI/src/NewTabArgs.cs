using System;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// EventArgs de l'addition d'un onglet.
	/// </summary>
	public class NewTabArgs : EventArgs
	{
		/// <summary>
		/// All fields start unset (null, or false for Cancel); the constructor assigns nothing, so
		/// the raiser must fill them.
		/// </summary>
		private string _titre;
		private TabPage _tabPage;
		private System.Drawing.Image _icone;
		/// <summary>
		/// Defaults to false, so the tab is added unless a handler sets it.
		/// </summary>
		private bool _cancel;

		/// <summary>
		/// Initialise une nouvelle instance de le classe NewTabArgs.
		/// </summary>
		public NewTabArgs()
		{
		}

		/// <summary>
		/// La nom de l'onglet à ajouter.
		/// </summary>
		public string Titre
		{
			get { return _titre; }
			set { _titre = value; }
		}

		/// <summary>
		/// L'onglet à ajouter.
		/// </summary>
		public TabPage TabPage
		{
			get { return _tabPage; }
			set { _tabPage = value; }
		}

		/// <summary>
		/// L'icône de l'onglet.
		/// </summary>
		public System.Drawing.Image Icone
		{
			get { return _icone; }
			set { _icone = value; }
		}

		/// <summary>
		/// Annuler ou non l'addition de l'onglet.
		/// </summary>
		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}
	}
}
