/*
 * Keeps the markup rows of an HtmlListBox and repaints the box whenever a row is inserted, removed
 * or cleared. The box draws every row, one per line, through a single shared HtmlDraw.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>The items of an HtmlListBox: texts with simple markup (b, i, u, font colour).</summary>
    public class HtmlListBoxItems : Collection<string>
    {
        private readonly HtmlListBox _owner;

        public HtmlListBoxItems(HtmlListBox owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, string item)
        {
            base.InsertItem(index, item);
            _owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _owner.Invalidate();
        }
    }

    /// <summary>A list whose rows are drawn from markup by HtmlDraw.</summary>
    public class HtmlListBox : Control, IHtmlListBoxItemsContainer
    {
        private readonly HtmlDraw _draw = new HtmlDraw();
        private readonly HtmlListBoxItems _items;

        public HtmlListBox()
        {
            _items = new HtmlListBoxItems(this);
            // User-painted and double-buffered; ResizeRedraw repaints on every resize because each
            // row's width follows Width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        public HtmlListBoxItems Items
        {
            get { return _items; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Rows get four pixels of padding: with a 13-pixel font a row is 17 high, and row 2
            // starts at y = 2 * 17 + 2 = 36.
            int rowHeight = Font.Height + 4;
            _draw.ForeColor = ForeColor;
            for (int i = 0; i < _items.Count; i++)
                _draw.DrawText(e.Graphics, _items[i], Font, new Rectangle(2, i * rowHeight + 2, Width - 4, rowHeight));
        }
    }
}
