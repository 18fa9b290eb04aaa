// A stand-in for the Janus.Windows.GridEX assembly (not served by any registry): the GridEX grid, built on a
// WinForms DataGridView that fills it, so rows really show and edit the bound data. Only the members that parts
// 025 and 023 call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.GridEX
{
    /// <summary>The texts the grid shows (filter operators, group-by box, buttons), by key.</summary>
    public class GridEXBuiltInTexts
    {
        private readonly Dictionary<GridEXBuiltInText, string> _texts = new Dictionary<GridEXBuiltInText, string>();
        public string this[GridEXBuiltInText key]
        {
            get { string s; return _texts.TryGetValue(key, out s) ? s : string.Empty; }
            set { _texts[key] = value; }
        }
    }

    /// <summary>The base of Janus' scrollable controls.</summary>
    public class ScrollableBase : Control
    {
        public virtual Color FlatBorderColor { get; set; }
    }

    public class GridEXCell
    {
        internal GridEXCell(GridEXRow row, GridEXColumn column) { Row = row; Column = column; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value
        {
            get { return Row.GetValue(Column); }
            set { Row.SetValue(Column, value); }
        }
        public string Text { get { object v = Value; return v == null ? string.Empty : Convert.ToString(v); } }
        public GridEXFormatStyle FormatStyle { get; set; }
        public string ToolTipText { get; set; }
        public Image Image { get; set; }
    }

    public class GridEXCellCollection : IEnumerable
    {
        private readonly GridEXRow _row;
        internal GridEXCellCollection(GridEXRow row) { _row = row; }
        public GridEXCell this[string key]
        {
            get { GridEXColumn c = _row.Table.Columns[key]; return c == null ? null : new GridEXCell(_row, c); }
        }
        public GridEXCell this[int index] { get { return new GridEXCell(_row, _row.Table.Columns[index]); } }
        public GridEXCell this[GridEXColumn column] { get { return new GridEXCell(_row, column); } }
        public int Count { get { return _row.Table.Columns.Count; } }
        public IEnumerator GetEnumerator() { foreach (GridEXColumn c in _row.Table.Columns) yield return new GridEXCell(_row, c); }
    }

    /// <summary>A row of the grid: the bound item at a position.</summary>
    public class GridEXRow
    {
        private readonly GridEX _grid;
        internal GridEXRow(GridEX grid, int position) { _grid = grid; Position = position; }
        public int Position { get; private set; }
        public int RowIndex { get { return Position; } }
        public GridEXTable Table { get { return _grid.RootTable; } }
        /// <summary>
        /// This stub has no grouping or child tables, so every row reports RowType.Record and
        /// Parent is always null. In Janus' GridEX, group rows and child-table rows report their
        /// own type and parent.
        /// </summary>
        public RowType RowType { get { return RowType.Record; } }
        public bool Expanded { get; set; }
        public bool Selected { get { return _grid.View.Rows[Position].Selected; } set { _grid.View.Rows[Position].Selected = value; } }
        public GridEXCellCollection Cells { get { return new GridEXCellCollection(this); } }
        public GridEXRow Parent { get { return null; } }
        public GridEXFormatStyle RowStyle { get; set; }

        /// <summary>The bound item (a DataRowView for a DataTable).</summary>
        public object DataRow { get { return _grid.ItemAt(Position); } }

        public RowCheckState CheckState
        {
            get { return _grid.IsChecked(Position) ? RowCheckState.Checked : RowCheckState.Unchecked; }
            set { _grid.SetChecked(this, value == RowCheckState.Checked); }
        }
        public bool IsChecked { get { return CheckState == RowCheckState.Checked; } set { CheckState = value ? RowCheckState.Checked : RowCheckState.Unchecked; } }

        public void BeginEdit() { }
        public void EndEdit() { _grid.UpdateData(); }
        public void Delete() { _grid.DeleteRow(Position); }

        internal object GetValue(GridEXColumn c) { return _grid.GetValue(Position, c); }
        internal void SetValue(GridEXColumn c, object v) { _grid.SetValue(Position, c, v); }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEX _grid;
        internal GridEXSelectedItem(GridEX grid, int position) { _grid = grid; Position = position; }
        public int Position { get; private set; }
        public RowType RowType { get { return RowType.Record; } }
        public GridEXTable Table { get { return _grid.RootTable; } }
        public GridEXRow GetRow() { return new GridEXRow(_grid, Position); }
    }

    public class GridEXSelectedItemCollection : IEnumerable
    {
        private readonly List<GridEXSelectedItem> _items = new List<GridEXSelectedItem>();
        internal GridEXSelectedItemCollection(GridEX grid)
        {
            _grid = grid;
            var positions = new List<int>();
            foreach (DataGridViewRow r in grid.View.SelectedRows) if (!r.IsNewRow) positions.Add(r.Index);
            if (positions.Count == 0 && grid.View.CurrentCell != null && !grid.View.Rows[grid.View.CurrentCell.RowIndex].IsNewRow)
                positions.Add(grid.View.CurrentCell.RowIndex);
            positions.Sort();
            foreach (int p in positions) _items.Add(new GridEXSelectedItem(grid, p));
        }
        public int Count { get { return _items.Count; } }
        public GridEXSelectedItem this[int index] { get { return _items[index]; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        private readonly GridEX _grid;
        /// <summary>Clears the grid's selection.</summary>
        public void Clear() { _grid.View.ClearSelection(); _items.Clear(); }
        /// <summary>Selects the row at a position.</summary>
        public void Add(int position)
        {
            if (position < 0 || position >= _grid.View.Rows.Count) return;
            _grid.View.Rows[position].Selected = true;
            _items.Add(new GridEXSelectedItem(_grid, position));
        }
    }

    /// <summary>The grid: a root table of columns over a data source, shown in a DataGridView.</summary>
    public class GridEX : ScrollableBase, ISupportInitialize
    {
        private const string SelectorColumnName = "__RowSelector";
        private readonly DataGridView _view = new DataGridView();
        private readonly HashSet<int> _checked = new HashSet<int>();
        private readonly GridEXDropDownCollection _dropDowns = new GridEXDropDownCollection();
        private GridEXTable _rootTable;
        private object _dataSource;
        private string _dataMember;
        private GridEXLayout _designTimeLayout;
        private InheritableBoolean _allowEdit = InheritableBoolean.Default;
        private InheritableBoolean _allowAddNew = InheritableBoolean.False;
        private InheritableBoolean _allowDelete = InheritableBoolean.False;
        private SelectionMode _selectionMode = SelectionMode.SingleSelection;
        private bool _rebuilding;

        public GridEX()
        {
            _view.Dock = DockStyle.Fill;
            _view.AutoGenerateColumns = false;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.RowHeadersVisible = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.MultiSelect = false;
            _view.BackgroundColor = SystemColors.Window;
            Controls.Add(_view);
            RowFormatStyle = new GridEXFormatStyle();
            AlternatingRowFormatStyle = new GridEXFormatStyle();
            SelectedFormatStyle = new GridEXFormatStyle();
            HeaderFormatStyle = new GridEXFormatStyle();
            GroupRowFormatStyle = new GridEXFormatStyle();
            GroupTotalRowFormatStyle = new GridEXFormatStyle();
            NewRowFormatStyle = new GridEXFormatStyle();
            FlatBorderColor = SystemColors.ControlDark;
            GridLineColor = SystemColors.ControlLight;

            _view.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnRowDoubleClick(new RowActionEventArgs(new GridEXRow(this, e.RowIndex))); };
            _view.SelectionChanged += (s, e) => OnSelectionChanged(EventArgs.Empty);
            _view.CurrentCellChanged += (s, e) => OnCurrentCellChanged(EventArgs.Empty);
            _view.CellValueChanged += View_CellValueChanged;
            _view.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (_view.IsCurrentCellDirty && _view.CurrentCell is DataGridViewCheckBoxCell) _view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            _view.CellFormatting += View_CellFormatting;
            _view.DataBindingComplete += (s, e) => RaiseLoadingRows();
            _view.EditingControlShowing += (s, e) => OnEditingControlShowing();
            _view.CellParsing += View_CellParsing;
            _view.DataError += (s, e) => { e.ThrowException = false; };
            _view.MouseDown += (s, e) => OnMouseDown(e);
            _view.MouseUp += (s, e) => OnMouseUp(e);
            _view.MouseMove += (s, e) => OnMouseMove(e);
            _view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            _view.KeyDown += (s, e) => OnKeyDown(e);
            _view.KeyUp += (s, e) => OnKeyUp(e);
            _view.KeyPress += (s, e) => OnKeyPress(e);
            _view.Enter += (s, e) => OnEnter(e);
            _view.Leave += (s, e) => OnLeave(e);
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        [Browsable(false)]
        public DataGridView View { get { return _view; } }

        #region Events
        public event RowActionEventHandler RowDoubleClick;
        public event RowLoadEventHandler LoadingRow;
        public event RowLoadEventHandler FormattingRow;
        public event RowCheckStateChangeEventHandler RowCheckStateChanged;
        public event RowCheckStateChangingEventHandler RowCheckStateChanging;
        public event GroupsChangedEventHandler GroupsChanged;
        public event DrawGridAreaEventHandler DrawGridArea;
        public event EventHandler SelectionChanged;
        public event EventHandler CurrentCellChanged;
        public event EventHandler RootTableChanged;
        public event ColumnActionEventHandler CellValueChanged;
        public event ColumnActionEventHandler CellUpdated;
        public event EventHandler UpdatingCell;
        public event EventHandler LayoutLoad;
        public event EventHandler EditModeChanged;
        #endregion

        #region Data
        [AttributeProvider(typeof(IListSource)), DefaultValue(null)]
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Bind(); }
        }
        public string DataMember { get { return _dataMember; } set { _dataMember = value; Bind(); } }

        public GridEXTable RootTable
        {
            get { return _rootTable; }
            set
            {
                if (_rootTable != null) _rootTable.ColumnsChanged -= RootTable_ColumnsChanged;
                _rootTable = value;
                if (_rootTable != null) _rootTable.ColumnsChanged += RootTable_ColumnsChanged;
                BuildColumns();
                if (RootTableChanged != null) RootTableChanged(this, EventArgs.Empty);
            }
        }

        public GridEXLayout DesignTimeLayout
        {
            get { return _designTimeLayout; }
            set
            {
                _designTimeLayout = value;
                if (value == null) return;
                value.Owner = this;
                GridEXTable t = value.ReadRootTable();
                if (t != null) { RootTable = t; OnLayoutLoad(EventArgs.Empty); }
            }
        }
        public string LayoutData { get; set; }
        public GridEXLayoutCollection Layouts { get; } = new GridEXLayoutCollection();
        public GridEXDropDownCollection DropDowns { get { return _dropDowns; } }

        /// <summary>Builds the root table from the data source's fields.</summary>
        public void RetrieveStructure()
        {
            var t = new GridEXTable();
            foreach (PropertyDescriptor p in ItemProperties())
            {
                var c = new GridEXColumn(p.Name) { DataTypeCode = Type.GetTypeCode(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) };
                if (c.DataTypeCode == TypeCode.Boolean) c.ColumnType = ColumnType.CheckBox;
                t.Columns.Add(c);
            }
            RootTable = t;
        }

        public void Refetch() { Bind(); }
        public void ReBind() { Bind(); }

        private PropertyDescriptorCollection ItemProperties()
        {
            if (_dataSource == null) return PropertyDescriptorCollection.Empty;
            object list = _dataSource;
            var source = list as IListSource;
            if (source != null) list = source.GetList();
            if (!string.IsNullOrEmpty(_dataMember) && list is ITypedList)
            {
                PropertyDescriptor member = ((ITypedList)list).GetItemProperties(null).Find(_dataMember, true);
                if (member != null) return member.GetChildProperties();
            }
            var typed = list as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            var items = list as IList;
            if (items != null && items.Count > 0 && items[0] != null) return TypeDescriptor.GetProperties(items[0]);
            foreach (Type i in list.GetType().GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) return TypeDescriptor.GetProperties(i.GetGenericArguments()[0]);
            return PropertyDescriptorCollection.Empty;
        }

        private void Bind()
        {
            if (_dataSource != null && (_rootTable == null || _rootTable.Columns.Count == 0)) { RetrieveStructure(); return; }
            BuildColumns();
        }

        private void RootTable_ColumnsChanged(object sender, EventArgs e) { BuildColumns(); }

        private void BuildColumns()
        {
            if (_rebuilding) return;
            _rebuilding = true;
            try
            {
                _checked.Clear();
                _view.DataSource = null;
                _view.Columns.Clear();
                if (_rootTable == null) return;
                PropertyDescriptorCollection props = ItemProperties();
                bool selector = false;
                foreach (GridEXColumn c in _rootTable.Columns) if ((c.ShowRowSelector || c.ActAsSelector) && c.Visible) selector = true;
                if (selector)
                {
                    var sel = new DataGridViewCheckBoxColumn { Name = SelectorColumnName, HeaderText = "", Width = 24 };
                    _view.Columns.Add(sel);
                }
                foreach (GridEXColumn c in _rootTable.Columns)
                {
                    if (c.ActAsSelector) continue;
                    DataGridViewColumn dc = c.ColumnType == ColumnType.CheckBox ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Name = c.Key;
                    dc.HeaderText = c.Caption ?? c.Key;
                    if (!string.IsNullOrEmpty(c.DataMember) && props.Find(c.DataMember, true) != null) dc.DataPropertyName = c.DataMember;
                    dc.Width = c.Width > 0 ? c.Width : 100;
                    dc.Visible = c.Visible;
                    dc.ReadOnly = c.EditType == EditType.NoEdit && c.ColumnType != ColumnType.Text ? true : false;
                    if (!string.IsNullOrEmpty(c.FormatString)) dc.DefaultCellStyle.Format = c.FormatString;
                    dc.Tag = c;
                    _view.Columns.Add(dc);
                }
                ApplyStyles();
                if (_dataSource != null)
                {
                    _view.DataMember = _dataMember ?? string.Empty;
                    _view.DataSource = _dataSource;
                }
            }
            finally { _rebuilding = false; }
        }

        internal object ItemAt(int position)
        {
            if (position < 0 || position >= _view.Rows.Count) return null;
            return _view.Rows[position].DataBoundItem;
        }

        private DataGridViewColumn ViewColumn(GridEXColumn c)
        {
            foreach (DataGridViewColumn dc in _view.Columns) if (dc.Tag == c) return dc;
            return null;
        }

        internal object GetValue(int position, GridEXColumn c)
        {
            DataGridViewColumn dc = ViewColumn(c);
            if (dc != null) return _view.Rows[position].Cells[dc.Index].Value;
            object item = ItemAt(position);
            if (item == null || string.IsNullOrEmpty(c.DataMember)) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(c.DataMember, true);
            return p == null ? null : p.GetValue(item);
        }

        internal void SetValue(int position, GridEXColumn c, object value)
        {
            DataGridViewColumn dc = ViewColumn(c);
            if (dc != null) { _view.Rows[position].Cells[dc.Index].Value = value; return; }
            object item = ItemAt(position);
            PropertyDescriptor p = item == null || string.IsNullOrEmpty(c.DataMember) ? null : TypeDescriptor.GetProperties(item).Find(c.DataMember, true);
            if (p != null) p.SetValue(item, value);
        }

        internal void DeleteRow(int position)
        {
            if (position >= 0 && position < _view.Rows.Count && !_view.Rows[position].IsNewRow) _view.Rows.RemoveAt(position);
        }
        #endregion

        #region Rows
        [Browsable(false)]
        public int RowCount { get { return _view.Rows.Count - (_view.AllowUserToAddRows ? 1 : 0); } }

        public GridEXRow[] GetRows()
        {
            var list = new List<GridEXRow>();
            for (int i = 0; i < RowCount; i++) list.Add(new GridEXRow(this, i));
            return list.ToArray();
        }
        public GridEXRow[] GetDataRows() { return GetRows(); }
        public GridEXRow GetRow(int position) { return position >= 0 && position < RowCount ? new GridEXRow(this, position) : null; }
        public GridEXRow GetRow() { return CurrentRow; }
        /// <summary>The row showing a bound item, null when none does.</summary>
        public GridEXRow GetRow(object dataItem)
        {
            for (int i = 0; i < RowCount; i++) if (Equals(ItemAt(i), dataItem)) return new GridEXRow(this, i);
            return null;
        }

        public GridEXRow[] GetCheckedRows()
        {
            var list = new List<GridEXRow>();
            for (int i = 0; i < RowCount; i++) if (_checked.Contains(i)) list.Add(new GridEXRow(this, i));
            return list.ToArray();
        }
        public GridEXRow[] GetUncheckedRows()
        {
            var list = new List<GridEXRow>();
            for (int i = 0; i < RowCount; i++) if (!_checked.Contains(i)) list.Add(new GridEXRow(this, i));
            return list.ToArray();
        }
        public void CheckAllRecords() { foreach (GridEXRow r in GetRows()) r.CheckState = RowCheckState.Checked; }
        public void UnCheckAllRecords() { foreach (GridEXRow r in GetRows()) r.CheckState = RowCheckState.Unchecked; }

        internal bool IsChecked(int position) { return _checked.Contains(position); }

        /// <summary>Checks or unchecks a row, through the Changing (cancellable) and Changed events.</summary>
        internal void SetChecked(GridEXRow row, bool check)
        {
            if (_checked.Contains(row.Position) == check) return;
            var type = check ? CheckStateChangeType.Check : CheckStateChangeType.Uncheck;
            var changing = new RowCheckStateChangingEventArgs(row, type);
            OnRowCheckStateChanging(changing);
            if (changing.Cancel) { RefreshSelector(row.Position); return; }
            if (check) _checked.Add(row.Position); else _checked.Remove(row.Position);
            RefreshSelector(row.Position);
            OnRowCheckStateChanged(new RowCheckStateChangeEventArgs(row, type));
        }

        private void RefreshSelector(int position)
        {
            if (!_view.Columns.Contains(SelectorColumnName) || position >= _view.Rows.Count) return;
            _rebuilding = true;
            try { _view.Rows[position].Cells[SelectorColumnName].Value = _checked.Contains(position); }
            finally { _rebuilding = false; }
        }

        [Browsable(false)]
        public GridEXRow CurrentRow
        {
            get { return _view.CurrentCell == null || _view.CurrentCell.RowIndex >= RowCount ? null : new GridEXRow(this, _view.CurrentCell.RowIndex); }
        }

        /// <summary>The current row's position, -1 without one.</summary>
        [Browsable(false)]
        public int Row
        {
            get { return _view.CurrentCell == null ? -1 : _view.CurrentCell.RowIndex; }
            set
            {
                if (value < 0 || value >= _view.Rows.Count) return;
                int col = _view.CurrentCell != null ? _view.CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (col >= 0) _view.CurrentCell = _view.Rows[value].Cells[col];
            }
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in _view.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        [Browsable(false)]
        public GridEXColumn CurrentColumn
        {
            get { return _view.CurrentCell == null ? null : _view.Columns[_view.CurrentCell.ColumnIndex].Tag as GridEXColumn; }
            set { DataGridViewColumn dc = value == null ? null : ViewColumn(value); if (dc != null && _view.CurrentCell != null) _view.CurrentCell = _view.Rows[_view.CurrentCell.RowIndex].Cells[dc.Index]; }
        }

        [Browsable(false)]
        public GridEXSelectedItemCollection SelectedItems { get { return new GridEXSelectedItemCollection(this); } }

        [Browsable(false)]
        public TextBox EditTextBox { get { return _view.EditingControl as TextBox; } }

        /// <summary>Ends the edit in progress and writes it to the data source.</summary>
        public bool UpdateData()
        {
            bool ok = _view.EndEdit();
            if (_dataSource != null)
            {
                BindingManagerBase bm = BindingContext == null ? null : BindingContext[_dataSource, _dataMember ?? string.Empty];
                if (bm != null) bm.EndCurrentEdit();
            }
            return ok;
        }

        public void MoveFirst() { Row = 0; }
        public void MoveLast() { Row = RowCount - 1; }
        public void MoveNext() { Row = Row + 1; }
        public void MovePrevious() { Row = Row - 1; }

        /// <summary>The area of the grid at a point of the control.</summary>
        public GridArea HitTest(int x, int y)
        {
            DataGridView.HitTestInfo h = _view.HitTest(x, y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell: return GridArea.Cell;
                case DataGridViewHitTestType.ColumnHeader: return GridArea.ColumnHeader;
                case DataGridViewHitTestType.RowHeader: return GridArea.RowHeader;
                case DataGridViewHitTestType.None: return GridArea.Nothing;
                default: return GridArea.Other;
            }
        }
        /// <summary>The column at a point of the control, null outside the columns.</summary>
        public GridEXColumn ColumnFromPoint(int x, int y)
        {
            DataGridView.HitTestInfo h = _view.HitTest(x, y);
            return h.ColumnIndex < 0 ? null : _view.Columns[h.ColumnIndex].Tag as GridEXColumn;
        }
        public GridEXColumn ColumnFromPoint() { Point p = PointToClient(Cursor.Position); return ColumnFromPoint(p.X, p.Y); }
        public GridArea HitTest() { Point p = PointToClient(Cursor.Position); return HitTest(p.X, p.Y); }
        #endregion

        #region Behaviour
        public InheritableBoolean AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; _view.ReadOnly = value == InheritableBoolean.False; }
        }
        public InheritableBoolean AllowAddNew
        {
            get { return _allowAddNew; }
            set { _allowAddNew = value; _view.AllowUserToAddRows = value == InheritableBoolean.True; }
        }
        public InheritableBoolean AllowDelete
        {
            get { return _allowDelete; }
            set { _allowDelete = value; _view.AllowUserToDeleteRows = value == InheritableBoolean.True; }
        }
        public SelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set { _selectionMode = value; _view.MultiSelect = value != SelectionMode.SingleSelection; }
        }
        public InheritableBoolean RowHeaders
        {
            get { return _view.RowHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; }
            set { _view.RowHeadersVisible = value == InheritableBoolean.True; }
        }
        public GridLines GridLines
        {
            get { return _gridLines; }
            set
            {
                _gridLines = value;
                _view.CellBorderStyle = value == GridLines.None ? DataGridViewCellBorderStyle.None
                    : value == GridLines.Horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                    : value == GridLines.Vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
            }
        }
        private GridLines _gridLines = GridLines.Both;
        public bool ColumnAutoResize
        {
            get { return _view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { _view.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
        public Color GridLineColor { get { return _view.GridColor; } set { _view.GridColor = value; } }
        /// <summary>
        /// EditMode, TabKeyBehavior, EnterKeyBehavior, UpdateMode, NewRowPosition, HideSelection,
        /// CellToolTip, FocusCellDisplayMode and ThemedAreas are only stored in this stub. They
        /// never reach the DataGridView, whereas in Janus' GridEX they change how the grid edits,
        /// navigates and draws.
        /// </summary>
        public EditMode EditMode { get; set; }
        public TabKeyBehavior TabKeyBehavior { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public UpdateMode UpdateMode { get; set; }
        public NewRowPosition NewRowPosition { get; set; }
        public HideSelection HideSelection { get; set; }
        public CellToolTip CellToolTip { get; set; }
        public FocusCellDisplayMode FocusCellDisplayMode { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public InheritableBoolean ColumnHeaders
        {
            get { return _view.ColumnHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; }
            set { _view.ColumnHeadersVisible = value != InheritableBoolean.False; }
        }
        public GridEXTable CurrentTable { get { return _rootTable; } }
        public GridEXBuiltInTexts BuiltInTexts { get; } = new GridEXBuiltInTexts();
        /// <summary>
        /// GroupByBoxVisible, HideColumnsWhenGrouped, UseGroupRowSelector and RecordNavigator
        /// change nothing in this stub, which shows neither a group-by box nor a navigator. Janus'
        /// GridEX displays these parts when they are set.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        public InheritableBoolean HideColumnsWhenGrouped { get; set; }
        public bool UseGroupRowSelector { get; set; }
        public bool AlternatingColors { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public bool AutoEdit { get; set; }
        public bool AcceptsEscape { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get { return _autoSize; }
            set { _autoSize = value; if (value == ColumnAutoSizeMode.AllCellsAndHeader || value == ColumnAutoSizeMode.AllCells) _view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells; }
        }
        private ColumnAutoSizeMode _autoSize;
        public bool RecordNavigator { get; set; }
        public string BuiltInTextsData { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyleManager VisualStyleManager { get; set; }
        public Janus.Windows.Common.VisualStyle OfficeColorScheme { get; set; }
        public override Color BackColor { get { return _view.BackgroundColor; } set { _view.BackgroundColor = value; base.BackColor = value; } }
        public override ContextMenuStrip ContextMenuStrip { get { return _view.ContextMenuStrip; } set { _view.ContextMenuStrip = value; } }
        #endregion

        #region Format styles
        public GridEXFormatStyle RowFormatStyle { get; set; }
        public GridEXFormatStyle AlternatingRowFormatStyle { get; set; }
        public GridEXFormatStyle SelectedFormatStyle { get; set; }
        public GridEXFormatStyle SelectedInactiveFormatStyle { get; set; }
        public GridEXFormatStyle HeaderFormatStyle { get; set; }
        public GridEXFormatStyle GroupRowFormatStyle { get; set; }
        public GridEXFormatStyle GroupTotalRowFormatStyle { get; set; }
        public GridEXFormatStyle NewRowFormatStyle { get; set; }
        public GridEXFormatStyle FocusCellFormatStyle { get; set; }

        /// <summary>Hands the format styles to the DataGridView.</summary>
        public void ApplyStyles()
        {
            ApplyStyle(RowFormatStyle, _view.DefaultCellStyle, false);
            if (AlternatingColors) ApplyStyle(AlternatingRowFormatStyle, _view.AlternatingRowsDefaultCellStyle, false);
            ApplyStyle(SelectedFormatStyle, _view.DefaultCellStyle, true);
            ApplyStyle(HeaderFormatStyle, _view.ColumnHeadersDefaultCellStyle, false);
            _view.EnableHeadersVisualStyles = HeaderFormatStyle == null || HeaderFormatStyle.BackColor.IsEmpty;
        }

        private void ApplyStyle(GridEXFormatStyle s, DataGridViewCellStyle target, bool selection)
        {
            if (s == null) return;
            if (selection)
            {
                if (!s.BackColor.IsEmpty) target.SelectionBackColor = s.BackColor;
                if (!s.ForeColor.IsEmpty) target.SelectionForeColor = s.ForeColor;
                return;
            }
            if (!s.BackColor.IsEmpty) target.BackColor = s.BackColor;
            if (!s.ForeColor.IsEmpty) target.ForeColor = s.ForeColor;
            Font f = s.GetFont(Font);
            if (f != Font) target.Font = f;
        }
        #endregion

        #region Event raising
        private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_rebuilding || e.RowIndex < 0) return;
            if (_view.Columns[e.ColumnIndex].Name == SelectorColumnName)
            {
                bool v = _view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool && (bool)_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                SetChecked(new GridEXRow(this, e.RowIndex), v);
                return;
            }
            var c = _view.Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (c != null)
            {
                if (CellValueChanged != null) CellValueChanged(this, new ColumnActionEventArgs(c));
                if (CellUpdated != null) CellUpdated(this, new ColumnActionEventArgs(c));
            }
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != FirstVisibleColumn() || FormattingRow == null) return;
            var row = new GridEXRow(this, e.RowIndex);
            FormattingRow(this, new RowLoadEventArgs(row));
            if (row.RowStyle != null)
            {
                DataGridViewCellStyle st = _view.Rows[e.RowIndex].DefaultCellStyle;
                if (!row.RowStyle.BackColor.IsEmpty) st.BackColor = row.RowStyle.BackColor;
                if (!row.RowStyle.ForeColor.IsEmpty) st.ForeColor = row.RowStyle.ForeColor;
            }
        }

        private void View_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            var c = _view.Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (c == null) return;
            var args = new ParseEditValueEventArgs(c, Convert.ToString(e.Value), e.Value);
            OnParseEditValue(args);
            if (args.Handled) { e.Value = args.Value; e.ParsingApplied = true; }
        }

        private void OnEditingControlShowing()
        {
            if (_view.CurrentCell == null) return;
            var c = _view.Columns[_view.CurrentCell.ColumnIndex].Tag as GridEXColumn;
            if (c != null && c.EditType == EditType.Custom)
                OnInitCustomEdit(new InitCustomEditEventArgs(CurrentRow, c, _view.CurrentCell.Value));
        }

        private void RaiseLoadingRows()
        {
            _checked.Clear();
            if (LoadingRow == null) return;
            for (int i = 0; i < RowCount; i++) LoadingRow(this, new RowLoadEventArgs(new GridEXRow(this, i)));
        }

        protected virtual void OnRowDoubleClick(RowActionEventArgs e) { if (RowDoubleClick != null) RowDoubleClick(this, e); }
        protected virtual void OnSelectionChanged(EventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }
        protected virtual void OnCurrentCellChanged(EventArgs e) { if (CurrentCellChanged != null) CurrentCellChanged(this, e); }
        protected virtual void OnRowCheckStateChanging(RowCheckStateChangingEventArgs e) { if (RowCheckStateChanging != null) RowCheckStateChanging(this, e); }
        protected virtual void OnRowCheckStateChanged(RowCheckStateChangeEventArgs e) { if (RowCheckStateChanged != null) RowCheckStateChanged(this, e); }
        protected virtual void OnLayoutLoad(EventArgs e) { if (LayoutLoad != null) LayoutLoad(this, e); }
        /// <summary>
        /// These methods have empty bodies in this stub, so custom-edit and parse callbacks reach
        /// only subclass overrides, and no handler is notified. For the same reason,
        /// ParseEditValueEventArgs.Handled stays false unless an override sets it. Janus' GridEX
        /// raises InitCustomEdit and EndCustomEdit events to attached handlers.
        /// </summary>
        protected virtual void OnInitCustomEdit(InitCustomEditEventArgs e) { }
        protected virtual void OnEndCustomEdit(EndCustomEditEventArgs e) { }
        protected virtual void OnParseEditValue(ParseEditValueEventArgs e) { }
        protected virtual void OnGroupsChanged(GroupsChangedEventArgs e) { if (GroupsChanged != null) GroupsChanged(this, e); }
        protected virtual void OnDrawGridArea(DrawGridAreaEventArgs e) { if (DrawGridArea != null) DrawGridArea(this, e); }
        #endregion

        public void BeginInit() { }
        public void EndInit() { }
    }
}
