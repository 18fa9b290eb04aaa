/*
 * Holds the shared state of an owner-drawn details-view list: binding settings, sort column and
 * order, tree-row expansion, embedded cell editors, cell tooltips and the native header window.
 * When the handle is created, the native header is subclassed so that its hover, pressed and popup
 * column can be read. Sorting by a column makes the list itself the ListViewItemSorter, which
 * compares items through a ColumnComparer built for the stored column and order. Data binding
 * waits for EndInit during designer initialization, and Dispose releases the header and tooltip
 * and calls UnWireDataSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// The members that the other ListViewEx files use and none of them holds: the comparer's
    /// state, the sub-item callback data and the control's fields.
    /// </summary>
    public partial class ListViewEx
    {


        /// <summary>
        /// Win32 values: WM_PAINT, the print flag for child windows, the list-view hit-test
        /// message, its extended group-collapse flag, and a mask that keeps the low 24 bits of
        /// hit-test flags.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private const int PRF_CHILDREN = 0x00000010;
        internal const int LVM_HITTEST = 0x1012;
        private const int LVHT_EX_GROUP_COLLAPSE = 0x40000000;
        private const int MASK_HITTESTFLAG = 0x00FFFFFF;

        // Data binding
        private object dataSource;
        /// <summary>
        /// When set, it gives the bound row count before any other fallback.
        /// </summary>
        private CurrencyManager listManager;
        private string bindingSourceDataMember = string.Empty;
        private string bindingSourceIconIndexMember = string.Empty;
        private string bindingSourceAddonMember = string.Empty;
        private string bindingSourceItemColorMember = string.Empty;
        private string bindingSourceGroupMember = string.Empty;
        private bool _trackListChanged = true;
        private bool _lockListChanged;
        private SortOrder _groupSortOrder = SortOrder.Ascending;
        private bool _showGroupItemCount = true;
        private List<ListViewItem> _vitualItems = new List<ListViewItem>();

        // Drawing and state
        private int trackedItemIndex = -1;
        /// <summary>
        /// Stays -1 until a column is sorted; Compare treats any out-of-range value as all items
        /// being equal.
        /// </summary>
        private int lastSortColumnIndex = -1;
        private SortOrder lastSortOrder = SortOrder.Ascending;
        private ListViewHeader _header;
        private bool _headerMenus;
        private bool _visualizationOnly;
        private int _addonLines;
        /// <summary>
        /// -1 means the height the font gives; EffectiveRowHeight sets it.
        /// </summary>
        private int rowHeight = -1;
        private bool _treeLinesAtRoot;
        private int _editingLabel = -1;
        private bool _manageBackColor = true;
        private bool _inWmPaint;
        private Brush _backColorBrush;
        private ImageList _smallImageList;
        private bool lockSizeChange;
        private bool autoSizeColumns = true;
        /// <summary>
        /// Room for the right edges of 256 columns.
        /// </summary>
        private int[] columnRightEdge = new int[256];
        private bool _isMouseOver;
        private bool _firstDraw = true;
        private bool _drawRedBorderError;
        private bool _imageDropShadows;
        /// <summary>
        /// Each entry records the control, its cell and the row's item; lookups return the first
        /// match in the order the entries were added.
        /// </summary>
        private readonly List<EmbeddedControl> _embeddedControls = new List<EmbeddedControl>();
        private ToolTip _tip;
        private string _tipText;

        public ListViewEx()
        {
            // OwnerDraw hands row, cell and header painting to the draw events; FullRowSelect is
            // set on the base property.
            OwnerDraw = true;
            View = View.Details;
            base.FullRowSelect = true;
            DoubleBuffered = true;
        }

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This overload marshals the hit-test structure in and out, so the native control's
        /// results are read back from the same object.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [In, Out] Win32api.LVHITTESTINFO lParam);

        /// <summary>Raised for each group the native control asks to custom-draw.</summary>
        public event DrawListViewGroupEventHandler DrawGroup;

        protected virtual void OnDrawGroup(DrawListViewGroupEventArgs e)
        {
            if (DrawGroup != null)
                DrawGroup(this, e);
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool ShowGroupItemCount
        {
            get { return _showGroupItemCount; }
            // Only stores the flag; nothing is repainted here.
            set { _showGroupItemCount = value; }
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool HeaderMenus
        {
            get { return _headerMenus; }
            set { _headerMenus = value; Invalidate(); }
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool TreeLinesAtRoot
        {
            get { return _treeLinesAtRoot; }
            set { _treeLinesAtRoot = value; Invalidate(); }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool ManageBackColor
        {
            get { return _manageBackColor; }
            set { _manageBackColor = value; Invalidate(); }
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ImageDropShadows
        {
            get { return _imageDropShadows; }
            set { _imageDropShadows = value; Invalidate(); }
        }

        [DefaultValue(true)]
        [Category("Layout")]
        public bool AutoSizeColumns
        {
            get { return autoSizeColumns; }
            // Only stores the flag; DoAutoColumnsSizing reads it on its next call.
            set { autoSizeColumns = value; }
        }

        /// <summary>Draws the border in red: set when a ValidateRow handler refuses a row.</summary>
        [Browsable(false)]
        public bool DrawRedBorderError
        {
            get { return _drawRedBorderError; }
            set
            {
                // Repaints only when the value actually changes.
                if (_drawRedBorderError != value)
                {
                    _drawRedBorderError = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Row height of the add-on lines (-1: the height the font gives). Applied through a
        /// one-pixel-wide image list, the way a list view takes its row height.
        /// </summary>
        [Browsable(false)]
        public int EffectiveRowHeight
        {
            get { return rowHeight; }
            set
            {
                // The height is always stored, but the spacer image list is replaced only when no
                // small image list is set.
                rowHeight = value;
                if (_smallImageList == null)
                {
                    ImageList il = null;
                    if (rowHeight > 0)
                    {
                        il = new ImageList();
                        // Image lists allow at most 256 pixels per side, so a request of 300 gives
                        // 256-pixel rows; zero or a negative value sets no spacer list.
                        il.ImageSize = new Size(1, Math.Min(256, rowHeight));
                    }
                    base.SmallImageList = il;
                }
            }
        }

        /// <summary>Index of the first selected item, -1 when none.</summary>
        [Browsable(false)]
        public int SelectedItem
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
        }

        /// <summary>The bound row of the first selected item (its Tag), or null.</summary>
        [Browsable(false)]
        public object SelectedObject
        {
            get
            {
                // In virtual mode the row is read from BindedList at the first selected index; an
                // index past its end gives null.
                if (VirtualMode)
                {
                    int index = SelectedItem;
                    IList list = BindedList as IList;
                    return (list != null && index >= 0 && index < list.Count) ? list[index] : null;
                }
                return SelectedItems.Count > 0 ? SelectedItems[0].Tag : null;
            }
        }

        /// <summary>
        /// Places a control (an in-place editor) in the cell of column col on row row; the list
        /// keeps it over that cell, docked as given, each time it paints.
        /// </summary>
        public void AddEmbeddedControl(Control control, int col, int row, DockStyle dock = DockStyle.Fill)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            // The exception names col when the column is out of range, else row; both are checked
            // against the current columns and items.
            if (col < 0 || col >= Columns.Count || row < 0 || row >= Items.Count)
                throw new ArgumentOutOfRangeException(col < 0 || col >= Columns.Count ? "col" : "row");
            // EmbeddedControl is assigned field by field, so it is a value type; the item is
            // stored beside the row index.
            EmbeddedControl ec;
            ec.Control = control;
            ec.Column = col;
            ec.Row = row;
            ec.Dock = dock;
            ec.Item = Items[row];
            _embeddedControls.Add(ec);
            // Added as a child of the list so it paints over the cell and is disposed with the
            // list.
            Controls.Add(control);
        }

        public void RemoveEmbeddedControl(Control control)
        {
            // Only the first entry with this control is removed; an unknown control changes
            // nothing.
            int index = _embeddedControls.FindIndex(ec => ec.Control == control);
            if (index >= 0)
            {
                _embeddedControls.RemoveAt(index);
                Controls.Remove(control);
            }
        }

        /// <summary>The control embedded in a cell, null when none.</summary>
        public Control GetEmbeddedControl(int col, int row)
        {
            // Linear search; the first control added for that cell wins.
            foreach (EmbeddedControl ec in _embeddedControls)
                if (ec.Column == col && ec.Row == row)
                    return ec.Control;
            return null;
        }

        public object GetSelectedObject()
        {
            return SelectedObject;
        }

        /// <summary>Scrolls the list by dx pixels and dy (lines in Details view), LVM_SCROLL.</summary>
        public void Scroll(int dx, int dy)
        {
            // Without a handle there is no native list to scroll, so the call is dropped.
            if (IsHandleCreated)
                Win32api.NativeMethods.SendMessage(Handle, Win32api.Win32Msg.LVM_SCROLL, dx, dy);
        }

        /// <summary>Selects this item alone, focuses it and scrolls it into view.</summary>
        public void SetSelectedItem(ListViewItem item)
        {
            if (item == null)
                return;
            // Every other selected item is cleared first, so this item ends up as the only
            // selection.
            foreach (ListViewItem selected in SelectedItems)
                if (selected != item)
                    selected.Selected = false;
            item.Selected = true;
            item.Focused = true;
            // Scrolls only when the item belongs to this list.
            if (item.ListView == this)
                item.EnsureVisible();
        }

        private ControlState GetState()
        {
            // Checked in priority order: a disabled list reads as disabled even when focused or
            // hovered, and focus wins over hover.
            if (!Enabled) return ControlState.Disabled;
            if (Focused) return ControlState.FocusedOrSelected;
            if (_isMouseOver) return ControlState.Hot;
            return ControlState.Normal;
        }

        private int GetBindedListCount()
        {
            // Uses the cheapest count first: the currency manager, then ICollection.Count, and
            // only then a full enumeration; no bound list counts as 0.
            if (listManager != null)
                return listManager.Count;
            ICollection collection = BindedList as ICollection;
            if (collection != null)
                return collection.Count;
            int count = 0;
            if (BindedList != null)
                foreach (object o in BindedList)
                    count++;
            return count;
        }

        /// <summary>Column indices in display order.</summary>
        public int[] GetColumnOrder()
        {
            // Example: DisplayIndex 2, 0, 1 for columns 0, 1, 2 gives [1, 2, 0]; a slot that no
            // column claims stays 0.
            int[] order = new int[Columns.Count];
            foreach (ColumnHeader column in Columns)
                if (column.DisplayIndex >= 0 && column.DisplayIndex < order.Length)
                    order[column.DisplayIndex] = column.Index;
            return order;
        }

        /// <summary>The item shown at a position of the list from the top (the same index unsorted).</summary>
        private int ItemIndexFromPosition(int position)
        {
            int best = position;
            int bestTop = int.MinValue;
            if (View == View.Details && Groups.Count > 0)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    int top = Items[i].Bounds.Top;
                    if (top > bestTop)
                    {
                        bestTop = top;
                        best = i;
                    }
                }
            }
            return best;
        }

        public Rectangle GetSubItemBounds(ListViewItem item, int column)
        {
            // A null item, or a column outside the item's sub-items, gives Rectangle.Empty.
            if (item == null || column < 0 || column >= item.SubItems.Count)
                return Rectangle.Empty;
            if (column == 0)
            {
                // The first sub-item's bounds span the whole row, so the entire item bounds are
                // cut to the first column's width.
                Rectangle r = item.GetBounds(ItemBoundsPortion.Entire);
                if (Columns.Count > 0)
                    r.Width = Columns[0].Width;
                return r;
            }
            return item.SubItems[column].Bounds;
        }

        /// <summary>
        /// Spreads the width between the proportional columns (SizingMode Proportional) so the
        /// columns fill the client width; fixed columns keep theirs.
        /// </summary>
        private void DoAutoColumnsSizing(int width)
        {
            // Because of the lockSizeChange check, a call made while the widths below are being
            // assigned returns at once.
            if (!autoSizeColumns || View != View.Details || Columns.Count == 0 || width <= 0 || lockSizeChange)
                return;
            int fixedWidth = 0;
            double total = 0;
            List<ColumnHeaderEx> proportional = new List<ColumnHeaderEx>();
            foreach (ColumnHeader column in Columns)
            {
                ColumnHeaderEx cx = column as ColumnHeaderEx;
                if (cx != null && cx.SizingMode == ColumnHeaderSizingMode.Proportional)
                {
                    // A column without a proportion takes its current width as one, at least 1, so
                    // its first share matches its size.
                    if (cx.Proportion < 0)
                        cx.Proportion = Math.Max(1, cx.Width);
                    total += cx.Proportion;
                    proportional.Add(cx);
                }
                else
                    fixedWidth += column.Width;
            }
            if (proportional.Count == 0 || total <= 0)
                return;
            // Example: width 500, one fixed column of 100, proportions 1 and 3: left = 400, giving
            // widths 100 and 300. The cast truncates, so a few pixels may stay unused.
            int left = Math.Max(0, width - fixedWidth);
            // Set around the assignments and cleared in finally, so an exception cannot leave
            // sizing locked.
            lockSizeChange = true;
            try
            {
                foreach (ColumnHeaderEx cx in proportional)
                    cx.Width = (int)(left * cx.Proportion / total);
            }
            finally
            {
                lockSizeChange = false;
            }
        }

        /// <summary>Shows the children of a tree row just below it.</summary>
        public void ExpandItem(ListViewItemEx item)
        {
            if (item == null || item._expanded || item._childs == null || item.ListView != this)
                return;
            // Set before inserting, so a second call returns at once.
            item._expanded = true;
            // BeginUpdate, with EndUpdate in finally, batches the inserts into one repaint even if
            // an exception occurs.
            BeginUpdate();
            try
            {
                int index = item.Index;
                foreach (ListViewItemEx child in item._childs)
                {
                    if (child.ListView == null)
                    {
                        // The pre-increment puts children right after the parent, in order: a
                        // parent at 4 gets children at 5, 6 and 7. A child already in a list is
                        // skipped and uses no slot.
                        Items.Insert(++index, child);
                        // Children take the parent's group so they show beside it when groups are
                        // on.
                        if (item.Group != null)
                            child.Group = item.Group;
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Hides the children (and their own children) of a tree row.</summary>
        public void CollapseItem(ListViewItemEx item)
        {
            if (item == null || !item._expanded || item._childs == null)
                return;
            item._expanded = false;
            // Batched the same way as in ExpandItem.
            BeginUpdate();
            try
            {
                foreach (ListViewItemEx child in item._childs)
                {
                    // Depth first: grandchildren leave the list before their parent, so the whole
                    // subtree goes.
                    CollapseItem(child);
                    // Cleared here too for a child that has no children, where the recursive call
                    // returns before setting it.
                    child._expanded = false;
                    if (child.ListView == this)
                        Items.Remove(child);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Clicking a header sorts by that column, again in the other order.</summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            // Virtual and visualization-only lists are never sorted by a click.
            if (_visualizationOnly || VirtualMode)
                return;
            ColumnHeaderEx column = Columns[e.Column] as ColumnHeaderEx;
            // A ColumnHeaderEx in NoGrouping mode ignores header clicks; plain column headers
            // still sort.
            if (column != null && column.AutoGroupMode == ColumnHeaderGroupingMode.NoGrouping)
                return;
            // Example: clicking column 2 after an ascending sort on column 2 sorts descending;
            // clicking it again, or clicking any other column, sorts ascending.
            SortByColumn(e.Column, e.Column == lastSortColumnIndex && lastSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
        }

        public void SortByColumn(int column, SortOrder order)
        {
            lastSortColumnIndex = column;
            lastSortOrder = order;
            // The list itself becomes the sorter, so Sort calls Compare with the stored column and
            // order.
            ListViewItemSorter = this;
            Sort();
            Invalidate();
        }

        /// <summary>A tooltip with the whole text of a cell whose text does not fit.</summary>
        private void TipMouseMove(MouseEventArgs e, ListViewHitTestInfo hit)
        {
            string text = null;
            if (hit != null && hit.SubItem != null && !string.IsNullOrEmpty(hit.SubItem.Text))
            {
                Size size = TextRenderer.MeasureText(hit.SubItem.Text, Font);
                // Four pixels allow for cell padding: text 120 wide in a 122-pixel cell gets a
                // tip.
                if (size.Width > hit.SubItem.Bounds.Width - 4)
                    text = hit.SubItem.Text;
            }
            // When the text is the same as shown, or still none, it returns early, so moving
            // within one cell does not re-show the tip.
            if (text == _tipText)
                return;
            _tipText = text;
            // Created the first time it is needed; Dispose frees it.
            if (_tip == null)
                _tip = new ToolTip();
            // Shown 12 pixels right of and 16 below the pointer for up to 5000 ms.
            if (text == null)
                _tip.Hide(this);
            else
                _tip.Show(text, this, e.X + 12, e.Y + 16, 5000);
        }

        /// <summary>Hides the tooltip; false so the leave is handled as usual.</summary>
        private bool TipMouseLeave(EventArgs e)
        {
            if (_tip != null && _tipText != null)
            {
                _tip.Hide(this);
                _tipText = null;
            }
            return false;
        }

        private void TipMouseDown(MouseEventArgs e)
        {
            // A mouse press hides the tip the same way leaving does.
            TipMouseLeave(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The native header exists only with comctl32 (Windows).
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            try
            {
                // LVM_GETHEADER returns the header window, which is subclassed through
                // NativeWindow so its messages pass through ListViewHeader.WndProc.
                IntPtr hHeader = (IntPtr)Win32api.NativeMethods.SendMessage(Handle, 0x101F /* LVM_GETHEADER */, 0, 0);
                if (hHeader != IntPtr.Zero)
                {
                    _header = new ListViewHeader();
                    _header.AssignHandle(hHeader);
                }
            }
            catch (Exception)
            {
                // Any failure leaves no header, so header state must be null-checked wherever it
                // is used.
                _header = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the subclass before the window goes; the tooltip and the data-source
                // wiring are freed only when disposing.
                if (_header != null)
                    _header.ReleaseHandle();
                if (_tip != null)
                    _tip.Dispose();
                UnWireDataSource();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The native header of the list: hit tests on columns, the hovered state, and which
        /// column has its drop-down menu open.
        /// </summary>
        private class ListViewHeader : NativeWindow
        {
            /// <summary>
            /// -1 means no drop-down is open.
            /// </summary>
            private int _popupColumn = -1;

            public bool IsMouseOver { get; private set; }

            /// <summary>The column under the mouse (-1 when none).</summary>
            public int HotColumIndex { get; private set; } = -1;

            /// <summary>The column the left button went down on (-1 when none).</summary>
            public int PushedColumnIndex { get; private set; } = -1;

            public void Invalidate()
            {
                // Repaints the whole header and erases its background; without a handle it does
                // nothing.
                if (Handle != IntPtr.Zero)
                    Win32api.NativeMethods.InvalidateRect(Handle, 0, true);
            }

            public bool IsPopupOpen(int column)
            {
                return _popupColumn == column;
            }

            public void SetPopupColumn(int column)
            {
                _popupColumn = column;
            }

            public int HitTest(Point pt)
            {
                Win32api.HDHITTESTINFO info = new Win32api.HDHITTESTINFO();
                // Set to -1 first; that value is returned if the native call leaves it unchanged.
                info.iItem = -1;
                info.pt_x = pt.X;
                info.pt_y = pt.Y;
                Win32api.NativeMethods.HitTest(Handle, (int)Win32api.HDMessages.HDM_HITTEST, 0, info);
                return info.iItem;
            }

            protected override void WndProc(ref Message m)
            {
                // Decoded for every message, but only the mouse messages use it.
                Point pt = new Point(Win32api.Win32Msg.GET_X_LPARAM(m.LParam), Win32api.Win32Msg.GET_Y_LPARAM(m.LParam));
                if (m.Msg == 0x0200) // WM_MOUSEMOVE
                {
                    IsMouseOver = true;
                    HotColumIndex = HitTest(pt);
                }
                else if (m.Msg == 0x0201) // WM_LBUTTONDOWN
                    PushedColumnIndex = HitTest(pt);
                else if (m.Msg == 0x0202) // WM_LBUTTONUP
                    PushedColumnIndex = -1;
                else if (m.Msg == 0x02A3) // WM_MOUSELEAVE
                {
                    IsMouseOver = false;
                    HotColumIndex = -1;
                }
                // Every message still reaches the native header; this class only watches.
                base.WndProc(ref m);
            }
        }

        private SystemSkinRenderer _renderer;
        private string _cssClass = string.Empty;

        [DefaultValue("")]
        [Category("Appearance")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // Repaints only on a real change.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Null until set: the renderer of the hosting form is used, else SkinManager.Renderer.
        /// </summary>
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // The lookup runs on every read, so a control moved to another form follows that
                // form's renderer.
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    return renderer ?? SkinManager.Renderer;
                }
                return _renderer;
            }
            set
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    Invalidate();
                }
            }
        }

        private bool _initializing;

        /// <summary>
        /// While the designer code sets the properties, binding waits for EndInit.
        /// </summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            // Binds only if a data source is set by then.
            if (dataSource != null)
                tryDataBinding();
        }

        /// <summary>
        /// Item comparison of the ListViewItemSorter: the last sorted column in its order.
        /// </summary>
        public int Compare(object x, object y)
        {
            // An unsorted or stale column index makes every pair compare equal.
            if (lastSortColumnIndex < 0 || lastSortColumnIndex >= Columns.Count)
                return 0;
            // A plain ColumnHeader is compared with the settings of a new default ColumnHeaderEx;
            // a new comparer is built for each comparison.
            ColumnHeaderEx column = Columns[lastSortColumnIndex] as ColumnHeaderEx ?? new ColumnHeaderEx();
            return new ColumnComparer(column, lastSortOrder).Compare(x, y);
        }
        internal partial class ColumnComparer
        {
            private readonly ColumnHeaderEx column;
            private readonly SortOrder sortOrder;

            public ColumnComparer(ColumnHeaderEx column, SortOrder sortOrder)
            {
                this.column = column;
                this.sortOrder = sortOrder;
            }

            public int Compare(object x, object y)
            {
                // Anything that is not a ListViewItem reaches the typed overload as null.
                return Compare(x as ListViewItem, y as ListViewItem);
            }
        }

        /// <summary>
        /// Data of SubItemDispInfo: the column, the row and the sub-item whose text a handler may
        /// change before it is drawn.
        /// </summary>
        public class SubItemEventArgs : EventArgs
        {
            /// <summary>
            /// The properties have private setters, so a handler can change the sub-item's content
            /// but not which sub-item is meant.
            /// </summary>
            public SubItemEventArgs(ColumnHeader column, ListViewItemEx item, ListViewItemEx.ListViewSubItemEx subItem)
            {
                Column = column;
                Item = item;
                SubItem = subItem;
            }

            public ColumnHeader Column { get; private set; }
            public ListViewItemEx Item { get; private set; }
            public ListViewItemEx.ListViewSubItemEx SubItem { get; private set; }
        }
    }

    /// <summary>
    /// Editor named by ColumnHeaderEx.Format; the framework's own format editor is internal, so
    /// the property is edited as plain text.
    /// </summary>
    internal class FormatStringEditor : System.Drawing.Design.UITypeEditor
    {
    }
}
