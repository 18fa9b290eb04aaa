/*
 * Modal dialog that searches accounts in the current user's domain and returns the chosen
 * account's SID as a string. The search button loads matches from
 * SecurityUtils.ObtenirListeComptes into the list, with each entry keeping its display name and
 * its SID. Validating copies the selected SID into SelectedSid and closes with OK, while
 * cancelling closes with Cancel.
 */
namespace Ralbenex.Common.SecuNav.WinUI
{
    using Ralbenex.Common.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.DirectoryServices;
    using System.Drawing;
    using System.Security.Principal;
    using System.Windows.Forms;

    public class RechercherCompteADForm : Form
    {
        /// <summary>
        /// Disposed in Dispose, but InitializeComponent never assigns it, so it stays null.
        /// </summary>
        private IContainer components = null;
        private Ralbenex.Common.WinUI.RalbenexTextBox uiRechercheText;
        private Ralbenex.Common.WinUI.RalbenexButton uiRechercher;
        private ListBox uiComptesListe;
        private Ralbenex.Common.WinUI.RalbenexButton uiAnnuler;
        private Ralbenex.Common.WinUI.RalbenexButton uiValider;

        /// <summary>
        /// Set by this form only in uiValider_Click, so it is not written on cancel.
        /// </summary>
        public string SelectedSid { get; set; }

        public RechercherCompteADForm()
        {
            this.InitializeComponent();
        }

        private void uiRechercher_Click(object sender, EventArgs e)
        {
            // Clearing first leaves the list empty after a rejected or too-large search instead of
            // showing stale results.
            this.uiComptesListe.Items.Clear();
            if (this.uiRechercheText.Text.Length < 3)
            {
                MessageBox.Show("Saisir au moins 3 caractères.");
            }
            else
            {
                List<DirectoryEntry> list = SecurityUtils.ObtenirListeComptes(Environment.UserDomainName, this.uiRechercheText.Text);
                // A result set of 201 or more shows nothing, while exactly 200 are still listed.
                if (list.Count > 200L)
                {
                    MessageBox.Show("Il y a trop de résultats, merci de préciser la recherche.");
                }
                else
                {
                    foreach (DirectoryEntry entry in list)
                    {
                        ListItem item = new ListItem();
                        item.Text = entry.Properties["displayName"].Value.ToString();
                        // objectSid holds the binary SID, and reading it from offset 0 gives the
                        // string form stored as the item's value.
                        item.Value = new SecurityIdentifier((byte[])entry.Properties["objectSid"][0], 0).Value;
                        this.uiComptesListe.Items.Add(item);
                    }
                }
            }
        }

        private void uiValider_Click(object sender, EventArgs e)
        {
            // With no selection this is null, and the dialog stays open without a message.
            ListItem selectedItem = this.uiComptesListe.SelectedItem as ListItem;
            if (selectedItem != null)
            {
                this.SelectedSid = selectedItem.Value;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiRechercheText = new Ralbenex.Common.WinUI.RalbenexTextBox();
            this.uiRechercher = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiComptesListe = new ListBox();
            this.uiAnnuler = new Ralbenex.Common.WinUI.RalbenexButton();
            this.uiValider = new Ralbenex.Common.WinUI.RalbenexButton();
            base.SuspendLayout();
            this.uiRechercheText.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
            this.uiRechercheText.AutoCompleteMinWidth = 0;
            this.uiRechercheText.Location = new Point(13, 13);
            this.uiRechercheText.Name = "uiRechercheText";
            this.uiRechercheText.Size = new Size(248, 0x17);
            this.uiRechercheText.TabIndex = 0;
            this.uiRechercher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uiRechercher.Location = new Point(0x10b, 13);
            this.uiRechercher.Name = "uiRechercher";
            this.uiRechercher.Size = new Size(0x5e, 0x17);
            this.uiRechercher.TabIndex = 1;
            this.uiRechercher.Text = "Rechercher";
            this.uiRechercher.Click += new EventHandler(this.uiRechercher_Click);
            this.uiComptesListe.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top);
            this.uiComptesListe.FormattingEnabled = true;
            this.uiComptesListe.Location = new Point(13, 0x2b);
            this.uiComptesListe.Name = "uiComptesListe";
            this.uiComptesListe.Size = new Size(0x15c, 0x115);
            this.uiComptesListe.TabIndex = 2;
            this.uiAnnuler.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.uiAnnuler.DialogResult = DialogResult.Cancel;
            this.uiAnnuler.Location = new Point(0x10b, 0x146);
            this.uiAnnuler.Name = "uiAnnuler";
            this.uiAnnuler.Size = new Size(0x5e, 0x17);
            this.uiAnnuler.TabIndex = 1;
            this.uiAnnuler.Text = "Annuler";
            this.uiAnnuler.Click += new EventHandler(this.uiAnnuler_Click);
            this.uiValider.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.uiValider.Location = new Point(0xa7, 0x146);
            this.uiValider.Name = "uiValider";
            this.uiValider.Size = new Size(0x5e, 0x17);
            this.uiValider.TabIndex = 1;
            this.uiValider.Text = "Valider";
            this.uiValider.Click += new EventHandler(this.uiValider_Click);
            base.AcceptButton = this.uiValider;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.uiAnnuler;
            base.ClientSize = new Size(0x175, 0x167);
            base.Controls.Add(this.uiComptesListe);
            base.Controls.Add(this.uiValider);
            base.Controls.Add(this.uiAnnuler);
            base.Controls.Add(this.uiRechercher);
            base.Controls.Add(this.uiRechercheText);
            base.Name = "RechercherCompteADForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rechercher un compte";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// ToString returns Text so the ListBox shows the display name while Value carries the SID.
        /// </summary>
        private class ListItem
        {
            public override string ToString()
            {
                return this.Text;
            }

            public string Text { get; set; }

            public string Value { get; set; }
        }
    }
}
