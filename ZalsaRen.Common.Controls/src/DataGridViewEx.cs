/*
 * A DataGridView set up like a list view and drawn through a skin renderer. The constructor
 * applies list-style defaults, which the redeclared properties repeat in their DefaultValue
 * attributes so the designer writes only changed values. Row and header heights follow the font
 * once a handle exists. OnCellPainting takes over header and data cells: headers go to the
 * renderer's header drawing, and data cells get selection and hover backgrounds, button-like
 * drawing, or a plain fill with grid lines. Mouse tracking records the hovered row or cell and
 * invalidates only what changed, and OnPaint draws the outer border.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace ZalsaRen.Common.Controls
{
    public class DataGridViewEx : DataGridView, ISkinable, IWin32Window
    {
        #region Skinable Support

        private string _cssClass = string.Empty;
        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // Only a real change triggers a repaint.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        private SystemSkinRenderer _renderer;
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            // Without an explicit renderer, the getter asks the hosting form and then falls back
            // to SkinManager.Renderer. The fallback is not stored, so each read reflects the
            // current form renderer.
            get
            {
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null) return renderer;
                    return SkinManager.Renderer;
                }
                else return _renderer;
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

        /// <summary>
        /// Written to designer code only when a renderer was set explicitly and differs from the
        /// form's own.
        /// </summary>
        private bool ShouldSerializeSkinRenderer()
        {
            if (_renderer == null) return false;
            if (_renderer == WinnotForm.FindControlRenderer(this)) return false;
            else return true;
        }

        /// <summary>
        /// Resetting to null makes the getter fall back to the form or global renderer again.
        /// </summary>
        private void ResetSkinRenderer() { SkinRenderer = null; }

        #endregion Skinable Support


        #region Behavior

        /// <summary>
        /// The values set here match the DefaultValue attributes on the redeclared properties
        /// below; keep both in step so the designer serializes correctly.
        /// </summary>
        public DataGridViewEx() {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.Fixed3D;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (ControlTools.IsThemeActive) ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            else ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            AllowUserToResizeRows = false;

            // ARGB values are compared because Color equality also compares named and unnamed
            // state. Only a skin whose window color actually differs replaces the background.
            if (SkinRenderer.ControlWindowColor.ToArgb() != SystemColors.Window.ToArgb())
                BackgroundColor = SkinRenderer.ControlWindowColor;

        }
        private bool _automaticHeigths = true;

        [Category("Appearance"), DefaultValue(true)]
        public bool AutomaticHeights
        {
            get { return _automaticHeigths; }
            // Reapplies the heights immediately if a handle exists; otherwise OnHandleCreated does
            // it.
            set
            {
                _automaticHeigths = value;
                DoAutomaticHeights();
            }
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            DoAutomaticHeights();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            DoAutomaticHeights();
        }

        /// <summary>
        /// Measures "W" in the current font and derives row and header heights from its height,
        /// with extra padding for one font face checked by name. For a measured height of 15, that
        /// face gives rows 21 and headers 25; any other font gives 20 and 21. Without a handle
        /// nothing changes until OnHandleCreated.
        /// </summary>
        void DoAutomaticHeights()
        {
            if (IsHandleCreated && _automaticHeigths)
            {
                Size size = TextRenderer.MeasureText("W", this.Font);
                if (this.Font.Name == "Segoe UI")
                {
                    this.RowTemplate.Height = size.Height + 6;
                    this.ColumnHeadersHeight = size.Height + 10;
                }
                else
                {
                    this.RowTemplate.Height = size.Height + 5;
                    this.ColumnHeadersHeight = size.Height + 6;
                }
            }

        }

        #region Listbox properties

        /// <summary>
        /// Redeclared only to carry DefaultValue attributes matching the constructor; the getter
        /// and setter pass straight through to the base.
        /// </summary>
        [Category("Behavior"), DefaultValue(DataGridViewRowHeadersWidthSizeMode.DisableResizing)]
        public new DataGridViewRowHeadersWidthSizeMode RowHeadersWidthSizeMode
        {
            get { return base.RowHeadersWidthSizeMode; }
            set { base.RowHeadersWidthSizeMode = value; }
        }

        [Category("Behavior"), DefaultValue(false)]
        public bool AllowUserToResizeRows
        {
            get { return base.AllowUserToResizeRows; }
            set { base.AllowUserToResizeRows = value; }
        }

        [Category("Appearance"), DefaultValue((false))]
        public new bool RowHeadersVisible
        {
            get { return base.RowHeadersVisible; }
            set { base.RowHeadersVisible = value; }
        }

        [Category("Behavior"), DefaultValue(DataGridViewSelectionMode.FullRowSelect)]
        public new DataGridViewSelectionMode SelectionMode
        {
            get { return base.SelectionMode; }
            set { base.SelectionMode = value; }
        }

        [Category("Behavior"), DefaultValue(DataGridViewColumnHeadersHeightSizeMode.DisableResizing)]
        public new DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
        {
            get { return base.ColumnHeadersHeightSizeMode; }
            set { base.ColumnHeadersHeightSizeMode = value; }
        }

        [Category("Layout"), DefaultValue(DataGridViewAutoSizeColumnsMode.Fill)]
        public new DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return base.AutoSizeColumnsMode; }
            set { base.AutoSizeColumnsMode = value; }
        }

        [Category("Appearance"), DefaultValue(typeof(Color), "Window")]
        public new Color BackgroundColor
        {
            get { return base.BackgroundColor; }
            set { base.BackgroundColor = value; }
        }

        [Category("Appearance"), DefaultValue(BorderStyle.Fixed3D)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Hidden from the property grid and never serialized. The setter discards every value, so
        /// the header border style stays whatever the base grid holds.
        /// </summary>
        [Browsable(false)]
        public new DataGridViewHeaderBorderStyle ColumnHeadersBorderStyle
        {
            get { return base.ColumnHeadersBorderStyle; }
            set { /* hide*/ }
        }

        bool ShouldSerializeColumnHeadersBorderStyle() { return false; }


        #endregion Listbox properties


        #endregion Behavior


        #region Painting


        /// <summary>
        /// Chooses the header visual style: pressed when the header cell's non-public ButtonState
        /// is not Normal, or hot when themes are active and the grid's non-public mouse-entered
        /// cell address is this header. If a reflection lookup finds nothing, the element stays as
        /// already chosen. Only when the renderer paints does this mark the event handled and draw
        /// content; otherwise default header painting goes ahead.
        /// </summary>
        protected virtual void OnHeaderPainting(DataGridViewCellPaintingEventArgs e)
        {
            var state = e.State;
            var headerCell = Columns[e.ColumnIndex].HeaderCell;
            VisualStyleElement element = VisualStyleElement.Header.Item.Normal;
            var method = typeof(DataGridViewColumnHeaderCell).GetMethod("get_ButtonState", BindingFlags.Instance | BindingFlags.NonPublic);
            if (method != null)
            {
                ButtonState buttonState = (ButtonState)method.Invoke(headerCell, null);
                if (buttonState != ButtonState.Normal) element = VisualStyleElement.Header.Item.Pressed;
                else if (ControlTools.IsThemeActive)
                {
                    method = typeof(DataGridView).GetMethod("get_MouseEnteredCellAddress", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (method != null)
                    {
                        var point = (Point)method.Invoke(this, null);
                        // Header cells have row index -1, so the hot test matches the address
                        // (column, -1).
                        if (point.Y == e.RowIndex && point.X == e.ColumnIndex) element = VisualStyleElement.Header.Item.Hot;
                    }
                }
            }
            if (SkinRenderer.PaintListViewHeaderItem(e.Graphics, e.CellBounds, element))
            {
                e.Handled = true;
                e.PaintContent(e.CellBounds);
            }
        }

        /// <summary>
        /// If a CellPainting event handler has already handled the cell, nothing more is done. The
        /// column-header row is -1, and the row-header column is -1, so header cells and the
        /// top-left cell are left to default painting.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled) return;
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) OnHeaderPainting(e);
            else  if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                e.Handled = true;
                Rectangle bounds = e.CellBounds;
                Graphics g = e.Graphics;

                var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
                Color color;
                DataGridViewElementStates state;
                bool canhighlight;

                // A cell in edit mode, other than a check box, gets only a plain fill and outline;
                // its content is not painted because the editing control covers it.
                if ((cell is DataGridViewCheckBoxCell == false) && cell.IsInEditMode)
                {
                    using (var brush = new SolidBrush(BackgroundColor)) g.FillRectangle(brush, bounds);
                    g.DrawRectangle(SystemPens.Control, bounds);
                }
                else
                {
                    color = SystemColors.WindowText;
                    state = e.State;
                    canhighlight = true;
                    // Cells tagged "SingleLine" or "Unselectable" are painted as unselected and
                    // are excluded from hover highlighting.
                    if(cell.Style != null && cell.Style.Tag != null && cell.Style.Tag is string  
                        && ((string)cell.Style.Tag == "SingleLine" || (string)cell.Style.Tag == "Unselectable")
                        )
                    {
                        // prevent from highlighting cell content - it is single line css
                        state = DataGridViewElementStates.None;
                        canhighlight = false;
                    }



                    if ((state & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                    {
                                                
                        // In cell-based selection modes both edge flags are true for every cell.
                        // The row branch below sets them only for the first and last column.
                        if (SelectionMode == DataGridViewSelectionMode.CellSelect ||
                            SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                        {
                            g.FillRectangle(SystemBrushes.Window, 
                                e.CellBounds);
                            if (!ControlTools.DrawListItemBackground(g, e.CellBounds, 
                                true, _trackedRow == e.RowIndex, true, 
                                Focused, true, true, this)) color = SystemColors.HighlightText;
                            else
                            {
                                // When ControlTools drew the background, the event's private cell
                                // state is overwritten with Visible alone. PaintContent then draws
                                // the content without the default selection colors on top of the
                                // custom background.
                                var f = typeof(DataGridViewCellPaintingEventArgs)
                                    .GetField("cellState", BindingFlags.Instance | BindingFlags.NonPublic);
                                if (f != null) f.SetValue(e, DataGridViewElementStates.Visible);
                            }
                        }
                        else
                        {
                            g.FillRectangle(SystemBrushes.Window, e.CellBounds);
                            if (!ControlTools.DrawListItemBackground(g, e.CellBounds,
                                true, _trackedRow == e.RowIndex, true,
                                Focused, e.ColumnIndex == 0, e.ColumnIndex == ColumnCount - 1, this)) color = SystemColors.HighlightText;
                            else
                            {
                                var f = typeof(DataGridViewCellPaintingEventArgs)
                                    .GetField("cellState", BindingFlags.Instance | BindingFlags.NonPublic);
                                if (f != null) f.SetValue(e, DataGridViewElementStates.Visible);
                            }
                        }
                    }
                    else
                    {
                        // row mouse highlight
                        if (canhighlight && _trackedRow == e.RowIndex && SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                        {
                            ControlTools.DrawListItemBackground(g, e.CellBounds,
                                false, true, false,
                                Focused, e.ColumnIndex == 0, e.ColumnIndex == ColumnCount - 1, this);
                        }
                        else
                            // cell mouse highlight
                            if (canhighlight &&
                                (SelectionMode == DataGridViewSelectionMode.CellSelect || SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                                && _trackedRow == e.RowIndex && _trackedCol == e.ColumnIndex)
                        {
                            ControlTools.DrawListItemBackground(g, e.CellBounds,
                                false, true, false,
                                Focused, true, true, this);
                        }
                        else

                            if (cell.Style != null && cell.Style.BackColor == SystemColors.Control)
                            {
                                Rectangle buttonBounds = e.CellBounds;
                                // Shrinking by one makes lines drawn at Right and Bottom land
                                // inside the cell.
                                buttonBounds.Width--;
                                buttonBounds.Height--;


                                if (cell.Style != null && cell.Style.Tag != null && cell.Style.Tag is string && (string)cell.Style.Tag == "SingleLine")
                                {
                                    using (var brush = new LinearGradientBrush(e.CellBounds, ControlTools.ColorMixBtnFace, ControlTools.ColorBtnFace, 90f))
                                        g.FillRectangle(brush, e.CellBounds);
                                    g.DrawLine(SystemPens.Window, buttonBounds.Left, buttonBounds.Top, buttonBounds.Right, buttonBounds.Top);
                                    g.DrawLine(SystemPens.ControlDark, buttonBounds.Left, buttonBounds.Bottom, buttonBounds.Right, buttonBounds.Bottom);

                                    Rectangle textBounds = e.CellBounds;
                                    textBounds.X += e.CellStyle.Padding.Left;
                                    textBounds.Y += e.CellStyle.Padding.Top;
                                    textBounds.Width -= (e.CellStyle.Padding.Right + e.CellStyle.Padding.Left);
                                    textBounds.Height -= (e.CellStyle.Padding.Bottom + e.CellStyle.Padding.Top);
                                    TextRenderer.DrawText(g, e.FormattedValue.ToString(), e.CellStyle.Font, textBounds, ForeColor, Color.Transparent, TextFormatFlags.VerticalCenter);
                                }
                                else
                                {
                                    // header button
                                    bool ss = false;
                                    // ss is true when the first selected cell lies on this row,
                                    // marking the selected row's button.
                                    if (SelectedCells.Count > 0) ss = SelectedCells[0].RowIndex == e.RowIndex;

                                    // An "Unselectable" button on the selected row gets a flat
                                    // shade mixed from ControlDark and Control instead of the
                                    // gradient.
                                    if (ss && cell.Style != null && cell.Style.Tag != null && cell.Style.Tag is string && (string)cell.Style.Tag == "Unselectable")
                                    {
                                        using (var brush = new SolidBrush(ControlTools.ShadePixels(SystemColors.ControlDark, SystemColors.Control, 15)))
                                            g.FillRectangle(brush, e.CellBounds);
                                    }
                                    else
                                        using (var brush = new LinearGradientBrush(e.CellBounds, ControlTools.ColorMixBtnFace, ControlTools.ColorBtnFace, 0f))
                                        {
                                            g.FillRectangle(brush, e.CellBounds);

                                        }
                                    // Full size is restored for the raised border, which is drawn
                                    // only on unselected rows. The bounds then shrink again for
                                    // the right edge line.
                                    buttonBounds.Width++;
                                    buttonBounds.Height++;
                                    if (!ss)
                                        ControlPaint.DrawBorder3D(g, buttonBounds, Border3DStyle.RaisedInner);


                                    buttonBounds.Width--;
                                    buttonBounds.Height--;
                                    g.DrawLine(SystemPens.ControlDark, buttonBounds.Right, buttonBounds.Top, buttonBounds.Right, buttonBounds.Bottom);
                                    // The selected row's button gets a bottom line and a
                                    // descending arrow in a 12-pixel strip at its left.
                                    if (ss)
                                    {
                                        g.DrawLine(SystemPens.ControlDark, buttonBounds.Left, buttonBounds.Bottom, buttonBounds.Right, buttonBounds.Bottom);
                                        Rectangle arect = buttonBounds;
                                        arect.Width = 12;
                                        ControlTools.DrawHeaderArrow(g, arect, SortOrder.Descending, SystemPens.ControlText, 4, false);
                                    }

                                    // Text is inset by the cell padding. Padding 4 on every side
                                    // turns a 100x20 cell into a 92x12 text area at offset (4,4).
                                    Rectangle textBounds = e.CellBounds;
                                    textBounds.X += e.CellStyle.Padding.Left;
                                    textBounds.Y += e.CellStyle.Padding.Top;
                                    textBounds.Width -= (e.CellStyle.Padding.Right + e.CellStyle.Padding.Left);
                                    textBounds.Height -= (e.CellStyle.Padding.Bottom + e.CellStyle.Padding.Top);
                                    TextRenderer.DrawText(g, e.FormattedValue.ToString(), e.CellStyle.Font, textBounds, ForeColor, Color.Transparent, TextFormatFlags.VerticalCenter);
                                }
                                // The text is already drawn, so the method returns before
                                // PaintContent.
                                return;
                            }
                            else
                            {
                                // Plain cells are filled with BackgroundColor and get grid lines
                                // in the Control color according to CellBorderStyle.
                                // SingleHorizontal draws only the bottom line, one pixel inside
                                // the cell.
                                using (var brush = new SolidBrush(BackgroundColor)) g.FillRectangle(brush, bounds);
                                if (CellBorderStyle == DataGridViewCellBorderStyle.SingleHorizontal)
                                    g.DrawLine(SystemPens.Control, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                                else if (CellBorderStyle == DataGridViewCellBorderStyle.SingleVertical)
                                    g.DrawLine(SystemPens.Control, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
                                else if (CellBorderStyle != DataGridViewCellBorderStyle.None)
                                    g.DrawRectangle(SystemPens.Control, bounds);
                            }
                    }

                    // Content is painted last, over the custom background, using the possibly
                    // rewritten cell state.
                    e.PaintContent(e.CellBounds);
                }
            }

        }

        #region Tracking

        /// <summary>
        /// -1 means nothing is hovered. Full-row mode uses only the row; other modes use both the
        /// row and the column.
        /// </summary>
        int _trackedRow = -1;
        int _trackedCol = -1;

        /// <summary>
        /// Backgrounds depend on Focused, so a focus change repaints the whole grid.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hover tracking is updated only under an active theme or a renderer with custom list
            // backgrounds; otherwise the fields keep their values.
            if (ControlTools.IsThemeActive || SkinRenderer.SupportsCustomListItemBackground())
            {
                var item = this.HitTest(e.X, e.Y);
                if (SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    // Only the old and new rows are invalidated. HitTest reports -1 outside data
                    // rows, so moving onto the headers clears the tracked row.
                    if (_trackedRow != item.RowIndex)
                    {
                        int old = _trackedRow;
                        _trackedRow = item.RowIndex;
                        if (old >= 0)
                            Invalidate(GetRowDisplayRectangle(old, true));
                        if (_trackedRow >= 0)
                            Invalidate(GetRowDisplayRectangle(_trackedRow, true));
                    }
                }
                else
                {
                    if (_trackedRow != item.RowIndex || _trackedCol != item.ColumnIndex)
                    {
                        int oldRow = _trackedRow;
                        int oldCol = _trackedCol;
                        _trackedRow = item.RowIndex;
                        _trackedCol = item.ColumnIndex;
                        if (oldRow >= 0 && oldCol >= 0)
                            Invalidate(GetCellDisplayRectangle(oldCol, oldRow, true));
                        if (_trackedRow >= 0 && _trackedCol >= 0)
                            Invalidate(GetCellDisplayRectangle(_trackedCol, _trackedRow, true));
                    }
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Both fields are cleared, but only the old row is invalidated; in cell modes that
            // rectangle also covers the old cell.
            if (_trackedRow >= 0)
            {
                var old = _trackedRow;
                _trackedRow = -1;
                _trackedCol = -1;
                if (old >= 0)
                    Invalidate(GetRowDisplayRectangle(old, true));
            }
        }

        #endregion

        /// <summary>
        /// Draws the outer border after base painting: 2 pixels for Fixed3D without themes,
        /// otherwise 1. A 1-pixel border with a custom renderer color is drawn as a plain
        /// rectangle. Otherwise the interior is excluded from the clip so PaintControlBorder can
        /// only touch the outer ring.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle != BorderStyle.None)
            {
                int borderSize = 2;
                if (BorderStyle == BorderStyle.FixedSingle) borderSize = 1;
                else if (ControlTools.IsThemeActive) borderSize = 1;
                Rectangle bounds = ClientRectangle;
                if (borderSize == 1 && SkinRenderer.SupportsCustomBorders() && SkinRenderer.ControlBorderColor != Color.Empty)
                {
                    // A 1-pixel pen covers Width+1 pixels, so shrinking keeps the right and bottom
                    // lines inside: for width 200 the lines fall at x 0 and 199.
                    bounds.Width--; bounds.Height--;
                    using (var pen = new Pen(SkinRenderer.ControlBorderColor))
                        e.Graphics.DrawRectangle(pen, bounds);
                }
                else
                {
                    bounds.Inflate(-borderSize, -borderSize);
                    e.Graphics.ExcludeClip(bounds);
                    SkinRenderer.PaintControlBorder(this, e.Graphics,
                        ClientRectangle, ControlState.Normal, borderSize);
                    // Resetting the clip keeps later painting on this Graphics from being limited
                    // to the border ring.
                    e.Graphics.ResetClip();
                }
            }
        }

        #endregion Painting

    }
}
