/*
 * Exercises the skinned WinForms controls: Run picks one job, each job builds a form, shows it,
 * lets it lay out and paint through Pump, prints what the controls report and closes it. Paint
 * exceptions raised on the UI thread are gathered in the shared PaintFailures dictionary by the
 * ThreadException handler, and Done prints them before passing the job's exit code on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZalsaRen.Common;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common.Controls.Navigation;

namespace Examples
{
    /// <summary>
    /// The skinned WinForms controls (017). Run under a display: xvfb-run -a mono Examples.exe 017 job.
    /// Each job opens its form, lets it lay out and paint, prints what the controls hold, and closes.
    /// </summary>
    public static class Part017
    {
        public static int Run(string[] args)
        {
            // The default inputs of the edit job ("25/12/2024", "1234,5") and the "{1:d}" date in
            // the agenda output are written for French conventions.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            // Some controls paint through gdi32/user32 calls that Mono lacks: those paint
            // failures are counted, and listed once at the end, instead of stopping the job.
            Application.ThreadException += (s, e) =>
            {
                // The key joins type, message and the first stack-trace line, so the same failure
                // repeated on every paint collapses into one counted entry.
                string key = e.Exception.GetType().Name + ": " + e.Exception.Message + " " + e.Exception.StackTrace.Split('\n')[0].Trim();
                int n;
                // For a new key TryGetValue leaves n at 0, so the first occurrence is stored as 1.
                PaintFailures.TryGetValue(key, out n);
                PaintFailures[key] = n + 1;
            };
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                // Each job's return code goes through Done, so the collected paint failures are
                // printed whatever the job.
                case "form": return Done(SkinnedForm(args.Length > 1 ? args[1] : null));
                case "list": return Done(List());
                case "edit": return Done(Edit(args.Length > 1 ? args[1] : "25/12/2024", args.Length > 2 ? args[2] : "1234,5"));
                case "agenda": return Done(Agenda());
                case "navigator": return Done(NavigatorJob());
                case "progress": return Done(Progress(args.Length > 1 ? int.Parse(args[1]) : 5));
                case "prompt": return Done(Prompt(args.Length > 1 ? args[1] : "Nom du dossier", args.Length > 2 ? args[2] : "Dupont"));
                default:
                    Console.WriteLine("017 jobs: form [skin] | list | edit <date> <number> | agenda | navigator | progress [steps] | prompt <label> <value>");
                    Console.WriteLine("skins: " + string.Join(", ", SkinManager.GetSkins().Keys.OrderBy(k => k)));
                    return 2;
            }
        }

        /// <summary>
        /// Filled by the ThreadException handler while a job runs and read only by Done.
        /// </summary>
        private static readonly Dictionary<string, int> PaintFailures = new Dictionary<string, int>();

        private static int Done(int code)
        {
            foreach (KeyValuePair<string, int> failure in PaintFailures)
                Console.WriteLine("(paint failed {0}x under this runtime: {1})", failure.Value, failure.Key);
            return code;
        }

        /// <summary>
        /// DoEvents processes the queued layout and paint messages; DrawToBitmap then forces a full
        /// paint of the form into a throwaway bitmap, and Math.Max keeps both sizes at least 1
        /// because a Bitmap cannot be zero-sized.
        /// </summary>
        private static void Pump(Form form)
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
            using (Bitmap bmp = new Bitmap(Math.Max(1, form.Width), Math.Max(1, form.Height)))
                form.DrawToBitmap(bmp, new Rectangle(Point.Empty, form.Size));
        }

        private static int SkinnedForm(string skin)
        {
            // With no skin argument the current renderer is kept; an unknown name returns 1 before
            // any form is built.
            if (skin != null)
            {
                Type type;
                if (!SkinManager.GetSkins().TryGetValue(skin, out type))
                {
                    Console.WriteLine("unknown skin " + skin);
                    return 1;
                }
                // The chosen skin type is instantiated and set as SkinManager's renderer before
                // the form is created; the renderer printed below shows which one the form ended
                // up with.
                SkinManager.Renderer = (SystemSkinRenderer)Activator.CreateInstance(type);
            }
            using (WinnotForm form = new WinnotForm { Text = "Dossier", Size = new Size(480, 360) })
            {
                TabControlEx tabs = new TabControlEx { Dock = DockStyle.Fill };
                TabPage page = new TabPage("Général");
                LabelEx label = new LabelEx { Text = "Client :", Location = new Point(10, 12), AutoSize = true };
                ComboBoxEx combo = new ComboBoxEx { Location = new Point(90, 10), Width = 200 };
                combo.Items.AddRange(new object[] { "Dupont", "Martin" });
                // Selecting index 0 makes the combo's printed Text "Dupont".
                combo.SelectedIndex = 0;
                CheckBoxEx check = new CheckBoxEx { Text = "Urgent", Location = new Point(10, 44), Checked = true };
                TreeViewEx tree = new TreeViewEx { Location = new Point(10, 76), Size = new Size(280, 120) };
                TreeNode root = tree.Nodes.Add("Actes");
                root.Nodes.Add("Vente");
                root.Nodes.Add("Donation");
                root.Expand();
                page.Controls.AddRange(new Control[] { label, combo, check, tree });
                tabs.TabPages.Add(page);
                tabs.TabPages.Add(new TabPage("Pièces"));
                form.Controls.Add(tabs);
                // The form is shown before Pump so its controls have handles and can lay out and
                // paint.
                form.Show();
                Pump(form);
                SystemSkinRenderer r = form.SkinRenderer;
                Console.WriteLine("skin: {0} (control {1}, window {2}, border {3}, highlight {4})", r.GetType().Name,
                    Hex(r.ControlColor), Hex(r.ControlWindowColor), Hex(r.ControlBorderColor), Hex(r.HighlightColor));
                foreach (Control c in new Control[] { tabs, label, combo, check, tree })
                    Console.WriteLine("{0}: {1} renderer={2}", c.GetType().Name, c is TabControlEx ? tabs.TabPages.Count + " pages" : c.Text, ((ISkinable)c).SkinRenderer.GetType().Name);
                form.Close();
            }
            return 0;
        }

        /// <summary>
        /// Alpha is dropped: a colour of R=240, G=128, B=0 prints as "#F08000".
        /// </summary>
        private static string Hex(Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Only Client raises PropertyChanged; BindingList turns that into an item-changed
        /// notification, so setting Numero, Nature or Montant after binding signals nothing.
        /// </summary>
        public class Acte : INotifyPropertyChanged
        {
            private string _client;
            public string Numero { get; set; }
            public string Nature { get; set; }
            public string Client
            {
                get { return _client; }
                set
                {
                    _client = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("Client"));
                }
            }
            public decimal Montant { get; set; }
            public event PropertyChangedEventHandler PropertyChanged;
        }

        private static int List()
        {
            // The rows are not in Numero order (003, 001, 002), so sorting by column 0 visibly
            // reorders them.
            BindingList<Acte> actes = new BindingList<Acte>
            {
                new Acte { Numero = "2024-003", Nature = "Vente", Client = "Martin", Montant = 250000m },
                new Acte { Numero = "2024-001", Nature = "Donation", Client = "Dupont", Montant = 12000m },
                new Acte { Numero = "2024-002", Nature = "Vente", Client = "Bernard", Montant = 180000m },
            };
            using (Form form = new WinnotForm { Text = "Actes", Size = new Size(520, 300) })
            {
                ListViewEx list = new ListViewEx { Dock = DockStyle.Fill };
                // Each column's BindingMember names the Acte property it shows, and the column
                // index follows this array: 0 Numero, 1 Nature, 2 Client, 3 Montant, which
                // SortByColumn and the embedded editor rely on.
                foreach (string member in new[] { "Numero", "Nature", "Client", "Montant" })
                    list.Columns.Add(new ListViewEx.ColumnHeaderEx { Text = member, BindingMember = member, Width = 110 });
                list.GroupByMember = "Nature";
                form.Controls.Add(list);
                form.Show();
                // The data source is bound after Show, and the item count is printed before any
                // pumping, showing what binding alone produced.
                list.DataSource = actes;
                Console.WriteLine("items after binding: " + list.Items.Count);
                Pump(form);
                Print(list, "bound, grouped by Nature");

                list.SortByColumn(0, SortOrder.Ascending);
                Print(list, "sorted by Numero");
                list.SortByColumn(3, SortOrder.Descending);
                Print(list, "sorted by Montant, descending");

                // In-place edit: an editor is embedded over the Client cell of the row, the user's
                // text is written back to the bound row, which the list shows at once.
                int row = list.Items.Cast<ListViewItem>().First(i => i.Tag == actes[1]).Index;
                TextBoxEx editor = new TextBoxEx { Text = actes[1].Client };
                // Column 2 is the Client column, so the editor sits over that cell of the found
                // row.
                list.AddEmbeddedControl(editor, 2, row);
                Console.WriteLine("editor over cell (Client, row {0}): {1}", row, list.GetEmbeddedControl(2, row) == editor);
                editor.Text = "Dupont-Moreau";
                // The editor does not write back by itself: assigning the property raises
                // PropertyChanged, which is what lets the bound list show the new client.
                actes[1].Client = editor.Text;
                list.RemoveEmbeddedControl(editor);
                // One DoEvents lets any refresh queued by the change run before the rows are
                // printed.
                Application.DoEvents();
                Print(list, "row 2024-001 edited (Client)");

                list.SetSelectedItem(list.Items[0]);
                // SelectedObject returns the bound Acte behind the selected item, here the first
                // row after the Montant sort.
                Console.WriteLine("selected object: " + ((Acte)list.SelectedObject).Numero);
                form.Close();
            }
            return 0;
        }

        private static void Print(ListViewEx list, string title)
        {
            Console.WriteLine("-- " + title);
            foreach (ListViewItem item in list.Items)
                Console.WriteLine("  [{0}] {1}", item.Group != null ? item.Group.Header : "-", string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
        }

        private static int Edit(string date, string number)
        {
            using (Form form = new WinnotForm { Text = "Saisie" })
            {
                DateEdit dateEdit = new DateEdit { Location = new Point(10, 10), Width = 120 };
                NumEdit numEdit = new NumEdit { Location = new Point(10, 40), Width = 120, DecimalSize = 2 };
                form.Controls.Add(dateEdit);
                form.Controls.Add(numEdit);
                form.Show();
                // Text is assigned after Show, and the printed Text and Value show how each
                // control kept or rewrote the input.
                dateEdit.Text = date;
                numEdit.Text = number;
                Pump(form);
                // A Value equal to DateTime.MinValue is printed as "(vide)".
                Console.WriteLine("date '{0}' -> Text '{1}', Value {2}", date, dateEdit.Text, dateEdit.Value == DateTime.MinValue ? "(vide)" : dateEdit.Value.Value.ToString("yyyy-MM-dd"));
                Console.WriteLine("number '{0}' -> Text '{1}'", number, numEdit.Text);
                form.Close();
            }
            return 0;
        }

        private static int Agenda()
        {
            // All items are placed on this one day; the first two overlap between 10:00 and 10:30,
            // since AddHours(10.5) ends at 10:30.
            DateTime day = new DateTime(2024, 3, 11);
            using (Form form = new WinnotForm { Text = "Agenda", Size = new Size(700, 500) })
            {
                DayView dayView = new DayView { Dock = DockStyle.Fill };
                DayViewItem[] items =
                {
                    new DayViewItem { Text = "Signature vente Martin", Start = day.AddHours(9), End = day.AddHours(10.5) },
                    new DayViewItem { Text = "Rendez-vous Dupont", Start = day.AddHours(10), End = day.AddHours(11) },
                    new DayViewItem { Text = "Lecture acte", Start = day.AddHours(14), End = day.AddHours(15) },
                };
                foreach (DayViewItem item in items)
                    dayView.Items.Add(item);
                form.Controls.Add(dayView);
                form.Show();
                // The printed visible-day count and first visible day show what this call set on
                // the view.
                dayView.Navigate(day, 1);
                Pump(form);
                Console.WriteLine("day view: {0} day(s) from {1:d}, {2} items", dayView.VisibleDayCount, dayView.FirstVisibleDay, dayView.Items.Count);
                foreach (DayViewItem item in dayView.Items)
                    Console.WriteLine("  {0:HH:mm}-{1:HH:mm} {2}", item.Start, item.End, item.Text);
                // The day view is taken off the form before the month view takes its place, so
                // only one fills it.
                form.Controls.Remove(dayView);

                MonthView monthView = new MonthView { Dock = DockStyle.Fill };
                foreach (DayViewItem item in items)
                    monthView.Items.Add(new DayViewItem(item));
                form.Controls.Add(monthView);
                Pump(form);
                Console.WriteLine("month view: {0} items, week view {1}", monthView.Items.Count, monthView.WeekView);
                form.Close();
            }
            return 0;
        }

        /// <summary>
        /// The two empty pages differ only by their type and these attributes; Navigator is given
        /// them as Type values, not instances.
        /// </summary>
        [Description("Accueil")]
        [IconIndex(3)]
        public class PageAccueil : NavigationControl
        {
        }

        [Description("Dossiers")]
        [IconIndex(5)]
        public class PageDossiers : NavigationControl
        {
        }

        private static int NavigatorJob()
        {
            using (Form form = new WinnotForm { Text = "Navigation", Size = new Size(700, 500) })
            {
                Navigator navigator = new Navigator { Dock = DockStyle.Fill };
                form.Controls.Add(navigator);
                form.Show();
                navigator.AddPage(typeof(PageAccueil));
                navigator.AddPage(typeof(PageDossiers));
                Pump(form);
                Console.WriteLine("after AddPage: active {0}", Active(navigator));
                // NavigateTo returns the page instance it shows, and CanGoBack is read after it.
                NavigationControl page = navigator.NavigateTo(typeof(PageDossiers));
                Pump(form);
                Console.WriteLine("NavigateTo(PageDossiers): {0}, active {1}, can go back {2}", page.GetType().Name, Active(navigator), navigator.CanGoBack);
                // After GoBack, CanGoForward is printed to show whether the page left can be
                // reached again.
                navigator.GoBack();
                Pump(form);
                Console.WriteLine("GoBack: active {0}, can go forward {1}", Active(navigator), navigator.CanGoForward);
                form.Close();
            }
            return 0;
        }

        /// <summary>
        /// Returns the type name of the first visible NavigationControl found depth-first; WinForms
        /// Visible is false when an ancestor is hidden, so pages inside a hidden container are
        /// skipped; "(none)" when none qualify.
        /// </summary>
        private static string Active(Navigator navigator)
        {
            foreach (Control c in AllControls(navigator))
                if (c is NavigationControl && c.Visible && c.Parent != null)
                    return c.GetType().Name;
            return "(none)";
        }

        /// <summary>
        /// A lazy pre-order walk: each control is yielded before all of its descendants.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                    yield return child;
            }
        }

        private static int Progress(int steps)
        {
            using (ProgressDlg dlg = new ProgressDlg())
            {
                dlg.Init("Copie des pièces");
                dlg.SetInfinite(false);
                dlg.MinimumValue = 0;
                // With the default of 5 steps the bar runs from 0 to 5 and the loop sets positions
                // 1 through 5; with 0 steps the loop never runs.
                dlg.MaximumValue = steps;
                for (int i = 1; i <= steps; i++)
                {
                    dlg.PositionValue = i;
                    // No Application.Run loop is running here, so paint messages are dispatched
                    // explicitly after each position change.
                    dlg.DispatchPaintMessages();
                    Console.WriteLine("step {0}/{1}: bar at {2} of {3}", i, steps, dlg.PositionValue, dlg.MaximumValue);
                }
                dlg.Close();
            }
            return 0;
        }

        private static int Prompt(string label, string value)
        {
            using (PromptForm form = new PromptForm { Label = label, HeaderLabel = "Saisie", HeaderInformationText = "Indiquez la valeur." })
            {
                // Once the dialog is shown the handler fills the value and clicks the accept
                // button, so ShowDialog returns without user input and its result can be printed.
                form.Shown += (s, e) =>
                {
                    form.Value = value;
                    form.AcceptButton.PerformClick();
                };
                DialogResult result = form.ShowDialog();
                Console.WriteLine("prompt '{0}': {1}, value '{2}', password {3}", form.Label, result, form.Value, form.IsValuePassword);
            }
            return 0;
        }
    }
}
