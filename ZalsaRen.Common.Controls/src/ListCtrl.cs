/*
 * Paints a skinned, owner-drawn multi-column list. A HeaderControl child supplies the columns.
 * Rows come either from the flat Items collection or from Groups, where each group adds one header
 * row followed by its own items. Row positions are worked out from one flat row index
 * (ObjectAtIndex, GetGroupIndex, GetObjectRect) plus the native vertical scroll position, which
 * counts rows or pixels depending on ScrollByPixel. UpdateScrollBars sets the native scroll
 * ranges, WndProc moves the positions and repaints, and UpdateHeader slides the header left so it
 * stays lined up with the painted cells. DoAutoColumnsSizing spreads column widths across the
 * width on resize, header events drive sorting and repainting, and the scroll work waits for the
 * window handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    [Designer(typeof(ListCtrlDesigner))]
    public class ListCtrl : Control, ISkinable, IWin32Window
    {
        /// <summary>
        /// Clickable makes the header respond to clicks, None hides it, and any other value shows a
        /// header that cannot be clicked; see the HeaderStyle setter.
        /// </summary>
        private ColumnHeaderStyle _headerStyle = ColumnHeaderStyle.Clickable;

        /// <summary>
        /// When true, DoAutoColumnsSizing stretches the columns to the client width on every
        /// resize; it is skipped in design mode.
        /// </summary>
        private bool autoSizeColumns = true;
        /// <summary>
        /// The width the columns were last fitted to. Starting at -1 means the first sizing pass
        /// always runs, and an equal width later makes DoAutoColumnsSizing return early.
        /// </summary>
        private int lastWidth = -1;
        /// <summary>
        /// Raised while this control sets column widths itself. It keeps
        /// headerControl1_ColumnWidthChanged from treating those changes as user drags, and stops
        /// DoAutoColumnsSizing from re-entering.
        /// </summary>
        private bool lockSizeChange = false;
        private string _cssClass = String.Empty;
        private string bindingSourceDataMember = "";
        private BorderStyle FBorderStyle = BorderStyle.Fixed3D;

        /// <summary>
        /// Default row height in pixels. ShowItemsAddon treats 19 as the single-line height and 38
        /// as the two-line height.
        /// </summary>
        private int rowHeight = 19;
        /// <summary>
        /// Selects the unit of the native vertical scroll bar: pixels when true, whole rows when
        /// false. GetObjectRect, GetFirstVisibleIndex, UpdateScrollBars and WndProc all branch on
        /// it.
        /// </summary>
        private bool scrollByPixel = false;

        private ListCtrlGroupCollection groups;

        private SystemSkinRenderer _renderer;
        private ImageList _imageList;
        private ListCtrlItems items;

        private object dataSource;
        private const int SB_THUMBPOSITION = 0x4;
        private const int SB_THUMBTRACK = 0x5;

        /// <summary>
        /// The row drawn with the selected background; it changes on mouse click and through
        /// SelectedItem.
        /// </summary>
        private ListCtrlItem _selectedItem;
        /// <summary>
        /// The row under the mouse pointer. It is tracked by OnMouseMove and cleared by
        /// OnMouseLeave so that only the old and new rows are repainted.
        /// </summary>
        private ListCtrlItem _hotItem;

        /// <summary>
        /// Child control that owns the column collection and is placed by UpdateHeader above the
        /// rows, shifted by the horizontal scroll position.
        /// </summary>
        protected internal HeaderControl headerControl;

        [Category("Behavior")]
        [Localizable(true)]
        [MergableProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListCtrlGroupCollection Groups
        {
            // Created lazily with this control as owner, so reading Groups never returns null. A
            // non-empty collection switches every layout method to grouped indexing.
            get
            {
                if (groups == null)
                    groups = new ListCtrlGroupCollection(this);
                return groups;
            }
        }
        private bool _horizontalgridLines = false;
        private bool _verticalGridLines = true;
        private bool _subItemImages = false;
        private bool _showAddOnText = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the control up for flicker-free custom painting: all painting happens in WM_PAINT
        /// and is double-buffered, a BackColor with alpha is allowed, and any resize repaints the
        /// whole control.
        /// </summary>
        public ListCtrl()
            : base()
        {
            SkinnedScrollBarHost.Register(this);

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Creates and docks the header child. It must run before the next line, which uses
            // headerControl.
            InitializeComponent();

            headerControl.ImageList = SharedImageList.ImageList;
        }

        /// <summary>
        /// Disposes the designer component container when one exists, then lets the base class
        /// release the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [Category("Behavior")]
        [DefaultValue(typeof(ColumnHeaderStyle), "Clickable")]
        public ColumnHeaderStyle HeaderStyle
        {
            get { return _headerStyle; }
            // Changing the style updates the header's click handling and visibility. GetTop,
            // UpdateHeader and UpdateScrollBars read HeaderStyle later, so row layout follows on
            // the next update.
            set
            {
                if (_headerStyle != value)
                {
                    _headerStyle = value;
                    headerControl.Clickable = (_headerStyle == ColumnHeaderStyle.Clickable);
                    headerControl.Visible = (_headerStyle != ColumnHeaderStyle.None);
                    Invalidate();
                }
            }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AutoSizeColumns
        {
            get { return this.autoSizeColumns; }
            set { this.autoSizeColumns = value; }
        }

        /// <summary>
        /// Overload with no width: the -1 makes the main overload use the current client width
        /// minus one.
        /// </summary>
        private void DoAutoColumnsSizing()
        {
            DoAutoColumnsSizing(-1);
        }

        /// <summary>
        /// Fits column widths to the given width. Columns marked -2 keep their width, and every
        /// other column gets a share of what is left, in proportion to its width when the shares
        /// were last worked out. Example: at width 400 with fixed column A of 20, and B of 100 and
        /// C of 300 where C is last in display order, B and C get shares 0.25 and 0.75 of 380. B
        /// becomes 95, and C takes the rest, 400 - 115 = 285.
        /// </summary>
        private void DoAutoColumnsSizing(int width)
        {
            // The checks that follow stop work when there is no handle, in design mode, when the
            // feature is off, during a pass already running, or when the width has not changed
            // since the last fit.
            if (!IsHandleCreated) return;
            if (this.DesignMode) return;
            if (!this.autoSizeColumns) return;
            if (this.lockSizeChange) return;
            if (width < 0)
                width = this.ClientRectangle.Width - 1;
            if (this.lastWidth == width) return;
            if (Columns.Count == 0) return;
            // A single column simply takes the full width. The lock stops the width change from
            // reaching headerControl1_ColumnWidthChanged as a user resize.
            if (Columns.Count == 1)
            {
                this.lockSizeChange = true;
                Columns[0].Width = width;
                this.lastWidth = width;
                this.lockSizeChange = false;
            }
            else
            {
                bool hasPropColumns = false;
                int constantColWidth = 0;
                int autoSizeColWidth = 0;
                foreach (HeaderColumn col in this.Columns)
                {
                    // Fixed-mode columns, and columns still at -1 that are 24 pixels wide or less,
                    // are marked -2 and count toward the constant width that is never
                    // redistributed.
                    if (col.SizingMode == HeaderColumnSizingMode.Fixed ||
                        (col.Width <= 24 && col.Proportion == -1))
                        col.Proportion = -2;
                    if (col.Proportion == -1) hasPropColumns = true;
                    if (col.Proportion == -2) constantColWidth += col.Width; else
                        autoSizeColWidth += col.Width;
                }

                // Shares are worked out again only while some column is still at -1. That happens
                // after a user drag, because headerControl1_ColumnWidthChanged resets every column
                // to -1. Otherwise the stored shares are reused, so repeated resizes do not drift.
                if (autoSizeColWidth > 0 & hasPropColumns)
                {
                    foreach (HeaderColumn col in this.Columns)
                    {
                        if (col.Proportion != -2)
                        {
                            // The share is the column's current width divided by the summed width
                            // of all columns that are not fixed.
                            col.Proportion = col.Width;
                            col.Proportion = (double)col.Proportion / autoSizeColWidth;
                        }
                    }
                }

                if (autoSizeColWidth > 0 && width > 0)
                {
                    // The lock stays held while widths are assigned, so each Width set below is
                    // not read back as a user resize.
                    lockSizeChange = true;
                    this.BeginUpdate();
                    this.SuspendLayout();

                    int total = 0;
                    int newColWidth = 0;
                    foreach (HeaderColumn col in this.Columns)
                    {
                        if (col.Proportion == -2)
                            total += col.Width;
                        else
                        {
                            double colProp = col.Proportion;
                            newColWidth = (int)(colProp * (width - constantColWidth));
                            // The column shown last takes whatever pixels remain after the running
                            // total, which absorbs the rounding loss from the int casts on the
                            // other columns.
                            if (col.DisplayIndex == (this.Columns.Count - 1))
                                newColWidth = width - total;
                            // A share that rounds to zero or below leaves the column unchanged and
                            // out of the running total.
                            if (newColWidth > 0)
                            {
                                col.Width = newColWidth;
                                total += col.Width;
                            }
                        }
                    }
                    lastWidth = width;
                    this.ResumeLayout();
                    this.EndUpdate();
                    lockSizeChange = false;
                }
            }
        }

        [DefaultValue(typeof(Color), "Window")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        public void BeginUpdate()
        {
        }

        /// <summary>
        /// Works out the scroll ranges again and moves the header into place, for callers that have
        /// changed items or columns.
        /// </summary>
        public void EndUpdate()
        {
            UpdateScrollBars();
            UpdateHeader();
        }

        /// <summary>
        /// Scroll bars and the header position depend on native scroll calls, which need a handle,
        /// so they are first set up here, followed by the first column fit.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            UpdateScrollBars();
            UpdateHeader();
            DoAutoColumnsSizing();
        }

        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            // Stores the class name and repaints when it changes; this class does not read the
            // value anywhere else.
            set
            {
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            // Resolution order: a renderer set on this control, then the one
            // WinnotForm.FindControlRenderer finds for it, then the global SkinManager.Renderer.
            get
            {
                if (_renderer == null)
                {
                    SystemSkinRenderer rend = WinnotForm.FindControlRenderer(this);
                    if (rend != null) return rend;
                    else return SkinManager.Renderer;
                }
                else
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

        /// <summary>
        /// The designer writes SkinRenderer out only when it was set explicitly and differs from
        /// the renderer the control would find by itself anyway.
        /// </summary>
        private bool ShouldSerializeSkinRenderer()
        {
            return (_renderer != null && _renderer != WinnotForm.FindControlRenderer(this));
        }

        /// <summary>
        /// Setting null restores the lookup through WinnotForm and SkinManager.
        /// </summary>
        private void ResetSkinRenderer()
        {
            this.SkinRenderer = null;
        }

        [Category("Appearance")]
        [DefaultValue(null)]
        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                if (_imageList != value)
                {
                    _imageList = value;
                }
            }
        }

        [Browsable(false)]
        internal ImageList InnerImageList
        {
            // Painting always gets a list: the shared image list stands in when ImageList is
            // unset.
            get
            {
                if (ImageList == null) return SharedImageList.ImageList;
                else return ImageList;
            }
        }

        [Category("Behavior")]

        [Localizable(true)]
        [MergableProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
        public ListCtrlItems Items
        {
            // Created lazily with this control as parent, so items added through it get their
            // ListCtrl set by Add or Insert.
            get
            {
                if (items == null)
                    items = new ListCtrlItems(this);
                return items;
            }
        }

        [Category("Data")]
        [AttributeProvider(typeof(IListSource))]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
            }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public virtual string DataMember
        {
            get
            {
                return bindingSourceDataMember;
            }
            set
            {
                if (this.bindingSourceDataMember != value)
                {
                    bindingSourceDataMember = value;
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(BorderStyle), "Fixed3D")]
        public BorderStyle BorderStyle
        {
            get { return FBorderStyle; }
            // An unchanged value returns early. An undefined enum value throws
            // InvalidEnumArgumentException, and a valid change calls UpdateStyles so the window
            // border is rebuilt from CreateParams.
            set
            {
                if (FBorderStyle == value) return;
                if (!Enum.IsDefined(typeof(BorderStyle), (value)))
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(BorderStyle));
                FBorderStyle = value;
                UpdateStyles();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Both border bits are cleared first so each BorderStyle sets exactly one of them,
                // and None leaves the window with neither.
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~0x200;  // Turn off WS_EX_CLIENTEDGE
                cp.Style &= ~0x800000; // Turn off WS_BORDER

                switch (FBorderStyle)
                {
                    case BorderStyle.Fixed3D:
                        cp.ExStyle |= 0x200; // Turn on WS_EX_CLIENTEDGE
                        break;

                    case BorderStyle.FixedSingle:
                        cp.Style |= 0x800000; // Turn on WS_BORDER
                        break;
                }

                return cp;
            }
        }

        [Category("Behavior")]
        [MergableProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
        public HeaderControl.HeaderColumns Columns
        {
            get { return this.headerControl.Columns; }
        }

        /// <summary>
        /// Handles scrolling and border painting. Scroll messages move the native thumb and repaint
        /// the whole client area, because rows are painted from the scroll position rather than
        /// scrolled as bitmaps.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_HSCROLL)
            {


                // The low word of wParam holds the scroll request code. SB_LINELEFT/SB_LINERIGHT
                // and SB_PAGELEFT/SB_PAGERIGHT share their values with the line and page up/down
                // codes, so the vertical branch reuses them.
                switch (Win32Msg.LOWORD(m.WParam))
                {
                    // Horizontal line steps move a fixed 16 pixels, and page steps move by the
                    // page size that UpdateScrollBars set to the client width.
                    case NativeMethods.SB_LINELEFT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_HORZ, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ) - 16, true);
                        Invalidate();
                        break;
                    case NativeMethods.SB_LINERIGHT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_HORZ, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ) + 16, true);
                        Invalidate();
                        break;
                    case NativeMethods.SB_PAGELEFT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_HORZ, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ) - GetScrollInfo(ScrollBarSource.SB_HORZ).nPage, true);
                        Invalidate();
                        break;
                    case NativeMethods.SB_PAGERIGHT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_HORZ, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ) + GetScrollInfo(ScrollBarSource.SB_HORZ).nPage, true);
                        Invalidate();
                        break;
                    case SB_THUMBPOSITION:
                    case SB_THUMBTRACK:
                        // For thumb drags the position comes from the high word of wParam, so it
                        // holds only 16 bits.
                        int p = Win32Msg.HIWORD(m.WParam);
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_HORZ, p, true);
                        Invalidate();
                        break;
                }
                // The header must follow every horizontal change so its columns stay over the
                // painted cells.
                UpdateHeader();
            }
            else if (m.Msg == NativeMethods.WM_VSCROLL)
            {
                switch (Win32Msg.LOWORD(m.WParam))
                {
                    case NativeMethods.SB_LINELEFT:
                        // A vertical line step moves one RowHeight in pixel mode and one row
                        // otherwise, matching the units that UpdateScrollBars gave the bar.
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT) - (this.ScrollByPixel ? this.RowHeight : 1), true);
                        Invalidate();
                        break;
                    case NativeMethods.SB_LINERIGHT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT) + (this.ScrollByPixel ? this.RowHeight : 1), true);
                        Invalidate();
                        break;
                    case NativeMethods.SB_PAGELEFT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT) - GetScrollInfo(ScrollBarSource.SB_VERT).nPage, true);
                        Invalidate();
                        break;
                    case NativeMethods.SB_PAGERIGHT:
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT) + GetScrollInfo(ScrollBarSource.SB_VERT).nPage, true);
                        Invalidate();
                        break;
                    case SB_THUMBPOSITION:
                    case SB_THUMBTRACK:
                        int pos = Win32Msg.HIWORD(m.WParam);
                        NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, pos, true);
                        Invalidate();
                        break;

                }
            }
            else if (m.Msg == NativeMethods.WM_NCPAINT)
            {
                // Only the Fixed3D border is painted here; the other styles use the default
                // non-client painting.
                if (this.BorderStyle == BorderStyle.Fixed3D)
                {
                    if (SkinRenderer.SupportsCustomBorders())
                    {
                        // Default painting runs only when wParam is 0 or 1, meaning the whole
                        // frame, and not when it carries an update region handle. The skinned
                        // border is then drawn over it.
                        if ((uint)(int)m.WParam <= 1)
                            base.WndProc(ref m);

                        // Draws into the window DC through a buffer. The inner rectangle, 2 pixels
                        // in, is excluded so only the 2-pixel frame ring is painted and the client
                        // area stays untouched.
                        using (NativeGraphics graphics = new NativeGraphics(this, NativeGraphicsStyle.WindowDC))
                        {
                            if (graphics.WindowRect.Height > 1 && graphics.WindowRect.Width > 1)
                            {
                                Graphics gr = graphics.CreateBufferedGraphics();
                                if (SkinRenderer.SupportsRoundBordersTextBox())
                                    graphics.PaintTransparentBackground();
                                Rectangle bounds = graphics.WindowRect;
                                Rectangle rect = bounds; rect.Inflate(-2, -2);
                                gr.ExcludeClip(rect);
                                SkinRenderer.PaintControlBorder(this, gr, bounds, ControlState.Normal, 2);
                                gr.ResetClip();

                                Rectangle drawRect = graphics.WindowRect;
                                drawRect.Inflate(-2, -2);
                                graphics.RenderBufferedGraphics(graphics.WindowRect, drawRect);
                            }
                        }
                        // A result of 1 marks the message as handled after the custom frame is
                        // drawn.
                        m.Result = (IntPtr)1;
                    }
                    else
                    {
                        // Without custom borders but with visual styles on, the default frame is
                        // painted first, then overdrawn with the themed text-box edge, again
                        // clipped to the 2-pixel ring.
                        if (ControlTools.IsThemeActive)
                        {
                            base.WndProc(ref m);
                            using (NativeGraphics graphics = new NativeGraphics(this, NativeGraphicsStyle.WindowDC))
                            {
                                Graphics g = graphics.Graphics;
                                Rectangle rr = graphics.WindowRect;
                                rr.Inflate(-2, -2);
                                g.ExcludeClip(rr);
                                ControlTools.DrawVisualStyleElement(g, graphics.WindowRect, System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal, this);
                                g.ResetClip();
                            }
                        }
                        else
                            base.WndProc(ref m);
                        m.Result = (IntPtr)1;
                    }
                }
                else
                    base.WndProc(ref m);
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// A click takes focus and selects the row under the pointer. Group header rows and empty
        /// space make HitTest return null, which leaves the selection as it was.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (!Focused) Focus();

            ListCtrlItem item = HitTest(e.Location);
            if (item != null && item != this._selectedItem)
            {
                this.SelectedItem = item;
                Invalidate();
            }
        }

        /// <summary>
        /// Reads position, range, page and track position of one native scroll bar; cbSize must
        /// hold the struct size for the native call to accept it.
        /// </summary>
        public SCROLLINFO GetScrollInfo(ScrollBarSource sbs)
        {
            SCROLLINFO si = new SCROLLINFO();

            si.cbSize = Marshal.SizeOf(si);
            si.fMask = (int)(ScrollInfoMask.SIF_POS | ScrollInfoMask.SIF_RANGE | ScrollInfoMask.SIF_PAGE | ScrollInfoMask.SIF_TRACKPOS);
            NativeMethods.GetScrollInfo(Handle, sbs, ref si);
            return si;
        }

        /// <summary>
        /// Columns are refitted before the scroll ranges are worked out, because the horizontal
        /// range is read from the total column width.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            DoAutoColumnsSizing(this.ClientRectangle.Width - 1);
            UpdateScrollBars();
            UpdateHeader();
        }

        /// <summary>
        /// Y coordinate where rows begin: just below the header, or 0 when the header is hidden.
        /// With the 24-pixel header at y 0 this gives 25.
        /// </summary>
        private int GetTop()
        {
            if (HeaderStyle == ColumnHeaderStyle.None) return 0;
            else
                return headerControl.Bottom + 1;
        }

        /// <summary>
        /// Positions the header by hand, so it must not stay docked, because docking would override
        /// the bounds. It is moved left by the horizontal scroll position and widened by the same
        /// amount so its right edge never falls inside the control. Example: scroll 50 and Width
        /// 300 give bounds x -50, width 354, height 24.
        /// </summary>
        private void UpdateHeader()
        {
            if (HeaderStyle == ColumnHeaderStyle.None) return;
            if (headerControl.Dock != DockStyle.None) headerControl.Dock = DockStyle.None;
            Rectangle rect = new Rectangle(new Point(IsHandleCreated ? -NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ) : 0, 0),
                new Size((IsHandleCreated ? NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ) : 0) + this.Width + 4, 24));
            headerControl.Bounds = rect;
            // Layout runs again so the new header bounds take effect.
            PerformLayout();
        }

        /// <summary>
        /// Sets the native scroll ranges and page sizes from the content. The last argument redraws
        /// the native bar only when the renderer does not draw custom borders.
        /// </summary>
        private void UpdateScrollBars()
        {
            if (!IsHandleCreated) return;

            SCROLLINFO si = GetScrollInfo(ScrollBarSource.SB_HORZ);
            // Horizontal range is the total column width and the page is the client width, both in
            // pixels.
            si.nMax = Columns.Width;
            si.nPage = ClientRectangle.Width;
            NativeMethods.SetScrollInfo(this.Handle, ScrollBarSource.SB_HORZ,
                ref si, !SkinRenderer.SupportsCustomBorders());

            if (ScrollByPixel)
            {
                si = GetScrollInfo(ScrollBarSource.SB_VERT);
                // Pixel mode: the range covers every row, group headers included, in pixels, and
                // the page is the visible height below the header.
                si.nMax = RowHeight * (Groups.Count + VisibleItemCount);
                si.nPage = ClientRectangle.Height - this.GetTop(); ;
                NativeMethods.SetScrollInfo(this.Handle, ScrollBarSource.SB_VERT,
                    ref si, !SkinRenderer.SupportsCustomBorders());
            }
            else
            {
                si = GetScrollInfo(ScrollBarSource.SB_VERT);
                // Row mode: the range is the last row index and the page is the number of whole
                // rows that fit. Example: 10 items, no groups, client height 200, top 25,
                // RowHeight 19 give nMax 9 and nPage 175 / 19 = 9.
                si.nMax = (Groups.Count + VisibleItemCount) - 1;
                si.nPage = (ClientRectangle.Height - GetTop()) / RowHeight;
                NativeMethods.SetScrollInfo(this.Handle, ScrollBarSource.SB_VERT,
                    ref si, !SkinRenderer.SupportsCustomBorders());            
            }
        }

        /// <summary>
        /// Number of item rows. With groups present only the items held by groups are counted and
        /// the flat Items list is ignored; group header rows are added separately by callers.
        /// </summary>
        private int VisibleItemCount
        {
            get
            {
                if (Groups.Count == 0)
                    return Items.Count;
                else
                {
                    int c = 0;
                    foreach (ListCtrlGroup g in this.Groups)
                        c += g.Items.Count;
                    return c;
                }
            }
        }

        public event EventHandler SelectedItemChanged;
        /// <summary>
        /// Raised by the SelectedItem setter, so it fires only on a real change.
        /// </summary>
        protected virtual void OnSelectedItemChanged(EventArgs e)
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListCtrlItem SelectedItem
        {
            get { return _selectedItem; }
            // Setting the same item again raises no event. headerControl1_Click relies on this
            // when it restores the selection after sorting.
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    OnSelectedItemChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Tracks the hot row and repaints only the rectangles of the row left and the row entered,
        /// not the whole list.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            ListCtrlItem item = HitTest(e.Location);
            if (item != _hotItem)
            {
                ListCtrlItem oldItem = _hotItem;
                _hotItem = item;
                if (oldItem != null)
                    Invalidate(GetItemRect(oldItem));
                if (_hotItem != null)
                    Invalidate(GetItemRect(_hotItem));
            }
        }

        /// <summary>
        /// Clears the hot highlight when the pointer leaves, repainting only the row that was hot.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (_hotItem != null)
            {
                ListCtrlItem oldItem = _hotItem;
                _hotItem = null;
                if (oldItem != null) Invalidate(GetItemRect(oldItem));
            }

        }

        /// <summary>
        /// Walks rows from the first visible one and returns the item whose rectangle holds the
        /// point. Group header rows fail the cast and are skipped, and the scan stops at the first
        /// row that reaches the client bottom.
        /// </summary>
        private ListCtrlItem HitTest(Point pt)
        {
            ListCtrlItem item;
            for (int i = GetFirstVisibleIndex(); i < ((Groups.Count + this.VisibleItemCount)); i++)
            {
                item = (ObjectAtIndex(i) as ListCtrlItem);
                if (item != null)
                {
                    Rectangle r = GetItemRect(item);
                    if (r.Contains(pt))
                        return item;
                    else if (r.Bottom >= ClientRectangle.Bottom)
                        return null;
                }
            }
            return null;
        }

        [Category("Appearance")]
        [DefaultValue(19)]
        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [DefaultValue(false)]
        public bool ScrollByPixel
        {
            get { return scrollByPixel; }
            set
            {
                scrollByPixel = value;
            }
        }

        /// <summary>
        /// Maps an item to its flat row index. Each group takes one header row before its items, so
        /// the first group's items start at 1 and later groups add their item count plus one. If no
        /// group holds the item, its position in the flat Items list is returned, or -1 when
        /// absent.
        /// </summary>
        private int GetGroupIndex(ListCtrlItem item)
        {
            int currIndex = 1;
            foreach (ListCtrlGroup g in this.Groups)
            {
                int index = g.Items.IndexOf(item);
                if (index >= 0)
                    return index + currIndex;

                currIndex += g.Items.Count;
                currIndex++;
            }
            return this.Items.IndexOf(item);
        }

        /// <summary>
        /// Inverse of GetGroupIndex. Without groups the index picks from Items. With groups, for
        /// example A with 2 items and B with 3, index 0 is group A, 1 and 2 are A's items, 3 is
        /// group B, 4 to 6 are B's items, and 7 or beyond gives null.
        /// </summary>
        private object ObjectAtIndex(int index)
        {
            if (Groups.Count == 0)
            {
                if (index >= 0 && index < Items.Count)
                    return Items[index];
                return null;
            }

            int currIndex = 0;
            foreach (ListCtrlGroup g in this.Groups)
            {
                if (index == currIndex)
                {
                    return g;
                }
                currIndex++;
                if (index >= currIndex)
                {
                    if (index - currIndex < g.Items.Count)
                        return g.Items[index - currIndex];
                }
                currIndex += g.Items.Count;
            }
            return null;
        }

        /// <summary>
        /// Rectangle of an item row in client coordinates, derived from its flat row index.
        /// </summary>
        internal Rectangle GetItemRect(ListCtrlItem item)
        {
            int index = GetGroupIndex(item);
            return GetObjectRect(index);
        }

        /// <summary>
        /// Pixel mode: y = top - scroll + RowHeight * index, for example 25 - 38 + 19 * 2 = 25. Row
        /// mode: y = top + (index - scroll) * RowHeight, for example scroll 3 and index 5 give 25 +
        /// 38 = 63. The width is the total column width, not the client width.
        /// </summary>
        private Rectangle GetObjectRect(int index)
        {
            int value = NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT);
            if (ScrollByPixel)
            {
                int gridtop = GetTop() - value;
                return new Rectangle(
                    0, gridtop + (RowHeight * index),
                    Columns.Width, RowHeight);
            }
            else
            {
                int gridtop = GetTop();
                return new Rectangle(
                    0, gridtop + ((index - value) * RowHeight),
                    Columns.Width, RowHeight);
            }
        }

        /// <summary>
        /// Start index for HitTest and PaintControl. In row mode the scroll position already counts
        /// rows, so it is the first visible index. In pixel mode the index comes from where the
        /// grid top lands after the pixel scroll is subtracted, and callers stop once rows pass the
        /// client bottom.
        /// </summary>
        private int GetFirstVisibleIndex()
        {
            if (ScrollByPixel)
            {
                int gridtop = GetTop() - NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT);
                if (RowHeight > gridtop) return 0;
                else
                {
                    int f = (gridtop / RowHeight) - 1;
                    return -f;
                }
            }
            else
                return NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT);
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool HorizontalGridLines
        {
            get { return _horizontalgridLines; }
            set
            {
                if (_horizontalgridLines != value)
                {
                    _horizontalgridLines = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool VerticalGridLines
        {
            get { return _verticalGridLines; }
            set
            {
                if (_verticalGridLines != value)
                {
                    _verticalGridLines = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool SubItemImages
        {
            get { return _subItemImages; }
            set
            {
                if (_subItemImages != value)
                {
                    _subItemImages = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ShowItemsAddon
        {
            get { return _showAddOnText; }
            set
            {
                if (_showAddOnText != value)
                {
                    _showAddOnText = value;
                    // Switching on doubles the default height 19 to 38 to make room for the second
                    // line; any other custom height is kept. Switching off resets every height
                    // other than 19 back to 19.
                    if (_showAddOnText && RowHeight == 19)
                        RowHeight = 38;
                    else if (!_showAddOnText && RowHeight != 19)
                        RowHeight = 19;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// With a partly transparent BackColor the buffer is cleared with that color; an opaque
        /// color uses the normal background painting.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (BackColor.A != 255)
                pevent.Graphics.Clear(BackColor);
            else
                base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// Running totals for OnPaint's timing: summed milliseconds and the number of paints.
        /// </summary>
        int ticks = 0;
        int paintcount = 0;

        /// <summary>
        /// Paints through PaintControl, timing each call with Environment.TickCount and writing the
        /// running average duration to the debug output.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;

            int i = Environment.TickCount;

            PaintControl(g);

            i = Environment.TickCount - i;
            ticks += i;
            paintcount++;
            Debug.WriteLine(ticks / paintcount);
        }

        /// <summary>
        /// Paints in two passes. First, each column's rectangle is worked out, shifted by the
        /// horizontal scroll, with the sort tint and vertical grid lines drawn over the full
        /// height. Then rows are drawn from the first visible index down to the client bottom, as
        /// group headers or item rows.
        /// </summary>
        private void PaintControl(Graphics g)
        {
            // Column rectangles are cached here because every item row needs them for its cells,
            // saving a header query per cell.
            Dictionary<HeaderColumn, Rectangle> cr = new Dictionary<HeaderColumn, Rectangle>();
            Color c = Color.FromArgb(20, Color.Black);
            Pen gridPen = new Pen(c);

            foreach (HeaderColumn col in Columns)
            {
                Rectangle r = headerControl.GetColumnRect(col);
                r.Offset(-NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_HORZ), 0);
                cr[col] = r;
                // A sorted column gets a faint full-height tint drawn under all rows.
                if (col.SortMarker != HeaderSortMarker.None)
                {
                    using (Brush b = new SolidBrush(Color.FromArgb(6, Color.Black)))
                    {
                        g.FillRectangle(b, r.Left, 0, r.Width, ClientRectangle.Bottom);
                    }
                }

                if (VerticalGridLines)
                {
                    // Each vertical grid line sits on the last pixel inside its column's right
                    // edge.
                    int x = r.Right - 1;
                    g.DrawLine(gridPen, x, 0, x, ClientRectangle.Bottom);
                }
            }

            int firstItem = GetFirstVisibleIndex();
            for (int i = firstItem; i < (Groups.Count + this.VisibleItemCount); i++)
            {
                Object obj = ObjectAtIndex(i);

                Rectangle r = GetObjectRect(i);

                ListCtrlGroup grp = (obj as ListCtrlGroup);
                // A group row shows its header in bold, followed by a line from 8 pixels past the
                // text to the row's right edge at half the row height.
                if (grp != null)
                {
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                    flags |= TextFormatFlags.NoPrefix;
                    flags |= TextFormatFlags.NoClipping;

                    using (Font fontBold = new Font(Font, FontStyle.Bold))
                    {
                        GdiTextRenderer.DrawText(g, grp.Header, fontBold, r, ForeColor, Color.Transparent, flags);
                        using (Pen p = new Pen(SkinRenderer.ControlBorderColor))
                        {
                            g.DrawLine(p, r.Left +
                                GdiTextRenderer.MeasureText(g, grp.Header, fontBold).Width + 8,
                                r.Top + (r.Height / 2),
                                r.Right, r.Top + (r.Height / 2));
                        }
                    }
                }
                else
                {
                    ListCtrlItem item = (obj as ListCtrlItem);
                    // Item rows outside the clip region are skipped, so partial repaints from
                    // OnMouseMove draw only the affected rows.
                    if (item != null && g.IsVisible(r))
                    {
                        // Hot and selected rows get the list-item background, which also reflects
                        // whether the control has focus.
                        if (_hotItem == item || SelectedItem == item)
                            ControlTools.DrawListItemBackground(g, r, SelectedItem == item, _hotItem == item, ((SelectedItem == item)), Focused, true, true, this);

                        foreach (HeaderColumn col in Columns)
                        {
                            // Cell text gets the opaque back color unless the row is highlighted
                            // or the column is sorted, where a transparent text background lets
                            // the highlight or tint show through.
                            Color brush = this.BackColor;
                            if (_hotItem == item || SelectedItem == item) brush = Color.Transparent;
                            else if (col.SortMarker != HeaderSortMarker.None) brush = Color.Transparent;

                            Rectangle r2 = cr[col];
                            r2.Y = r.Top;
                            r2.Height = r.Height;
                            // Cells are narrowed by 2 pixels on each side so text and images do
                            // not touch the grid lines.
                            r2.Inflate(-2, 0);

                            if (g.IsVisible(r2))
                            {
                                string text = null;
                                int ImgIndex = -1;
                                // Without SubItemImages only the column shown first draws the
                                // item's image, chosen by display order. With SubItemImages each
                                // cell shows the image of its own text source, chosen by column
                                // index.
                                if (!this.SubItemImages && col.DisplayIndex == 0)
                                    ImgIndex = item.ImageIndex;
                                // Column index, not display order, picks the text: column 0 shows
                                // the item's Text, and column n shows SubItems[n] when that
                                // sub-item exists.
                                if (col.Index == 0)
                                {
                                    text = item.Text;
                                    if (this.SubItemImages) ImgIndex = item.ImageIndex;

                                }
                                else if ((col.Index > 0 && col.Index < item.SubItems.Count)
                                    && item.SubItems[col.Index] != null)
                                {
                                    text = item.SubItems[col.Index].Text;
                                    if (this.SubItemImages) ImgIndex = item.SubItems[col.Index].ImageIndex;
                                }
                                if (InnerImageList != null && ImgIndex >= 0)
                                {
                                    // The image is centred vertically in the cell, or pinned 2
                                    // pixels below the top in add-on mode so it lines up with the
                                    // first text line. The text area then starts after the image
                                    // plus 4 pixels.
                                    int y = 1 + r2.Top + (r2.Height / 2) - (InnerImageList.ImageSize.Height / 2);
                                    if (ShowItemsAddon) y = r2.Top + 2;
                                    InnerImageList.Draw(g, r2.Left + 2, y, ImgIndex);
                                    r2.X = r2.X + (4 + InnerImageList.ImageSize.Width);
                                    r2.Width = r2.Width - (4 + InnerImageList.ImageSize.Width);
                                }
                                if (!String.IsNullOrEmpty(text))
                                {
                                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                                    if (col.Alignement == HorizontalAlignment.Right)
                                        flags |= TextFormatFlags.Right;
                                    if (col.Alignement == HorizontalAlignment.Center)
                                        flags |= TextFormatFlags.HorizontalCenter;
                                    flags |= TextFormatFlags.NoPrefix;
                                    flags |= TextFormatFlags.NoClipping;

                                    Rectangle rr = r2;
                                    // In add-on mode the cell text is kept to the first 19-pixel
                                    // line, leaving the rest of the row for AddonText.
                                    if (ShowItemsAddon) rr.Height = 19;
                                    GdiTextRenderer.DrawText(g, text, this.Font, rr, this.ForeColor, brush, flags);
                                }
                            }
                        }

                        if (this.ShowItemsAddon)
                        {
                            // The add-on text starts 20 pixels below the row top and moves right
                            // past the image width when the item has an image index above 0.
                            Rectangle addonrect = r;
                            addonrect.Y += 20;
                            addonrect.Height -= 20;
                            if (InnerImageList != null && item.ImageIndex > 0)
                            {
                                addonrect.X = addonrect.X + (InnerImageList.ImageSize.Width + 2);
                                addonrect.Width = addonrect.Width - (InnerImageList.ImageSize.Width + 2);
                            }
                            Color brush = SystemColors.Highlight;
                            brush = ControlTools.ShadePixels(SystemColors.WindowText, ControlTools.ColorControlBorder, 50);
                            brush = ControlTools.ShadePixels(SkinManager.Renderer.GetWindowTextColor(this), ControlTools.ColorControlBorder, 50);
                            // The add-on color is the window text color blended with the border
                            // color at 50, or at 75 when BackColor differs from the system window
                            // color.
                            if (BackColor.ToArgb() != SystemColors.Window.ToArgb())
                                brush = ControlTools.ShadePixels(SkinManager.Renderer.GetWindowTextColor(this), ControlTools.ColorControlBorder, 75);
                            using (StringFormat sf = new StringFormat())
                            {
                                // GDI+ string drawing here wraps the add-on text, shows only whole
                                // lines and ends clipped text with an ellipsis.
                                sf.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit;
                                sf.Trimming = StringTrimming.EllipsisCharacter;

                                using (SolidBrush brush2 = new SolidBrush(brush))
                                {
                                    g.DrawString(item.AddonText, this.Font, brush2, addonrect, sf);
                                }
                            }
                        }
                        if (HorizontalGridLines)
                            g.DrawLine(gridPen, r.Left, r.Bottom - 1,
                                r.Right, r.Bottom - 1);
                    }
                    // Once an item row passes the client height nothing further can be visible, so
                    // the row loop ends.
                    if (r.Bottom > ClientRectangle.Height)
                    {
                        break;
                    }
                }
            }
            gridPen.Dispose();
        }

        /// <summary>
        /// Handles a column resize in the header. Resizes the control makes itself are ignored
        /// because lockSizeChange is set. A user resize resets every column to -1, so the next
        /// DoAutoColumnsSizing takes the new widths as the new shares.
        /// </summary>
        private void headerControl1_ColumnWidthChanged(object sender, HeaderControlEventArgs ea)
        {
            if (lockSizeChange) return;

            if (!DesignMode)
            {
                foreach (HeaderColumn col in Columns)
                    col.Proportion = -1;
            }

            // Repaints from the changed column's left edge rightward, since only columns from
            // there on move. Example: client width 300 and a column left at 120 give x 120, width
            // 180.
            Rectangle r = headerControl.GetColumnRect(ea.Column);
            Rectangle updateRect = ClientRectangle;
            updateRect.X = r.Left;
            updateRect.Width -= updateRect.Left;
            Invalidate(updateRect, false);
            // The total column width may have changed, so the horizontal range and header position
            // are updated.
            UpdateScrollBars();
            UpdateHeader();
        }

        /// <summary>
        /// A reorder changes which column draws images and where cells sit, so the whole control
        /// repaints.
        /// </summary>
        private void headerControl1_DisplayIndexChanged(object sender, HeaderControlEventArgs ea)
        {
            Invalidate();
        }

        /// <summary>
        /// Selected rows are drawn differently with and without focus, so both focus changes
        /// repaint.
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

        /// <summary>
        /// Sorts the flat Items by the clicked column. Clicking the same column again flips the
        /// order, and a new column starts ascending. Only that column keeps a sort marker: Down for
        /// descending, Up for ascending. Items inside groups are not sorted.
        /// </summary>
        private void headerControl1_Click(object sender, HeaderControlEventArgs ea)
        {
            ListCtrlItem item = this.SelectedItem;
            bool sortOrder = false;
            if (this.Items._lastSortColumn == ea.Index)
                sortOrder = !this.Items._lastSortOrder;
            this.Items.Sort(ea.Index, sortOrder);
            foreach (HeaderColumn col in Columns)
                if (col != ea.Column)
                    col.SortMarker = HeaderSortMarker.None;
                else
                    col.SortMarker = sortOrder ? HeaderSortMarker.Down : HeaderSortMarker.Up;
            // The selection is set back to the same item object, which the SelectedItem setter
            // ignores, so the selection stays on it without raising SelectedItemChanged.
            if (item != null)
                this.SelectedItem = item;
            Invalidate();
        }

        /// <summary>
        /// Orders items by the text of one column for ListCtrlItems.Sort. Column 0 compares Text,
        /// and higher columns compare that sub-item's text, with an empty string standing in when
        /// an item has too few sub-items.
        /// </summary>
        private class ListCtrlItemsComparer : IComparer<ListCtrlItem>
        {
            private int columnIndex;
            private readonly bool descending;
            private readonly ListCtrlItems collection;
            public int ColumnIndex
            {
                get
                {
                    return this.columnIndex;
                }
            }

            public bool Descending
            {
                get
                {
                    return this.descending;
                }
            }

            public ListCtrlItems Collection
            {
                get
                {
                    return this.collection;
                }
            }

            public ListCtrlItemsComparer(ListCtrlItems property, int columnIndex, bool descending)
            {
                this.descending = descending;
                this.collection = property;
                this.columnIndex = columnIndex;
            }

            /// <summary>
            /// Comparer.Default compares the strings in a culture-sensitive way and puts null
            /// before any string. Descending order simply negates the result.
            /// </summary>
            public int Compare(ListCtrlItem x, ListCtrlItem y)
            {
                object id = x.Text;
                object id2 = y.Text;
                if (columnIndex > 0)
                {
                    if (columnIndex < x.SubItems.Count)
                        id = x.SubItems[columnIndex].Text;
                    else
                        id = "";
                    if (columnIndex < y.SubItems.Count)
                        id2 = y.SubItems[columnIndex].Text;
                    else
                        id2 = "";
                }
                int num = System.Collections.Comparer.Default.Compare(id, id2);
                if (this.descending)
                    return -num;
                else
                    return num;
            }
        }

        /// <summary>
        /// Item list behind ListCtrl.Items, exposed through both the generic and non-generic IList
        /// so the designer collection editor can use it. Add and Insert attach each item to the
        /// owning control.
        /// </summary>
        public class ListCtrlItems : IList<ListCtrlItem>, IList
        {
            private ListCtrl parent;

            /// <summary>
            /// Changing the owner passes the new control on to every item already in the list.
            /// </summary>
            internal ListCtrl ListCtrl
            {
                get { return this.parent; }
                set
                {
                    if (parent != value)
                    {
                        parent = value;
                        foreach (ListCtrlItem item in innerlist)
                            item.ListCtrl = value;
                    }
                }
            }

            /// <summary>
            /// Sorts in place and records the column and direction. headerControl1_Click reads
            /// those values to decide whether the next click on that column flips the order.
            /// </summary>
            internal void Sort(int columnIndex, bool descending)
            {
                ListCtrlItemsComparer comparer = new ListCtrlItemsComparer(this, columnIndex, descending);
                innerlist.Sort(comparer);
                this._lastSortColumn = columnIndex;
                this._lastSortOrder = descending;
            }

            private List<ListCtrlItem> innerlist = new List<ListCtrlItem>();

            /// <summary>
            /// -1 means nothing sorted yet, so the first header click on any column sorts
            /// ascending.
            /// </summary>
            internal int _lastSortColumn = -1;
            internal bool _lastSortOrder = false;

            public ListCtrlItems(ListCtrl control)
            { parent = control; }

            #region IList<ListCtrlItem> Members

            public int IndexOf(ListCtrlItem item)
            {
                return innerlist.IndexOf(item);
            }

            /// <summary>
            /// The item is inserted first and then given the parent control, so it belongs to the
            /// list before it learns its owner.
            /// </summary>
            public void Insert(int index, ListCtrlItem item)
            {
                innerlist.Insert(index, item);
                item.ListCtrl = this.parent;
            }

            public void RemoveAt(int index)
            {
                int i = this[index].Index;
                innerlist.RemoveAt(index);
            }

            public ListCtrlItem this[int index]
            {
                get
                {
                    return innerlist[index];
                }
                set
                {
                    innerlist[index] = value;
                }
            }

            #endregion

            #region ICollection<ListCtrlItem> Members

            /// <summary>
            /// Appending also sets the item's ListCtrl, which ties it to this control for display.
            /// </summary>
            public void Add(ListCtrlItem item)
            {
                innerlist.Add(item);
                item.ListCtrl = this.parent;
            }

            public void Clear()
            {
                innerlist.Clear();
            }

            public bool Contains(ListCtrlItem item)
            {
                return innerlist.Contains(item);
            }

            public void CopyTo(ListCtrlItem[] array, int arrayIndex)
            {
                innerlist.CopyTo(array, arrayIndex);
            }

            public int Count
            {
                get { return innerlist.Count; }
            }

            public bool IsReadOnly
            {
                get { return false; }
            }

            public bool Remove(ListCtrlItem item)
            {
                int i = item.Index;
                if (innerlist.Remove(item))
                {
                    return true;
                }
                return false;

            }

            #endregion

            #region IEnumerable<ListCtrlItem> Members

            public IEnumerator<ListCtrlItem> GetEnumerator()
            {
                return (IEnumerator<ListCtrlItem>)innerlist.GetEnumerator();
            }

            #endregion

            #region IEnumerable Members

            IEnumerator IEnumerable.GetEnumerator()
            {
                return innerlist.GetEnumerator();
            }

            #endregion

            #region IList Members

            /// <summary>
            /// Non-generic entry points cast with as, so an argument that is not a ListCtrlItem
            /// arrives as null. Add returns Count - 1, the index of the appended element.
            /// </summary>
            int IList.Add(object value)
            {
                this.Add(value as ListCtrlItem);
                return this.Count - 1;
            }

            void IList.Clear()
            {
                this.Clear();
            }

            bool IList.Contains(object value)
            {
                return this.Contains(value as ListCtrlItem);
            }

            int IList.IndexOf(object value)
            {
                return innerlist.IndexOf(value as ListCtrlItem);
            }

            void IList.Insert(int index, object value)
            {
                this.Insert(index, value as ListCtrlItem);
            }

            bool IList.IsFixedSize
            {
                get { return false; }
            }

            bool IList.IsReadOnly
            {
                get { return false; }
            }

            void IList.Remove(object value)
            {
                this.Remove(value as ListCtrlItem);
            }

            void IList.RemoveAt(int index)
            {
                this.RemoveAt(index);
            }

            object IList.this[int index]
            {
                get
                {
                    return innerlist[index];
                }
                set
                {
                    innerlist[index] = value as ListCtrlItem;
                }
            }

            #endregion

            #region ICollection Members

            void ICollection.CopyTo(Array array, int index)
            {
                ((ICollection)innerlist).CopyTo(array, index);
            }

            int ICollection.Count
            {
                get { return innerlist.Count; }
            }

            bool ICollection.IsSynchronized
            {
                get { return ((ICollection)innerlist).IsSynchronized; }
            }

            object ICollection.SyncRoot
            {
                get { return ((ICollection)innerlist).SyncRoot; }
            }

            #endregion
        }

        /// <summary>
        /// Builds the header child, docked to the top at first, and wires its click, width and
        /// order events to the handlers above. UpdateHeader later undocks it and positions it by
        /// hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerControl = new ZalsaRen.Common.Controls.HeaderControl();
            this.SuspendLayout();
            // 
            // headerControl
            // 
            this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl.Location = new System.Drawing.Point(0, 0);
            this.headerControl.Name = "headerControl";
            this.headerControl.Size = new System.Drawing.Size(318, 24);
            this.headerControl.Text = "headerControl1";
            this.headerControl.Click += new ZalsaRen.Common.Controls.HeaderControlEventHandler(headerControl1_Click);
            this.headerControl.ColumnWidthChanged += new ZalsaRen.Common.Controls.HeaderControlEventHandler(headerControl1_ColumnWidthChanged);
            this.headerControl.DisplayIndexChanged += new ZalsaRen.Common.Controls.HeaderControlEventHandler(headerControl1_DisplayIndexChanged);
            // 
            // ListCtrl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.headerControl);
            this.Size = new System.Drawing.Size(318, 270);
            this.ResumeLayout(false);
        }
    }
}
