/*
 * Shows a grid with one row per right and one checkbox column per perimeter, and edits a user's
 * per-perimeter rights through it. Initialiser picks the module and the user, then
 * ChargerDroitPerimetre loads perimeters and rights and fills the checkboxes from
 * Utilisateur.DroitsUtilisateurPerimetres. Ticking or clearing a box adds or removes that right in
 * the user's list for the column's perimeter code, then updates Parametres. Sauvegarder saves
 * those lists, and the Ok and Annuler buttons hand control to the NavigationManager. Utilisateur
 * must be set before loading, because the grid reads it for every checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Collections;
using Ralbenex.Common;
using Ralbenex.Common.Data;


namespace Ralbenex.Common.SecuNav.WinUI
{
    [ToolboxItem(false)]
    public partial class UCSecuNavDroitParPerimetre : UCSecuNavEcranBase
    {
        
        public UCSecuNavDroitParPerimetre()
        {
            InitializeComponent();
        }

        RalbenexList<Droit> _allDroits;
        RalbenexList<Perimetre> _allPerimetres;
        bool _hasBeenChanged;
        Utilisateur _utilisateur;
 
        public Utilisateur Utilisateur
        {
            get { return _utilisateur; }
            set { _utilisateur = value; }
        }

        string _idModuleAdministre;

        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value; }
        }
 


        private void ChargerDroitPerimetre()
        {
            // With no module id the title is the label alone; otherwise the module is loaded by id
            // to show its name.
            uiBoxDroitsPerimetres.Text = "Droits par périmètre pour le module : " + (string.IsNullOrEmpty(IdModuleAdministre) ? string.Empty : Module.LoadInstanceFromId(IdModuleAdministre).Nom);
            uiDroitsPerimetres.Columns.Clear();
            // Committing the edit as soon as a checkbox becomes dirty makes CellValueChanged fire
            // on the click itself, not when the cell loses focus.
            uiDroitsPerimetres.CurrentCellDirtyStateChanged += new EventHandler(uiDroitsPerimetres_CurrentCellDirtyStateChanged);
            uiDroitsPerimetres.CellValueChanged += new DataGridViewCellEventHandler(uiDroitsPerimetres_CellValueChanged);

            // Without a module, every perimeter is loaded along with every right where
            // TOUT_LE_MONDE = 0. With a module, both lists are filtered on that module id, which
            // is quoted by SQLUtil.ToSql.
            if (string.IsNullOrEmpty(IdModuleAdministre))
            {
                _allPerimetres = StoredObject<Perimetre>.LoadAll();
                _allDroits = StoredObject<Droit>.LoadCollection("TOUT_LE_MONDE = 0", null);
            }
            else
            {
                _allPerimetres = StoredObject<Perimetre>.LoadCollection("ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre), null);
                _allDroits = StoredObject<Droit>.LoadCollection("TOUT_LE_MONDE = 0 and ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre), null);
            }
            // The perimeters are sorted by Libelle before the columns are built, so checkbox
            // column i + 3 matches _allPerimetres[i].
            _allPerimetres.Sort(new PropertyComparer<Perimetre>("Libelle", System.ComponentModel.ListSortDirection.Ascending));
            // These three text columns take indices 0 to 2; CellValueChanged reads the code from
            // cell 1 and the module id from cell 2.
            uiDroitsPerimetres.Columns.Add("Libelle", "Libelle");
            uiDroitsPerimetres.Columns.Add("Code", "Code");
            uiDroitsPerimetres.Columns.Add("Module", "Module");
            foreach (Perimetre h in _allPerimetres)
            {
                DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn(false);
                checkColumn.Name = h.Libelle;
                checkColumn.HeaderText = h.Libelle;
                // The Tag holds the perimeter code, which is the key into
                // DroitsUtilisateurPerimetres.
                checkColumn.Tag = h.Code;
                uiDroitsPerimetres.Columns.Add(checkColumn);
            }
            _allDroits.Sort(new PropertyComparer<Droit>("Code", System.ComponentModel.ListSortDirection.Ascending));
            foreach (Droit d in _allDroits)
            {
                // Rights flagged DroitGlobal get no row.
                if (!d.DroitGlobal)
                {
                    // Each row has three text cells plus one bool per perimeter. For example, with
                    // 4 perimeters a row has 7 cells and the checkboxes are at indices 3 to 6.
                    Object [] droit = new object[_allPerimetres.Count + 3];

                    
                    droit[0] = d.Libelle;
                    droit[1] = d.Code;
                    droit[2] = d.IdModule;
                    for (int i = 3; i< _allPerimetres.Count + 3; i++)
                    {
                        droit[i] = false;
                        // A box starts ticked only if the user has an entry for that perimeter
                        // code and that entry contains the right. A missing key leaves the box
                        // false.
                        if (Utilisateur.DroitsUtilisateurPerimetres.ContainsKey((string)uiDroitsPerimetres.Columns[i].Tag))
                        {
                            if ( Utilisateur.DroitsUtilisateurPerimetres[(string)uiDroitsPerimetres.Columns[i].Tag].Contains(d))
                            {
                                droit[i] = true;
                            }
                        }
                    }

                    uiDroitsPerimetres.Rows.Add(droit);
                }
            }




        }

        void uiDroitsPerimetres_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            int rowIndex;
            int columnIndex;

            // Row and column come from the grid's current cell. Edits to a text column leave a
            // string value, which fails the bool test below, so nothing changes.
            rowIndex = uiDroitsPerimetres.CurrentCell.RowIndex;
            columnIndex = uiDroitsPerimetres.CurrentCell.ColumnIndex;


            string idModule = (string)uiDroitsPerimetres.Rows[rowIndex].Cells[2].Value;
            string CodeModule = (string)uiDroitsPerimetres.Rows[rowIndex].Cells[1].Value;
            string codePerimetre = (string)uiDroitsPerimetres.Columns[columnIndex].Tag;

            Object droit = uiDroitsPerimetres.Rows[rowIndex].Cells[columnIndex].Value;


            if (droit is bool)
            {
                if ((bool)droit == true)
                {
                    // The right is reloaded from its module id and code, then added to the list
                    // held under the column's perimeter code.
                    Utilisateur.DroitsUtilisateurPerimetres[codePerimetre].Add(Droit.LoadFromCode(idModule,CodeModule));
                    _hasBeenChanged = true;

                }
                else
                {
                    Utilisateur.DroitsUtilisateurPerimetres[codePerimetre].Remove(Droit.LoadFromCode(idModule, CodeModule));
                    _hasBeenChanged = true;

                }
                // Only keys that already exist are updated; Initialiser adds both of them.
                if (Parametres["IsChanged"] != null)
                {
                    Parametres["IsChanged"] = true;
                }
                if (Parametres["Utilisateur"] != null)
                {
                    Parametres["Utilisateur"] = Utilisateur;
                }

                // Passes the grid's sender and event args on to OnChanged once a checkbox has
                // actually changed.
                OnChanged(sender, e);
            }

        }

        void uiDroitsPerimetres_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (uiDroitsPerimetres.IsCurrentCellDirty)
            {
                uiDroitsPerimetres.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void uiOk_Click(object sender, EventArgs e)
        {
            NavigationManager.Naviguer(TypeNavigation.Valider);
        }

        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            NavigationManager.Naviguer(TypeNavigation.AnnulerTout);
        }

        public override void Initialiser(System.Collections.Hashtable parametres)
        {
            // A non-empty Module app setting overrides any IdModuleAdministre set earlier.
            if (RalbenexConfManager.GetAppSetting("Module") != string.Empty)
            {
                IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
            }

            if (parametres["Utilisateur"] != null)
            {
                Utilisateur = (Utilisateur)parametres["Utilisateur"];
            }

            // The grid is loaded before base.Initialiser runs, using the module and user chosen
            // just above.
            ChargerDroitPerimetre();


            base.Initialiser(parametres);
            // Parametres is replaced after base.Initialiser and holds only Utilisateur and
            // IsChanged, which are the two keys CellValueChanged keeps current.
            Parametres = new System.Collections.Hashtable();
            Parametres.Add("Utilisateur", Utilisateur);
            Parametres.Add("IsChanged", _hasBeenChanged);

        }

        public override bool Sauvegarder()
        {
            // The user's per-perimeter rights are saved first, then the base save runs and its
            // result is returned.
            Utilisateur.DroitsUtilisateurPerimetres.Save(null);
            return base.Sauvegarder();
        }


 
    }
}
