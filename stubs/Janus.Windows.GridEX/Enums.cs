// A stand-in for the Janus.Windows.GridEX assembly (not served by any registry): the enumerations and event
// argument types that parts 025 and 023 use.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }
    public enum TriState { Empty, True, False }
    public enum BorderStyle { None, Flat, FixedSingle, Fixed3D, Sunken, Raised, RaisedLight3D, SunkenLight3D }
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005, Office2010 }
    public enum TextAlignment { Empty, Near, Center, Far }
    public enum NewRowPosition { TopRow, BottomRow }
    public enum HideSelection { Default, Highlight, HighlightInactive }
    public enum CellToolTip { NoToolTip, TruncatedText, RowAndCell, UseCellToolTipText }
    public enum CheckStateChangeType { Check, Uncheck }
    public enum ColumnOwnerDrawnMode { Default, All, HeaderAndCellValue }
    [Flags] public enum ControlThemedAreas { None = 0, Combo = 1, Combo2 = 2, AsAControl = 4, AsAControlVistaStyle = 8, ScrollBars = 16, Headers = 32, Default = 63 }
    [Flags] public enum ThemedArea { None = 0, Headers = 1, ScrollBars = 2, EditControls = 4, GroupByBox = 8, CheckBoxes = 16, TreeGliphs = 32, Default = 63 }
    public enum EditMode { Cell, Row }
    public enum EnterKeyBehavior { None, NextRow, MoveToNextCell }
    public enum FocusCellDisplayMode { Default, UseSelectedFormatStyle, NoFocus }
    public enum GridArea { Nothing, Cell, ColumnHeader, Group, GroupByBox, RowHeader, NewRow, Other }
    public enum GridLines { Default, None, Horizontal, Vertical, Both }
    [Flags] public enum OwnerDrawnArea { None = 0, Cells = 1, ColumnHeader = 2 }
    public enum SelectionMode { SingleSelection, MultipleSelection, MultiExtended }
    public enum TabKeyBehavior { Default, ControlNavigation, ColumnNavigation }
    public enum UpdateMode { RowUpdate, CellUpdate }
    public enum RowCheckState { Unchecked, Checked, Indeterminate }
    public enum ColumnType { Text, CheckBox, Image, ImageAndText, Link }
    public enum EditType { NoEdit, TextBox, CheckBox, Combo, DropDownList, MultiColumnCombo, CalendarCombo, Custom }
    public enum ColumnAutoSizeMode { Default, AllCells, AllCellsAndHeader, ColumnHeader }
    public enum Appearance { Normal, Flat, Raised, Sunken }
    public enum RowType { Record, GroupHeader, GroupFooter, NewRecord, TotalRow }
    public enum GridEXBuiltInText
    {
        None, Empty, FilterRowInfoText, FilterRowOperatorBeginsWith, FilterRowOperatorContains, FilterRowOperatorEndsWith,
        FilterRowOperatorEqual, FilterRowOperatorGratherThanOrEqualTo, FilterRowOperatorGreaterThan, FilterRowOperatorIsNull,
        FilterRowOperatorLessThan, FilterRowOperatorLessThanOrEqualTo, FilterRowOperatorNotContain, FilterRowOperatorNotEqual,
        FilterRowOperatorNotNull, GroupByBoxInfo, NoneButtonText, TodayButtonText
    }

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public class RowLoadEventArgs : RowActionEventArgs
    {
        public RowLoadEventArgs(GridEXRow row) : base(row) { }
    }
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public class RowCheckStateChangeEventArgs : EventArgs
    {
        public RowCheckStateChangeEventArgs(GridEXRow row, CheckStateChangeType type) { Row = row; ChangeType = type; }
        public GridEXRow Row { get; private set; }
        public CheckStateChangeType ChangeType { get; private set; }
        /// <summary>The state the row gets (Changing) or got (Changed).</summary>
        public RowCheckState CheckState { get { return ChangeType == CheckStateChangeType.Check ? RowCheckState.Checked : RowCheckState.Unchecked; } }
    }
    public delegate void RowCheckStateChangeEventHandler(object sender, RowCheckStateChangeEventArgs e);

    public class RowCheckStateChangingEventArgs : RowCheckStateChangeEventArgs
    {
        public RowCheckStateChangingEventArgs(GridEXRow row, CheckStateChangeType type) : base(row, type) { }
        public bool Cancel { get; set; }
    }
    public delegate void RowCheckStateChangingEventHandler(object sender, RowCheckStateChangingEventArgs e);

    public class GroupsChangedEventArgs : EventArgs
    {
        public GroupsChangedEventArgs(GridEXTable table) { Table = table; }
        public GridEXTable Table { get; private set; }
    }
    public delegate void GroupsChangedEventHandler(object sender, GroupsChangedEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class DrawGridAreaEventArgs : EventArgs
    {
        public DrawGridAreaEventArgs(Graphics g, Rectangle bounds, OwnerDrawnArea area, GridEXRow row, GridEXColumn column)
        { Graphics = g; Bounds = bounds; GridArea = area; Row = row; Column = column; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public OwnerDrawnArea GridArea { get; private set; }
        public Font Font { get; set; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public string Text { get; set; }
        public bool Handled { get; set; }
        /// <summary>
        /// These three methods have empty bodies in this stub, so a handler that calls them draws
        /// nothing. In GridEX they paint the default background, cell value or header text of the
        /// area into Bounds.
        /// </summary>
        public void PaintBackground() { }
        public void PaintCellValue() { }
        public void PaintHeaderText() { }
    }
    public delegate void DrawGridAreaEventHandler(object sender, DrawGridAreaEventArgs e);

    public class InitCustomEditEventArgs : EventArgs
    {
        public InitCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value) { Row = row; Column = column; Value = value; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; set; }
        public System.Windows.Forms.Control EditControl { get; set; }
    }
    public class EndCustomEditEventArgs : EventArgs
    {
        public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value) { Row = row; Column = column; Value = value; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; set; }
        public bool DataChanged { get; set; }
        public bool Cancel { get; set; }
    }
    public class ParseEditValueEventArgs : EventArgs
    {
        public ParseEditValueEventArgs(GridEXColumn column, string text, object value) { Column = column; Text = text; Value = value; }
        public GridEXColumn Column { get; private set; }
        public string Text { get; private set; }
        public object Value { get; set; }
        public object ConvertedValue { get; set; }
        public bool Handled { get; set; }
    }
}
