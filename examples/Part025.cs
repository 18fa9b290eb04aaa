/*
 * Builds one WinForms form per job around the themed Ralbenex controls, drives them from the
 * form's Shown handler and prints what they hold. Afficher either runs the form until the user
 * closes it or shows it, processes pending messages once and closes it. Grille, Impression and Pdf
 * share the three-row table from Actes and the grid from NouvelleGrille. The style job works
 * without a form, and Impression and Pdf show their form only long enough to lay out the grid
 * before printing it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Ralbenex.Common.WinUI;

namespace Examples
{
    // Part 025 (themed WinForms controls on the Janus stand-ins of stubs/). Each job opens its form under a screen
    // (xvfb-run -a), prints what the controls hold, and closes unless "montrer" is given last.
    //   saisies                       text, numeric (with its min/max rule), masked, combo and calendar inputs
    //   grille                        a data grid bound to a table: shows the rows, edits one, checks one
    //   conteneurs                    panels (RalbenexPanel, RalbenexCollapsablePanel folded and unfolded) in tabs
    //   style <fichier.xml>           the current style saved to a file, changed, then restored from it
    //   impression <fichier.png>      a grid printed by RalbenexGridEXPrintDocument (print preview), page 1 saved as PNG
    //   pdf <fichier.pdf>             a grid exported to PDF (RalbenexGridEXPrintDocument.PrintToPDF; needs GDI+'s
    //                                 GdipEmfToWmfBits, which Mono's libgdiplus lacks: Windows only)
    public static class Part025
    {
        public static int Run(string[] args)
        {
            Application.EnableVisualStyles();
            // True when the last argument is "montrer"; it is passed only to the three form jobs
            // and leaves the windows open.
            bool montrer = args[args.Length - 1] == "montrer";
            switch (args[0])
            {
                case "saisies": return Saisies(montrer);
                case "grille": return Grille(montrer);
                case "conteneurs": return Conteneurs(montrer);
                case "style": return StyleSauveRestaure(args[1]);
                case "impression": return Impression(args[1]);
                case "pdf": return Pdf(args[1]);
                // Returns 2 when the job name is not recognised.
                default: Console.WriteLine("Jobs : saisies | grille | conteneurs | style <fichier> | pdf <fichier>"); return 2;
            }
        }

        /// <summary>
        /// Without "montrer", DoEvents handles the queued messages, among them the Shown event
        /// whose handler prints, before the form is closed.
        /// </summary>
        private static void Afficher(Form form, bool montrer)
        {
            if (montrer) { Application.Run(form); return; }
            form.Show();
            Application.DoEvents();
            form.Close();
        }

        private static int Saisies(bool montrer)
        {
            var form = new Form { Text = "Saisies", Size = new Size(360, 260) };
            var texte = new RalbenexTextBox { Location = new Point(10, 10), Width = 200, Text = "Maître Dupont" };
            // The maximum is 100 while the handler types 150, so the value breaks the rule, and
            // State and ErrorMessage are printed to show how the box reports it.
            var nombre = new RalbenexNumericTextBox { Location = new Point(10, 40), Width = 200, HasMaxValue = true, MaxValue = 100 };
            var masque = new RalbenexMaskedTextBox { Location = new Point(10, 70), Width = 200 };
            var combo = new RalbenexComboBox { Location = new Point(10, 100), Width = 200 };
            var date = new RalbenexCalendarComboBox { Location = new Point(10, 130), Width = 200 };
            combo.Items.AddRange(new object[] { "Vente", "Donation", "Succession" });
            // Index 1 selects the second item, "Donation".
            combo.SelectedIndex = 1;
            date.Value = new DateTime(2026, 12, 13);
            form.Controls.AddRange(new Control[] { texte, nombre, masque, combo, date });
            form.Shown += (s, e) =>
            {
                nombre.Text = "150";
                nombre.Focus();
                // Moving the focus from the numeric box to the text box triggers that validation
                // before the values are printed.
                texte.Focus(); // leaving the numeric box validates it
                Console.WriteLine("Texte : " + texte.Text);
                Console.WriteLine("Nombre : " + nombre.Value + " -> " + nombre.State + " (" + nombre.ErrorMessage + ")");
                Console.WriteLine("Combo : " + combo.Text);
                Console.WriteLine("Date : " + date.Value.ToString("dd/MM/yyyy"));
            };
            Afficher(form, montrer);
            return 0;
        }

        private static DataTable Actes()
        {
            var t = new DataTable("Actes");
            t.Columns.Add("Numero", typeof(int));
            t.Columns.Add("Nature", typeof(string));
            t.Columns.Add("Montant", typeof(decimal));
            // The rows are numbered 1 to 3; Grille refers to them by their zero-based positions 1
            // and 2.
            t.Rows.Add(1, "Vente", 250000m);
            t.Rows.Add(2, "Donation", 40000m);
            t.Rows.Add(3, "Succession", 120000m);
            return t;
        }

        private static RalbenexDataGridEX NouvelleGrille(DataTable t)
        {
            var grille = new RalbenexDataGridEX { Dock = DockStyle.Fill };
            grille.DataSource = t;
            // A selector column is inserted at position 0 after the table is bound, so it comes
            // before the three data columns.
            grille.RootTable.Columns.Insert(0, new GridEXColumn("Sel") { ActAsSelector = true });
            return grille;
        }

        private static int Grille(bool montrer)
        {
            DataTable t = Actes();
            var form = new Form { Text = "Grille", Size = new Size(500, 300) };
            RalbenexDataGridEX grille = NouvelleGrille(t);
            form.Controls.Add(grille);
            form.Shown += (s, e) =>
            {
                // Row position 1 is Numero 2, whose Montant changes from 40000 to 45000;
                // UpdateData follows, and t.Rows[1] is read later to show whether the edit reached
                // the table.
                GridEXRow ligne = grille.GetRow(1);
                ligne.Cells["Montant"].Value = 45000m;
                grille.UpdateData();
                // Position 2 is the third row, Numero 3, which gets checked; GetCheckedRows later
                // reports how many rows are checked.
                grille.GetRow(2).CheckState = RowCheckState.Checked;
                foreach (GridEXRow r in grille.GetRows())
                    Console.WriteLine(r.Cells["Numero"].Text + " | " + r.Cells["Nature"].Text + " | " + r.Cells["Montant"].Text + (r.CheckState == RowCheckState.Checked ? " | coché" : ""));
                Console.WriteLine("Table : ligne 2 = " + t.Rows[1]["Montant"] + ", lignes cochées : " + grille.GetCheckedRows().Length);
            };
            Afficher(form, montrer);
            return 0;
        }

        private static int Conteneurs(bool montrer)
        {
            var form = new Form { Text = "Conteneurs", Size = new Size(500, 300) };
            // RalbenexTabControl (and RalbenexAdvancedTabControl over it) handle Win32 tab messages with user32's
            // GetClassName in WndProc, which Mono lacks: the pages are shown in a WinForms TabControl here.
            var onglets = new TabControl { Dock = DockStyle.Fill };
            var volet = new RalbenexCollapsablePanel { Dock = DockStyle.Top, Height = 120, Text = "Parties" };
            volet.Body.Controls.Add(new RalbenexLabel { Text = "Vendeur : M. Martin", Location = new Point(10, 10) });
            var panneau = new RalbenexPanel { Dock = DockStyle.Fill };
            panneau.Controls.Add(new RalbenexTextBox { Location = new Point(10, 10), Text = "Dans le panneau" });
            var page1 = new TabPage("Dossier");
            page1.Controls.Add(panneau);
            // In WinForms, docking is laid out from the last control in the collection to the
            // first, so the panel added last takes the top strip first and the Fill panel gets the
            // rest of the page.
            page1.Controls.Add(volet);
            onglets.TabPages.Add(page1);
            onglets.TabPages.Add(new TabPage("Actes"));
            form.Controls.Add(onglets);
            form.Shown += (s, e) =>
            {
                // Index 1 selects the second page, "Actes", which has no controls.
                onglets.SelectedIndex = 1;
                Console.WriteLine("Onglets : " + onglets.TabPages.Count + ", choisi : " + onglets.SelectedTab.Text);
                // The height and Body visibility are printed after folding the panel; after
                // unfolding, the height and the panel's text box are printed again.
                volet.Collapsed = true;
                Console.WriteLine("Volet \"" + volet.Text + "\" replié : hauteur " + volet.Height + ", corps visible " + volet.Body.Visible);
                volet.Collapsed = false;
                Console.WriteLine("Volet déplié : hauteur " + volet.Height + ", panneau : " + panneau.Controls[0].Text);
            };
            Afficher(form, montrer);
            return 0;
        }

        private static int StyleSauveRestaure(string fichier)
        {
            // The changes are made on a clone, so the current style stays as it was until the
            // saved file is loaded.
            Style style = StyleManager.Style.Clone();
            Color theme = style.RalbenexTextBox.FlatBorderColor;
            style.RalbenexTextBox.FlatBorderColor = Color.Red;
            style.Save(fichier);
            // Loading the saved file and making it the current style is the restore step; Run
            // returns 0 only if the restored border is red, meaning the change survived the save
            // and load.
            StyleManager.InitialiserPourUtilisateurConnecte(Style.Load(fichier), null);
            Console.WriteLine("Bordure du thème : " + theme.Name + ", choisie et enregistrée : Red, restaurée : " + StyleManager.Style.RalbenexTextBox.FlatBorderColor.Name);
            return StyleManager.Style.RalbenexTextBox.FlatBorderColor == Color.Red ? 0 : 1;
        }

        private static int Impression(string fichier)
        {
            var form = new Form { Size = new Size(500, 300) };
            RalbenexDataGridEX grille = NouvelleGrille(Actes());
            form.Controls.Add(grille);
            // The form is shown and its messages are processed so the grid is laid out before it
            // is printed.
            form.Show();
            Application.DoEvents();
            // PreviewPrintController keeps each printed page as an image instead of sending it to
            // a printer, so the pages can be read back after Print.
            var apercu = new System.Drawing.Printing.PreviewPrintController();
            var doc = new RalbenexGridEXPrintDocument { GridEX = grille, PrintController = apercu, DocumentName = "Actes" };
            doc.Print();
            System.Drawing.Printing.PreviewPageInfo[] pages = apercu.GetPreviewPageInfo();
            // Only the first page is saved, in PNG format, to the file given as argument.
            pages[0].Image.Save(fichier, System.Drawing.Imaging.ImageFormat.Png);
            form.Close();
            Console.WriteLine("Impression : " + pages.Length + " page(s), page 1 dans " + fichier);
            return pages.Length > 0 ? 0 : 1;
        }

        private static int Pdf(string fichier)
        {
            var form = new Form { Size = new Size(500, 300) };
            RalbenexDataGridEX grille = NouvelleGrille(Actes());
            form.Controls.Add(grille);
            form.Show();
            Application.DoEvents();
            var doc = new RalbenexGridEXPrintDocument { GridEX = grille, IntercepteException = false };
            doc.PrintToPDF(fichier, 0, false);
            form.Close();
            // The file size is read back after the export and printed in bytes.
            Console.WriteLine("PDF : " + fichier + " (" + new FileInfo(fichier).Length + " octets)");
            return 0;
        }
    }
}
