// A stand-in for the Janus.Windows.GridEX assembly (not served by any registry): the grid's print document. Each page
// draws the visible columns' captions and as many rows as fit the margin bounds; Page counts the pages printed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Janus.Windows.GridEX
{
    public class GridEXPrintDocument : PrintDocument
    {
        private int _nextRow;
        public GridEX GridEX { get; set; }
        public string PageHeaderCenter { get; set; }
        public string PageHeaderLeft { get; set; }
        public string PageHeaderRight { get; set; }
        public string PageFooterCenter { get; set; }
        public string PageFooterLeft { get; set; }
        public string PageFooterRight { get; set; }
        public int HeaderDistance { get; set; }
        public int FooterDistance { get; set; }
        public bool PrintCollapsedRows { get; set; }
        public bool PrintHierarchical { get; set; }
        public GridEXFormatStyle PageHeaderFormatStyle { get; set; } = new GridEXFormatStyle();
        public GridEXFormatStyle PageFooterFormatStyle { get; set; } = new GridEXFormatStyle();
        public bool FitColumns { get; set; }
        public bool RepeatHeaders { get; set; } = true;

        /// <summary>The number of pages printed so far in this run.</summary>
        protected int Page { get; private set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            _nextRow = 0;
            Page = 0;
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// This stub draws only PageHeaderCenter, the column captions and the cell text. It ignores
        /// the left and right header texts, all footer texts, both header and footer format styles,
        /// FitColumns and RepeatHeaders, whereas the Janus print document prints page header and
        /// footer sections.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (GridEX == null || GridEX.RootTable == null) { e.HasMorePages = false; return; }
            Graphics g = e.Graphics;
            Rectangle b = e.MarginBounds;
            Font font = GridEX.Font ?? SystemFonts.DefaultFont;
            var cols = new List<GridEXColumn>();
            int total = 0;
            foreach (GridEXColumn c in GridEX.RootTable.Columns) if (c.Visible && !c.ActAsSelector) { cols.Add(c); total += Math.Max(1, c.Width); }
            float lineH = font.GetHeight(g) + 4;
            float y = b.Top;
            if (!string.IsNullOrEmpty(PageHeaderCenter)) { g.DrawString(PageHeaderCenter, font, Brushes.Black, b.Left, y); y += lineH; }
            using (var bold = new Font(font, FontStyle.Bold))
            {
                DrawLine(g, bold, cols, total, b, y, c => c.Caption ?? c.Key);
            }
            y += lineH;
            g.DrawLine(Pens.Black, b.Left, y - 2, b.Right, y - 2);
            GridEXRow[] rows = GridEX.GetRows();
            while (_nextRow < rows.Length && y + lineH <= b.Bottom)
            {
                GridEXRow r = rows[_nextRow++];
                DrawLine(g, font, cols, total, b, y, c => r.Cells[c].Text);
                y += lineH;
            }
            Page++;
            e.HasMorePages = _nextRow < rows.Length;
        }

        private static void DrawLine(Graphics g, Font f, List<GridEXColumn> cols, int total, Rectangle b, float y, Func<GridEXColumn, string> text)
        {
            float x = b.Left;
            foreach (GridEXColumn c in cols)
            {
                float w = b.Width * Math.Max(1, c.Width) / (float)total;
                g.DrawString(text(c), f, Brushes.Black, new RectangleF(x, y, w, f.GetHeight(g) + 2));
                x += w;
            }
        }
    }
}
