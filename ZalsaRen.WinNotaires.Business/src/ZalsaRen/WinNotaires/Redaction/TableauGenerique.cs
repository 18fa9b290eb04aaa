/*
 * Builds the RTF text of a table. The caller fills Header.Columns, with widths in percent and
 * optional sub-columns, and adds rows to Lines; ToRtf then turns the percents into twips once
 * through LeafColumns and writes each row with WriteRow. The leaf widths drive every row: header
 * cells sum them, the sub-column row repeats them, and cell i of a line takes leaf i's width and,
 * unless it set its own, leaf i's alignment.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Redaction
{
    /// <summary>
    /// A table of the deed texts written as an RTF table: a header row (with a second row for the
    /// sub-columns of a column) then one row per line. Column widths are percents of the text
    /// width; a column without a width shares what the others leave.
    /// </summary>
    public class TableauGenerique
    {
        /// <summary>
        /// Text width of the page in twips (A4 with 2.5 cm margins).
        /// </summary>
        public int LargeurTotale = 9638;

        public TableauGeneriqueLigne Header { get; private set; }
        public List<TableauGeneriqueLigne> Lines { get; private set; }

        public TableauGenerique()
        {
            Header = new TableauGeneriqueLigne();
            Lines = new List<TableauGeneriqueLigne>();
        }

        /// <summary>
        /// The leaf columns of the header (a column with sub-columns counts as its sub-columns),
        /// with their width in twips.
        /// </summary>
        private List<KeyValuePair<TableauGeneriqueColumn, int>> LeafColumns()
        {
            List<KeyValuePair<TableauGeneriqueColumn, int>> leaves = new List<KeyValuePair<TableauGeneriqueColumn, int>>();
            // fixedWidth sums the given percents; free counts the columns with no width (zero or
            // negative).
            int fixedWidth = 0, free = 0;
            foreach (TableauGeneriqueColumn c in Header.Columns)
            {
                if (c.Width > 0) fixedWidth += c.Width; else free++;
            }
            foreach (TableauGeneriqueColumn c in Header.Columns)
            {
                // A free column gets an equal integer share of what is left, never below zero.
                // Widths 30, none, none give 70 / 2 = 35 percent each; if the given widths pass
                // 100, the free columns get 0.
                int percent = c.Width > 0 ? c.Width : (free > 0 ? System.Math.Max(0, 100 - fixedWidth) / free : 0);
                // Integer twips round down: 30 percent is 9638 * 30 / 100 = 2891 and 35 percent is
                // 3373, so the leaves can total a little under LargeurTotale (9637 here).
                int twips = LargeurTotale * percent / 100;
                // Sub-columns split the parent's twips evenly, rounding down (3373 over two gives
                // 1686 each), and the parent itself is not a leaf.
                if (c.SubColumns.Count == 0)
                    leaves.Add(new KeyValuePair<TableauGeneriqueColumn, int>(c, twips));
                else
                    foreach (TableauGeneriqueColumn s in c.SubColumns)
                        leaves.Add(new KeyValuePair<TableauGeneriqueColumn, int>(s, twips / c.SubColumns.Count));
            }
            return leaves;
        }

        public string ToRtf()
        {
            StringBuilder sb = new StringBuilder();
            List<KeyValuePair<TableauGeneriqueColumn, int>> leaves = LeafColumns();
            bool hasSub = Header.Columns.Exists(c => c.SubColumns.Count > 0);

            // Header: the parent row spans the sub-columns by one cell of their summed width.
            List<KeyValuePair<TableauGeneriqueColumn, int>> top = new List<KeyValuePair<TableauGeneriqueColumn, int>>();
            int li = 0;
            foreach (TableauGeneriqueColumn c in Header.Columns)
            {
                // The parent cell's width is the sum of its leaves rather than its own twips, so
                // its right edge lines up with the last sub-column's edge in the second row (1686
                // + 1686 = 3372, not 3373).
                int n = System.Math.Max(1, c.SubColumns.Count), w = 0;
                // li walks the leaves in header order; n is at least 1, so a column without
                // sub-columns takes exactly its own leaf.
                for (int i = 0; i < n && li < leaves.Count; i++, li++) w += leaves[li].Value;
                top.Add(new KeyValuePair<TableauGeneriqueColumn, int>(c, w));
            }
            WriteRow(sb, top, Header.Format);
            // The second header row is written only when some column has sub-columns.
            if (hasSub)
            {
                List<KeyValuePair<TableauGeneriqueColumn, int>> sub = new List<KeyValuePair<TableauGeneriqueColumn, int>>();
                li = 0;
                foreach (TableauGeneriqueColumn c in Header.Columns)
                {
                    // A column without sub-columns gets an empty filler cell of its leaf width, so
                    // the cell edges of this row match the first row.
                    if (c.SubColumns.Count == 0) { sub.Add(new KeyValuePair<TableauGeneriqueColumn, int>(new TableauGeneriqueColumn(""), leaves[li].Value)); li++; }
                    else foreach (TableauGeneriqueColumn s in c.SubColumns) { sub.Add(leaves[li]); li++; }
                }
                WriteRow(sb, sub, Header.Format);
            }
            foreach (TableauGeneriqueLigne line in Lines)
            {
                List<KeyValuePair<TableauGeneriqueColumn, int>> cells = new List<KeyValuePair<TableauGeneriqueColumn, int>>();
                // A line with fewer cells than leaves writes a shorter row; the missing cells are
                // not padded.
                for (int i = 0; i < line.Columns.Count; i++)
                {
                    TableauGeneriqueColumn cell = line.Columns[i];
                    // Assigning through the Alignment property marks the cell as set, so the
                    // copied alignment stays on the cell for later calls to ToRtf.
                    if (i < leaves.Count && !cell.AlignmentSet)
                        cell.Alignment = leaves[i].Key.Alignment;
                    // A cell past the last leaf gets a width of 1000 twips.
                    cells.Add(new KeyValuePair<TableauGeneriqueColumn, int>(cell, i < leaves.Count ? leaves[i].Value : 1000));
                }
                WriteRow(sb, cells, line.Format);
            }
            // \pard resets the paragraph properties, in-table included, so what follows the table
            // is not read as cell text.
            sb.Append("\\pard ");
            return sb.ToString();
        }

        private static void WriteRow(StringBuilder sb, List<KeyValuePair<TableauGeneriqueColumn, int>> cells, CharacterFormatting format)
        {
            // Starts the row definition; \trgaph70 sets a half-gap of 70 twips between a cell's
            // text and its edges.
            sb.Append("\\trowd\\trgaph70");
            int x = 0;
            foreach (KeyValuePair<TableauGeneriqueColumn, int> cell in cells)
            {
                // Each side whose line is not Transparent gets the text EnumTools gives for the
                // side and for the line, with a 10-twip width; Transparent sides write nothing.
                foreach (CellBorder b in new[] { CellBorder.BordGauche, CellBorder.BordDroit, CellBorder.BordSuperieur, CellBorder.BordInferieur })
                {
                    BorderLine line = cell.Key.GetBorder(b);
                    if (line != BorderLine.Transparent)
                        sb.Append(EnumTools.GetDescription(b)).Append(EnumTools.GetDescription(line)).Append("\\brdrw10");
                }
                // \cellx takes the right edge measured from the row's start, so widths accumulate:
                // 2891 and 3373 give \cellx2891 then \cellx6264. InvariantCulture keeps the number
                // as plain digits.
                x += cell.Value;
                sb.Append("\\cellx").Append(x.ToString(CultureInfo.InvariantCulture));
            }
            sb.Append("\r\n");
            // The contents follow all the definitions, in the same order, as one paragraph per
            // cell.
            foreach (KeyValuePair<TableauGeneriqueColumn, int> cell in cells)
            {
                sb.Append("\\pard\\intbl").Append(EnumTools.GetDescription(cell.Key.Alignment)).Append("{");
                // A flag is written when it is set in either the row's format or the cell's own,
                // so a cell cannot turn off a row's format.
                foreach (CharacterFormatting f in new[] { CharacterFormatting.Gras, CharacterFormatting.Majuscules, CharacterFormatting.PetitesMajuscules, CharacterFormatting.Souligne })
                    if (((format | cell.Key.Format) & f) != 0)
                        sb.Append(EnumTools.GetDescription(f));
                // The space ends the last control word. Texte goes in as is, so any braces or
                // backslashes in it are read as RTF.
                sb.Append(" ").Append(cell.Key.Texte).Append("}\\cell\r\n");
            }
            sb.Append("\\row\r\n");
        }
    }

    /// <summary>
    /// A row of a TableauGenerique (or its header): its cells and its character format.
    /// </summary>
    public class TableauGeneriqueLigne
    {
        public TableauGeneriqueColumns Columns { get; private set; }
        public CharacterFormatting Format { get; set; }

        public TableauGeneriqueLigne() : this(CharacterFormatting.Normal)
        {
        }

        public TableauGeneriqueLigne(CharacterFormatting format)
        {
            Format = format;
            Columns = new TableauGeneriqueColumns();
        }
    }

    /// <summary>
    /// A header column (title, width in percent, alignment, sub-columns) or a cell of a row.
    /// </summary>
    public class TableauGeneriqueColumn
    {
        private readonly Dictionary<CellBorder, BorderLine> _borders = new Dictionary<CellBorder, BorderLine>();
        /// <summary>
        /// Stays Left until the setter runs; AlignmentSet tells ToRtf whether to take the header
        /// column's alignment instead.
        /// </summary>
        private Alignment _alignment = Alignment.Left;

        public string Texte { get; set; }
        public int Width { get; set; }
        public CharacterFormatting Format { get; set; }
        public TableauGeneriqueColumns SubColumns { get; private set; }
        internal bool AlignmentSet { get; private set; }

        public Alignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; AlignmentSet = true; }
        }

        public TableauGeneriqueColumn(string texte)
        {
            Texte = texte ?? string.Empty;
            SubColumns = new TableauGeneriqueColumns();
        }

        /// <summary>
        /// A cell's borders are single lines unless set otherwise.
        /// </summary>
        public TableauGeneriqueColumn SetCellBorder(CellBorder border, BorderLine line)
        {
            // Setting a side again replaces its previous line; the column is returned so that
            // calls can be chained.
            _borders[border] = line;
            return this;
        }

        internal BorderLine GetBorder(CellBorder border)
        {
            BorderLine line;
            // A side never set reads as a single line, so every side gets a border unless it is
            // set to Transparent.
            return _borders.TryGetValue(border, out line) ? line : BorderLine.LigneSimple;
        }
    }

    public class TableauGeneriqueColumns : List<TableauGeneriqueColumn>
    {
        /// <summary>
        /// These overloads sit beside List.Add(item): each one builds the column, adds it and
        /// returns it for further settings.
        /// </summary>
        public TableauGeneriqueColumn Add(string texte)
        {
            TableauGeneriqueColumn c = new TableauGeneriqueColumn(texte);
            base.Add(c);
            return c;
        }

        /// <summary>
        /// width is a percent of LargeurTotale; 0 leaves the column sharing the remainder.
        /// </summary>
        public TableauGeneriqueColumn Add(string texte, int width)
        {
            TableauGeneriqueColumn c = Add(texte);
            c.Width = width;
            return c;
        }

        /// <summary>
        /// Going through the Alignment setter marks the alignment as set, so line cells added this
        /// way keep it instead of taking the header column's.
        /// </summary>
        public TableauGeneriqueColumn Add(string texte, Alignment alignment)
        {
            TableauGeneriqueColumn c = Add(texte);
            c.Alignment = alignment;
            return c;
        }

        public TableauGeneriqueColumn Add(string texte, int width, Alignment alignment)
        {
            TableauGeneriqueColumn c = Add(texte, width);
            c.Alignment = alignment;
            return c;
        }
    }
}
