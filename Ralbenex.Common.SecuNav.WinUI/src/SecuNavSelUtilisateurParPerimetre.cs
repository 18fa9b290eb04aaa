/*
 * Lets the user edit which users belong to each perimeter of an administered module for one Droit.
 * Load fills the right grid with the module's perimeters and the left grid with all users. Picking
 * a user ticks each perimeter whose entry in Droit.UtilisateursPerimetre contains that user.
 * Ticking or unticking rows writes the change straight into that same Droit. OK and Annuler only
 * set DialogResult and close, so the caller decides what to do with the edited Droit.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public partial class SecuNavSelUtilisateurParPerimetre : System.Windows.Forms.Form
    {
        #region Attribut
        /// <summary>
        /// Filled in Load and walked by the user selection handler to decide which perimeter rows
        /// to tick.
        /// </summary>
        StoredObjectList<Perimetre> _allPerimetre;
        /// <summary>
        /// Optional user to preselect when the form loads. When it is null, no row in the user grid
        /// is forced into selection.
        /// </summary>
        Utilisateur _firstUser;
        Droit _droit;
        string _idModuleAdministre;
        #endregion

        #region Property
        public Droit Droit
        {
            get { return _droit; }
            set { _droit = value; }
        }
        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value; }
        }
        #endregion

        public SecuNavSelUtilisateurParPerimetre(string idModuleAdministre, Droit droit)
        {
            InitializeComponent();
            this.Droit = droit;
            this.IdModuleAdministre = idModuleAdministre;
        }
        public SecuNavSelUtilisateurParPerimetre(string idModuleAdministre, Droit droit, Utilisateur user)
        {
            InitializeComponent();
            this.Droit = droit;
            this.IdModuleAdministre = idModuleAdministre;
            _firstUser = user;
        }

        #region événement forms
        /// <summary>
        /// Récupère la liste des périmétres, et la liste des utilisateurs
        /// </summary>
        private void SecuNavSelUtilisateurParPerimetre_Load(object sender, EventArgs e)
        {
            // Perimeters are filtered on ID_MODULE, with the module id passed through
            // SQLUtil.ToSql before it is joined into the condition.
            _allPerimetre = Perimetre.LoadCollection("ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre), "LIBELLE");
            uiListePerimetres.DataSource = _allPerimetre;
            uiListeUtilisateur.DataSource = Utilisateur.LoadAll();

            if (_firstUser != null)
            {
                GridEXRow[] rows = uiListeUtilisateur.GetDataRows();
                foreach (GridEXRow row in rows)
                {
                    // Matching uses Utilisateur.Equals rather than a grid position. The selection
                    // handler is then called directly, so the perimeter ticks appear without
                    // waiting for a click.
                    if (((Utilisateur)row.DataRow).Equals(_firstUser))
                    {
                        uiListeUtilisateur.SelectedItems.Clear();
                        uiListeUtilisateur.SelectedItems.Add(row.Position);
                        uiListeUtilisateur.Row = row.Position;
                        uiListeUtilisateur_SelectionChanged(this, null);
                    }
                }
            }
        }

        private void uiOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region gestion évènement composant
        private void uiListeUtilisateur_SelectionChanged(object sender, EventArgs e)
        {
            if (this.Droit != null && uiListeUtilisateur.CurrentRow != null)
            {
                Utilisateur user = (Utilisateur)uiListeUtilisateur.CurrentRow.DataRow;

                // All ticks are cleared first so that rows from the previously selected user do
                // not stay checked. A perimeter whose code has no entry in UtilisateursPerimetre
                // stays unticked.
                uiListePerimetres.UnCheckAllRecords();
                foreach (Perimetre perm in _allPerimetre)
                {
                    if (this.Droit.UtilisateursPerimetre[perm.Code] != null &&
                        this.Droit.UtilisateursPerimetre[perm.Code].Contains(user))
                    {
                        uiListePerimetres.GetRow(perm).CheckState = RowCheckState.Checked;
                    }
                }
                uiListePerimetres.Invalidate();
            }
        }

        private void uiListePerimetres_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            // Instead of handling only the row in e, the whole grid is compared with Droit for the
            // current user. Each checked perimeter gains the user if absent and each unchecked one
            // loses it, so this handler never adds the same user twice.
            if (this.Droit != null && uiListeUtilisateur.CurrentRow != null)
            {
                Utilisateur user = (Utilisateur)uiListeUtilisateur.CurrentRow.DataRow;

                foreach (GridEXRow row in uiListePerimetres.GetCheckedRows())
                {
                    Perimetre perm = (Perimetre)row.DataRow;

                    if (!this.Droit.UtilisateursPerimetre[perm.Code].Contains(user))
                    {
                        this.Droit.UtilisateursPerimetre[perm.Code].Add(user);
                    }
                }

                foreach (GridEXRow row in uiListePerimetres.GetUncheckedRows())
                {
                    Perimetre perm = (Perimetre)row.DataRow;

                    if (this.Droit.UtilisateursPerimetre[perm.Code].Contains(user))
                    {
                        this.Droit.UtilisateursPerimetre[perm.Code].Remove(user);
                    }
                }
            }
        }

        /// <summary>
        /// Gestion du redimentionnement de la fenêtre
        /// </summary>
        private void SecuNavSelUtilisateurParPerimetre_SizeChanged(object sender, EventArgs e)
        {
            // Sizes come from the outer form Size, not ClientSize. Each grid takes half the width
            // minus 25 and the height minus 120, and the right column starts at half the width
            // plus 5. For a 524 by 330 form, the grids are 237 by 210 and the right column sits at
            // x 267.
            uiListeUtilisateur.Size = new System.Drawing.Size(Size.Width / 2 - 25, Size.Height - 120);
            uiPerimetres.Location = new System.Drawing.Point(Size.Width / 2 + 5, uiUtilisateurs.Location.Y);
            uiListePerimetres.Location = new System.Drawing.Point(Size.Width / 2 + 5, uiListePerimetres.Location.Y);
            uiListePerimetres.Size = new System.Drawing.Size(Size.Width / 2 - 25, Size.Height - 120);
        }
        #endregion
    }
}
