/*
 * Shows the "add a favourite" dialog, where the user types a name in uiNom. The caller can preset
 * the name through LibelleFavori, whose setter also fills the text box. OK copies the typed text
 * back into LibelleFavori before closing, and the designer gives OK and Annuler the DialogResult
 * values OK and Cancel. OnLoad applies the shared StyleManager font and colours, but only at run
 * time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Description résumée de SecuNavAjoutFavoriForm.
	/// </summary>
	internal class SecuNavAjoutFavoriForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// This field is updated from uiNom only when OK is clicked, so after Cancel it keeps the
        /// value the caller set.
        /// </summary>
        private string _libelleFavori;
        private System.ComponentModel.IContainer components;
        private Ralbenex.Common.WinUI.RalbenexLabel uiNomLabel;
        private Ralbenex.Common.WinUI.RalbenexTextBox uiNom;
        private Ralbenex.Common.WinUI.RalbenexButton uiOk;
        private Ralbenex.Common.WinUI.RalbenexButton uiAnnuler;
        private Label textBox1;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Label label1;
        private Ralbenex.Common.WinUI.RalbenexLabel uiTitre;

        public SecuNavAjoutFavoriForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The style step is skipped in the designer, so design-time rendering does not read
            // StyleManager.
            if (!this.DesignMode)
            {
                // The font and back colour are each replaced only when the style defines them.
                // Color.Empty counts as not defined.
                if (Ralbenex.Common.WinUI.StyleManager.Style.FontsNormal != null)
                {
                    this.Font = Ralbenex.Common.WinUI.StyleManager.Style.FontsNormal;
                }

                if (Ralbenex.Common.WinUI.StyleManager.Style.MainFormBackColor != Color.Empty)
                {
                    this.BackColor = Ralbenex.Common.WinUI.StyleManager.Style.MainFormBackColor;
                }

                // label1 is the one-pixel line docked at the bottom of the header panel. It takes
                // the text box border colour.
                label1.BackColor = Ralbenex.Common.WinUI.StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            }
        }

        public string LibelleFavori
        {
            get { return _libelleFavori; }
            set
            {
                // The setter keeps the field and the text box in step, so a name preset by the
                // caller appears in the box.
                _libelleFavori = value;
                uiNom.Text = _libelleFavori;
            }
        }
        private void uiOk_Click(object sender, EventArgs e)
        {
            // The name is committed through the property before closing, and the button's
            // DialogResult makes the caller see OK.
            LibelleFavori = uiNom.Text;
            this.Close();
        }

        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            // Closes without touching LibelleFavori. The button's DialogResult reports Cancel.
            this.Close();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuNavAjoutFavoriForm));
            this.uiTitre = new Ralbenex.Common.WinUI.RalbenexLabel();
            this.uiNomLabel = new Ralbenex.Common.WinUI.RalbenexLabel();
            this.uiNom = new Ralbenex.Common.WinUI.RalbenexTextBox();
            this.uiOk = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiAnnuler = new Ralbenex.Common.WinUI.RalbenexButton();
            this.textBox1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTitre
            // 
            this.uiTitre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTitre.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.uiTitre.Location = new System.Drawing.Point(50, 12);
            this.uiTitre.Name = "uiTitre";
            this.uiTitre.Size = new System.Drawing.Size(231, 24);
            this.uiTitre.TabIndex = 3;
            this.uiTitre.Text = "Ajout d\'un nouveau favori";
            // 
            // uiNomLabel
            // 
            this.uiNomLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNomLabel.Location = new System.Drawing.Point(9, 112);
            this.uiNomLabel.Name = "uiNomLabel";
            this.uiNomLabel.Size = new System.Drawing.Size(32, 21);
            this.uiNomLabel.TabIndex = 4;
            this.uiNomLabel.Text = "Nom";
            // 
            // uiNom
            // 
            this.uiNom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNom.Location = new System.Drawing.Point(56, 109);
            this.uiNom.Name = "uiNom";
            this.uiNom.Size = new System.Drawing.Size(344, 23);
            this.uiNom.TabIndex = 5;
            // 
            // uiOk
            // 
            this.uiOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uiOk.Location = new System.Drawing.Point(244, 144);
            this.uiOk.Name = "uiOk";
            this.uiOk.Size = new System.Drawing.Size(75, 23);
            this.uiOk.TabIndex = 6;
            this.uiOk.Text = "OK";
            this.uiOk.Click += new System.EventHandler(this.uiOk_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiAnnuler.Location = new System.Drawing.Point(325, 144);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(75, 23);
            this.uiAnnuler.TabIndex = 7;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(53, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(347, 47);
            this.textBox1.TabIndex = 10;
            this.textBox1.Text = "Ajouter cet écran à la liste de vos favoris. \r\nVous pouvez ensuite y accéder via" +
                " le menu déroulant des favoris ou via la barre des favoris.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Ralbenex.Common.WinUI.Properties.Resources.favoris32x32;
            this.pictureBox1.Location = new System.Drawing.Point(9, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.uiTitre);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 95);
            this.panel1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(409, 1);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // SecuNavAjoutFavoriForm
            // 
            this.AcceptButton = this.uiOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uiAnnuler;
            this.ClientSize = new System.Drawing.Size(409, 179);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiOk);
            this.Controls.Add(this.uiNom);
            this.Controls.Add(this.uiNomLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecuNavAjoutFavoriForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ajout d\'un nouveau favori";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
