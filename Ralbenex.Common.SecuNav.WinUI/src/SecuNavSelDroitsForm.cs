using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Ralbenex.Common.SecuNav;


namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Description résumée de SecuNavSelDroitsForm.
	/// </summary>
	public partial class SecuNavSelDroitsForm : Form
	{
		/// <summary>
        /// Droits sélectionnés
		/// </summary>
		public event EventHandler<Ralbenex.Common.Events.ItemsEventArgs<object>> DroitsSelected;

		#region Constructeurs

		/// <summary>
		///  Constructeur par défaut.
		/// </summary>
		public SecuNavSelDroitsForm(IList<Droit> droits)
		{
			// Construction errors go to ExceptionHelper rather than propagating, so the form can
			// open without data.
			try
			{
				InitializeComponent();
				uiDroits.DataSource = droits;
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException(
					"SecuNav : Module sécurité",
					System.Reflection.MethodInfo.GetCurrentMethod(),
					ex);
			}
		}

		#endregion

		/// <summary>
		/// Evènement clic bouton OK
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Listeners get the checked rows, not the highlighted selection.
			if (this.DroitsSelected != null)
			{
				this.DroitsSelected(this, new Ralbenex.Common.Events.ItemsEventArgs<object>(this.GetCheckedItems()));
			}
			// No DialogResult is set, so callers read the outcome from DroitsSelected, not from
			// ShowDialog.
			this.Close();
		}

		/// <summary>
		/// Evènement clic bouton Annuler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uiAnnuler_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Renvoi les droits cochés
		/// </summary>
		/// <returns></returns>
		public IEnumerable<object> GetCheckedItems()
		{
			object[] lstDroits = null;
			try
			{
				GridEXRow[] cochees = this.uiDroits.GetCheckedRows();
				lstDroits = new object[cochees.Length];
				for (int i = 0; i < cochees.Length; i++)
				{
					lstDroits[i] = (Droit)cochees[i].DataRow;
				}
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException(
					"SecuNav : Module sécurité",
					System.Reflection.MethodInfo.GetCurrentMethod(),
					ex);
			}
			// Returns null if an exception was handled, and an empty array if nothing is checked.
			return lstDroits;
		}
	}
}
