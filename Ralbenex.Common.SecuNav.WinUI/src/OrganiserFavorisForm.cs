/*
 * Runs a dialog where the user renames, deletes, reorders and sets icons on the favourites of the
 * Utilisateur given to the constructor. ChargerFavoris builds one list item per Favori, stores the
 * Favori in the item's Tag and gives each item a state image at its own index. Every edit goes
 * through that Tag to the Favori object itself. Deleting, moving or dragging items calls
 * MettreAJourOrdresFavoris, which renumbers Ordre from screen position and sorts
 * Utilisateur.Favoris to match. Valider calls Favoris.Save and returns OK, while Annuler only
 * closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Description résumée de OrganiserFavorisForm.
    /// </summary>
    public class OrganiserFavorisForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing field for Utilisateur. It is read by every handler, so it must be set before
        /// Load fires, which the constructor does.
        /// </summary>
        Utilisateur _utilisateur;
        private System.Windows.Forms.Button uiRenommer;
        private System.Windows.Forms.Button uiSupprimer;
        private System.Windows.Forms.Button uiAnnuler;
        private System.Windows.Forms.Button uiValider;
        /// <summary>
        /// A ListView subclass set up in the designer with AllowRowReorder, so the user can also
        /// reorder by drag and drop. It raises DragAndDropValidated when a drop completes.
        /// </summary>
        private Ralbenex.Common.WinUI.RalbenexListView uiListeFavoris;
        private System.Windows.Forms.Button uiHaut;
        private System.Windows.Forms.Button uiBas;
        private System.Windows.Forms.Button uiIcone;
        private System.ComponentModel.IContainer components;

        public OrganiserFavorisForm(Utilisateur user)
        {
            InitializeComponent();
            Utilisateur = user;
        }

        public Utilisateur Utilisateur
        {
            get { return _utilisateur; }
            set { _utilisateur = value; }
        }

        /// <summary>
        /// Makes the collection order follow the display order. Ordre is set to 1..n from each
        /// item's position, then Favoris is sorted on Ordre. For example, if the list shows B, A,
        /// C, then B gets 1, A gets 2 and C gets 3, and the sort leaves Favoris as B, A, C.
        /// </summary>
        private void MettreAJourOrdresFavoris()
        {
            for (int i = 0; i < uiListeFavoris.Items.Count; i = i + 1)
            {
                ((Favori)uiListeFavoris.Items[i].Tag).Ordre = i + 1;
            }

            Utilisateur.Favoris.Sort(delegate(Favori f1, Favori f2)
            {
                // Comparer.Default compares the two Ordre values, so the result is ascending by
                // the numbers just assigned.
                return System.Collections.Comparer.Default.Compare(f1.Ordre, f2.Ordre);
            });

        }

        /// <summary>
        /// Rebuilds the list from scratch each time it is called, including a fresh ImageList.
        /// Exactly one image is added per favourite, so the n-th item's StateImageIndex n always
        /// points to its own image. For example, the third favourite gets index 2 and the third
        /// image.
        /// </summary>
        private void ChargerFavoris()
        {
            uiListeFavoris.Items.Clear();
            uiListeFavoris.StateImageList = new ImageList();
            int index = 0;
            foreach (Favori f in Utilisateur.Favoris)
            {
                ListViewItem lvi = new ListViewItem(f.Libelle);
                lvi.Tag = f;
                lvi.StateImageIndex = index;
                index = index + 1;
                Image img = f.GetIcone();
                if (img != null)
                {
                    uiListeFavoris.StateImageList.Images.Add(img);
                }
                else
                {
                    // The placeholder image keeps image positions aligned with item indices when a
                    // favourite has no icon.
                    uiListeFavoris.StateImageList.Images.Add(Ralbenex.Common.WinUI.Properties.Resources.empty);
                }
                uiListeFavoris.Items.Add(lvi);
            }
        }

        private void OrganiserFavorisForm_Load(object sender, System.EventArgs e)
        {
            // Removing the handler before adding it leaves a single subscription from this form
            // even if Load runs again.
            uiListeFavoris.DragAndDropValidated -= new System.EventHandler(this.uiListeFavoris_DragAndDropValidated);
            uiListeFavoris.DragAndDropValidated += new System.EventHandler(this.uiListeFavoris_DragAndDropValidated);
            ChargerFavoris();
        }

        private void uiAnnuler_Click(object sender, System.EventArgs e)
        {
            // Closes without calling Favoris.Save. The designer gives this button
            // DialogResult.Cancel.
            this.Close();
        }

        private void uiValider_Click(object sender, System.EventArgs e)
        {
            // Saves the Favoris collection, which already holds the renames, deletions, icons and
            // Ordre values made through the list.
            Utilisateur.Favoris.Save();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void uiRenommer_Click(object sender, System.EventArgs e)
        {
            if (uiListeFavoris.SelectedItems.Count != 0)
            {
                ListViewItem lvi = uiListeFavoris.SelectedItems[0];
                uiListeFavoris.AfterLabelEdit += new LabelEditEventHandler(uiListeFavoris_AfterLabelEdit);
                // Starts in-place editing, which works because the designer enables LabelEdit. The
                // new text arrives in uiListeFavoris_AfterLabelEdit.
                lvi.BeginEdit();
            }
        }

        void uiListeFavoris_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // WinForms passes a null Label when the user cancels the edit, so the Favori keeps its
            // old Libelle.
            if (e.Label == null) return;
            ((Favori)uiListeFavoris.Items[e.Item].Tag).Libelle = e.Label;
        }

        private void uiSupprimer_Click(object sender, System.EventArgs e)
        {
            if (uiListeFavoris.SelectedItems.Count == 0) return;
            // Each selected favourite is removed both from Utilisateur.Favoris and from the list,
            // and the remaining items are then renumbered.
            foreach (ListViewItem lvi in uiListeFavoris.SelectedItems)
            {
                Utilisateur.Favoris.Remove((Favori)lvi.Tag);
                uiListeFavoris.Items.Remove(lvi);
            }
            MettreAJourOrdresFavoris();
        }

        private void uiHaut_Click(object sender, System.EventArgs e)
        {
            if (uiListeFavoris.SelectedItems.Count == 0) return;
            // Nothing moves if the first selected item is already at the top.
            if (uiListeFavoris.SelectedItems[0].Index > 0)
            {
                ArrayList ar = new ArrayList(uiListeFavoris.SelectedItems.Count);
                foreach (ListViewItem lvi in uiListeFavoris.SelectedItems)
                {
                    // Clones snapshot the selection before the list is rearranged. Only their Tag,
                    // which is the Favori reference, is used to find each item again.
                    ar.Add(lvi.Clone());
                }
                for (int i = 0; i < ar.Count; i = i + 1)
                {
                    for (int j = 0; j < uiListeFavoris.Items.Count; j = j + 1)
                    {
                        if (Object.Equals(((ListViewItem)ar[i]).Tag, uiListeFavoris.Items[j].Tag))
                        {
                            
                            // Swaps the item at j with the one above it. The temporary item
                            // empties slot j first, so the item being moved is never held at two
                            // positions at once. For example, with A, B, C and B and C selected, B
                            // swaps with A to give B, A, C, and then C swaps with A to give B, C,
                            // A.
                            ListViewItem source = uiListeFavoris.Items[j-1];
                            ListViewItem target = uiListeFavoris.Items[j];
                            uiListeFavoris.Items[j] = new ListViewItem("élément temporaire");
                            uiListeFavoris.Items[j-1] = target;
                            uiListeFavoris.Items[j] = source;
                        }
                    }
                }
                MettreAJourOrdresFavoris();
            }
        }

        private void uiBas_Click(object sender, System.EventArgs e)
        {
            if (uiListeFavoris.SelectedItems.Count == 0) return;
            // The guard checks the last selected item, which must not be at the bottom. This keeps
            // the Items[j + 1] access below within range.
            if (uiListeFavoris.SelectedItems[uiListeFavoris.SelectedItems.Count - 1].Index < uiListeFavoris.Items.Count - 1)
            {
                ArrayList ar = new ArrayList(uiListeFavoris.SelectedItems.Count);
                foreach (ListViewItem lvi in uiListeFavoris.SelectedItems)
                {
                    ar.Add(lvi.Clone());
                }
                // Walks selections and positions from the bottom, so a lower selected item moves
                // first and does not block the one above it. For example, with A, B, C and A and B
                // selected, B moves to give A, C, B, and then A moves to give C, A, B.
                for (int i = ar.Count-1; i >= 0; i = i - 1)
                {
                    for (int j = uiListeFavoris.Items.Count-1; j >= 0; j = j - 1)
                    {
                        if (Object.Equals(((ListViewItem)ar[i]).Tag, uiListeFavoris.Items[j].Tag))
                        {
                            ListViewItem source = uiListeFavoris.Items[j + 1];
                            ListViewItem target = uiListeFavoris.Items[j];
                            uiListeFavoris.Items[j] = new ListViewItem("élément temporaire");
                            uiListeFavoris.Items[j + 1] = target;
                            uiListeFavoris.Items[j] = source;
                        }
                    }
                }
                MettreAJourOrdresFavoris();
            }
        }

        private void uiListeFavoris_DragAndDropValidated(object sender, System.EventArgs e)
        {
            // Runs when a drag-and-drop reorder completes. It restores the cursor and renumbers
            // from the new positions.
            uiListeFavoris.Cursor = Cursors.Default;
            MettreAJourOrdresFavoris();
        }

        private void uiIcone_Click(object sender, System.EventArgs e)
        {
            if (uiListeFavoris.SelectedItems.Count == 0) return;

            OpenFileDialog openFileDlg = new OpenFileDialog();
            // The initial folder is built from the Windows user name. The dialog falls back to C:\
            // when that folder does not exist.
            string dirInitial = @"C:\Documents and Settings\" + Environment.UserName + @"\Mes documents\Mes images";
            if (System.IO.Directory.Exists(dirInitial))
                openFileDlg.InitialDirectory = @"C:\Documents and Settings\" + Environment.UserName + @"\Mes documents\Mes images";
            else
                openFileDlg.InitialDirectory = @"C:\";

            // RestoreDirectory puts the process's current directory back after the dialog closes.
            openFileDlg.RestoreDirectory = true;
            openFileDlg.Filter = "Image Files(*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files (*.*)|*.*";
            openFileDlg.FilterIndex = 1;
            openFileDlg.Multiselect = false;
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(openFileDlg.FileName))
                {
                    Image img;
                    try
                    {
                        // Image.FromFile throws OutOfMemoryException for files that are not a
                        // valid image format, and in that case the icon is left unchanged.
                        img = Image.FromFile(openFileDlg.FileName);
                    }
                    catch (OutOfMemoryException)
                    {
                        return;
                    }

                    Favori f = (Favori)uiListeFavoris.SelectedItems[0].Tag;
                    // The new image goes on the first selected favourite only. The whole list is
                    // then rebuilt, because the ImageList holds one image per item.
                    f.ImageIcone = img;
                    // BeginUpdate and EndUpdate suppress repainting while every item is cleared
                    // and added again.
                    uiListeFavoris.BeginUpdate();
                    ChargerFavoris();
                    uiListeFavoris.EndUpdate();
                    uiListeFavoris.Invalidate();
                }
            }
        }
        #region Ralbenex (Générée pour le designer)

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are disposed only on explicit disposal, not
            // during finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ralbenex.Common.SecuNav.WinUI.OrganiserFavorisForm));
            this.uiRenommer = new System.Windows.Forms.Button();
            this.uiSupprimer = new System.Windows.Forms.Button();
            this.uiAnnuler = new System.Windows.Forms.Button();
            this.uiValider = new System.Windows.Forms.Button();
            this.uiHaut = new System.Windows.Forms.Button();
            this.uiBas = new System.Windows.Forms.Button();
            this.uiIcone = new System.Windows.Forms.Button();
            this.uiListeFavoris = new Ralbenex.Common.WinUI.RalbenexListView();
            this.SuspendLayout();
            // 
            // uiRenommer
            // 
            this.uiRenommer.Location = new System.Drawing.Point(12, 12);
            this.uiRenommer.Name = "uiRenommer";
            this.uiRenommer.Size = new System.Drawing.Size(90, 23);
            this.uiRenommer.TabIndex = 1;
            this.uiRenommer.Text = "Renommer";
            this.uiRenommer.UseVisualStyleBackColor = true;
            this.uiRenommer.Click += new System.EventHandler(this.uiRenommer_Click);
            // 
            // uiSupprimer
            // 
            this.uiSupprimer.Location = new System.Drawing.Point(12, 41);
            this.uiSupprimer.Name = "uiSupprimer";
            this.uiSupprimer.Size = new System.Drawing.Size(90, 23);
            this.uiSupprimer.TabIndex = 2;
            this.uiSupprimer.Text = "Supprimer";
            this.uiSupprimer.UseVisualStyleBackColor = true;
            this.uiSupprimer.Click += new System.EventHandler(this.uiSupprimer_Click);
            // 
            // uiAnnuler
            // 
            this.uiAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiAnnuler.Location = new System.Drawing.Point(423, 324);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new System.Drawing.Size(75, 23);
            this.uiAnnuler.TabIndex = 3;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.UseVisualStyleBackColor = true;
            this.uiAnnuler.Click += new System.EventHandler(this.uiAnnuler_Click);
            // 
            // uiValider
            // 
            this.uiValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiValider.Location = new System.Drawing.Point(342, 324);
            this.uiValider.Name = "uiValider";
            this.uiValider.Size = new System.Drawing.Size(75, 23);
            this.uiValider.TabIndex = 4;
            this.uiValider.Text = "Valider";
            this.uiValider.UseVisualStyleBackColor = true;
            this.uiValider.Click += new System.EventHandler(this.uiValider_Click);
            // 
            // uiHaut
            // 
            this.uiHaut.Image = global::Ralbenex.Common.WinUI.Properties.Resources.moveup;
            this.uiHaut.Location = new System.Drawing.Point(12, 116);
            this.uiHaut.Name = "uiHaut";
            this.uiHaut.Size = new System.Drawing.Size(90, 23);
            this.uiHaut.TabIndex = 6;
            this.uiHaut.UseVisualStyleBackColor = true;
            this.uiHaut.Click += new System.EventHandler(this.uiHaut_Click);
            // 
            // uiBas
            // 
            this.uiBas.Image = global::Ralbenex.Common.WinUI.Properties.Resources.movedown;
            this.uiBas.Location = new System.Drawing.Point(12, 145);
            this.uiBas.Name = "uiBas";
            this.uiBas.Size = new System.Drawing.Size(90, 23);
            this.uiBas.TabIndex = 7;
            this.uiBas.UseVisualStyleBackColor = true;
            this.uiBas.Click += new System.EventHandler(this.uiBas_Click);
            // 
            // uiIcone
            // 
            this.uiIcone.Location = new System.Drawing.Point(12, 70);
            this.uiIcone.Name = "uiIcone";
            this.uiIcone.Size = new System.Drawing.Size(90, 40);
            this.uiIcone.TabIndex = 8;
            this.uiIcone.Text = "Personnaliser l\'icône";
            this.uiIcone.UseVisualStyleBackColor = true;
            this.uiIcone.Click += new System.EventHandler(this.uiIcone_Click);
            // 
            // uiListeFavoris
            // 
            this.uiListeFavoris.AllowDrop = true;
            this.uiListeFavoris.AllowRowReorder = true;
            this.uiListeFavoris.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiListeFavoris.CheckBoxes = true;
            this.uiListeFavoris.HideSelection = false;
            this.uiListeFavoris.LabelEdit = true;
            this.uiListeFavoris.Location = new System.Drawing.Point(108, 12);
            this.uiListeFavoris.Name = "uiListeFavoris";
            this.uiListeFavoris.Size = new System.Drawing.Size(390, 306);
            this.uiListeFavoris.TabIndex = 5;
            this.uiListeFavoris.UseCompatibleStateImageBehavior = false;
            this.uiListeFavoris.View = System.Windows.Forms.View.List;
            // 
            // OrganiserFavorisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 359);
            this.Controls.Add(this.uiIcone);
            this.Controls.Add(this.uiBas);
            this.Controls.Add(this.uiHaut);
            this.Controls.Add(this.uiListeFavoris);
            this.Controls.Add(this.uiValider);
            this.Controls.Add(this.uiAnnuler);
            this.Controls.Add(this.uiSupprimer);
            this.Controls.Add(this.uiRenommer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OrganiserFavorisForm";
            this.Text = "Organiser mes favoris";
            this.Load += new System.EventHandler(this.OrganiserFavorisForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
