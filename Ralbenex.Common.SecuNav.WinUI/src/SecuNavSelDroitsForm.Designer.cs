using System.Windows.Forms;
using Janus.Windows.GridEX;
namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class SecuNavSelDroitsForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne pas modifier
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout uiDroits_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuNavSelDroitsForm));
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.uiDroits = new Ralbenex.Common.WinUI.RalbenexDataGridEX();
            ((System.ComponentModel.ISupportInitialize)(this.uiDroits)).BeginInit();
            this.SuspendLayout();
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiAnnuler.Location = new System.Drawing.Point(227, 235);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(87, 27);
            this.uiAnnuler.TabIndex = 4;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnOK.Location = new System.Drawing.Point(134, 235);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 27);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // uiDroits
            // 
            this.uiDroits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDroits.ColumnAutoResize = true;
            uiDroits_DesignTimeLayout.LayoutString = resources.GetString("uiDroits_DesignTimeLayout.LayoutString");
            this.uiDroits.DesignTimeLayout = uiDroits_DesignTimeLayout;
            this.uiDroits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDroits.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.uiDroits.GroupByBoxVisible = false;
            this.uiDroits.Location = new System.Drawing.Point(-1, -1);
            this.uiDroits.Name = "uiDroits";
            this.uiDroits.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.uiDroits.Size = new System.Drawing.Size(451, 230);
            this.uiDroits.TabIndex = 5;
            // 
            // SecuNavSelDroitsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uiAnnuler;
            this.ClientSize = new System.Drawing.Size(448, 268);
            this.Controls.Add(this.uiDroits);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.btnOK);
            this.Name = "SecuNavSelDroitsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sélection de droits";
            ((System.ComponentModel.ISupportInitialize)(this.uiDroits)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button uiAnnuler;
        private Button btnOK;
        private Ralbenex.Common.WinUI.RalbenexDataGridEX uiDroits;
    }
}
