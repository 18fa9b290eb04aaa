// A stand-in for the Janus.Windows.GridEX assembly (not served by any registry): tables, columns, format styles
// and layouts of the grid. A layout string is this stand-in's own plain XML:
//   <GridEXLayoutData><RootTable Key="..."><Column Key="Nom" Caption="Nom" DataMember="Nom" Visible="True"
//   ColumnType="Text|CheckBox" Width="100" ShowRowSelector="False" ActAsSelector="False" /></RootTable></GridEXLayoutData>
// A ShowRowSelector column shows its value after the rows' check boxes; an ActAsSelector column is the check boxes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Janus.Windows.GridEX
{
    /// <summary>Colours, font and alignment of a grid area.</summary>
    public class GridEXFormatStyle
    {
        public GridEXFormatStyle() { }
        public GridEXFormatStyle(GridEXFormatStyle source) { if (source != null) CopyFrom(source); }
        public virtual Color BackColor { get; set; }
        public virtual Color ForeColor { get; set; }
        public virtual Color BackColorGradient { get; set; }
        public virtual TextAlignment TextAlignment { get; set; }
        public virtual TextAlignment LineAlignment { get; set; }
        public virtual Appearance Appearance { get; set; }
        public virtual TriState FontBold { get; set; }
        public virtual TriState FontItalic { get; set; }
        public virtual TriState FontStrikeout { get; set; }
        public virtual TriState FontUnderline { get; set; }
        public virtual string FontName { get; set; }
        public virtual float FontSize { get; set; }
        public virtual int Alpha { get; set; }
        public virtual int BackColorAlphaMode { get; set; }
        public virtual int ForeColorAlphaMode { get; set; }
        public virtual int BackgroundGradientMode { get; set; }
        public virtual Image BackgroundImage { get; set; }
        public virtual int BackgroundImageDrawMode { get; set; }
        public virtual float BlendGradient { get; set; }
        public virtual float Blend { get; set; }
        public virtual Font Font { get; set; }
        public virtual ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public virtual ImageVerticalAlignment ImageVerticalAlignment { get; set; }
        public string Key { get; set; }

        public void CopyFrom(GridEXFormatStyle s)
        {
            BackColor = s.BackColor; ForeColor = s.ForeColor; BackColorGradient = s.BackColorGradient;
            TextAlignment = s.TextAlignment; LineAlignment = s.LineAlignment; Appearance = s.Appearance;
            FontBold = s.FontBold; FontItalic = s.FontItalic; FontStrikeout = s.FontStrikeout; FontUnderline = s.FontUnderline;
            FontName = s.FontName; FontSize = s.FontSize; Font = s.Font; Alpha = s.Alpha; BackgroundImage = s.BackgroundImage;
        }

        public GridEXFormatStyle Clone() { return new GridEXFormatStyle(this); }

        /// <summary>The font the style gives over a base font.</summary>
        public Font GetFont(Font baseFont)
        {
            if (baseFont == null) return null;
            FontStyle st = baseFont.Style;
            if (FontBold == TriState.True) st |= FontStyle.Bold; else if (FontBold == TriState.False) st &= ~FontStyle.Bold;
            if (FontItalic == TriState.True) st |= FontStyle.Italic; else if (FontItalic == TriState.False) st &= ~FontStyle.Italic;
            if (FontUnderline == TriState.True) st |= FontStyle.Underline;
            if (FontStrikeout == TriState.True) st |= FontStyle.Strikeout;
            string name = string.IsNullOrEmpty(FontName) ? baseFont.Name : FontName;
            float size = FontSize > 0 ? FontSize : baseFont.Size;
            if (st == baseFont.Style && name == baseFont.Name && size == baseFont.Size) return baseFont;
            return new Font(name, size, st);
        }
    }


    public enum ImageHorizontalAlignment { Empty, Near, Center, Far, AfterText }
    public enum ImageVerticalAlignment { Empty, Near, Center, Far }

    public class GridEXColumn
    {
        private GridEXFormatStyle _cellStyle = new GridEXFormatStyle();
        private GridEXFormatStyle _headerStyle = new GridEXFormatStyle();
        private bool _visible = true;

        public GridEXColumn() { Width = 100; AllowSize = true; DataTypeCode = TypeCode.String; }
        public GridEXColumn(string key) : this() { Key = key; DataMember = key; Caption = key; }
        public GridEXColumn(string key, ColumnType type) : this(key) { ColumnType = type; }
        public GridEXColumn(string key, ColumnType type, EditType editType) : this(key, type) { EditType = editType; }
        /// <summary>The type of the column's values.</summary>
        public Type Type { get; set; }
        public bool ShowInFieldChooser { get; set; } = true;
        public GridEXDropDown DropDown { get; set; }

        public string Key { get; set; }
        public string Caption { get; set; }
        public string DataMember { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public bool AllowSize { get; set; }
        public bool Selectable { get; set; }
        public ColumnType ColumnType { get; set; }
        public EditType EditType { get; set; }
        public TypeCode DataTypeCode { get; set; }
        public string FormatString { get; set; }
        /// <summary>Whether the grid shows a check box per row (the row's CheckState) before its columns.</summary>
        public bool ShowRowSelector
        {
            get { return _showRowSelector; }
            set { if (_showRowSelector != value) { _showRowSelector = value; if (Table != null) Table.Changed(); } }
        }
        private bool _showRowSelector;
        public bool ActAsSelector
        {
            get { return _actAsSelector; }
            set { if (_actAsSelector != value) { _actAsSelector = value; if (Table != null) Table.Changed(); } }
        }
        private bool _actAsSelector;
        public int LeftMargin { get; set; }
        public int TopMargin { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextAlignment HeaderAlignment { get; set; }
        public ColumnOwnerDrawnMode OwnerDrawnMode { get; set; }
        public GridEXFormatStyle CellStyle { get { return _cellStyle; } set { _cellStyle = value ?? new GridEXFormatStyle(); } }
        public GridEXFormatStyle HeaderStyle { get { return _headerStyle; } set { _headerStyle = value ?? new GridEXFormatStyle(); } }
        public GridEXTable Table { get; internal set; }
        public int Position { get { return Table == null ? -1 : Table.Columns.IndexOf(this); } }
        public int Index { get { return Position; } }
        public bool Visible
        {
            get { return _visible; }
            set { if (_visible != value) { _visible = value; if (Table != null) Table.Changed(); } }
        }
        /// <summary>
        /// Does nothing in this stub, so Width keeps whatever value it was given. The Janus grid's
        /// AutoSize resizes the column to fit its contents.
        /// </summary>
        public void AutoSize() { }
    }

    public class GridEXColumnCollection : Collection<GridEXColumn>
    {
        private readonly GridEXTable _table;
        internal GridEXColumnCollection(GridEXTable table) { _table = table; }

        public GridEXColumn this[string key]
        {
            get
            {
                foreach (GridEXColumn c in this)
                    if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }
        public bool Contains(string key) { return this[key] != null; }
        /// <summary>The visible column at a display position, null past the last one.</summary>
        public GridEXColumn GetColumnInPosition(int position)
        {
            int i = 0;
            foreach (GridEXColumn c in this) if (c.Visible && i++ == position) return c;
            return null;
        }
        public GridEXColumn Add(string key) { var c = new GridEXColumn(key); Add(c); return c; }
        public GridEXColumn Add(string key, ColumnType type) { var c = new GridEXColumn(key, type); Add(c); return c; }
        public GridEXColumn Add(string key, ColumnType type, EditType edit) { var c = new GridEXColumn(key, type) { EditType = edit }; Add(c); return c; }

        protected override void InsertItem(int index, GridEXColumn item) { item.Table = _table; base.InsertItem(index, item); _table.Changed(); }
        protected override void RemoveItem(int index) { this[index].Table = null; base.RemoveItem(index); _table.Changed(); }
        protected override void ClearItems() { base.ClearItems(); _table.Changed(); }
    }

    public enum SortOrder { Ascending, Descending }

    public class GridEXSortKey
    {
        public GridEXSortKey(GridEXColumn column, SortOrder order) { Column = column; SortOrder = order; }
        public GridEXColumn Column { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }
    public class GridEXSortKeyCollection : Collection<GridEXSortKey>
    {
        public GridEXSortKey Add(GridEXColumn column, SortOrder order) { var k = new GridEXSortKey(column, order); Add(k); return k; }
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }
    public class GridEXGroupCollection : Collection<GridEXGroup> { }

    public class GridEXTableCollection : Collection<GridEXTable> { }

    /// <summary>A table of the grid: its columns and format styles.</summary>
    public class GridEXTable
    {
        private readonly GridEXColumnCollection _columns;
        private readonly GridEXTableCollection _children = new GridEXTableCollection();
        private readonly GridEXSortKeyCollection _sortKeys = new GridEXSortKeyCollection();
        private readonly GridEXGroupCollection _groups = new GridEXGroupCollection();
        private GridEXFormatStyle _header = new GridEXFormatStyle();
        internal event EventHandler ColumnsChanged;

        public GridEXTable() { _columns = new GridEXColumnCollection(this); }
        public string Key { get; set; }
        public string Caption { get; set; }
        public string DataMember { get; set; }
        public GridEXColumnCollection Columns { get { return _columns; } }
        public GridEXTableCollection ChildTables { get { return _children; } }
        public GridEXSortKeyCollection SortKeys { get { return _sortKeys; } }
        public GridEXGroupCollection Groups { get { return _groups; } }
        public GridEXFormatStyle HeaderFormatStyle { get { return _header; } set { _header = value ?? new GridEXFormatStyle(); } }
        public InheritableBoolean AllowEdit { get; set; }
        public bool RowHeaders { get; set; }
        internal void Changed() { if (ColumnsChanged != null) ColumnsChanged(this, EventArgs.Empty); }
    }

    /// <summary>A saved grid layout: the root table's columns in the XML described at the top of this file.</summary>
    public class GridEXLayout
    {
        public string Key { get; set; }
        public string LayoutString { get; set; }
        public bool IsCurrentLayout { get; set; }
        public object Tag { get; set; }
        internal GridEX Owner;

        /// <summary>Writes the grid's current root table into LayoutString.</summary>
        public void Update()
        {
            if (Owner != null && Owner.RootTable != null) LayoutString = Write(Owner.RootTable);
        }

        public GridEXLayout Clone() { return new GridEXLayout { Key = Key, LayoutString = LayoutString }; }

        internal static string Write(GridEXTable table)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridEXLayoutData");
            doc.AppendChild(root);
            XmlElement t = doc.CreateElement("RootTable");
            t.SetAttribute("Key", table.Key ?? "");
            root.AppendChild(t);
            foreach (GridEXColumn c in table.Columns)
            {
                XmlElement e = doc.CreateElement("Column");
                e.SetAttribute("Key", c.Key ?? "");
                e.SetAttribute("Caption", c.Caption ?? "");
                e.SetAttribute("DataMember", c.DataMember ?? "");
                e.SetAttribute("Visible", c.Visible.ToString());
                e.SetAttribute("ColumnType", c.ColumnType.ToString());
                e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("ShowRowSelector", c.ShowRowSelector.ToString());
                e.SetAttribute("ActAsSelector", c.ActAsSelector.ToString());
                t.AppendChild(e);
            }
            return doc.OuterXml;
        }

        /// <summary>The root table the layout string describes; null when it is empty or not this XML.</summary>
        internal GridEXTable ReadRootTable()
        {
            if (string.IsNullOrEmpty(LayoutString) || !LayoutString.TrimStart().StartsWith("<")) return null;
            var doc = new XmlDocument();
            try { doc.LoadXml(LayoutString); } catch (XmlException) { return null; }
            XmlElement t = doc.SelectSingleNode("//RootTable") as XmlElement;
            if (t == null) return null;
            var table = new GridEXTable { Key = t.GetAttribute("Key") };
            foreach (XmlElement e in t.SelectNodes("Column"))
            {
                var c = new GridEXColumn(e.GetAttribute("Key"));
                if (e.HasAttribute("Caption")) c.Caption = e.GetAttribute("Caption");
                if (e.HasAttribute("DataMember")) c.DataMember = e.GetAttribute("DataMember");
                if (e.HasAttribute("Visible")) c.Visible = bool.Parse(e.GetAttribute("Visible"));
                if (e.HasAttribute("ColumnType")) c.ColumnType = (ColumnType)Enum.Parse(typeof(ColumnType), e.GetAttribute("ColumnType"));
                if (e.HasAttribute("Width")) c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                if (e.HasAttribute("ShowRowSelector")) c.ShowRowSelector = bool.Parse(e.GetAttribute("ShowRowSelector"));
                if (e.HasAttribute("ActAsSelector")) c.ActAsSelector = bool.Parse(e.GetAttribute("ActAsSelector"));
                table.Columns.Add(c);
            }
            return table;
        }
    }

    /// <summary>The list shown by a multi-column or checked combo: its columns and colours.</summary>
    public class GridEXDropDownList : GridEX
    {
        public GridEXDropDownList() { RootTable = new GridEXTable(); }
        public GridEXColumnCollection Columns { get { return RootTable.Columns; } }
    }

    public class GridEXLayoutCollection : Collection<GridEXLayout> { }

    public class GridEXDropDown : IDisposable
    {
        public void Dispose() { DataSource = null; }
        public string Key { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }
    public class GridEXDropDownCollection : Collection<GridEXDropDown>
    {
        public GridEXDropDown this[string key]
        {
            get { foreach (var d in this) if (d.Key == key) return d; return null; }
        }
    }
}
