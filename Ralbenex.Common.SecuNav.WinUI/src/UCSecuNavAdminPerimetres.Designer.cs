using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Events;
using Ralbenex.Common.Collections;

namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class UCSecuNavAdminPerimetres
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
            this.uiTitre = new System.Windows.Forms.Label();
            this.uiCMSAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uiMIModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.uiMISupprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.uiMIAjouterFils = new System.Windows.Forms.ToolStripMenuItem();
            this.uiBtnModifier = new System.Windows.Forms.Button();
            this.uiBtnSupprimer = new System.Windows.Forms.Button();
            this.uiListePerimetre = new System.Windows.Forms.TreeView();
            this.uiCMSAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTitre
            // 
            this.uiTitre.AutoSize = true;
            this.uiTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiTitre.Location = new System.Drawing.Point(3, 0);
            this.uiTitre.Name = "uiTitre";
            this.uiTitre.Size = new System.Drawing.Size(110, 24);
            this.uiTitre.TabIndex = 10;
            this.uiTitre.Text = "Périmètres";
            // 
            // uiCMSAdmin
            // 
            this.uiCMSAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiMIModifier,
            this.uiMISupprimer,
            this.uiMIAjouterFils});
            this.uiCMSAdmin.Name = "uiCMSAdmin";
            this.uiCMSAdmin.Size = new System.Drawing.Size(165, 70);
            // 
            // uiMIModifier
            // 
            this.uiMIModifier.Name = "uiMIModifier";
            this.uiMIModifier.Size = new System.Drawing.Size(164, 22);
            this.uiMIModifier.Text = "&Modifier...";
            this.uiMIModifier.Click += new System.EventHandler(this.uiMIModifier_Click);
            // 
            // uiMISupprimer
            // 
            this.uiMISupprimer.Name = "uiMISupprimer";
            this.uiMISupprimer.Size = new System.Drawing.Size(164, 22);
            this.uiMISupprimer.Text = "&Supprimer...";
            this.uiMISupprimer.Click += new System.EventHandler(this.uiMISupprimer_Click);
            // 
            // uiMIAjouterFils
            // 
            this.uiMIAjouterFils.Name = "uiMIAjouterFils";
            this.uiMIAjouterFils.Size = new System.Drawing.Size(164, 22);
            this.uiMIAjouterFils.Text = "Ajouter un fils...";
            this.uiMIAjouterFils.Click += new System.EventHandler(this.uiMIAjouterFils_Click);
            // 
            // uiBtnModifier
            // 
            this.uiBtnModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiBtnModifier.Location = new System.Drawing.Point(8, 432);
            this.uiBtnModifier.Name = "uiBtnModifier";
            this.uiBtnModifier.Size = new System.Drawing.Size(87, 27);
            this.uiBtnModifier.TabIndex = 13;
            this.uiBtnModifier.Text = "Modifier...";
            this.uiBtnModifier.UseVisualStyleBackColor = true;
            this.uiBtnModifier.Click += new System.EventHandler(this.uiModifier_Click);
            // 
            // uiBtnSupprimer
            // 
            this.uiBtnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiBtnSupprimer.Location = new System.Drawing.Point(103, 433);
            this.uiBtnSupprimer.Name = "uiBtnSupprimer";
            this.uiBtnSupprimer.Size = new System.Drawing.Size(87, 27);
            this.uiBtnSupprimer.TabIndex = 14;
            this.uiBtnSupprimer.Text = "Supprimer...";
            this.uiBtnSupprimer.UseVisualStyleBackColor = true;
            this.uiBtnSupprimer.Click += new System.EventHandler(this.uiBtnSupprimer_Click);
            // 
            // uiListePerimetre
            // 
            this.uiListePerimetre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.uiListePerimetre.ContextMenuStrip = this.uiCMSAdmin;
            this.uiListePerimetre.Location = new System.Drawing.Point(8, 27);
            this.uiListePerimetre.Name = "uiListePerimetre";
            this.uiListePerimetre.Size = new System.Drawing.Size(641, 386);
            this.uiListePerimetre.TabIndex = 15;
            this.uiListePerimetre.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.uiListePerimetre_NodeMouseDoubleClick);
            this.uiListePerimetre.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.uiListePerimetre_NodeMouseClick);
            // 
            // UCSecuNavAdminPerimetres
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiBtnSupprimer);
            this.Controls.Add(this.uiListePerimetre);
            this.Controls.Add(this.uiBtnModifier);
            this.Controls.Add(this.uiTitre);
            this.Name = "UCSecuNavAdminPerimetres";
            this.Size = new System.Drawing.Size(660, 463);
            this.Load += new System.EventHandler(this.UCSecuNavAdminPerimetres_Load);
            this.uiCMSAdmin.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label uiTitre;
        private System.Windows.Forms.Button uiBtnModifier;
        private System.Windows.Forms.Button uiBtnSupprimer;
        private System.Windows.Forms.ContextMenuStrip uiCMSAdmin;
        private System.Windows.Forms.ToolStripMenuItem uiMIModifier;
        private System.Windows.Forms.ToolStripMenuItem uiMISupprimer;
        private System.Windows.Forms.TreeView uiListePerimetre;
        private System.Windows.Forms.ToolStripMenuItem uiMIAjouterFils;
    }
}
