using System;
using System.Drawing;
using System.Collections;
using Janus.Windows.GridEX;
using System.Data;

namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// .NET 2005 Ralbenex contrôle permettant de créer une liste ordonnée d'éléments grâce à des boutons permettant
	/// de monter et de descendre la ligne sélectionnée dans la grille.
	/// </summary>
	[System.ComponentModel.Designer(typeof(Ralbenex.Common.WinUI.Design.RalbenexDataGridEXOrienteeDesigner))]
	public class RalbenexDataGridEXOrientee<T> : System.Windows.Forms.UserControl where T : class, IOrdonnable, new()
	{
		#region Variables
        public delegate void MonterEventHandler(object sender, MonterEventArgs e);
        public delegate void DescendreEventHandler(object sender, DescendreEventArgs e);

        private System.ComponentModel.IContainer components;
        private RalbenexDataGridEX dataGridEX;
        private RalbenexButton uiHautBtn;
        private RalbenexButton uiBasBtn;
        private System.Windows.Forms.Panel uiBoutonsPanel;

        private Boolean _boutonsPresents = true;
		#endregion

		#region Evènements
        /// <summary>
        /// Evènement levé quand un élément a été remonté.
        /// </summary>
        public event MonterEventHandler ElementRemonte;

        /// <summary>
        /// Evènement levé quand un élément a été descendu.
        /// </summary>
        public event DescendreEventHandler ElementDescendu;

        /// <summary>
        /// Classe gérant les événements envoyés au monté d'ordonnancement (élément monté).
        /// </summary>
        public class MonterEventArgs : EventArgs
        {
            private T _item = default(T);

            /// <summary>
            /// Item qui a été monté.
            /// </summary>
            public T Item
            {
                get { return _item; }
                set { _item = value; }
            }

            /// <summary>
            /// Constructeur.
            /// </summary>
            /// <param name="item">Item qui a été monté.</param>
            public MonterEventArgs(T item)
            {
                _item = item;
            }
        }

        /// <summary>
        /// Classe gérant les événements envoyés au monté d'ordonnancement ((élément descendu).
        /// </summary>
        public class DescendreEventArgs : EventArgs
        {
            private T _item = default(T);

            /// <summary>
            /// Item qui a été descendu.
            /// </summary>
            public T Item
            {
                get { return _item; }
                set { _item = value; }
            }

            /// <summary>
            /// Constructeur.
            /// </summary>
            /// <param name="item">Item qui a été descendu.</param>
            public DescendreEventArgs(T item)
            {
                _item = item;
            }
        }
		#endregion

        #region Propriétés
        /// <summary>
        /// Collection de données associée.
        /// </summary>
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("Data")]
        public System.Collections.Generic.IList<T> DataSource
        {
            // The cast fails if the grid was given a source that is not an IList of T, for
            // instance through DataGrid.
            get { return ((System.Collections.Generic.IList<T>)dataGridEX.DataSource); }
            set { dataGridEX.DataSource = value; }
        }

        /// <summary>
        /// Retourne la grille.
        /// </summary>
        public RalbenexDataGridEX DataGrid
        {
            get { return dataGridEX; }
        }

        /// <summary>
        /// Retourne le nombre d'éléments de la grille.
        /// </summary>
        public Int32 Count
        {
            // Counts grid rows, not items in DataSource.
            get { return this.dataGridEX.RowCount; }
        }

        /// <summary>
        /// Image pour le bouton "Monter"
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("Divers")]
        public System.Drawing.Image ImageHaut
        {
            get { return uiHautBtn.Image; }
            set { uiHautBtn.Image = value; }
        }

        /// <summary>
        /// Image pour le bouton "Descendre".
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("Divers")]
        public System.Drawing.Image ImageBas
        {
            get { return uiBasBtn.Image; }
            set { uiBasBtn.Image = value; }
        }

        /// <summary>
        /// Indique si les boutons sont présents.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Divers")]
        public Boolean BoutonsPresents
        {
            get { return _boutonsPresents; }
            set
            {
                _boutonsPresents = value;
                this.uiBoutonsPanel.Visible = _boutonsPresents;

                // The grid width follows the panel, so changing the control width later does not
                // redo this split.
                if (_boutonsPresents == false)
                {
                    dataGridEX.Width = this.Width;
                }
                else
                {
                    dataGridEX.Width = this.Width - uiBoutonsPanel.Width;
                }
            }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de l'objet DataGridEXOrientee.
        /// </summary>
        public RalbenexDataGridEXOrientee()
		{
			InitializeComponent();
			InitialiserGridEX();
		}
		#endregion

		#region Méthodes private
        /// <summary>
        /// Modifie l'ordonnancement et rafaichit.
        /// </summary>
        /// <param name="data">Donnée de l'élément à modifier.</param>
        /// <param name="index">Nouvelle valeur de l'ordonnancement.</param>
        private void SetNewRang(ref T data, Int32 index)
        {
            // Rows are zero-based and ranks one-based, so index is a rank: rank 3 reads row 2. An
            // index outside the row list throws rather than reaching the null check.
            GridEXRow row = dataGridEX.GetRows()[index - 1];

			if (row != null)
			{
				// Swaps ranks with the row now at the target position. Moving rank 3 up sets it to
				// 2 and gives the old rank 3 to the row that held rank 2.
				Int32 rang = data.Rang;
				data.Rang = index;
				T value = (T)row.DataRow;
                value.Rang = rang;
			}
        }

        /// <summary>
        /// Rafraîchit l'index passé en paramètre et la ligne actuellement sélectionnée et se positionne sur cette dernière.
        /// </summary>
        /// <param name="index">Index à rafraîchir.</param>
        private void RafraichirEtSelectionner(Int32 index)
        {
			// Clears first so single selection ends on the moved row alone, then sets the current
			// row to match.
			dataGridEX.Refetch();
			dataGridEX.SelectedItems.Clear();
			dataGridEX.SelectedItems.Add(index);
			dataGridEX.Row = index;
        }

        /// <summary>
        /// Initialise les paramètres de la liste pour le réordonnancement.
        /// </summary>
		private void InitialiserGridEX()
		{
        	// A fresh root table drops any designer columns; the hidden Rang column must exist
        	// before the sort key that uses it is added.
        	dataGridEX.RootTable = new GridEXTable();
            this.AjouterColonne("Rang", ColumnType.Text, EditType.NoEdit);
            dataGridEX.RootTable.Columns["Rang"].Visible = false;
			// The sort on Rang below is what makes the swapped ranks show as a new order, so the
			// grid must not be regrouped by the user.
			dataGridEX.GroupByBoxVisible = false; //c.f VSTS47402, on desactive le affichage du grisé car il n'est jamais utilisé pour le moment, et evite l'erreur au premier drag and drop 

			// On active le tri par défaut sur le rang.
			this.dataGridEX.RootTable.SortKeys.Add(this.dataGridEX.RootTable.Columns["Rang"], SortOrder.Ascending);
			this.DataGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			this.DataGrid.ColumnHeaders = InheritableBoolean.False;
		}
		#endregion

        #region Méthodes internal
        /// <summary>
        /// Ajoute une colonne à la grille.
        /// </summary>
        /// <param name="dataMember">Nom de la propriété de l'élement à afficher dans la colonne.</param>
        protected void AjouterColonne(String dataMember, ColumnType typeColonne, EditType typeEdit)
        {
            GridEXColumn c = new GridEXColumn(dataMember, typeColonne, typeEdit);
            this.dataGridEX.RootTable.Columns.Add(c);
        }
        #endregion

        #region Méthodes protected
        /// <summary>
        /// Méthode déclenchant l'évènement ElementDescendu.
        /// </summary>
        /// <param name="e">Valeur de l'ordonnancement de l'élément descendu.</param>
        protected virtual void OnDescendre(DescendreEventArgs e)
        {
            // Copy-free null check; the event is raised only when a handler is attached.
            if (ElementDescendu != null)
            {
                ElementDescendu(this, e);
            }
        }

        /// <summary>
        /// Méthode déclenchant l'évènement ElementRemonte.
        /// </summary>
        /// <param name="e">Valeur de l'ordonnancement de l'élément remonté.</param>
        protected virtual void OnMonter(MonterEventArgs e)
        {
            if (ElementRemonte != null)
            {
                ElementRemonte(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Méthodes public
        /// <summary>
        /// Monte l'élément d'un rang.
        /// </summary>
        public void Monter()
        {
            // Row is -1 when no row is current; nothing moves and no event is raised then.
            Int32 index = this.dataGridEX.Row;

            if (index > -1)
            {
                // Moving up from the first row wraps to the last. With 5 rows, row 0 goes to index
                // 4, that is rank 5.
                if (index == 0)
                {
                    index = (this.dataGridEX.RowCount - 1);
                }
                else
                {
                    index -= 1;
                }

                // The moved item is read from the current row before the selection changes to the
                // target index.
                GridEXRow row = this.dataGridEX.GetRow();
                T data = (T)row.DataRow;

                // SetNewRang takes a one-based rank, hence index + 1.
                this.SetNewRang(ref data, index + 1);
                this.RafraichirEtSelectionner(index);

                // The event carries the item that was moved, after its rank has already been
                // changed.
                MonterEventArgs e = new MonterEventArgs(data);
                this.OnMonter(e);
            }
        }

        /// <summary>
        /// Descend l'élément d'un rang.
        /// </summary>
        public void Descendre()
        {
            Int32 index = this.dataGridEX.Row;

            if (index > -1)
            {
                // Moving down from the last row wraps to the first. With 5 rows, row 4 goes to
                // index 0, that is rank 1.
                if (index == (this.dataGridEX.RowCount - 1))
                {
                    index = 0;
                }
                else
                {
                    index += 1;
                }

                GridEXRow row = this.dataGridEX.GetRow();
                T data = (T)row.DataRow;

                this.SetNewRang(ref data, index + 1);
                this.RafraichirEtSelectionner(index);

                DescendreEventArgs e = new DescendreEventArgs(data);
                this.OnDescendre(e);
            }
        }
        #endregion     
  
        #region Handlers
        private void uiHautBtn_Click(object sender, EventArgs e)
        {
            this.Monter();
        }

        private void uiBasBtn_Click(object sender, EventArgs e)
        {
            this.Descendre();
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridEX = new RalbenexDataGridEX();
            this.uiHautBtn = new RalbenexButton();
            this.uiBasBtn = new RalbenexButton();
            this.uiBoutonsPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEX)).BeginInit();
            this.uiBoutonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridEX
            // 
            this.dataGridEX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridEX.Location = new System.Drawing.Point(0, 0);
            this.dataGridEX.Name = "dataGridEX";
            this.dataGridEX.Size = new System.Drawing.Size(384, 177);
            this.dataGridEX.TabIndex = 0;
            // 
            // uiHautBtn
            // 
            this.uiHautBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.uiHautBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiHautBtn.Location = new System.Drawing.Point(6, 61);
            this.uiHautBtn.Name = "uiHautBtn";
            this.uiHautBtn.Size = new System.Drawing.Size(23, 23);
            this.uiHautBtn.TabIndex = 1;
            this.uiHautBtn.Click += new System.EventHandler(this.uiHautBtn_Click);
            // 
            // uiBasBtn
            // 
            this.uiBasBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.uiBasBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiBasBtn.Location = new System.Drawing.Point(6, 90);
            this.uiBasBtn.Name = "uiBasBtn";
            this.uiBasBtn.Size = new System.Drawing.Size(23, 23);
            this.uiBasBtn.TabIndex = 2;
            this.uiBasBtn.Click += new System.EventHandler(this.uiBasBtn_Click);
            // 
            // uiBoutonsPanel
            // 
            this.uiBoutonsPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.uiBoutonsPanel.Controls.Add(this.uiHautBtn);
            this.uiBoutonsPanel.Controls.Add(this.uiBasBtn);
            this.uiBoutonsPanel.Location = new System.Drawing.Point(384, 0);
            this.uiBoutonsPanel.Name = "uiBoutonsPanel";
            this.uiBoutonsPanel.Size = new System.Drawing.Size(32, 176);
            this.uiBoutonsPanel.TabIndex = 3;
            // 
            // DataGridEXOrientee
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.uiBoutonsPanel);
            this.Controls.Add(this.dataGridEX);
            this.Name = "DataGridEXOrientee";
            this.Size = new System.Drawing.Size(416, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEX)).EndInit();
            this.uiBoutonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
