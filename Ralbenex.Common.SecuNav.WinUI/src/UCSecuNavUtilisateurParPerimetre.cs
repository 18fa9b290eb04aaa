/*
 * Edits which users of a group belong to each perimeter of the administered module. The grid has
 * one row per user, sorted by NomAffiche, and one checkbox column per perimeter, sorted by
 * Libelle, with the perimeter code stored in the column Tag. Ticking a box is committed at once by
 * the dirty-state handler, which makes CellValueChanged fire. That handler adds the user to, or
 * removes it from, Groupe.UtilisateursPerimetres for that code, records the change in Parametres
 * and raises OnChanged. Ok and Annuler ask the NavigationManager to close with save or cancel, and
 * Sauvegarder persists the group's UtilisateursPerimetres before deferring to the base class.
 */
using System;
using System.Windows.Forms;
#region Ralbenex.
using Ralbenex.Common.SecuNav;
using System.ComponentModel;
using Ralbenex.Common.Data;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Collections;
#endregion
namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Usercontrol pour les utilisateur par périmètre
    /// </summary>
    [ToolboxItem(false)]
    public class UCSecuNavUtilisateurParPerimetre : UCSecuNavEcranBase
    {
        #region Constructeur
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public UCSecuNavUtilisateurParPerimetre()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Attributs
        /// <summary>
        /// Every user, not only group members; used to map a row's hidden id back to its
        /// Utilisateur object.
        /// </summary>
        private RalbenexList<Utilisateur> _allusers;
        /// <summary>
        /// Its order matches the checkbox columns: grid column i corresponds to _allPerimetres[i -
        /// 2].
        /// </summary>
        private RalbenexList<Perimetre> _allPerimetres;
        /// <summary>
        /// Set to true on the first checkbox change. Initialiser stores a boxed copy of its value,
        /// so later changes do not reach that entry by themselves.
        /// </summary>
        private bool _hasBeenChanged = false;
        /// <summary>
        /// Read to set the initial check states and changed on every toggle. It must be set before
        /// ChargerUtilisateurPerimetre runs.
        /// </summary>
        private Groupe _groupe;
        private string _idModuleAdministre;

        private IContainer components;
        private GroupBox uiBoxUtilisateursPerimetres;
        private DataGridView uiUtilisateursPerimetres;
        private Button uiAnnuler;
        private Button uiOk;
        #endregion
        
        #region Propriétés
        /// <summary>
        /// Le groupe
        /// </summary>
        public Groupe Groupe
        {
            get { return _groupe; }
            set { _groupe = value; }
        }
        /// <summary>
        /// Module administré
        /// </summary>
        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value ; }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Chargement des utilisateources par périmètre dans la Data Grid
        /// </summary>
        private void ChargerUtilisateurPerimetre()
        {	
            // The module is looked up by IdModuleAdministre, so the module id must be known before
            // loading.
            uiBoxUtilisateursPerimetres.Text = "Utilisateurs appartenant au groupe par périmètre pour le module : " + Module.LoadInstanceFromId(IdModuleAdministre).Nom;
            uiUtilisateursPerimetres.Columns.Clear();
            // Action quand la valeur d'une cellule est modifiée
            uiUtilisateursPerimetres.CurrentCellDirtyStateChanged += new EventHandler(uiUtilisateursPerimetres_CurrentCellDirtyStateChanged);
            // Action quand l'état d'un checkbox (cellule) est modifié
            uiUtilisateursPerimetres.CellValueChanged += new DataGridViewCellEventHandler(uiUtilisateursPerimetres_CellValueChanged);

            // The module id is formatted with SQLUtil.ToSql before being put into the filter.
            _allPerimetres = SecuNav.Perimetre.LoadCollection("ID_MODULE = " + SQLUtil.ToSql(IdModuleAdministre),null);

            _allusers = SecuNav.Utilisateur.LoadAll();
            _allPerimetres.Sort(new PropertyComparer<Perimetre>("Libelle", System.ComponentModel.ListSortDirection.Ascending));

            uiUtilisateursPerimetres.Columns.Add("Id", "Id");
            uiUtilisateursPerimetres.Columns.Add("Nom", "Nom");

            // Column 0 holds the user Guid, hidden. Column 1 shows the name. Checkboxes start at
            // column 2.
            uiUtilisateursPerimetres.Columns[0].Visible = false;

            DataGridViewCheckBoxColumn checkColumn;

            //Chargement des différents périmètres
            foreach (Perimetre perimetre in _allPerimetres)
            {
                // Passing false makes each checkbox two-state, so its cell value is a plain bool.
                checkColumn = new DataGridViewCheckBoxColumn(false);
                checkColumn.Name = perimetre.Libelle;
                checkColumn.HeaderText = perimetre.Libelle;
                // The code in Tag is the key CellValueChanged uses in UtilisateursPerimetres.
                checkColumn.Tag = perimetre.Code;

                uiUtilisateursPerimetres.Columns.Add(checkColumn);
            }

            _allusers.Sort(new PropertyComparer<Utilisateur>("NomAffiche", System.ComponentModel.ListSortDirection.Ascending));
            object[] row;

            //Création des colonnes des utilisateurs en fonction des périmètres
            foreach (Utilisateur user in _allusers)
            {
                // Two fixed cells plus one per perimeter. For example, 3 perimeters give 5 cells:
                // id, name and three bools.
                row = new object[_allPerimetres.Count + 2];
                row[0] = user.Id;
                row[1] = user.NomAffiche;
                for (int i = 2; i < (_allPerimetres.Count) + 2; i++)
                {
                    // A perimeter code absent from the dictionary leaves the box unticked.
                    row[i] = false;
                    // Traitement sur les droits particuliers
                    if (this.Groupe.UtilisateursPerimetres.ContainsKey(_allPerimetres[i - 2].Code)
                        && this.Groupe.UtilisateursPerimetres[_allPerimetres[i - 2].Code].Contains(user))
                    {
                        row[i] = true;
                    }
                }
                uiUtilisateursPerimetres.Rows.Add(row);
            }
        }
        #endregion

        #region Evènement

        /// <summary>
        /// Sur changement d'état de la cellule clean
        /// </summary>
        /// <param name="sender">Objet</param>
        /// <param name="e">EventsArgs</param>
        void uiUtilisateursPerimetres_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The current cell is used instead of the event indices. Because the dirty-state
            // handler commits on each click, the current cell is the one just toggled.
            int curRowIndex = uiUtilisateursPerimetres.CurrentCell.RowIndex;
            int curColumnIndex = uiUtilisateursPerimetres.CurrentCell.ColumnIndex;
            Guid idUser = ((Guid)(uiUtilisateursPerimetres.Rows[curRowIndex].Cells[0].Value));
            string codePerimetre = (string)(uiUtilisateursPerimetres.Columns[curColumnIndex].Tag);

            object checkValue = uiUtilisateursPerimetres.Rows[curRowIndex].Cells[curColumnIndex].Value;

            Utilisateur utilisateur = null;

            foreach (Utilisateur user in _allusers)
            {
                if (user.Id.Equals(idUser))
                    {
                        utilisateur = user;
                        break;
                    }
                
            }
            // Edits in the name column give a non-bool value and a null Tag, so this guard skips
            // them.
            if (checkValue is bool && utilisateur!=null)
            {
                if ((bool)checkValue)
                {
                    // Ajout de l'item dans les périmètres utilisateurs
                    this.Groupe.UtilisateursPerimetres[codePerimetre].Add(utilisateur);
                }
                else
                {
                    this.Groupe.UtilisateursPerimetres[codePerimetre].Remove(utilisateur);
                }
                // The flag is only ever set to true here and is never reset.
                _hasBeenChanged = true;

                // An entry is updated only if it already holds a non-null value. Initialiser adds
                // both keys, so "IsChanged" goes from false to true.
                if (this.Parametres["IsChanged"] != null)
                    this.Parametres["IsChanged"] = true;

                if (this.Parametres["Groupe"] != null)
                    this.Parametres["Groupe"] = Groupe;
                // Déclenche l'évènement de modification pour 
                // changer l'état du bouton Sauvegarder
                base.OnChanged(sender, e);
            }

        }

        /// <summary>
        /// Sur changement du Flag
        /// </summary>
        /// <param name="sender">Objet</param>
        /// <param name="e">EventsArgs</param>
        void uiUtilisateursPerimetres_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox click only marks the cell dirty. Committing here makes CellValueChanged
            // fire at once instead of when the cell loses focus.
            if (uiUtilisateursPerimetres.IsCurrentCellDirty)
            {
                uiUtilisateursPerimetres.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Sur passage ok 
        /// </summary>
        /// <param name="sender">Objet</param>
        /// <param name="e">EventsArgs</param>
        private void uiOk_Click(object sender, EventArgs e)
        {
            // Closing with save is expected to end up in Sauvegarder.
            this.NavigationManager.Naviguer(TypeNavigation.FermerFenetreEtSauvegarder);
        }

        /// <summary>
        /// Sur passage annuler 
        /// </summary>
        /// <param name="sender">Objet</param>
        /// <param name="e">EventsArgs</param>
        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            this.NavigationManager.Naviguer(TypeNavigation.FermerFenetreEtAnnuler);
        }

        #endregion

        #region Surcharge
        /// <summary>
        /// Initialiser la classe du groupe
        /// </summary>
        /// <param name="parametres">Parametres</param>
        public override void Initialiser(System.Collections.Hashtable parametres)
        {
            #region Code initial
            if (RalbenexConfManager.GetAppSetting("Module")!= String.Empty) 
            {
                IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
            }
            if (parametres["Groupe"] != null)
                this.Groupe = (Groupe)parametres["Groupe"];
            #endregion
            #region Code ajouté
            // The grid is built before base.Initialiser runs.
            ChargerUtilisateurPerimetre();
            base.Initialiser(parametres);
            // Whatever base.Initialiser put in Parametres is replaced by a new table holding only
            // these two entries.
            this.Parametres = new System.Collections.Hashtable();
            this.Parametres.Add("Groupe", this.Groupe);
            this.Parametres.Add("IsChanged", _hasBeenChanged);
            #endregion
        }

        /// <summary>
        /// Méthode de sauvegarde des informations du groupe.
        /// </summary>
        /// <returns>Retourne true si la sauvegarde s'est bien effectuée.</returns>
        public override bool Sauvegarder()
        {
            // Sauvegarder les périmtres des utilisateurs.
            this.Groupe.UtilisateursPerimetres.Save(null);

            // The base result is returned after UtilisateursPerimetres.Save(null) completes.
            return base.Sauvegarder();
        }

        #endregion

        #region Composants

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true pour libérer les ressources managées</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            uiBoxUtilisateursPerimetres = new GroupBox();
            uiUtilisateursPerimetres = new DataGridView();
            uiAnnuler = new Button();
            uiOk = new Button();
            uiBoxUtilisateursPerimetres.SuspendLayout();
            ((ISupportInitialize)uiUtilisateursPerimetres).BeginInit();
            this.SuspendLayout();
            // 
            // uiBoxUtilisateursPerimetres
            // 
            uiBoxUtilisateursPerimetres.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiBoxUtilisateursPerimetres.Controls.Add(uiUtilisateursPerimetres);
            uiBoxUtilisateursPerimetres.Location = new System.Drawing.Point(0, 0);
            uiBoxUtilisateursPerimetres.Name = "uiBoxUtilisateursPerimetres";
            uiBoxUtilisateursPerimetres.Size = new System.Drawing.Size(590, 367);
            uiBoxUtilisateursPerimetres.TabIndex = 24;
            uiBoxUtilisateursPerimetres.TabStop = false;
            uiBoxUtilisateursPerimetres.Text = "Utilisateurs par périmètre";
            // 
            // uiUtilisateursPerimetres
            // 
            uiUtilisateursPerimetres.AllowUserToAddRows = false;
            uiUtilisateursPerimetres.AllowUserToDeleteRows = false;
            uiUtilisateursPerimetres.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiUtilisateursPerimetres.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            uiUtilisateursPerimetres.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            uiUtilisateursPerimetres.Location = new System.Drawing.Point(13, 28);
            uiUtilisateursPerimetres.Name = "uiUtilisateursPerimetres";
            uiUtilisateursPerimetres.Size = new System.Drawing.Size(563, 321);
            uiUtilisateursPerimetres.TabIndex = 9;
            // 
            // uiAnnuler
            // 
            uiAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uiAnnuler.Location = new System.Drawing.Point(499, 374);
            uiAnnuler.Name = "uiAnnuler";
            uiAnnuler.Size = new System.Drawing.Size(87, 27);
            uiAnnuler.TabIndex = 31;
            uiAnnuler.Text = "Annuler";
            uiAnnuler.UseVisualStyleBackColor = true;
            uiAnnuler.Click += new EventHandler(uiAnnuler_Click);
            // 
            // uiOk
            // 
            uiOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uiOk.Location = new System.Drawing.Point(405, 374);
            uiOk.Name = "uiOk";
            uiOk.Size = new System.Drawing.Size(87, 27);
            uiOk.TabIndex = 30;
            uiOk.Text = "Ok";
            uiOk.UseVisualStyleBackColor = true;
            uiOk.Click += new EventHandler(uiOk_Click);
            // 
            // UCSecuNavUtilisateurParPerimetre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(uiAnnuler);
            this.Controls.Add(uiOk);
            this.Controls.Add(uiBoxUtilisateursPerimetres);
            this.Name = "UCSecuNavUtilisateurParPerimetre";
            this.Size = new System.Drawing.Size(590, 415);
            uiBoxUtilisateursPerimetres.ResumeLayout(false);
            ((ISupportInitialize)uiUtilisateursPerimetres).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
