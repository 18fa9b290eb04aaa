using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;
using Janus.Windows.GridEX;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Cette liste a pour but de sélectionner parmi la liste des droits ceux a affecter à un User ou a un Groupe
	/// </summary>
	[ToolboxItem(false)]
	public partial class UCSecuNavListeDroits : UCSecuNavEcranBase
	{
		/// <summary>
		/// contient la liste des droits affecté à l'utilisateur ou au droit que l'on est en train de modifier
		/// </summary>
		private List<Droit> _droits = null;

		public UCSecuNavListeDroits()
		{
			// Initialisation errors are reported instead of thrown, so the control is still built
			// even if the grid setup failed.
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
			}
		}

		#region Proprietes publiques

		/// <summary>
		/// Permet de cocher les cases a cocher ?
		/// </summary>
		public bool ShowRowSelector
		{
			get
			{
				return uiRalbenexDataGrid.RootTable.Columns["ColSel"].ShowRowSelector;
			}
			set
			{
				uiRalbenexDataGrid.RootTable.Columns["ColSel"].ShowRowSelector = value;
			}
		}

		/// <summary>
		/// Source de données de la liste
		/// </summary>
		[DefaultValue("")]
		[Category("Data")]
		[AttributeProvider(typeof(IListSource))]
        [RefreshProperties(RefreshProperties.All)]
        public object DataSource
		{
			get
			{
				return uiRalbenexDataGrid.DataSource;
			}
			set
			{
				try
				{
					uiRalbenexDataGrid.DataSource = value;
					// A new source always starts with nothing selected and, when it has rows, with
					// the first row current.
					uiRalbenexDataGrid.SelectedItems.Clear();
					if (uiRalbenexDataGrid.RowCount > 0)
						uiRalbenexDataGrid.Row = 0;
				}
				catch (Exception ex)
				{
					// The error is reported, not thrown, so the caller carries on with whatever
					// source the grid accepted.
					ExceptionHelper.HandleException("SecuNav : Module sécurité", "Erreur lors de l'affectation de la DataSource de la liste des droits", ex);
				}
			}
		}

		/// <summary>
		/// Affichage de la colone code (visible si cochée)
		/// </summary>
		public bool ColCodeVisible
		{
			get { return uiRalbenexDataGrid.RootTable.Columns["Code"].Visible; }
			set { uiRalbenexDataGrid.RootTable.Columns["Code"].Visible = value; }
		}
		public override ContextMenu ContextMenu { get => uiRalbenexDataGrid.ContextMenu; set => uiRalbenexDataGrid.ContextMenu = value; }
		#endregion

		private void uiRalbenexDataGrid_LoadingRow(object sender, RowLoadEventArgs e)
		{
			// Rows are only ever ticked here, never unticked, and membership uses the list's own
			// equality, not the Id match used in DefinirDroitsCoches.
			try
			{
				// On coche les lignes des droits transmis
				if (_droits != null && _droits.IndexOf(e.Row.DataRow as Droit) > -1)
					e.Row.CheckState = RowCheckState.Checked;
				// on efface l'image
				e.Row.Cells["Libelle"].Image = null;
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Re-raised with this control as sender.
		/// </summary>
		public event RowActionEventHandler RowDoubleClick;
		private void uiRalbenexDataGrid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			if (RowDoubleClick != null)
				RowDoubleClick(this, e);
		}

		private void uiRalbenexDataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			OnPreviewKeyDown(e);
		}

		#region Méthodes publiques

		public override void SabonnerAuxModifications()
		{
		}

		/// <summary>
		/// Retourne la liste des droits qui ont été cochés
		/// </summary>
		/// <returns></returns>
		public List<Droit> ObtenirDroitsCoches()
		{
			// Created before the try so that an error returns the rights read so far, never null;
			// every checked row must hold a Droit.
			List<Droit> lstDroits = new List<Droit>();
			try
			{
				// récupere la liste des lignes qui ont été cochés
				GridEXRow[] rows = uiRalbenexDataGrid.GetCheckedRows();
				foreach (GridEXRow row in rows)
					lstDroits.Add((Droit)row.DataRow);
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
			}
			// on retourne la liste des droits
			return lstDroits;
		}

		public void DefinirDroitsCoches(List<Droit> droitsCoches)
		{
			// Stored before the refetch below, because reloading the rows raises LoadingRow, which
			// ticks each row found in this list.
			_droits = droitsCoches;
			// With a null list nothing is reloaded, so the rows keep their current ticks.
			if (droitsCoches != null)
			{
				uiRalbenexDataGrid.DataSource.GetType();
				uiRalbenexDataGrid.Refetch();
				GridEXRow[] lstRows = uiRalbenexDataGrid.GetRows();
				// Also selects the rows whose Id matches a given right, in addition to the ticks
				// set during loading.
				foreach (Droit droit in droitsCoches)
					foreach (GridEXRow row in lstRows)
						if (((Droit)row.DataRow).Id == droit.Id)
							uiRalbenexDataGrid.SelectedItems.Add(row.Position);
			}
		}

		#endregion
	}
}
