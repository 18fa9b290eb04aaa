namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class UCSecuNavAdminDroits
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

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSecuNavAdminDroits));
            Janus.Windows.GridEX.GridEXLayout uiListeDroits_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.uiListeDroits = new Ralbenex.Common.WinUI.RalbenexDataGridEX();
            this.uiCMSAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uiMIModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.uiMISupprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.uiTitre = new System.Windows.Forms.Label();
            this.uiBtnSupprimer = new System.Windows.Forms.Button();
            this.uiBtnModifier = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.uiListeDroits)).BeginInit();
            this.uiCMSAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiListeDroits
            // 
            this.uiListeDroits.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiListeDroits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.uiListeDroits.BuiltInTextsData = resources.GetString("uiListeDroits.BuiltInTextsData");
            this.uiListeDroits.ContextMenuStrip = this.uiCMSAdmin;
            uiListeDroits_DesignTimeLayout.LayoutString = resources.GetString("uiListeDroits_DesignTimeLayout.LayoutString");
            this.uiListeDroits.DesignTimeLayout = uiListeDroits_DesignTimeLayout;
            this.uiListeDroits.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
            this.uiListeDroits.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.uiListeDroits.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uiListeDroits.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.uiListeDroits.GroupByBoxVisible = false;
            this.uiListeDroits.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.uiListeDroits.Location = new System.Drawing.Point(9, 32);
            this.uiListeDroits.Name = "uiListeDroits";
            this.uiListeDroits.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.uiListeDroits.Size = new System.Drawing.Size(636, 405);
            this.uiListeDroits.TabIndex = 0;
            this.uiListeDroits.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.uiListeDroits_RowDoubleClick);
            this.uiListeDroits.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uiListeDroits_PreviewKeyDown);
            // 
            // uiCMSAdmin
            // 
            this.uiCMSAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiMIModifier,
            this.uiMISupprimer});
            this.uiCMSAdmin.Name = "uiCMSAdmin";
            this.uiCMSAdmin.Size = new System.Drawing.Size(146, 48);
            // 
            // uiMIModifier
            // 
            this.uiMIModifier.Name = "uiMIModifier";
            this.uiMIModifier.Size = new System.Drawing.Size(145, 22);
            this.uiMIModifier.Text = "&Modifier...";
            this.uiMIModifier.Click += new System.EventHandler(this.uiMIModifier_Click);
            // 
            // uiMISupprimer
            // 
            this.uiMISupprimer.Name = "uiMISupprimer";
            this.uiMISupprimer.Size = new System.Drawing.Size(145, 22);
            this.uiMISupprimer.Text = "&Supprimer...";
            this.uiMISupprimer.Click += new System.EventHandler(this.uiMISupprimer_Click);
            // 
            // uiTitre
            // 
            this.uiTitre.AutoSize = true;
            this.uiTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiTitre.Location = new System.Drawing.Point(3, 0);
            this.uiTitre.Name = "uiTitre";
            this.uiTitre.Size = new System.Drawing.Size(63, 24);
            this.uiTitre.TabIndex = 9;
            this.uiTitre.Text = "Droits";
            // 
            // uiBtnSupprimer
            // 
            this.uiBtnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiBtnSupprimer.Location = new System.Drawing.Point(104, 444);
            this.uiBtnSupprimer.Name = "uiBtnSupprimer";
            this.uiBtnSupprimer.Size = new System.Drawing.Size(87, 27);
            this.uiBtnSupprimer.TabIndex = 13;
            this.uiBtnSupprimer.Text = "Supprimer...";
            this.uiBtnSupprimer.UseVisualStyleBackColor = true;
            this.uiBtnSupprimer.Click += new System.EventHandler(this.uiBtnSupprimer_Click);
            // 
            // uiBtnModifier
            // 
            this.uiBtnModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiBtnModifier.Location = new System.Drawing.Point(9, 444);
            this.uiBtnModifier.Name = "uiBtnModifier";
            this.uiBtnModifier.Size = new System.Drawing.Size(87, 27);
            this.uiBtnModifier.TabIndex = 12;
            this.uiBtnModifier.Text = "Modifier...";
            this.uiBtnModifier.UseVisualStyleBackColor = true;
            this.uiBtnModifier.Click += new System.EventHandler(this.uiBtnModifier_Click);
            // 
            // UCSecuNavAdminDroits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiBtnSupprimer);
            this.Controls.Add(this.uiBtnModifier);
            this.Controls.Add(this.uiTitre);
            this.Controls.Add(this.uiListeDroits);
            this.Name = "UCSecuNavAdminDroits";
            this.Size = new System.Drawing.Size(649, 474);
            this.Load += new System.EventHandler(this.SecuNavAdminDroits_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiListeDroits)).EndInit();
            this.uiCMSAdmin.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ralbenex.Common.WinUI.RalbenexDataGridEX uiListeDroits;
        private System.Windows.Forms.Label uiTitre;
        private System.Windows.Forms.Button uiBtnSupprimer;
        private System.Windows.Forms.Button uiBtnModifier;
        private System.Windows.Forms.ContextMenuStrip uiCMSAdmin;
        private System.Windows.Forms.ToolStripMenuItem uiMIModifier;
        private System.Windows.Forms.ToolStripMenuItem uiMISupprimer;
    }
}
