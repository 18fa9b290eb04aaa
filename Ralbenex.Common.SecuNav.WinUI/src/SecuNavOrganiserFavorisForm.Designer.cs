namespace Ralbenex.Common.SecuNav.WinUI
{
    internal partial class SecuNavOrganiserFavorisForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur Windows Form

        private Ralbenex.Common.WinUI.RalbenexButton uiRenommer;
        private Ralbenex.Common.WinUI.RalbenexButton uiSupprimer;
        private Ralbenex.Common.WinUI.RalbenexButton uiAnnuler;
        private Ralbenex.Common.WinUI.RalbenexButton uiValider;
        private Ralbenex.Common.WinUI.RalbenexListView uiListeFavoris;
        private Ralbenex.Common.WinUI.RalbenexButton uiHaut;
        private Ralbenex.Common.WinUI.RalbenexButton uiBas;
        private Ralbenex.Common.WinUI.RalbenexButton uiIcone;
        private System.Windows.Forms.ColumnHeader columnHeader1;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuNavOrganiserFavorisForm));
            this.uiRenommer = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiSupprimer = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiAnnuler = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiValider = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiHaut = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiBas = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiIcone = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiListeFavoris = new Ralbenex.Common.WinUI.RalbenexListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.uiListeFavoris)).BeginInit();
            this.SuspendLayout();
            // 
            // uiRenommer
            // 
            this.uiRenommer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiRenommer.Location = new System.Drawing.Point(12, 424);
            this.uiRenommer.Name = "uiRenommer";
            this.uiRenommer.Size = new System.Drawing.Size(80, 24);
            this.uiRenommer.TabIndex = 1;
            this.uiRenommer.Text = "Renommer";
            this.uiRenommer.Click += new System.EventHandler(this.uiRenommer_Click);
            // 
            // uiSupprimer
            // 
            this.uiSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSupprimer.Location = new System.Drawing.Point(97, 424);
            this.uiSupprimer.Name = "uiSupprimer";
            this.uiSupprimer.Size = new System.Drawing.Size(81, 24);
            this.uiSupprimer.TabIndex = 2;
            this.uiSupprimer.Text = "Supprimer...";
            this.uiSupprimer.Click += new System.EventHandler(this.uiSupprimer_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiAnnuler.Location = new System.Drawing.Point(476, 424);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(75, 24);
            this.uiAnnuler.TabIndex = 3;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // uiValider
            // 
            this.uiValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiValider.Location = new System.Drawing.Point(395, 424);
            this.uiValider.Name = "uiValider";
            this.uiValider.Size = new System.Drawing.Size(75, 24);
            this.uiValider.TabIndex = 4;
            this.uiValider.Text = "Valider";
            this.uiValider.Click += new System.EventHandler(this.uiValider_Click);
            // 
            // uiHaut
            // 
            this.uiHaut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiHaut.Image = Ralbenex.Common.WinUI.Properties.Resources.moveup;
            this.uiHaut.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.uiHaut.Location = new System.Drawing.Point(524, 12);
            this.uiHaut.Name = "uiHaut";
            this.uiHaut.Size = new System.Drawing.Size(27, 23);
            this.uiHaut.TabIndex = 6;
            this.uiHaut.Click += new System.EventHandler(this.uiHaut_Click);
            // 
            // uiBas
            // 
            this.uiBas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBas.Image = Ralbenex.Common.WinUI.Properties.Resources.movedown;
            this.uiBas.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.uiBas.Location = new System.Drawing.Point(524, 41);
            this.uiBas.Name = "uiBas";
            this.uiBas.Size = new System.Drawing.Size(27, 23);
            this.uiBas.TabIndex = 7;
            this.uiBas.Click += new System.EventHandler(this.uiBas_Click);
            // 
            // uiIcone
            // 
            this.uiIcone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiIcone.Location = new System.Drawing.Point(182, 424);
            this.uiIcone.Name = "uiIcone";
            this.uiIcone.Size = new System.Drawing.Size(152, 24);
            this.uiIcone.TabIndex = 8;
            this.uiIcone.Text = "Personnaliser l\'icône...";
            this.uiIcone.Click += new System.EventHandler(this.uiIcone_Click);
            // 
            // uiListeFavoris
            // 
            this.uiListeFavoris.AllowDrop = true;
            this.uiListeFavoris.AllowRowReorder = true;
            this.uiListeFavoris.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiListeFavoris.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.uiListeFavoris.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.uiListeFavoris.LabelEdit = true;
            this.uiListeFavoris.Location = new System.Drawing.Point(12, 12);
            this.uiListeFavoris.Name = "uiListeFavoris";
            this.uiListeFavoris.Size = new System.Drawing.Size(504, 401);
            this.uiListeFavoris.TabIndex = 5;
            this.uiListeFavoris.UseCompatibleStateImageBehavior = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 470;
            // 
            // SecuNavOrganiserFavorisForm
            // 
            this.AcceptButton = this.uiValider;
            this.CancelButton = this.uiAnnuler;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(563, 459);
            this.Controls.Add(this.uiIcone);
            this.Controls.Add(this.uiBas);
            this.Controls.Add(this.uiHaut);
            this.Controls.Add(this.uiListeFavoris);
            this.Controls.Add(this.uiValider);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiSupprimer);
            this.Controls.Add(this.uiRenommer);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(522, 230);
            this.Name = "SecuNavOrganiserFavorisForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Organiser mes favoris";
            this.Load += new System.EventHandler(this.OrganiserFavorisForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiListeFavoris)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
