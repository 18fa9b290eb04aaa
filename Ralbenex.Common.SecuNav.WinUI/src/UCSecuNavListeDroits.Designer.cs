namespace Ralbenex.Common.SecuNav.WinUI
{
	partial class UCSecuNavListeDroits
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		private void InitializeComponent()
		{
			this.uiRalbenexDataGrid = new Ralbenex.Common.WinUI.RalbenexDataGridEX();
			Janus.Windows.GridEX.GridEXLayout uiRalbenexDataGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSecuNavListeDroits));
			((System.ComponentModel.ISupportInitialize)(this.uiRalbenexDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// uiRalbenexDataGrid
			// 
			this.uiRalbenexDataGrid.AcceptsEscape = false;
			this.uiRalbenexDataGrid.ColumnAutoResize = true;
			uiRalbenexDataGrid_DesignTimeLayout.LayoutString = resources.GetString("uiRalbenexDataGrid_DesignTimeLayout.LayoutString");
			this.uiRalbenexDataGrid.DesignTimeLayout = uiRalbenexDataGrid_DesignTimeLayout;
			this.uiRalbenexDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiRalbenexDataGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextRow;
			this.uiRalbenexDataGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.uiRalbenexDataGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uiRalbenexDataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uiRalbenexDataGrid.GridLines = Janus.Windows.GridEX.GridLines.None;
			this.uiRalbenexDataGrid.GroupByBoxVisible = false;
			this.uiRalbenexDataGrid.Location = new System.Drawing.Point(0, 0);
			this.uiRalbenexDataGrid.Name = "uiRalbenexDataGrid";
			this.uiRalbenexDataGrid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.uiRalbenexDataGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.uiRalbenexDataGrid.Size = new System.Drawing.Size(531, 308);
			this.uiRalbenexDataGrid.TabIndex = 2;
			this.uiRalbenexDataGrid.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
			this.uiRalbenexDataGrid.UseGroupRowSelector = true;
			this.uiRalbenexDataGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uiRalbenexDataGrid_PreviewKeyDown);
			this.uiRalbenexDataGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.uiRalbenexDataGrid_RowDoubleClick);
			this.uiRalbenexDataGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.uiRalbenexDataGrid_LoadingRow);
			// 
			// UCSecuNavListeDroits
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uiRalbenexDataGrid);
			this.Name = "UCSecuNavListeDroits";
			this.Size = new System.Drawing.Size(531, 308);
			((System.ComponentModel.ISupportInitialize)(this.uiRalbenexDataGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		internal Ralbenex.Common.WinUI.RalbenexDataGridEX uiRalbenexDataGrid;
	}
}
