using System;
using System.Drawing;
using System.ComponentModel;
using Janus.Windows.GridEX;
using Janus.Windows.Common;

namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Surcharge du RalbenexDataGridEXStyle à l'usage des datagrid créés en mode designer.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class RalbenexDataGridEXStyle
	{
		#region Variables
        /// <summary>
        /// Settings holder only. Each value here is stored and returned; nothing in this class
        /// applies it to a grid.
        /// </summary>
        private Boolean _allowVisibleColumnsInMenu = true;
        private Boolean _alternatingColors = true;
        /// <summary>
        /// Each format style is a separate instance per holder, and the designer saves its content
        /// rather than replacing it.
        /// </summary>
        private RalbenexGridEXFormatStyle _alternatingRowFormatStyle = new RalbenexGridEXFormatStyle();
        private Color _backColor = Color.White;
        private Janus.Windows.GridEX.BorderStyle _borderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
        private CellToolTip _cellToolTip = CellToolTip.TruncatedText;
        private Boolean _columnAutoResize = true;
        private Color _couleurDeBase = Color.White;
        private String _displayName = "DataGridEx";
        /// <summary>
        /// Default texts are in French and are written to designer code only when changed, as
        /// DefaultValue shows.
        /// </summary>
        private String _emptyGridText = "Aucun résultat trouvé.";
        private Boolean _enableAlternatingColorsWhenGrouped;
        private Color _flatBorderColor = Color.Black;
        /// <summary>
        /// The default font is read once, when the holder is created, from the current StyleManager
        /// style.
        /// </summary>
        private System.Drawing.Font _font = Ralbenex.Common.WinUI.StyleManager.Style.FontsNormal;
        private Color _gridLineColor = Color.Black;
        private RalbenexGridEXFormatStyle _groupRowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _groupTotalRowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _headerRowFormatStyle = new RalbenexGridEXFormatStyle();
        private Janus.Windows.GridEX.InheritableBoolean _hideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
        private HideSelection _hideSelection = HideSelection.Highlight;
        private RalbenexGridEXFormatStyle _newRowFormatStyle = new RalbenexGridEXFormatStyle();
        private NewRowPosition _newRowPosition = NewRowPosition.BottomRow;
        private String _noneButtonText = "Annuler";
        private RalbenexGridEXFormatStyle _rowFormatStyle = new RalbenexGridEXFormatStyle();
        private RalbenexGridEXFormatStyle _selectedFormatStyle = new RalbenexGridEXFormatStyle();
        private String _todayButtonText = "Aujourd'hui";
        private Boolean _useCompatibleTextRendering = true;
        /// <summary>
        /// "ALL" is the default value; any other text is stored unchanged.
        /// </summary>
        private String _visibleColumnsInMenu = "ALL";
        private Janus.Windows.GridEX.VisualStyle _visualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
        /// <summary>
        /// A new VisualStyleManager is created per holder; it has no DefaultValue, so the designer
        /// treats it like any other value.
        /// </summary>
        private VisualStyleManager _visualStyleManager = new VisualStyleManager();
        #endregion

        #region Propriétés
        /// <summary>
        /// Indicates a value that determines at run time whether the user can show or hide a group or row.
        /// </summary>
        [DefaultValue(true)]
        public virtual Boolean AllowVisibleColumnsInMenu
        {
            get { return _allowVisibleColumnsInMenu; }
            set { _allowVisibleColumnsInMenu = value; }
        }

        /// <summary>
        /// Indicates whether to use alternate colors for rows in table.
        /// </summary>
        [DefaultValue(true)]
        public Boolean AlternatingColors
        {
            get { return _alternatingColors; }
            set { _alternatingColors = value; }
        }

        /// <summary>
        /// Format style for the alternate rows in the table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle AlternatingRowFormatStyle
        {
            get { return _alternatingRowFormatStyle; }
            set { _alternatingRowFormatStyle = value; }
        }

        /// <summary>
        /// Gets or sets the control's background color.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// Gets or sets the border style for the control.
        /// </summary>
        [DefaultValue(typeof(Janus.Windows.GridEX.BorderStyle), "Flat")]
        public Janus.Windows.GridEX.BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; }
        }

        /// <summary>
        /// Controls the automatic viewing of Cell's ToolTip.
        /// </summary>
        [DefaultValue(typeof(Janus.Windows.GridEX.CellToolTip), "TruncatedText")]
        public Janus.Windows.GridEX.CellToolTip CellToolTip
        {
            get { return _cellToolTip; }
            set { _cellToolTip = value; }
        }

        /// <summary>
        /// Specifies whether column's display width is automatically reduced/increased to its minimum/maximum display width.
        /// </summary>
        [DefaultValue(true)]
        public Boolean ColumnAutoResize
        {
            get { return _columnAutoResize; }
            set { _columnAutoResize = value; }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color CouleurDeBase
        {
            get { return _couleurDeBase; }
            set { _couleurDeBase = value; }
        }

        /// <summary>
        /// Indicates the display name used in the UI at design at design time for the current object.
        /// </summary>
        [DefaultValue("DataGridEx")]
        public String DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        [DefaultValue("Aucun résultat trouvé.")]
        public virtual String EmptyGridText
        {
            get { return _emptyGridText; }
            set { _emptyGridText = value; }
        }

        /// <summary>
        /// Indicates a value that determines whether a group has alternate colors for its rows.
        /// </summary>
        [DefaultValue(false)]
        public Boolean EnableAlternatingColorsWhenGrouped
        {
            get { return _enableAlternatingColorsWhenGrouped; }
            set { _enableAlternatingColorsWhenGrouped = value; }
        }

        /// <summary>
        /// Indicates the color of the border when using Flat style.
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public Color FlatBorderColor
        {
            get { return _flatBorderColor; }
            set { _flatBorderColor = value; }
        }

        /// <summary>
        /// Gets or sets the control's font.
        /// </summary>
        public System.Drawing.Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
        /// <summary>
        /// The font is saved by the designer only when its text form differs from the current
        /// normal font. If either font is null, nothing is saved.
        /// </summary>
        private Boolean ShouldSerializeFont()
        {
            // Fonts are compared by their ToString text, so two fonts with the same description
            // count as equal.
            return (Font != null && Ralbenex.Common.WinUI.StyleManager.Style.FontsNormal != null && Font.ToString() != Ralbenex.Common.WinUI.StyleManager.Style.FontsNormal.ToString());
        }

        /// <summary>
        /// Indicates the color of row dividing lines.
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public Color GridLineColor
        {
            get { return _gridLineColor; }
            set { _gridLineColor = value; }
        }

        /// <summary>
        /// Format style for the group items in the table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle GroupRowFormatStyle
        {
            get { return _groupRowFormatStyle; }
            set { _groupRowFormatStyle = value; }
        }

        /// <summary>
        /// Format style for the total rows in the group items of the table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle GroupTotalRowFormatStyle
        {
            get { return _groupTotalRowFormatStyle; }
            set { _groupTotalRowFormatStyle = value; }
        }

        /// <summary>
        /// Format style for the header items in the table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle HeaderFormatStyle
        {
            get { return _headerRowFormatStyle; }
            set { _headerRowFormatStyle = value; }
        }

        /// <summary>
        /// Indicates whether the columns that are bounded with a group column are removed from view.
        /// </summary>
        [DefaultValue(typeof(Janus.Windows.GridEX.InheritableBoolean), "True")]
        public Janus.Windows.GridEX.InheritableBoolean HideColumnsWhenGrouped
        {
            get { return _hideColumnsWhenGrouped; }
            set { _hideColumnsWhenGrouped = value; }
        }

        /// <summary>
        /// Indicates whether Selection is Visible when Grid Looses Focus.
        /// </summary>
        [DefaultValue(typeof(HideSelection), "Highlight")]
        public HideSelection HideSelection
        {
            get { return _hideSelection; }
            set { _hideSelection = value; }
        }

        /// <summary>
        /// Format style for the new row when it is still in edit mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle NewRowFormatStyle
        {
            get { return _newRowFormatStyle; }
            set { _newRowFormatStyle = value; }
        }

        /// <summary>
        /// Indicates the position of the new row. 
        ///            
        /// Indicates row is positioned into top of the first row in the table, or bottom of the last row.
        /// </summary>
        [DefaultValue(typeof(NewRowPosition), "BottomRow")]
        public NewRowPosition NewRowPosition
        {
            get { return _newRowPosition; }
            set { _newRowPosition = value; }
        }

        [DefaultValue("Annuler")]
        public String NoneButtonText
        {
            get { return _noneButtonText; }
            set { _noneButtonText = value; }
        }

        /// <summary>
        /// Format style for the child rows in a Hierarchical table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle RowFormatStyle
        {
            get { return _rowFormatStyle; }
            set { _rowFormatStyle = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalbenexGridEXFormatStyle SelectedFormatStyle
        {
            get { return _selectedFormatStyle; }
            set { _selectedFormatStyle = value; }
        }

        [DefaultValue("Aujourd'hui")]
        public String TodayButtonText
        {
            get { return _todayButtonText; }
            set { _todayButtonText = value; }
        }

        /// <summary>
        /// Gets or sets a value that determines whether GridEX uses compatible text rendering engine to draw the control text. 
        ///                          
        /// Disabling this may be required if the localized text is being corrupted.
        /// </summary>
        [DefaultValue(true)]
        public Boolean UseCompatibleTextRendering
        {
            get { return _useCompatibleTextRendering; }
            set { _useCompatibleTextRendering = value; }
        }

        /// <summary>
        /// Determines the most important column to be shown when hiding the.
        /// 
        /// Gets or sets a string value imitation with ',' or semicolon,for setting the columns,that can be owned accessibility.
        /// 
        /// columns.
        /// 
        /// Example. if you only want show to user the column key Code, then you specific VisibleColumnsInMenu="Code,Name"
        /// </summary>
        [DefaultValue("ALL")]
        public String VisibleColumnsInMenu
        {
            get { return _visibleColumnsInMenu; }
            set { _visibleColumnsInMenu = value; }
        }

        /// <summary>
        /// Gets or sets a value that determines the style of the data grid.
        /// </summary>
        [DefaultValue(typeof(Janus.Windows.GridEX.VisualStyle), "Standard")]
        public Janus.Windows.GridEX.VisualStyle VisualStyle
        {
            get { return _visualStyle; }
            set { _visualStyle = value; }
        }

        public VisualStyleManager VisualStyleManager
        {
            get { return _visualStyleManager; }
            set { _visualStyleManager = value; }
        }
        #endregion
	}
}
