/*
 * Shows a grid of all groups (rows) against the perimeters of the administered module (checkbox
 * columns), and edits the user's group membership per perimeter. Initialiser takes the module id
 * from the "Module" app setting and the user from the incoming parameters, builds the grid, then
 * publishes a Parametres table with the user and a change flag. Clicking a checkbox is committed
 * at once, which raises CellValueChanged; that handler adds or removes the group in the user's set
 * for that perimeter, marks the change and calls OnChanged. Sauvegarder persists the memberships,
 * and the Ok and Annuler buttons only hand navigation to the NavigationManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav.WinUI
{
    [ToolboxItem(false)]
    public partial class UCSecuNavGroupeParPerimetre : UCSecuNavEcranBase
    {
        #region Variables Privees
        /// <summary>
        /// Holds every group sorted by Nom, in grid row order; CellValueChanged searches it by Id
        /// to find the Groupe behind a row.
        /// </summary>
        private RalbenexList<Groupe> _allGroupes;
        /// <summary>
        /// Holds the module's perimeters sorted by Libelle; grid column i shows perimeter i - 2.
        /// </summary>
        private RalbenexList<Perimetre> _allPerimetres;
        /// <summary>
        /// Set to true on the first checkbox change; Parametres receives its value only once, at
        /// the end of Initialiser.
        /// </summary>
        private bool _hasBeenChanged;
        private Utilisateur _utilisateur;

        /// <summary>
        /// Filled from the "Module" app setting in Initialiser when that setting is not empty.
        /// </summary>
        private string _idModuleAdministre;

        #endregion

        #region Proprietes
        public UCSecuNavGroupeParPerimetre()
        {
            InitializeComponent();
        }

        public Utilisateur Utilisateur
        {
            get { return _utilisateur; }
            set { _utilisateur = value; }
        }

        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value; }
        }
        #endregion

        #region Methodes Privees

        /// <summary>
        /// Needs Utilisateur and IdModuleAdministre set first. Column 0 holds the hidden group Id,
        /// column 1 the name, then one checkbox column per perimeter whose Tag holds the perimeter
        /// Code.
        /// </summary>
        private void ChargerGroupePerimetre()
        {
            uiBoxGroupesPerimetres.Text = "Appartenance de l'utilisateur aux groupes par périmètre pour le module : " + Module.LoadInstanceFromId(IdModuleAdministre).Nom;
            uiGroupesPerimetres.Columns.Clear();
            // Committing on dirty state makes a checkbox click raise CellValueChanged at once,
            // instead of waiting until the cell loses focus.
            uiGroupesPerimetres.CurrentCellDirtyStateChanged += uiGroupesPerimetres_CurrentCellDirtyStateChanged;
            uiGroupesPerimetres.CellValueChanged += uiGroupesPerimetres_CellValueChanged;

            _allPerimetres = Perimetre.LoadCollection("ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre), null);
            _allGroupes = Groupe.LoadAll();

            // Sorting before the columns are added keeps column i matched to _allPerimetres[i -
            // 2].
            _allPerimetres.Sort(new PropertyComparer<Perimetre>("Libelle", ListSortDirection.Ascending));

            uiGroupesPerimetres.Columns.Add("Id","Id");
            uiGroupesPerimetres.Columns.Add("Nom","Nom");
            uiGroupesPerimetres.Columns[0].Visible = false;
            foreach (Perimetre perimetre in _allPerimetres)
            {
                DataGridViewCheckBoxColumn cbCol = new DataGridViewCheckBoxColumn(false);
                cbCol.Name = perimetre.Libelle;
                cbCol.HeaderText = perimetre.Libelle;
                cbCol.Tag = perimetre.Code;
                uiGroupesPerimetres.Columns.Add(cbCol);
            }

            _allGroupes.Sort(new PropertyComparer<Groupe>("Nom", ListSortDirection.Ascending));
            foreach (Groupe grp in _allGroupes)
            {
                // With 3 perimeters the row has 5 cells: Id, Nom, then three booleans. Each
                // boolean is true only when the user's map has that perimeter's Code and its set
                // contains this group.
                object[] row = new object[_allPerimetres.Count + 2];
                row[0] = grp.Id;
                row[1] = grp.Nom;
                for (int i = 2; i < _allPerimetres.Count + 2; i++)
                {
                    row[i] = false;
                    // A perimeter with no key in the user's map stays unchecked.
                    if (Utilisateur.GroupesPerimetres.ContainsKey(_allPerimetres[i - 2].Code))
                    {
                        if (Utilisateur.GroupesPerimetres[_allPerimetres[i - 2].Code].Contains(grp))
                        {
                            row[i] = true;
                        }
                    }
                }
                uiGroupesPerimetres.Rows.Add(row);
            }
        }

        #endregion

        #region Actions
        private void UCSecuNavGroupeParPerimetre_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evenement sur changement de valeur d'une des cellules de la DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uiGroupesPerimetres_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the position from CurrentCell, not from the event arguments.
            int row = uiGroupesPerimetres.CurrentCell.RowIndex;
            int col = uiGroupesPerimetres.CurrentCell.ColumnIndex;
            Guid grpId = (Guid)uiGroupesPerimetres.Rows[row].Cells[0].Value;
            // The Tag is the perimeter Code for checkbox columns and null for the Id and Nom
            // columns.
            string perim = (string)uiGroupesPerimetres.Columns[col].Tag;
            object cellValue = uiGroupesPerimetres.Rows[row].Cells[col].Value;
            Groupe grp = null;
            foreach (Groupe pgrp in _allGroupes)
            {
                if (pgrp.Id.Equals(grpId))
                {
                    grp = pgrp;
                    break;
                }
            }

            // Only checkbox cells hold bool values, so an edit to a Nom cell, whose value is not a
            // bool, changes nothing here.
            if (cellValue is bool && grp != null)
            {
                // si c'est une case à cocher
                if ((bool)cellValue)
                {
                    // cocher
                    Utilisateur.GroupesPerimetres[perim].Add(grp);
                }
                else
                {
                    // décocher
                    Utilisateur.GroupesPerimetres[perim].Remove(grp);
                }
                _hasBeenChanged = true;
                // Updates only keys that already exist; Initialiser creates both of them.
                if (Parametres["IsChanged"] != null)
                {
                    Parametres["IsChanged"] = true;
                }
                if (Parametres["Utilisateur"] != null)
                {
                    Parametres["Utilisateur"] = Utilisateur;
                }

                OnChanged(sender, e);
            }
        }

        /// <summary>
        /// Change immédiatement la case à cocher en X lors du click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uiGroupesPerimetres_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (uiGroupesPerimetres.IsCurrentCellDirty)
            {
                uiGroupesPerimetres.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// OK event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiOk_Click(object sender, EventArgs e)
        {
            NavigationManager.Naviguer(TypeNavigation.Ok);
        }

        /// <summary>
        /// Annuler event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            NavigationManager.Naviguer(TypeNavigation.Annuler);
        }
        #endregion

        #region Methodes surchargees
        /// <summary>
        /// Order matters: the module id and the user are set before the grid is built. After
        /// base.Initialiser, Parametres is replaced by a new table holding only Utilisateur and
        /// IsChanged.
        /// </summary>
        public override void Initialiser(Hashtable parametres)
        {
            // An empty setting leaves IdModuleAdministre as it was.
            if (RalbenexConfManager.GetAppSetting("Module") != String.Empty)
            {
                IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
            }
            if (parametres["Utilisateur"] != null)
            {
                Utilisateur = (Utilisateur)parametres["Utilisateur"];
            }
            ChargerGroupePerimetre();

            base.Initialiser(parametres);

            Parametres = new Hashtable();
            Parametres.Add("Utilisateur", Utilisateur);
            Parametres.Add("IsChanged", _hasBeenChanged);
        }

        /// <summary>
        /// Writes the user's group-per-perimeter memberships before the base save runs.
        /// </summary>
        public override bool Sauvegarder()
        {
            Utilisateur.GroupesPerimetres.Save(null);
            return base.Sauvegarder();
        }
        #endregion
    }
}
