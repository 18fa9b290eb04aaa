using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Janus.Windows.GridEX;
using System.Reflection;
using Ralbenex.Common.WinUI;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Cette liste est destinée a la gestion les groupes et les utilisateurs donnés
	/// </summary>
	public partial class UCSecuNavListeUtilisateursGroupes : UCSecuNavEcranBase
	{

		public UCSecuNavListeUtilisateursGroupes()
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

        #region Gestion des Events
		private void uiRalbenexDataGrid_LoadingRow(object sender, RowLoadEventArgs e)
		{
			try
			{
				// Every row must hold a SecurityItem; a failed cast is reported for that row only,
				// and its cell keeps no icon.
				e.Row.Cells["Nom"].Image = ((SecurityItem)e.Row.DataRow).Icone;
			}
			catch (Exception ex)
			{
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
			}
		}

		public event RowActionEventHandler RowDoubleClick;
		private void uiRalbenexDataGrid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			if (RowDoubleClick != null)
				RowDoubleClick(this, e);
		}

		private void uiRalbenexDataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Re-raises the grid's key previews on this control, so handlers attached to the
			// control also see keys typed in the grid.
			OnPreviewKeyDown(e);
		}

		#endregion

		#region Proprietes publiques
        /// <summary>
        /// Permet de cocher les cases a cocher ?
        /// </summary>
        public bool ShowRowSelector
        {
            get
            {
                return uiRalbenexDataGrid.RootTable.Columns["Nom"].ShowRowSelector;
            }
            set
            {
                uiRalbenexDataGrid.RootTable.Columns["Nom"].ShowRowSelector = value;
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
                    ExceptionHelper.HandleException("SecuNav : Module sécurité", "Erreur lors de l'affectation de la DataSource de la liste des utilisateurs et des groupes", ex);
                }
            }
        }

        /// <summary>
        /// Affichage de la colone type (visible si cochée)
        /// </summary>
        public bool ColTypeVisible
        {
            // Before a root table exists, the column is reported hidden and setting it does
            // nothing.
            get { return (uiRalbenexDataGrid.RootTable != null) && uiRalbenexDataGrid.RootTable.Columns["Type"].Visible; }
            set { if (uiRalbenexDataGrid.RootTable != null) uiRalbenexDataGrid.RootTable.Columns["Type"].Visible = value; }
        }

        public override ContextMenu ContextMenu { get => uiRalbenexDataGrid.ContextMenu; set => uiRalbenexDataGrid.ContextMenu = value; }

        #endregion

        #region Méthodes publiques

        /// <summary>
		/// Retourne la liste des éléments cochés
		/// </summary>
		/// <returns></returns>
        public IEnumerable<object> GetCheckedItems()
		{
			// Stays null when there is no grid or an error occurs before allocation; otherwise
			// there is one entry per checked row, in the same order.
			object[] lstItems = null;
			try
			{
				if (uiRalbenexDataGrid != null)
				{
					// on récupere la liste des lignes cochés
					GridEXRow[] checkedRows = uiRalbenexDataGrid.GetCheckedRows();
					lstItems = new object[checkedRows.Length];
					for (int i = 0; i < checkedRows.Length; i++)
					{
						SecurityItem item = (SecurityItem)checkedRows[i].DataRow;
						// Any type other than UTILISATEUR is taken as a group.
						if (item.Type == SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR)
							lstItems[i] = item.Utilisateur;
						else
							lstItems[i] = item.Groupe;
					}
				}
			}
			catch (Exception ex)
			{
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
			}
			// on retourne la liste
			return lstItems;
		}

		/// <summary>
		/// Methode qui va en fonction de la dataSource définir si on retourne la liste des groupes 
		/// ou bien des utilisateurs qui ont été cochés
		/// </summary>
		/// <returns>La liste des utilisateurs coché à l'intérieur object a caster</returns>
		public List<Utilisateur> ObtientUtilisateursCoches()
		{
			// Created before the try so that an error returns the users collected so far instead
			// of null; group rows are skipped.
			List<Utilisateur> LstUtilisateur = new List<Utilisateur>();
			try
			{
				GridEXRow[] checkedRows = uiRalbenexDataGrid.GetCheckedRows();
				foreach (GridEXRow row in checkedRows)
				{
					SecurityItem item = (SecurityItem)row.DataRow;
					if (item.Type == SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR)
						LstUtilisateur.Add(item.Utilisateur);
				}
			}
			catch (Exception ex)
			{
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
			}
			return LstUtilisateur;
		}

        /// <summary>
        /// Methode qui va en fonction de la dataSource définir si on retourne la liste des groupes 
        /// ou bien des utilisateurs qui ont été cochés
        /// </summary>
        /// <returns>La liste des Groupes coché à l'intérieur object a caster</returns>
        public List<Groupe> ObtientGroupesCochés()
        {
            // Only GROUPE rows are kept; an error returns the groups collected so far.
            List<Groupe> LstUtilisateur = new List<Groupe>();
            try
            {
                GridEXRow[] checkedRows = uiRalbenexDataGrid.GetCheckedRows();
                foreach (GridEXRow row in checkedRows)
                {
					SecurityItem item = (SecurityItem)row.DataRow;
					if (item.Type == SecurityItem.SECURITY_ITEM_TYPE.GROUPE)
						LstUtilisateur.Add(item.Groupe);
				}
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
            return LstUtilisateur;
        }

        internal SecurityItem[] RemoveSelectedItems()
		{
            // Stays null only if the selection count cannot be read, so callers must handle null.
            SecurityItem[] items = null;
            try
            {
                // The selected items are copied out before any removal, since removing from the
                // data list would change the selection being read.
                items = new SecurityItem[uiRalbenexDataGrid.SelectedItems.Count];
                for (int i  = 0; i < items.Length; i++)
                    items[i] = (SecurityItem)uiRalbenexDataGrid.SelectedItems[i].GetRow().DataRow;
                // The data source must be an IList<SecurityItem>; otherwise the cast fails,
                // nothing is removed, and the returned array still lists the selected items.
                var datalist = (System.Collections.Generic.IList<SecurityItem>)uiRalbenexDataGrid.DataSource;
                foreach (var item in items)
                    datalist.Remove(item);
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
            return items;
        }
		#endregion
	}
}
