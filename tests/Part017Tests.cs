/*
 * Tests the logic behind the shared controls, checked through public members and through small
 * subclasses that expose protected handlers. The areas covered are list-view column binding and
 * grouping, number and date text handling, tab removal, agenda day ranges, colour mixing and
 * style-sheet skins, print layouts kept through XML, and reading a header notification from a
 * window message. The nested types (Dossier, Etat, INumero, Acte, DayAfterEditor, Rendezvous)
 * exist only to feed these tests with rows, enums and editors. The date test switches the thread
 * culture and puts the saved one back in finally, so a failed assertion cannot leave later tests
 * running under the changed culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using ZalsaRen.Common.Controls;
using Xunit;

namespace Ralbenex.Tests
{
    // The controls themselves need a display (their jobs run from the example under Xvfb); these
    // tests cover the logic they rest on that runs without one.
    public class Part017Tests
    {
        /// <summary>
        /// Row type for the list-view binding tests; the BindingMember names "Numero" and "Client"
        /// resolve to its two properties.
        /// </summary>
        public class Dossier
        {
            public string Numero { get; set; }
            public string Client { get; set; }
        }

        /// <summary>
        /// Copies the Text of each sub-item, starting with the item's own text at index 0, so a
        /// whole row can be checked with one array assertion.
        /// </summary>
        private static string[] Cells(System.Windows.Forms.ListViewItem item)
        {
            var cells = new string[item.SubItems.Count];
            for (int i = 0; i < cells.Length; i++)
                cells[i] = item.SubItems[i].Text;
            return cells;
        }

        [Fact]
        public void ListView_KeepsEachValueInItsColumn()
        {
            var rows = new BindingList<Dossier> { new Dossier { Numero = "2024-001", Client = "Dupont" } };
            // The list has no parent form to inherit a BindingContext from, so one is given
            // directly; the next test reads the currency manager back through the same context.
            using (var list = new ListViewEx { BindingContext = new System.Windows.Forms.BindingContext() })
            {
                list.Columns.Add(new ListViewEx.ColumnHeaderEx { Text = "Numero", BindingMember = "Numero" });
                // A plain column whose member the row lacks, then a formatted column holding text.
                list.Columns.Add(new System.Windows.Forms.ColumnHeader { Text = "Notaire", Tag = "Notaire" });
                // The format "N2" is applied to a text value here; the expected cell is the text
                // unchanged, so a numeric format leaves a non-number as it is.
                list.Columns.Add(new ListViewEx.ColumnHeaderEx { Text = "Client", BindingMember = "Client", Format = "N2" });
                // The group handler returns the column's header text, so the group header is
                // "Client" (the column's Text), not the row's value "Dupont"; the second assertion
                // checks that.
                list.CreateGroup += (item, column) => column.Text;
                list.GroupByMember = "Client";
                list.DataSource = rows;
                // The middle cell is empty instead of the client name moving left: each value
                // stays at its column's index even when a plain column yields nothing for the row.
                Assert.Equal(new[] { "2024-001", "", "Dupont" }, Cells(list.Items[0]));
                Assert.Equal("Client", list.Items[0].Group.Header);
            }
        }

        [Fact]
        public void ListView_FollowsTheBoundRows()
        {
            var rows = new BindingList<Dossier> { new Dossier { Numero = "2024-001" }, new Dossier { Numero = "2024-002" }, new Dossier { Numero = "2024-003" } };
            using (var list = new ListViewEx { BindingContext = new System.Windows.Forms.BindingContext() })
            {
                list.Columns.Add(new ListViewEx.ColumnHeaderEx { Text = "Numero", BindingMember = "Numero" });
                // The handler sets cancel for the first row only, so three bound rows give two
                // items.
                list.RowAdding += (object row, ref bool cancel) => cancel = ((Dossier)row).Numero == "2024-001";
                list.CreateControl();
                list.DataSource = rows;
                ((System.Windows.Forms.CurrencyManager)list.BindingContext[rows]).Position = 1;
                // Moving the currency manager to position 1 selects the second row object, the
                // same instance rather than a copy, as Assert.Same requires.
                Assert.Same(rows[1], list.SelectedObject);

                // Trace: rows 1, 2, 3; row 1 cancelled leaves items 2 and 3; removing row 3 leaves
                // one item, the second row.
                rows.RemoveAt(2);
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("2024-002", list.Items[0].Text);
            }
        }

        [Fact]
        public void NumberEdit_KeepsALeadingDecimalComma()
        {
            // A string that starts with the decimal comma gets a leading zero and is padded to two
            // decimals: ",5" gives "0,50".
            Assert.Equal("0,50", NumEdit.FormateChaineMilliers(",5"));
        }

        [Fact]
        public void TabStrip_SelectedPageAfterItsPageIsRemoved()
        {
            using (var strip = new TabStripControl())
            {
                strip.Pages.Add(new TabStripPage { Text = "Acte" });
                strip.Pages.Add(new TabStripPage { Text = "Pièces" });
                // The active page is the one removed next; afterwards SelectedPage is null rather
                // than moving to the page that remains.
                strip.ActivePageIndex = 1;
                strip.Pages.RemoveAt(1);
                Assert.Null(strip.SelectedPage);
            }
        }

        /// <summary>
        /// Two members carry a Description and the third has none, so the test can check
        /// GetEnumDescription both ways.
        /// </summary>
        public enum Etat
        {
            [Description("En cours")] EnCours,
            [Description("Signé")] Signe,
            Archive
        }

        /// <summary>
        /// Acte implements Numero explicitly, so it is not a public property of Acte and a column
        /// must look through the interface to read it.
        /// </summary>
        public interface INumero
        {
            string Numero { get; }
        }

        /// <summary>
        /// Offers one public, one internal and one explicitly implemented property, one for each
        /// way GetValue has to reach a member.
        /// </summary>
        public class Acte : INumero
        {
            public string Client { get; set; }
            internal decimal Montant { get; set; }
            string INumero.Numero { get { return "2024-007"; } }
        }

        [Fact]
        public void ListViewColumn_ReadsTheBoundMemberOfARow()
        {
            var row = new Acte { Client = "Dupont", Montant = 12.5m };
            Assert.Equal("Dupont", new ListViewEx.ColumnHeaderEx { BindingMember = "Client" }.GetValue(row));
            // Non-public properties and explicitly implemented interface properties are reached too.
            Assert.Equal(12.5m, new ListViewEx.ColumnHeaderEx { BindingMember = "Montant" }.GetValue(row));
            Assert.Equal("2024-007", new ListViewEx.ColumnHeaderEx { BindingMember = "Numero" }.GetValue(row));
            // A member the row lacks gives null instead of throwing.
            Assert.Null(new ListViewEx.ColumnHeaderEx { BindingMember = "Absent" }.GetValue(row));
        }

        [Fact]
        public void ListViewColumn_BindingRules()
        {
            var column = new ListViewEx.ColumnHeaderEx { Text = "ColumnHeader" };
            // With no BindingMember set, the column is not bound.
            Assert.False(column.IsBindingEnabled);
            column.BindingMember = "Client";
            // A column still showing the designer's default header takes the member name.
            Assert.Equal("Client", column.Text);
            Assert.True(column.IsBindingEnabled);
            // A column given its own header keeps it when the member is set.
            var named = new ListViewEx.ColumnHeaderEx { Text = "Nom", BindingMember = "Client" };
            Assert.Equal("Nom", named.Text);

            // The Description attribute text is returned when present; Archive has none and falls
            // back to the member name.
            Assert.Equal("Signé", column.GetEnumDescription(Etat.Signe));
            Assert.Equal("Archive", column.GetEnumDescription(Etat.Archive));
        }

        [Fact]
        public void NumberEdit_FormatsGroupsDecimalsAndSign()
        {
            // Worked example: the integer part is grouped in threes with spaces, and one decimal
            // is padded to two, so "1234567,5" becomes "1 234 567,50".
            Assert.Equal("1 234 567,50", NumEdit.FormateChaineMilliers("1234567,5"));
            // Extra decimals are cut, not rounded; a '.' is read as the decimal point.
            Assert.Equal("1,23", NumEdit.FormateChaineMilliers("1.239"));
            // Separator, decimal mark and decimal count passed explicitly; with 0 decimals "-12,9"
            // keeps its sign and becomes "-12", cut rather than rounded to -13.
            Assert.Equal("-12", NumEdit.FormateChaineMilliers("-12,9", ' ', ',', 0));
            // Empty input yields zero with the default two decimals.
            Assert.Equal("0,00", NumEdit.FormateChaineMilliers(""));
            // DeFormateChaine removes the group spaces and turns '.' into ',': "1 234.5" gives
            // "1234,5".
            Assert.Equal("1234,5", NumEdit.DeFormateChaine("1 234.5"));
        }

        [Fact]
        public void AgendaItem_RangeAndFullDayRules()
        {
            // A one-hour item from 9:00 to 10:00 on a single day.
            var item = new DayViewItem { Start = new DateTime(2024, 3, 11, 9, 0, 0), End = new DateTime(2024, 3, 11, 10, 0, 0) };
            // RangeContains compares whole days: 23:00 on the same day is inside although it is
            // after End.
            Assert.True(item.RangeContains(new DateTime(2024, 3, 11, 23, 0, 0)));
            // Midnight of the next day is outside, and one hour on one day is not a full-day item.
            Assert.False(item.RangeContains(new DateTime(2024, 3, 12)));
            Assert.False(item.IsFullDayAppointement);

            // An item that runs past midnight counts as full-day, and the next day at midnight
            // falls inside its range.
            var twoDays = new DayViewItem { Start = new DateTime(2024, 3, 11, 18, 0, 0), End = new DateTime(2024, 3, 12, 9, 0, 0) };
            Assert.True(twoDays.IsFullDayAppointement);
            Assert.True(twoDays.RangeContains(new DateTime(2024, 3, 12)));
        }

        [Fact]
        public void SkinColours_AreMixedByPercentage()
        {
            // Worked example at 25: red 200×0.25 + 0×0.75 = 50, green 0×0.25 + 200×0.75 = 150,
            // blue 100×0.25 + 0 = 25, so the first colour weighs the percentage and the second the
            // rest.
            Color mixed = ControlTools.ShadePixels(Color.FromArgb(255, 200, 0, 100), Color.FromArgb(255, 0, 200, 0), 25);
            Assert.Equal(Color.FromArgb(255, 50, 150, 25), mixed);
            // Each channel is multiplied and capped: 200×2 = 400 becomes 255, 50×2 = 100, and 0
            // stays 0.
            Assert.Equal(Color.FromArgb(255, 255, 100, 0), ControlTools.MultiplyColor(Color.FromArgb(200, 50, 0), 2f));

            var skin = new ExpressionSkin();
            // The base grey becomes ControlColor as given, and the window colour is derived
            // darker, 100 to 73 on each channel.
            skin.SetBaseColor(Color.FromArgb(100, 100, 100), 1f);
            Assert.Equal(Color.FromArgb(100, 100, 100), skin.ControlColor);
            Assert.Equal(Color.FromArgb(73, 73, 73), skin.ControlWindowColor);
            // GetSkins maps skin names to skins; the built-in skin is listed under "Expression".
            Assert.Contains("Expression", SkinManager.GetSkins().Keys);
        }

        [Fact]
        public void StyleSheetSkin_TakesColoursFromTheRules()
        {
            var skin = CssRenderer.FromCssString(
                "/* body { background: #000000; } */ body, html { background: -moz-linear-gradient(top, #ffffff, #336699); }\r\n" +
                "input[type=\"text\"] { border: 1px solid #ff0000; }");
            // Colours are compared through ToArgb, because Color equality also compares name and
            // known-colour state.
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), skin.ControlColor.ToArgb());
            Assert.Equal(Color.FromArgb(0xff, 0, 0).ToArgb(), skin.ControlBorderColor.ToArgb());
            // A sheet without those rules falls back to the system colours.
            Assert.Equal(SystemColors.Control.ToArgb(), CssRenderer.FromCssString("label { color: red; }").ControlColor.ToArgb());
        }

        [Fact]
        public void PrintLayout_DefaultFontAndXmlRoundTrip()
        {
            var layout = new PrintObjects();
            layout.Add(new PrintObjectText { Text = "Acte de vente", ItemRect = new Rectangle(10, 10, 200, 30) });
            layout.Add(new PrintObjectLine { ItemRect = new Rectangle(10, 45, 200, 0) });
            var text = (PrintObjectText)layout[0];
            // A text object created without a font gets a 10-point default.
            Assert.Equal(10f, text.Font.Size);

            // The list of mixed item types is serialized and read back; the cast of the first item
            // to PrintObjectText shows that each item's own type is kept.
            var serializer = new XmlSerializer(typeof(PrintObjects));
            var sw = new StringWriter();
            serializer.Serialize(sw, layout);
            var back = (PrintObjects)serializer.Deserialize(new StringReader(sw.ToString()));
            Assert.Equal(2, back.Count);
            Assert.Equal("Acte de vente", ((PrintObjectText)back[0]).Text);
            // A zero-height rectangle, as used by a line, survives the round trip unchanged.
            Assert.Equal(new Rectangle(10, 45, 200, 0), back[1].ItemRect);

            using (var page = new Bitmap(220, 60))
            using (var g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                foreach (PrintObjectBase item in back)
                    item.Draw(g);
                // The line read back draws in black along y = 45, its rectangle's top.
                Assert.Equal(Color.Black.ToArgb(), page.GetPixel(100, 45).ToArgb());
            }
        }

        [Fact]
        public void ColorProgressBar_StepsStayWithinTheRange()
        {
            using (var bar = new ColorProgressBar { Value = 95 })
            {
                // A step from 95 stops at 100 instead of passing the maximum; stepping back from 5
                // stops at 0 in the same way.
                bar.PerformStep();
                Assert.Equal(100, bar.Value);
                bar.Value = 5;
                bar.PerformStepBack();
                Assert.Equal(0, bar.Value);
            }
        }

        [Fact]
        public void StyleSheet_WithAStrayCommentEndIsRead()
        {
            var skin = CssRenderer.FromCssString(
                "label { color: red; */ }\r\nbody, html { background: -moz-linear-gradient(top, #ffffff, #336699); } /* fin */");
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), skin.ControlColor.ToArgb());
        }

        [Fact]
        public void StyleSheet_TextBoxBackgroundTakesTheRuleColourInPixelUnits()
        {
            var skin = CssRenderer.FromCssString("input[type=\"text\"] { background-color: #ff0000; }");
            using (var page = new Bitmap(20, 10))
            using (var g = Graphics.FromImage(page))
            {
                // The unit is set to pixels so the 20×10 rectangle covers the bitmap; the centre
                // pixel then shows the rule's red background.
                g.PageUnit = GraphicsUnit.Pixel;
                // A null control is passed; painting uses only the graphics, rectangle and state
                // in the arguments.
                skin.PaintTextBoxBackground(null, new PaintControlStateArgs(g, new Rectangle(0, 0, 20, 10), ControlState.Normal));
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), page.GetPixel(10, 5).ToArgb());
            }
        }

        /// <summary>
        /// A modal type editor whose edit adds one day, so the test can see that the editor's
        /// result reaches the property.
        /// </summary>
        public class DayAfterEditor : System.Drawing.Design.UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                return ((DateTime)value).AddDays(1);
            }
        }

        public class Rendezvous
        {
            /// <summary>
            /// The Editor attribute gives Signature a type editor; the property editor shows it
            /// through a button on the value's text box.
            /// </summary>
            [Editor(typeof(DayAfterEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public DateTime Signature { get; set; }
        }

        [Fact]
        public void PropertyEditor_TypeEditorOfADateGetsAndGivesADate()
        {
            var rdv = new Rendezvous { Signature = new DateTime(2024, 12, 24) };
            using (var form = new System.Windows.Forms.Form())
            using (var editor = new ZalsaRen.Common.Controls.PropertyEditor.PropertyEditorControl())
            {
                form.Controls.Add(editor);
                editor.DataSource = rdv;
                // The form is shown before the search, so the editor's child controls exist when
                // they are looked for.
                form.Show();
                TextBoxEx box = null;
                // The loop keeps the last TextBoxEx among the editor's direct children; with a
                // single property, that is the row for Signature.
                foreach (System.Windows.Forms.Control c in editor.Controls)
                    box = c as TextBoxEx ?? box;
                ((System.Windows.Forms.Button)box.Controls[0]).PerformClick();
                // Clicking the box's first child button ran EditValue, and the date moved forward
                // one day.
                Assert.Equal(new DateTime(2024, 12, 25), rdv.Signature);
            }
        }

        public class ClickableDayView : DayView
        {
            /// <summary>
            /// Calls the protected OnMouseDown handler as a single left click at the given point,
            /// with no wheel delta.
            /// </summary>
            public void Press(Point pt)
            {
                OnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, pt.X, pt.Y, 0));
            }
        }

        [Fact]
        public void DayView_ClickInTheAllDayRowSelectsNoTime()
        {
            using (var view = new ClickableDayView { Size = new Size(400, 400) })
            {
                // The time grid starts under the two headers and the 28-pixel all-day row.
                int gridTop = view.WeekHeaderHeight + view.DayHeaderHeight + 28;
                // Five pixels above the grid's top falls in the all-day row: no time is selected
                // and SelectionStart stays at MinValue.
                view.Press(new Point(view.GutterWidth + 20, gridTop - 5));
                Assert.Equal(DateTime.MinValue, view.SelectionStart);
                // Five pixels below the grid's top hits the first slot: it starts at hour 0 and
                // ends at minute 30.
                view.Press(new Point(view.GutterWidth + 20, gridTop + 5));
                Assert.Equal(0, view.SelectionStart.Hour);
                Assert.Equal(30, view.SelectionEnd.Minute);
            }
        }

        [Fact]
        public void DateEdit_KeepsTheDayFirstDateUnderAMonthFirstCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // A month-first culture; the text that follows puts the day first.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                using (var dateEdit = new DateEdit())
                {
                    // The first number is over 12, so it cannot be a month; it is still read as
                    // the day.
                    dateEdit.Text = "25/12/2024";
                    Assert.Equal(new DateTime(2024, 12, 25), dateEdit.Value);
                    // Both leading numbers could be a month here; the first is still taken as the
                    // day, not as the month the culture would pick.
                    dateEdit.Text = "07/03/2011";
                    Assert.Equal(new DateTime(2011, 3, 7), dateEdit.Value);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        public class MarkupLabel : LabelEx
        {
            /// <summary>
            /// Runs the protected OnPaint on any Graphics, here one for a bitmap, over the label's
            /// client area.
            /// </summary>
            public void PaintOn(Graphics g)
            {
                OnPaint(new System.Windows.Forms.PaintEventArgs(g, ClientRectangle));
            }
        }

        [Fact]
        public void MarkupLabel_EndingWithAnOpeningBracketIsPainted()
        {
            using (var page = new Bitmap(200, 40))
            using (var g = Graphics.FromImage(page))
            using (var label = new MarkupLabel { Size = new Size(200, 40), Text = "Prix <b>total</b> <" })
            {
                // Record.Exception captures whatever painting throws for text that ends with an
                // unclosed "<"; asserting null shows that painting completed.
                Exception error = Record.Exception(() => label.PaintOn(g));
                Assert.Null(error);
            }
        }

        [Fact]
        public void HeaderNotification_ReadFromAMessage_GivesItsCode()
        {
            // Room for a Win32 NMHDR: a window handle and an identifier, each pointer-sized, then
            // a 32-bit notification code in the third slot.
            IntPtr entete = System.Runtime.InteropServices.Marshal.AllocHGlobal(3 * IntPtr.Size);
            try
            {
                System.Runtime.InteropServices.Marshal.WriteIntPtr(entete, 0, new IntPtr(0x1234));
                System.Runtime.InteropServices.Marshal.WriteIntPtr(entete, IntPtr.Size, new IntPtr(7));
                System.Runtime.InteropServices.Marshal.WriteInt32(entete, 2 * IntPtr.Size, HeaderControl.Win32.HDN_ITEMDBLCLICK);
                // The message's lParam points at the block, and GetLParam marshals that memory
                // into the managed NMHDR struct, so the code read back must be the one written.
                var message = System.Windows.Forms.Message.Create(IntPtr.Zero, HeaderControl.Win32.OCM_NOTIFY, IntPtr.Zero, entete);
                var nmhdr = (HeaderControl.Win32.NMHDR)message.GetLParam(typeof(HeaderControl.Win32.NMHDR));
                Assert.Equal(HeaderControl.Win32.HDN_ITEMDBLCLICK, nmhdr.code);
            }
            finally
            {
                // The unmanaged block is freed in finally, even when an assertion fails.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(entete);
            }
        }
    }
}
