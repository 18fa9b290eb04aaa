/*
 * Lists the rights whose SUR_CONTENU is 0 in a Janus grid, sorted by label and optionally limited
 * to one module, and lets the user edit or delete them. Initialiser reads the "Module" app
 * setting, loads the list and binds it to the grid. The Enter key, a double-click, the Modify
 * button and the Modify menu item all lead to ModifieDroitCourant. That method raises ModifieDroit
 * and then navigates to the "SN-ModifierDroit" screen, passing the right under the key "Droit".
 * When a screen hands parameters back, RecupererParametres puts the returned right into the bound
 * list in place of the one with the same Id.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using System.Reflection;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Events;

namespace Ralbenex.Common.SecuNav.WinUI
{
    #region UCSecuNavAdminDroits
    [ToolboxItem(false)]
    public partial class UCSecuNavAdminDroits : UCSecuNavEcranBase
    {
        #region Variables privées
        /// <summary>
        /// Set to the current row's right each time an edit is requested, just before it is raised
        /// in ModifieDroit and put in the navigation parameters.
        /// </summary>
        private Droit leDroit;
        /// <summary>
        /// The list bound to the grid, replaced on every reload; RecupererParametres searches it,
        /// so it must be loaded before parameters come back.
        /// </summary>
        private StoredObjectList<Droit> _dataSource;
        /// <summary>
        /// Null or empty means no module filter when loading.
        /// </summary>
        private string _idModuleAdministre;
        #endregion

        public UCSecuNavAdminDroits()
        {
            // A failure while building the designer controls is passed to ExceptionHelper instead
            // of being thrown to the code creating the control.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
            }
        }

        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value; }
        }

        #region Evénements
        /// <summary>
        /// Raised with the current right before navigation to the edit screen, so subscribers see
        /// the right first.
        /// </summary>
        public event EventHandler<ItemEventArgs<Droit>> ModifieDroit;
        #endregion

        public override void SabonnerAuxModifications()
        {

        }

        #region Méthodes privées
        /// <summary>
        /// With one row selected, asks for confirmation using its label. With several rows, the
        /// message gives the count, for example "ces 3 droits". With none selected, nothing is
        /// asked or deleted, but the list is still reloaded.
        /// </summary>
        private void SupprimerDroitsSélectionnés()
        {
            try
            {
                if (uiListeDroits.SelectedItems.Count == 1)
                {
                    Droit dt = (Droit)uiListeDroits.SelectedItems[0].GetRow().DataRow;
                    if (MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer le droit {0} ?", dt.Libelle), "Confirmation de suppression", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dt.Delete();
                    }
                }                    
                else if (uiListeDroits.SelectedItems.Count > 1 &&
                    MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer ces {0} droits ?", uiListeDroits.SelectedItems.Count), "Confirmation de suppression", 
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The selected rights are first copied into an array, then deleted in a second
                    // pass, so the deletes work on a fixed set and not on the grid's live
                    // selection.
                    Droit[] liste = new Droit[uiListeDroits.SelectedItems.Count];
                    for (int i = 0; i < uiListeDroits.SelectedItems.Count; i++)
                    {
                        liste[i] = (Droit)uiListeDroits.SelectedItems[i].GetRow().DataRow;
                    }

                    foreach (Droit item in liste)
                    {
                        item.Delete();
                    }
                }
                // Runs whether the user said yes or no; it refetches from storage and clears the
                // selection.
                ChargerListeDroits();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", "Erreur lors de la suppression des droits sélectionnés", ex);
            }
        }

        /// <summary>
        /// Does nothing when the grid has no current row. The "Droit" key used here is the one
        /// RecupererParametres reads when the edit screen returns.
        /// </summary>
        private void ModifieDroitCourant()
        {
            try
            {
                if (uiListeDroits.CurrentRow == null)
                {
                    return;
                }
                leDroit = (Droit)uiListeDroits.CurrentRow.DataRow;
                if (ModifieDroit != null && uiListeDroits.CurrentRow != null)
                {
                    ModifieDroit(this, new ItemEventArgs<Droit>(leDroit));
                }

                Hashtable parametres = new Hashtable();
                parametres.Add("Droit", leDroit);

                Naviguer(Ecran.LoadInstanceFromCode("SN", "SN-ModifierDroit"), parametres, true);
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", "Erreur lors du déclenchement de l'événement ModifieDroit", ex);
            }
        }

        private void ChargerListeDroits()
        {
            try
            {
                // The filter is always SUR_CONTENU = 0; a module id adds "and ID_MODULE = "
                // followed by the id as formatted by SQLUtil.ToSql. The result is ordered by
                // LIBELLE.
                if (string.IsNullOrEmpty(IdModuleAdministre))
                {
                    _dataSource = StoredObject<Droit>.LoadCollection("SUR_CONTENU = 0", "LIBELLE ASC");
                }
                else
                {
                    _dataSource = StoredObject<Droit>.LoadCollection("SUR_CONTENU = 0 and ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre), "LIBELLE ASC");
                }
                uiListeDroits.DataSource = _dataSource;
                // Stops rows selected before the reload from staying selected in the new data.
                uiListeDroits.SelectedItems.Clear();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
            }
        }
        #endregion

        #region Evénements
        private void SecuNavAdminDroits_Load(object sender, EventArgs e)
        {
        }

        private void uiListeDroits_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown sees the key before the grid's own handling, where Enter would
            // otherwise move to the next cell.
            if (e.KeyCode == Keys.Return)
            {
                ModifieDroitCourant();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                SupprimerDroitsSélectionnés();
            }
        }

        private void uiListeDroits_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            ModifieDroitCourant();
        }

        private void uiBtnSupprimer_Click(object sender, EventArgs e)
        {
            SupprimerDroitsSélectionnés();
        }


        private void uiMIModifier_Click(object sender, EventArgs e)
        {
            ModifieDroitCourant();
        }

        private void uiMISupprimer_Click(object sender, EventArgs e)
        {
            SupprimerDroitsSélectionnés();
        }

        private void uiBtnModifier_Click(object sender, EventArgs e)
        {
            ModifieDroitCourant();
        }
        #endregion

        public override void Initialiser(Hashtable parametres)
        {
            // When the setting is empty, a module id set earlier by the caller is kept. The list
            // is loaded before base.Initialiser runs.
            if (RalbenexConfManager.GetAppSetting("Module") != string.Empty)
            {
                IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
            }
            ChargerListeDroits();
            base.Initialiser(parametres);
        }

        public override void RecupererParametres(Hashtable parametres)
        {
            base.RecupererParametres(parametres);
            // Only the first entry with an equal Id is replaced. For example, with Ids [5, 8, 9]
            // and a returned Id of 8, index 1 is replaced; if no Id matches, the list is left
            // unchanged.
            if (parametres["Droit"] != null)
            {
                Droit dt = (Droit)parametres["Droit"];
                for (int i = 0; i < _dataSource.Count; i++)
                {
                    if (dt.Id.Equals(_dataSource[i].Id))
                    {
                        _dataSource[i] = (Droit)parametres["Droit"];
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
