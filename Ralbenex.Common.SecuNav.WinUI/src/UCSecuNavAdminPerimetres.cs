/*
 * Shows the perimeters as a tree whose roots have no parent perimeter, optionally limited to one
 * module, sorted by Code. Child nodes come recursively from each perimeter's Perimetres list. Each
 * node shows "Libelle (Code)" and holds its Perimetre in Tag, and every action reads the selected
 * node's Tag. Edit navigates to "SN-ModifierPerimetre" with the key "Perimetre", and add-child
 * navigates there with the key "PerimetreParent". A perimeter whose Code is GLOBAL cannot be
 * deleted. RecupererParametres writes the returned perimeter back into whichever node is still
 * selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using System.Reflection;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Events;
using Ralbenex.Common.Collections;

namespace Ralbenex.Common.SecuNav.WinUI
{
    [ToolboxItem(false)]
    public partial class UCSecuNavAdminPerimetres : UCSecuNavEcranBase
    {
        #region Variables privées
        /// <summary>
        /// Null or empty means every root perimeter is loaded, whatever its module.
        /// </summary>
        private string _idModuleAdministre;
        #endregion

        public UCSecuNavAdminPerimetres()
        {
            InitializeComponent();
        }

        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value; }
        }

        public override void SabonnerAuxModifications()
        {
        }

        #region Méthodes privées
        /// <summary>
        /// Empties the tree and rebuilds it from storage. With a module id, the roots are
        /// perimeters of that module plus those with no module.
        /// </summary>
        private void ChargerListePerimetre()
        {
            uiListePerimetre.Nodes.Clear();

            StoredObjectList<Perimetre> perimetres;
            if (string.IsNullOrEmpty(IdModuleAdministre))
            {
                perimetres = StoredObject<Perimetre>.LoadCollection("ID_PERIMETRE_PARENT is null", null);
            }
            else
            {
                perimetres = StoredObject<Perimetre>.LoadCollection("(ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre) + " or ID_MODULE is null) and ID_PERIMETRE_PARENT is null", null);
            }

            // Only the roots are sorted here; children appear in the order their Perimetres lists
            // give.
            perimetres.Sort(new PropertyComparer<Perimetre>("Code", ListSortDirection.Ascending));

            BindingSource bsPerimetre = new BindingSource();
            bsPerimetre.DataSource = perimetres;
            TreeNode tnRoot; 
            foreach (Perimetre item in perimetres)
            {
                // For example, Libelle "Siège" and Code "S1" give the node text "Siège (S1)".
                tnRoot = new TreeNode(item.Libelle + " (" + item.Code + ")");
                tnRoot.Tag = item;                                
                uiListePerimetre.Nodes.Add(tnRoot);
                ChargerNodes(tnRoot, item.Perimetres);
            }
        }

        /// <summary>
        /// Adds one node per child and recurses, so the tree depth follows the perimeter hierarchy.
        /// </summary>
        private void ChargerNodes(TreeNode tnParent, StoredObjectList<Perimetre> perimetres)
        {
            TreeNode tn;
            foreach (Perimetre item in perimetres)
            {
                tn = new TreeNode(item.Libelle + " (" + item.Code + ")");
                tn.Tag = item;
                tnParent.Nodes.Add(tn);
                ChargerNodes(tn, item.Perimetres);
            }
        }

        private void uiMIModifier_Click(object sender, EventArgs e)
        {
            ModifiePerimetreCourant();
        }

        private void uiMISupprimer_Click(object sender, EventArgs e)
        {
            SupprimerPerimetresSelectionnes();
        }

        private void uiMIAjouterFils_Click(object sender, EventArgs e)
        {
            Hashtable parametres = new Hashtable();
            // Nothing happens without a selected node; the selected perimeter is passed as the
            // parent of the new one.
            if (uiListePerimetre.SelectedNode == null)
                return;
            parametres.Add("PerimetreParent", uiListePerimetre.SelectedNode.Tag);
            Naviguer(Ecran.LoadInstanceFromCode("SN", "SN-ModifierPerimetre"), parametres, false);
        }

        private void ModifiePerimetreCourant()
        {
            try
            {
                Perimetre perimetre = (Perimetre)uiListePerimetre.SelectedNode.Tag;
                Hashtable parametres = new Hashtable();
                parametres.Add("Perimetre", perimetre);

                Naviguer(Ecran.LoadInstanceFromCode("SN", "SN-ModifierPerimetre"), parametres, true);
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", "Erreur lors de la demande de modification du Périmètre", ex);
            }
        }

        /// <summary>
        /// A perimeter whose Code is exactly "GLOBAL" gets a message and is not deleted; any other
        /// asks for confirmation before Delete and node removal.
        /// </summary>
        private void SupprimerPerimetresSelectionnes()
        {
            try
            {
                Perimetre p = (Perimetre)uiListePerimetre.SelectedNode.Tag;
                if (p.Code == "GLOBAL")
                {
                    MessageBox.Show("Le périmètre GLOBAL ne peut être supprimé car indispensable au bon fonctionnement.");
                }
                else if (MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer le périmètre {0} ?", p.Libelle), "Confirmation de suppression", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    p.Delete();
                    uiListePerimetre.SelectedNode.Remove();
                }
                // The tree is rebuilt from storage in every branch, including refusal and cancel,
                // so all nodes come back collapsed.
                uiListePerimetre.Nodes.Clear();
                ChargerListePerimetre();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", "Erreur lors de la suppression des droits sélectionnés", ex);
            }
        }

        #endregion

        #region Evénements
        private void UCSecuNavAdminPerimetres_Load(object sender, EventArgs e)
        {
            try
            {
                ChargerListePerimetre();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodInfo.GetCurrentMethod(), ex);
            }
        }

        private void uiModifier_Click(object sender, EventArgs e)
        {
            ModifiePerimetreCourant();
        }
        
        private void uiListePerimetre_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ModifiePerimetreCourant();
        }

        private void uiBtnSupprimer_Click(object sender, EventArgs e)
        {
            SupprimerPerimetresSelectionnes();
        }

        private void uiListePerimetre_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click does not select a node in a TreeView by default; selecting here makes
            // the context menu act on the clicked node.
            uiListePerimetre.SelectedNode = e.Node;
        }
        #endregion

        public override void RecupererParametres(Hashtable parametres)
        {
            base.RecupererParametres(parametres);
            if (parametres["Perimetre"] != null)
            {
                Perimetre para = (Perimetre)parametres["Perimetre"];
                // Assumes the selected node is still the one sent for editing; its Tag and text
                // are both replaced so later actions use the returned perimeter.
                uiListePerimetre.SelectedNode.Tag = para;
                uiListePerimetre.SelectedNode.Text = para.Libelle + " (" + para.Code + ")";
            }
        }

        public override void Initialiser(Hashtable parametres)
        {
            // When the setting is empty, a module id set earlier by the caller is kept; the tree
            // is built before base.Initialiser runs.
            if (RalbenexConfManager.GetAppSetting("Module") != string.Empty)
            {
                IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
            }
            ChargerListePerimetre();
            base.Initialiser(parametres);
        }
    }
}
