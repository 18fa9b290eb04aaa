/*
 * Draws a calendar control that shows either a six-week month grid or a single week, with
 * DayViewItem appointments drawn as bars inside each day cell. Each OnPaint sorts the items,
 * clears the rectangles each item recorded last time, and then lays out every day cell. OnDrawCell
 * stores each cell's rectangle in a date-keyed map, and OnDrawItem stores where each item segment
 * landed. The mouse handlers hit-test against those stored rectangles to select an item, select or
 * drag-select a range of days, and track hover, so hit testing only reflects the last paint. The
 * item list is either the control's own or one borrowed from a DayView, and list changes repaint
 * unless BeginUpdate is in effect.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using hWnd = System.IntPtr;
using CPoint = System.Drawing.Point;


namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Summary description for MonthView.
    /// </summary>
    [ToolboxBitmap( typeof( MonthCalendar ) )]
    public class MonthView : UserControlEx
    {
        //-----------------------------------------------------------------------------
        #region #"Member variables"


        private bool    bMonthView          = true;
        /// <summary>
        /// Sets the week layout order: true fills Monday to Friday row by row across the two
        /// columns, false fills the left column Monday to Wednesday and the right column Thursday
        /// and Friday.
        /// </summary>
        private bool    horizontalLayout = true;
        /// <summary>
        /// Fill for cells that belong to the displayed month; the darker colour below fills cells
        /// from neighbouring months and is recomputed whenever BackColor changes.
        /// </summary>
        private Color   _defBackColor       = Color.FromArgb( 255, 255, 213 );
        private Color   _clrBackDark        = Color.FromArgb( 255, 244, 188 );
        /// <summary>
        /// When true, OnDrawItem draws items as rounded paths instead of plain rectangles.
        /// </summary>
        private bool    _roundItems         = false;
        /// <summary>
        /// When set, this DayView's item list and main back colour are adopted by this control.
        /// </summary>
        private DayView _dayViewControl     = null;

        /// <summary>
        /// Replaced by the shared DayView's list when SharedDayViewControl is set; the ListChanged
        /// handler moves to the new list.
        /// </summary>
        private BindingList<DayViewItem>    _items          = new BindingList<DayViewItem>();
        /// <summary>
        /// Item chosen by a click or by SelectedItem; drawn with the highlight colours and excluded
        /// from drag selection while set.
        /// </summary>
        private DayViewItem                 _selectedItem   = null;
        /// <summary>
        /// Item and day currently under the mouse; _hoverCell holds a date with no time part, or
        /// MinValue when the pointer is over no cell.
        /// </summary>
        private DayViewItem                 _hoverItem      = null;
        private DateTime                    _hoverCell      = DateTime.MinValue;

        /// <summary>
        /// Selected day range; both ends are MinValue when nothing is selected, and comparisons use
        /// only the date part.
        /// </summary>
        private DateTime m_dtSelectionStart = DateTime.MinValue;
        private DateTime m_dtSelectionEnd = DateTime.MinValue; 

        /// <summary>
        /// Filled by OnDrawCell during painting and read by HitTestCell and InvalidateCell; it is
        /// cleared whenever the layout or displayed date changes so rectangles of days no longer
        /// shown cannot answer a hit test.
        /// </summary>
        private Dictionary<DateTime, Rectangle> cells = new Dictionary<DateTime, Rectangle>();
        /// <summary>
        /// While true, list changes, Navigate and InvalidateItem do not repaint.
        /// </summary>
        private bool            _isUpdating     = false;
        /// <summary>
        /// Date whose month or week is displayed; it may carry a time of day, which does not matter
        /// because cells are keyed by date only.
        /// </summary>
        private DateTime        dtCurrentDate   = DateTime.Now;

        /// <summary>
        /// Sorted copy of the items, rebuilt at the start of every OnPaint and read by OnDrawCell.
        /// </summary>
        private IEnumerable<DayViewItem> _sortedItemList = null;
        /// <summary>
        /// Anchor day of a drag selection: set on a left click over an empty cell, cleared on mouse
        /// up; any other value than MinValue means a drag is in progress.
        /// </summary>
        private DateTime                 _selectionReferenceDate = DateTime.MinValue;
        #endregion

        //-----------------------------------------------------------------------------
        #region #"Constructor & Destructor"

        public MonthView()
            : base()
        {
            // All drawing goes through OnPaint into an off-screen buffer, and ResizeRedraw
            // repaints on every size change, which is needed because every cell rectangle is
            // computed from the client size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Any change to the item list repaints the whole control unless an update is in
            // progress.
            _items.ListChanged += new ListChangedEventHandler(ItemListChanged);
        }
        #endregion

        //-----------------------------------------------------------------------------
        #region #"Properties"

        [DefaultValue( false )]
        public bool WeekView
        {
            get
            {

                return ! bMonthView;
            }
            set
            {
                // Cell rectangles belong to the old layout; they are rebuilt by the repaint that
                // Invalidate triggers.
                cells.Clear();
                bMonthView =  ! value;
                this.Invalidate();
            }
        }
        
        [DefaultValue( true )]
        public bool WeekViewHorizontalLayout
        {
	        get
	        {
    		    return horizontalLayout;
	        }
	        set
	        {
                // Switching the week order moves days to other rectangles, so the stored cells are
                // dropped before the repaint.
                cells.Clear();
		        horizontalLayout = value;
                this.Invalidate();
	        }
        }
        
        [DefaultValue(typeof(Color), "255,255,213")]
        public override Color BackColor 
        {
            get
            {
                return _defBackColor;
            }
            set
            {
                // Only a real change recomputes the dark shade: the default pale yellow keeps its
                // fixed partner colour, and any other colour gets a shade from
                // ControlTools.ShadePixels with black and 95.
                if(_defBackColor != value)
                {
                    base.BackColor = _defBackColor;

                    _defBackColor = value;
                    if (_defBackColor == Color.FromArgb(255, 255, 213))
                        _clrBackDark = Color.FromArgb(255, 244, 188);
                    else
                        _clrBackDark = ControlTools.ShadePixels(_defBackColor, Color.Black, 95);
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        public bool DrawRoundItems
        {
            get
            {
                return _roundItems;
            }
            set
            {
                _roundItems = value;
                this.Invalidate();
            }
        }

        [DefaultValue(null)]
        public DayView SharedDayViewControl
        {
            get 
            {
                return _dayViewControl;
            }
            set 
            {
                // The handler is removed first so the list being replaced no longer repaints this
                // control.
                if (_items != null)
                    _items.ListChanged -= new ListChangedEventHandler(ItemListChanged);

                _dayViewControl = value;
                if (_dayViewControl != null)
                {
                    // Going through the BackColor setter also derives the matching dark shade.
                    this.BackColor = _dayViewControl.MainBackColor;
                    // From here on this control reads and watches the DayView's own list, so
                    // changes made through the DayView repaint this control too.
                    _items = _dayViewControl.Items as BindingList<DayViewItem>;
                    _items.ListChanged += new ListChangedEventHandler(ItemListChanged);
                }
            }
        }

        [Browsable(false)]
        public IList<DayViewItem> Items
        {
            get { return _items; }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public DayViewItem SelectedItem
        {
            get { return _selectedItem; }
            set 
            {
                // Assigning the current item again does nothing; otherwise the selection range
                // follows the new item's start and end, or is cleared for null.
                if (_selectedItem != value)
                {
                    _selectedItem = value;

                    if (_selectedItem == null)
                    {
                        m_dtSelectionStart = DateTime.MinValue;
                        m_dtSelectionEnd = m_dtSelectionStart;
                    }
                    else
                    {
                        m_dtSelectionStart = value.Start;
                        m_dtSelectionEnd = value.End;
                    }

                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Date selection Start
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(DateTime), "MinValue")]
        public DateTime SelectionStart
        {
            get { return m_dtSelectionStart; }
        }

        /// <summary>
        /// Date selection End
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(DateTime), "MinValue")]
        public DateTime SelectionEnd
        {
            get { return m_dtSelectionEnd; }
        }

        #endregion

        //-----------------------------------------------------------------------------
        #region #"Private methods"

        /// <summary>
        /// Bind to data source Update event
        /// </summary>
        private void ItemListChanged(object sender, ListChangedEventArgs e)
        {
            // Repaints are skipped while BeginUpdate is in effect.
            if (!_isUpdating)
                this.Invalidate();
        }
        
        /// <summary>
        /// BeginUpdate and EndUpdate only toggle the flag; EndUpdate does not repaint, so changes
        /// made in between appear at the next invalidation, for example a call to Navigate after
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            _isUpdating = true;
        }

        public void EndUpdate()
        {
            _isUpdating = false;
        }

        /// <summary>
        /// Display a date withinthe range of days calendar
        /// </summary>
        /// <param name="date"></param>
        public void Navigate(DateTime date)
        {
            // Dropping the cells keeps hit tests from returning days of the old month until the
            // next paint fills the map again.
            cells.Clear();
            dtCurrentDate = date;
            if (!_isUpdating)
                Invalidate();
        }

        private bool SelectionContains(DateTime day)
        {
            // Time parts are dropped, so the range is inclusive of whole days: a selection from
            // 10:00 on the 3rd to 09:00 on the 5th contains the 3rd, 4th and 5th.
            DateTime dateOnly = day.Date;
            DateTime selectionStartDateOnly = m_dtSelectionStart.Date;
            DateTime selectionEndDateOnly = m_dtSelectionEnd.Date;
            return dateOnly >= selectionStartDateOnly && dateOnly <= selectionEndDateOnly;
        }

        private void InvalidateCell(DateTime date)
        {
            // MinValue means no cell, and dates that are not laid out in the current view are
            // ignored.
            if (date != DateTime.MinValue)
                if (cells.ContainsKey(date.Date))
                    Invalidate(cells[date.Date]);
        }

        private void InvalidateItem( DayViewItem item )
        {
            if ( _isUpdating )
                return;
            if ( item == null )
                return;

            // A full-day item whose segments merged into one band repaints that band; otherwise,
            // including a band that OnDrawItem marked invalid with bottom -1, each recorded
            // segment is repainted.
            if ( item.IsFullDayAppointement && item.rcFullRectItem.bottom > 0 )
                Invalidate( (Rectangle)item.rcFullRectItem );
            else
            {
                for( int index = 0; index < item.rcItems.Count; index++)
                    Invalidate( (Rectangle)item.rcItems[index] );
            }
        }

        private IEnumerable<DayViewItem> GetSortedItems()
        {
            // Sorting a copy leaves the bound list's order untouched and raises no ListChanged
            // event.
            List<DayViewItem>   listItems = new List<DayViewItem>( _items );

            // Full-day items come before timed ones; two full-day items with the same start put
            // the later end first, so a three-day item comes before a one-day item starting that
            // day; all other pairs sort by start.
            listItems.Sort(
                delegate(  DayViewItem x, DayViewItem y )
                {
                    if ( x.IsFullDayAppointement && y.IsFullDayAppointement && x.Start == y.Start) 
                         return -DateTime.Compare(x.End, y.End);
                    else if (x.IsFullDayAppointement && !y.IsFullDayAppointement)
                        return -1;
                    else if (!x.IsFullDayAppointement && y.IsFullDayAppointement)
                        return 1;
                    else
                        return DateTime.Compare(x.Start, y.Start); 
                }
            );
            return listItems;
        }

        /// <summary>
        /// Scans the cells stored by the last paint and returns the first whose rectangle contains
        /// the point, or MinValue when none does, including before the first paint.
        /// </summary>
        private DateTime HitTestCell( CPoint pt )
        {
            foreach ( KeyValuePair<DateTime,Rectangle> pair in cells )
                if ( pair.Value.Contains( pt ) )
                    return pair.Key;

            return DateTime.MinValue;
        }

        /// <summary>
        /// Tests the segments recorded by the last paint in list order, so where items overlap the
        /// one earlier in the list wins.
        /// </summary>
        private DayViewItem HitTestItem(CPoint pt)
        {
            foreach (DayViewItem DayViewItem in _items)
            {
                foreach (CRect rc in DayViewItem.rcItems)
                    if (((Rectangle)rc).Contains(pt))
                        return DayViewItem;
            }
            return null;
        }
        #endregion
        //-----------------------------------------------------------------------------
        #region #"Event handlers"

        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );

            // Only the left button changes the selection.
            if ( e.Button != MouseButtons.Left )
                return;

            DayViewItem item = HitTestItem( e.Location );
            // Clicking an item selects it and makes all days it spans the selection.
            if ( item != null )
            {
                _selectedItem      = item;
                m_dtSelectionStart = item.Start.Date;
                m_dtSelectionEnd   = item.End.Date;
                Invalidate();
            }
            else
            {
                // Clicking empty space clears the item; over a cell it starts a one-day selection
                // and anchors a drag, while outside any cell both selection ends become MinValue.
                _selectedItem    = null;
                m_dtSelectionStart = HitTestCell( e.Location );
                m_dtSelectionEnd = m_dtSelectionStart;
                if (m_dtSelectionStart != DateTime.MinValue)
                {
                    _selectionReferenceDate = m_dtSelectionStart;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ends any drag selection; the range built so far stays selected.
            _selectionReferenceDate = DateTime.MinValue;
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );

            // The drag branch runs only while a drag anchor exists and no item is selected;
            // otherwise the pointer just updates hover state.
            if (_selectionReferenceDate != DateTime.MinValue &&
                _selectedItem == null && 
                m_dtSelectionStart != DateTime.MinValue)
            {
                DateTime dtCell = HitTestCell(e.Location);
                if (dtCell != DateTime.MinValue)
                {
                    // The anchor stays one end and the cell under the pointer becomes the other,
                    // ordered so that start is never after end: with the anchor on the 10th, the
                    // pointer on the 7th gives 7 to 10, and on the 12th gives 10 to 12.
                    if (dtCell > _selectionReferenceDate)
                    {
                        m_dtSelectionStart = _selectionReferenceDate;
                        m_dtSelectionEnd = dtCell;
                    }
                    else
                    {
                        m_dtSelectionStart = dtCell;
                        m_dtSelectionEnd = _selectionReferenceDate;
                    }
                    Invalidate();
                }
            }
            else
            {
                DayViewItem item = HitTestItem(e.Location);

                if (item != _hoverItem)
                {
                    // The previous hover item is kept so that both its area and the new one are
                    // invalidated and redrawn in their new states; InvalidateItem ignores null.
                    DayViewItem itemHot = _hoverItem;

                    _hoverItem = item;
                    InvalidateItem(itemHot);
                    InvalidateItem(_hoverItem);
                    // This call follows the two invalidations so the hover change is dispatched
                    // before the cell hover check below.
                    ControlTools.DispatchPaintMessages();
                }

                DateTime dateCell = HitTestCell(e.Location);
                if (_hoverCell != dateCell)
                {
                    // Same old-and-new invalidation for the hovered day cell; MinValue is ignored
                    // by InvalidateCell.
                    DateTime dateOld = _hoverCell;
                    _hoverCell = dateCell;
                    InvalidateCell(dateOld);
                    InvalidateCell(_hoverCell);
                    ControlTools.DispatchPaintMessages();
                }
            }
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );
 
            // Leaving the control clears both hover states so nothing stays highlighted.
            if( _hoverItem != null )
            {
                DayViewItem itemOld = _hoverItem;
                _hoverItem = null;
                InvalidateItem( itemOld );
            }
            if (_hoverCell != DateTime.MinValue)
            {
                DateTime dateOld = _hoverCell;
                _hoverCell = DateTime.MinValue;
                InvalidateCell(dateOld);
            }
        }

        /// <summary>
        /// Painting first lays out all cells, which also records every item segment, then draws a
        /// second pass over items whose segments merged into a single band.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            // Rebuilt on every paint so items added or changed since the last paint appear in the
            // right order.
            _sortedItemList = GetSortedItems();

            // Reset before drawing
            foreach (DayViewItem item in _sortedItemList)
            {
                // Recorded rectangles are reset so OnDrawItem starts a fresh band and segment
                // list; old rectangles would otherwise merge with the new ones.
                item.rcFullRectItem = CRect.Empty;
                item.rcItems.Clear();
            }

            // After the layout, each item with more than one segment whose band is still valid
            // (bottom above zero) is drawn once more across the whole band, on top of its per-cell
            // pieces, so a multi-day item on one row reads as one bar; this call also adds the
            // band to the item's segments, so it becomes hit-testable.
            if (bMonthView)
                PaintMonthView(e.Graphics);
            else
                PaintWeekView(e.Graphics);

            // draw "Full day" items second
            foreach (DayViewItem item in _sortedItemList)
                if (item.rcItems.Count > 1 && item.rcFullRectItem.bottom > 0)
                    OnDrawItem(item, e.Graphics, (Rectangle)item.rcFullRectItem);
        }
        #endregion
        //-----------------------------------------------------------------------------
        #region #"Drawing methods"

        protected virtual void OnDrawCell(Graphics dc, DateTime dtCellDate, Rectangle rCell, bool firstCell)
        {
            // Rectangle may be too small
            if (rCell.Width <= 0 || rCell.Height <= 0)
                return;

            // Paints one day cell and stacks that day's items inside it; both layouts call it, and
            // firstCell is true only for the top-left month cell.
            DateTime dtToday = DateTime.Now;
            dtToday = dtToday.Date; // Remove time

            // Store the cell rectangle
            dtCellDate = dtCellDate.Date; // Remove time

            // The cell is registered before the clip test so every laid-out day can be hit-tested,
            // even when only part of the control was repainted.
            cells[dtCellDate] = rCell;
            // The header strip and each item row are as tall as a vertical scroll bar is wide, so
            // they follow the system metrics.
            int heightRow = SystemInformation.VerticalScrollBarWidth;
            const int padding = 4;      // Inside cell
            const int fontSpace = 2;    // Around text

            // Draw background - only when it intersects with the area being painted
            if (dc.ClipBounds.IntersectsWith(rCell))
            {
                string str = dtCellDate.ToLongDateString();

                // A selected or hovered day gets a vertical gradient towards the highlight colour,
                // starting from the dark shade for other-month days; other days get a flat fill.
                if (SelectionContains(dtCellDate) || dtCellDate == _hoverCell)
                {
                    Color clr1 = _defBackColor;
                    if (dtCellDate.Month != dtCurrentDate.Month)
                        clr1 = _clrBackDark;
                    Color clr2 = ControlTools.ShadePixels(clr1,
                        SystemColors.Highlight, 95);
                    using (LinearGradientBrush br = new LinearGradientBrush(rCell,
                        clr1, clr2, 90))
                    {
                        dc.FillRectangle(br, rCell);
                    }
                }
                else if (dtCellDate.Month != dtCurrentDate.Month)
                    using (SolidBrush br = new SolidBrush(_clrBackDark))
                        dc.FillRectangle(br, rCell);
                else
                    using (SolidBrush br = new SolidBrush(_defBackColor))
                        dc.FillRectangle(br, rCell);

                // Horizontal border
                CRect rc = (CRect)rCell;
                // The header strip is the top heightRow pixels of the cell, holding the date text.
                rc.bottom = rc.top + heightRow;

                Color clrText = SystemColors.WindowText;
                // Header fill priority is selected, then today, then the neutral week-view strip;
                // in month view an ordinary day's header keeps the cell background.
                if (SelectionContains(dtCellDate))
                {
                    Color clr1 = ControlTools.ShadePixels(_defBackColor,
                        SystemColors.Highlight, 90);
                    Color clr2 = ControlTools.ShadePixels(SystemColors.Window,
                        SystemColors.Highlight, 60);

                    if (rc.Width() > 0 && rc.Height() > 0)
                    {
                        using (LinearGradientBrush br = new LinearGradientBrush((Rectangle)rc,
                            clr1, clr2, 90))
                        {
                            dc.FillRectangle(br, (Rectangle)rc);
                        }
                    }
                }
                else if (dtCellDate == dtToday)
                {
                    Color endColor = ControlTools.ShadePixels( _defBackColor,
                        Color.Orange, 50 );
                    if (rc.Width() > 0 && rc.Height() > 0)
                    {
                        using (LinearGradientBrush br = new LinearGradientBrush( (Rectangle)rc,
                            _defBackColor, endColor, 90))
                        {
                            dc.FillRectangle(br, (Rectangle)rc);
                        }
                    }
                    // Only the month view underlines today's header; the week view draws its own
                    // separator below every header.
                    if (bMonthView)
                        dc.DrawLine(Pens.DarkOrange, rc.left, rc.bottom, rc.right, rc.bottom);
                }
                else if (!bMonthView)
                {
                    if (rc.Width() > 0 && rc.Height() > 0)
                    {
                        using (LinearGradientBrush br = new LinearGradientBrush((Rectangle)rc,
                            ControlTools.ColorMixBtnFace, SystemColors.Control, 90))
                        {
                            dc.FillRectangle(br, (Rectangle)rc);
                        }
                    }
                }

                // today
                if (dtCellDate == dtToday)
                {
                    // The frame is pulled in by one pixel on the top, right and bottom so it stays
                    // inside the grid lines.
                    CRect rcFrame = (CRect)rCell;
                    --rcFrame.bottom;
                    --rcFrame.right;
                    ++rcFrame.top;
                    dc.DrawRectangle(Pens.DarkOrange, (Rectangle)rcFrame);
                }
                if (!bMonthView)
                    dc.DrawLine(SystemPens.ControlDark, rc.left, rc.bottom, rc.right, rc.bottom);

                string strText = dtCellDate.ToLongDateString();
                // In month view only the day number is shown, for example "14", with the month
                // name in front on the first cell of the grid and on each 1st; the week view shows
                // the long date.
                if (bMonthView)
                {
                    strText = dtCellDate.Day.ToString();
                    if (firstCell || dtCellDate.Day == 1)
                        strText = dtCellDate.ToString("MMMM") + " " + strText;
                }
                // Text is right-aligned 4 pixels from the right edge and cut with an ellipsis when
                // it does not fit.
                rc.right -= padding;
                TextRenderer.DrawText(dc, strText, this.Font, (Rectangle)rc, clrText,
                  Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.Right |
                  TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }

            // Draw items in cell
            CRect rcItem = new CRect();
            // Item rows are laid out even outside the clip area because OnDrawItem records each
            // segment there for hit testing.
            rcItem.left = rCell.Left + fontSpace;
            rcItem.right = rCell.Right - fontSpace;
            rcItem.top = rCell.Top + heightRow + padding - 1;
            // Each row is heightRow + 1 high, with one pixel between rows: with heightRow 17 the
            // first item spans cell top + 20 to + 38 and the next starts at + 39.
            rcItem.bottom = rcItem.top + heightRow + 1;

            bool notFit = false;
            foreach (DayViewItem item in _sortedItemList)
            {
                if (item.RangeContains(dtCellDate))
                {
                    // The fit test uses the row's bottom-left corner, and Rectangle.Contains
                    // excludes the bottom edge, so a row ending exactly at the cell's bottom does
                    // not fit.
                    if (rCell.Contains(new Point(rcItem.left, rcItem.bottom)))
                        OnDrawItem(item, dc, (Rectangle)rcItem);
                    else   // We stop doing unnecessary work here.
                    {
                        // Because items are sorted, the ones left out are the later ones; once one
                        // row does not fit no more rows are tried and the marker is drawn instead.
                        notFit = true;
                        break;
                    }
                    rcItem.top += heightRow + 1 + 1;
                    rcItem.bottom = rcItem.top + heightRow + 1;
                }
            }
            // Draw "do not fit" marker?
            if (notFit)
                DrawDoNotFit(dc, rCell);
        }

        /// <summary>
        /// Draws a small white box about 20 by 8 pixels in the cell's bottom-right corner, with a
        /// downward triangle of four shrinking lines and three dots, to show that the cell holds
        /// more items than it can display.
        /// </summary>
        private void DrawDoNotFit( Graphics dc, Rectangle rectangle )
        {
            CRect rc = (CRect)rectangle;
            rc.left   = rectangle.Right - 21;
            rc.top    = rectangle.Bottom - 9;
            rc.right  = rectangle.Right - 1;
            rc.bottom = rectangle.Bottom - 1;
            dc.FillRectangle(SystemBrushes.Window, (Rectangle)rc);
            dc.DrawRectangle(SystemPens.ControlDarkDark, (Rectangle)rc);
            Point pt = new Point(rc.left + 2, rc.top + 2);
            dc.DrawLine(SystemPens.ControlDarkDark,
                rc.left + 2, rc.top + 2, rc.left + 9, rc.top + 2);
            dc.DrawLine(SystemPens.ControlDarkDark, 
                rc.left + 3, rc.top + 3, rc.left + 8, rc.top + 3);
            dc.DrawLine(SystemPens.ControlDarkDark, 
                rc.left + 4, rc.top + 4, rc.left + 7, rc.top + 4);
            dc.DrawLine(SystemPens.ControlDarkDark, 
                rc.left + 5, rc.top + 5, rc.left + 6, rc.top + 5);
            CRect rcDot = new CRect(rc.left + 11, rc.top + 3, rc.left + 12, rc.top + 4);
            dc.DrawRectangle(SystemPens.ControlDark, (Rectangle)rcDot);
            rcDot = new CRect(rc.left + 14, rc.top + 3, rc.left + 15, rc.top + 4);
            dc.DrawRectangle(SystemPens.ControlDark, (Rectangle)rcDot);
            rcDot = new CRect(rc.left + 17, rc.top + 3, rc.left + 18, rc.top + 4);
            dc.DrawRectangle(SystemPens.ControlDark, (Rectangle)rcDot);
        }

        /// <summary>
        /// Records and draws one item segment. The first segment of a paint starts the item's band;
        /// a later segment with the same top widens the band to cover it, and one on another row
        /// sets the band's bottom to -1. For example, a full-day item from Monday to Wednesday in
        /// month view gives three segments merged into one band, while one from Friday to the next
        /// Tuesday wraps to the next row and loses its band. Recording happens before the clip
        /// test, so segments outside the repainted area are still stored.
        /// </summary>
        protected virtual void OnDrawItem(DayViewItem item, Graphics dc, Rectangle itemRect)
        {
            // Remember the rectangles that this item is drawn in
            if (item.rcFullRectItem.top < 0)
                item.rcFullRectItem = (CRect)itemRect;
            else
            {
                if (item.rcFullRectItem.top == itemRect.Top)
                {
                    item.rcFullRectItem.left = Math.Min(itemRect.Left, item.rcFullRectItem.left);
                    item.rcFullRectItem.right = Math.Max(itemRect.Right, item.rcFullRectItem.right);
                }
                else
                    item.rcFullRectItem.bottom = -1;
            }
            item.rcItems.Add((CRect)itemRect);

            // Draw only when it intersects with the area being painted
            if (!dc.ClipBounds.IntersectsWith(itemRect))
                return;

            // Don't draw outside the rectangle
            const int padding = 4;      // Inside rectangle
            const int fontSpace = 2;    // Around text

            DateTime dtStart = item.Start;
            DateTime dtEnd = item.End;
            Color myColor = SystemColors.WindowText;
            TextFormatFlags TypeOfText = TextFormatFlags.Default;
            string strText = item.Text;

            // Timed items show their start time in month view and start and end times in week
            // view, in the current culture's short time format; full-day items show only their
            // text, centred.
            if (item.IsFullDayAppointement == false)
                if (bMonthView == false)
                    strText = dtStart.ToShortTimeString() + " - " + dtEnd.ToShortTimeString() + "  " + item.Text;
                else
                    strText = dtStart.ToShortTimeString() + "  " + item.Text;
            else
                TypeOfText = TextFormatFlags.HorizontalCenter;

            CRect rc = (CRect)itemRect;
            if (_roundItems)
            {
                rc.right -= 1;
                rc.bottom -= 1;
                // The path is built from the rectangle shrunk by one pixel so its outline stays
                // inside; later changes to rc do not change the path, and both are undone after
                // the block.
                using (GraphicsPath path = ControlTools.CreateRoundRectangle((Rectangle)rc, 3))
                {
                    // The selected item gets a Window colour mixed with Highlight and highlight
                    // text; the hovered item gets a lighter gradient (20) than a plain item (50);
                    // an item whose colour is Transparent gets no fill and no outline.
                    if (item == _selectedItem)
                    {
                        using (SolidBrush myBrush = new SolidBrush(ControlTools.ShadePixels(
                          SystemColors.Window, SystemColors.Highlight, 25)))
                            dc.FillPath(myBrush, path);
                        dc.DrawPath(SystemPens.Highlight, path);
                        myColor = SystemColors.HighlightText;
                    }
                    else if(item == _hoverItem)
                    {
                        if (rc.Width() > 0 && rc.Height() > 0)
                        {
                            using (LinearGradientBrush br = new LinearGradientBrush((Rectangle)rc,
                                ControlTools.ShadePixels(item.Color, SystemColors.Window, 20),
                                item.Color, 90))
                            {
                                dc.FillPath(br, path);
                            }
                        }
                        rc.right -= 1;
                        rc.bottom -= 1;
                        using (Pen itemPen = new Pen(ControlTools.ShadePixels(item.Color, Color.Black, 80)))
                            dc.DrawPath(itemPen, path);
                    }
                    else if (item.Color != Color.Transparent)
                    {
                        if (rc.Width() > 0 && rc.Height() > 0)
                        {
                            using (LinearGradientBrush br = new LinearGradientBrush((Rectangle)rc,
                                ControlTools.ShadePixels(item.Color, SystemColors.Window, 50),
                                item.Color, 90))
                            {
                                dc.FillPath(br, path);
                            }
                        }
                        rc.right -= 1;
                        rc.bottom -= 1;
                        using (Pen itemPen = new Pen(ControlTools.ShadePixels(item.Color, Color.Black, 80)))
                            dc.DrawPath(itemPen, path);
                    }
                }
                rc.right += 1;
                rc.bottom += 1;
            }
            else
            {
                // draw item background - if any
                if (item == _selectedItem)
                {
                    // In the rectangle style the fill is widened by one pixel on each side and
                    // then restored, and outlines are drawn on a rectangle shrunk by one on the
                    // right and bottom, because DrawRectangle covers one pixel beyond its width
                    // and height.
                    rc.InflateRect(1, 0);
                    using (SolidBrush myBrush = new SolidBrush(ControlTools.ShadePixels(
                      SystemColors.Window, SystemColors.Highlight, 25)))
                        dc.FillRectangle(myBrush, (Rectangle)rc);
                    rc.InflateRect(-1, 0);
                    myColor = SystemColors.HighlightText;
                }
                else if (item == _hoverItem)
                {
                    rc.InflateRect(1, 0);
                    if (rc.Width() > 0 && rc.Height() > 0)
                    {
                        using (LinearGradientBrush br = new LinearGradientBrush((Rectangle)rc,
                            ControlTools.ShadePixels(item.Color, SystemColors.Window, 20),
                            item.Color, 90))
                        {
                            dc.FillRectangle(br, (Rectangle)rc);
                        }
                    }
                    rc.right -= 1;
                    rc.bottom -= 1;
                    using (Pen itemPen = new Pen(ControlTools.ShadePixels(item.Color, Color.Black, 80)))
                        dc.DrawRectangle(itemPen, (Rectangle)rc);
                    rc.right += 1;
                    rc.bottom += 1;
                    rc.InflateRect(-1, 0);
                }
                else if (item.Color != Color.Transparent)
                {
                    rc.InflateRect(1, 0);
                    if ( rc.Width() > 0 && rc.Height() > 0 )
                    {
                        using (LinearGradientBrush br = new LinearGradientBrush((Rectangle)rc,
                            ControlTools.ShadePixels(item.Color, SystemColors.Window, 50),
                            item.Color, 90))
                        {
                            dc.FillRectangle(br, (Rectangle)rc);
                        }
                    }
                    rc.right -= 1;
                    rc.bottom -= 1;
                    using (Pen itemPen = new Pen(ControlTools.ShadePixels(item.Color, Color.Black, 80)))
                        dc.DrawRectangle(itemPen, (Rectangle)rc);
                    rc.right += 1;
                    rc.bottom += 1;
                    rc.InflateRect(-1, 0);
                }
            }

            // Only the first image is drawn from the shared image list, 2 pixels in and 1 down,
            // and the text starts 20 pixels further right to clear it.
            if (item.Images.Count > 0)
            {
                Point pt = itemRect.Location;
                pt.Offset(2, 1);
                SharedImageList.ImageList.Draw(dc, pt, item.Images[0]);
                rc.left += 20;
            }

            // Text area
            rc.right = itemRect.Right;
            // The text area runs from 2 pixels past the left edge (or past the image) to 4 pixels
            // short of the segment's right edge.
            rc.left += fontSpace;
            rc.right -= padding;
            TextRenderer.DrawText(dc, strText, this.Font, (Rectangle)rc, myColor,
              Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine |
              TextFormatFlags.VerticalCenter | TypeOfText);
        }

        /// <summary>
        /// Lays out the week of dtCurrentDate in two columns and three rows, with the bottom-right
        /// cell split into Saturday and Sunday. With a client height of 300, the rows are 0 to 100,
        /// 101 to 200 and 201 to 300, and the weekend split lies at 250.
        /// </summary>
        private void PaintWeekView( Graphics dc )
        {
            // Steps back a day at a time, at most six times, to the Monday that starts the week; a
            // Monday date is used as is.
            DateTime dtMonday = dtCurrentDate;
            while ( dtMonday.DayOfWeek != DayOfWeek.Monday )
                dtMonday -= new TimeSpan( 1, 0, 0, 0 );

            CRect rc = (CRect)ClientRectangle;
            // Each row is one third of the client height.
            int PixelMapY = (rc.bottom / 3);
            int relMapY = rc.top + PixelMapY;

            // draw vertical lines
            dc.DrawLine( SystemPens.ControlDark, 
                rc.right / 2, rc.top, rc.right / 2, rc.bottom );

            // draw horizontal lines
            dc.DrawLine( SystemPens.ControlDark, 
                0, relMapY, rc.right, relMapY );

            // draw item's background
            DateTime dtDrawDay = dtMonday;

            CRect rcDay = new CRect( 0, 0, rc.right / 2, rc.top + PixelMapY );
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );

            // Horizontal order fills the top row with Monday and Tuesday; vertical order puts
            // Thursday beside Monday.
            if ( horizontalLayout )
                dtDrawDay = dtMonday + new TimeSpan( 1, 0, 0, 0 );
            else
                dtDrawDay = dtMonday + new TimeSpan( 3, 0, 0, 0 );

            rcDay.left   = rc.right / 2 + 1;
            rcDay.top    = 0;
            rcDay.right  = rc.right;
            rcDay.bottom = rc.top + PixelMapY;
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );

            relMapY += PixelMapY;
            dc.DrawLine( SystemPens.ControlDark, 
                0, relMapY, rc.right, relMapY );

            // Middle-left cell: Wednesday in horizontal order, Tuesday in vertical order.
            if ( horizontalLayout )
                dtDrawDay = dtMonday + new TimeSpan( 2, 0, 0, 0 );
            else
                dtDrawDay = dtMonday + new TimeSpan( 1, 0, 0, 0 );

            rcDay.left   = 0;
            rcDay.top    = PixelMapY + 1;
            rcDay.right  = rc.right / 2;
            rcDay.bottom = PixelMapY * 2;
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );
                
            // Middle-right cell: Thursday in horizontal order, Friday in vertical order.
            if ( horizontalLayout )
                dtDrawDay = dtMonday + new TimeSpan( 3, 0, 0, 0 );
            else
                dtDrawDay = dtMonday + new TimeSpan( 4, 0, 0, 0 );

            rcDay.left   = rc.right / 2 + 1;
            rcDay.top    = PixelMapY + 1;
            rcDay.right  = rc.right;
            rcDay.bottom = PixelMapY * 2;
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );

            // Bottom-left cell: Friday in horizontal order, Wednesday in vertical order.
            if ( horizontalLayout )
                dtDrawDay = dtMonday + new TimeSpan( 4, 0, 0, 0 );
            else
                dtDrawDay = dtMonday + new TimeSpan( 2, 0, 0, 0 );

            rcDay.left   = 0;
            rcDay.top    = rcDay.bottom + 1;
            rcDay.right  = rc.right / 2;
            rcDay.bottom = rc.bottom;
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );

            // The weekend line sits half a row below the second line, at 250 in the 300-pixel
            // example.
            relMapY += PixelMapY / 2;
            dc.DrawLine( SystemPens.ControlDark, 
                rc.right / 2, relMapY, rc.right, relMapY );

            // Saturday and Sunday keep the same place in both orders, stacked in the bottom-right
            // cell.
            dtDrawDay = dtMonday + new TimeSpan( 5, 0, 0, 0 );
            rcDay.left   = rc.right / 2 + 1;
            rcDay.top    = PixelMapY * 2 + 1;
            rcDay.right  = rc.right;
            rcDay.bottom = relMapY;
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );

            dtDrawDay = dtMonday + new TimeSpan( 6, 0, 0, 0 );
            rcDay.left   = rc.right / 2 + 1;
            rcDay.top    = rcDay.bottom + 1;
            rcDay.right  = rc.right;
            rcDay.bottom = rc.bottom;
            OnDrawCell( dc, dtDrawDay, (Rectangle)rcDay, false );
        }

        /// <summary>
        /// Draws the weekday header band of the month view with six columns, the last one labelled
        /// with both weekend day names, using the skin renderer when it paints header items and a
        /// gradient with a 3D edge otherwise.
        /// </summary>
        private void DrawMonthHeader( Graphics dc )
        {
            // Any Monday serves here, since only day names are printed; they follow the current
            // culture.
            DateTime dtMonday = dtCurrentDate;
            while ( dtMonday.DayOfWeek != DayOfWeek.Monday )
                dtMonday -= new TimeSpan( 1, 0, 0, 0 );

            CRect rc = (CRect)ClientRectangle;
            int heightRow = SystemInformation.VerticalScrollBarWidth;
            // Each column is one sixth of the client width, matching the grid drawn by
            // PaintMonthView.
            int PixelMapX = rc.right / 6;

            CRect rcHeader = rc;
            rcHeader.left   = 0;
            rcHeader.top    = 0;
            rcHeader.right  = rc.right;
            rcHeader.bottom = heightRow;

            CRect border = rcHeader;
            border.bottom = heightRow;

            if (SkinRenderer.PaintListViewHeaderItem(dc, (Rectangle)rcHeader,
                VisualStyleElement.Header.Item.Normal))
            {
                // skinning code handled the rendering
            }
            else
            {
                if (rcHeader.Width() > 0 && rcHeader.Height() > 0)
                {
                    using (LinearGradientBrush myBrush = new LinearGradientBrush(
                        (Rectangle)rcHeader, ControlTools.ColorMixBtnFace,
                        SystemColors.Control, 90))
                    {
                        dc.FillRectangle(myBrush, (Rectangle)rcHeader);
                    }
                }
                // Paint highlight and shadow atop of the fill
                // to create a notch in each corner
                ControlTools.Draw3dRect(dc, (Rectangle)rcHeader,
                    SystemColors.ControlLight, SystemColors.ControlDark);
            }

            border.bottom = heightRow - 1;
            rcHeader.left   = 2;     // 1 = ControlDark + ControlLightLight
            rcHeader.top    = 2;
            rcHeader.right  = PixelMapX - 1;
            rcHeader.bottom = heightRow - 1;
            
            for (int i = 1; i <= 7; ++i)
            {
                ++rcHeader.right;
                ++rcHeader.bottom;
                bool bBorder = true;
                // The item is grown by one pixel for the skin renderer and restored; when the skin
                // renderer paints it, no separator lines are drawn for that column.
                if (SkinRenderer.PaintListViewHeaderItem(dc, (Rectangle)rcHeader,
                    VisualStyleElement.Header.Item.Normal))
                    bBorder = false;
                --rcHeader.right;
                --rcHeader.bottom;

                // Draw the text for NOT Saturday and Sunday
                if (i < 6)
                {
                    // The first five columns carry one day name each.
                    TextRenderer.DrawText(dc, dtMonday.ToString("dddd"),
                        Font, (Rectangle)rcHeader, SkinRenderer.GetControlTextColor(this),
                        Color.Transparent,
                        TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    // The sixth column joins the Saturday and Sunday names with a slash and
                    // advances an extra day, since both days share that column.
                    string sHead = dtMonday.ToString("dddd") + "/";
                    dtMonday += new TimeSpan(1, 0, 0, 0);
                    sHead += dtMonday.ToString("dddd");
                    TextRenderer.DrawText(dc, sHead,
                        Font, (Rectangle)rcHeader, SkinRenderer.GetControlTextColor(this),
                        Color.Transparent,
                        TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                }
                
                // The next column starts one pixel after this one and is PixelMapX wide.
                rcHeader.left  = rcHeader.right + 1;
                rcHeader.right = rcHeader.left + PixelMapX;

                // The separator sits on the column boundary as a dark line followed by a light
                // line one pixel to its right.
                border.left += PixelMapX;
                border.right = border.left + 2;
                if ( bBorder )
                {
                    dc.DrawLine( SystemPens.ControlDark, 
                        border.left, border.top, border.left, border.bottom - 1 );
                    ++border.left;
                    ++border.right;
                    dc.DrawLine( SystemPens.ControlLightLight, 
                        border.left, border.top, border.left, border.bottom - 1 );
                }
                else
                {
                    ++border.left;
                    ++border.right;
                }
                border.right += PixelMapX;

                dtMonday += new TimeSpan( 1, 0, 0, 0 );
            }
        }

        /// <summary>
        /// Draws the month view: the header band, a 6 by 6 grid below it whose first five columns
        /// are Monday to Friday and whose last column is split into Saturday over Sunday, then the
        /// grid lines.
        /// </summary>
        private void PaintMonthView( Graphics dc )
        {
            DrawMonthHeader( dc );

            int heightRow = SystemInformation.VerticalScrollBarWidth;
            CRect rc = (CRect)ClientRectangle;
            rc.top += heightRow + 1;
            CRect border = new CRect(0, heightRow, rc.right, rc.bottom);

            // First paint entire background color
            using (SolidBrush myBrush = new SolidBrush(_defBackColor))
                dc.FillRectangle(myBrush, (Rectangle)border);

            int PixelMapX = rc.right / 6;
            // Rows are a sixth of the client height minus 2 pixels: a height of 600 gives 98-pixel
            // rows.
            int PixelMapY = rc.bottom / 6 - 2;
            CRect rcToday = new CRect();
            rcToday.top = heightRow;
            rcToday.right = PixelMapX + 1;
            rcToday.bottom = rcToday.top + PixelMapY;

            // The grid starts on the Monday on or before the last day of the previous month: if
            // the 1st is a Wednesday it starts two days earlier, and if the 1st is a Monday the
            // whole first row belongs to the previous month.
            DateTime dtDrawDay = new DateTime(dtCurrentDate.Year,
                dtCurrentDate.Month, 1) - new TimeSpan(1, 0, 0, 0);

            while (dtDrawDay.DayOfWeek != DayOfWeek.Monday)
                dtDrawDay -= new TimeSpan(1, 0, 0, 0);

            for (int rows = 0; rows < 6; ++rows)
            {
                DateTime dtMonday = dtDrawDay;
                // Each row begins seven days after the previous one, so the six rows cover 42
                // days.
                dtMonday += new TimeSpan(rows * 7, 0, 0, 0);

                for (int cols = 0; cols < 6; ++cols)
                {
                    // The weekend column is drawn as two half-height cells, 3 pixels narrower,
                    // with Sunday just below Saturday.
                    if (cols < 5)
                        OnDrawCell(dc, dtMonday, (Rectangle)rcToday, rows == 0 && cols == 0);
                    else
                    {
                        CRect rc1 = rcToday;
                        rc1.bottom = rc1.top + PixelMapY / 2;
                        rc1.right = rcToday.right - 3;
                        OnDrawCell(dc, dtMonday, (Rectangle)rc1, false);

                        // Sunday takes one more day here, and the step after the column moves on
                        // to the next Monday.
                        dtMonday += new TimeSpan(1, 0, 0, 0);
                        CRect rc2 = rcToday;
                        rc2.top = rc1.bottom + 1;
                        rc2.bottom = rc2.top + PixelMapY / 2;
                        rc2.right = rc1.right;
                        OnDrawCell(dc, dtMonday, (Rectangle)rc2, false);
                    }
                    // Columns are PixelMapX + 1 wide, one pixel for the grid line.
                    rcToday.left = rcToday.right + 1;
                    rcToday.right = rcToday.left + PixelMapX;
                    dtMonday += new TimeSpan(1, 0, 0, 0);
                }
                // move to next line - first PixelMapX
                rcToday.left = 0;
                // Rows follow each other without a gap, restarting at the left edge.
                rcToday.top = rcToday.bottom;
                rcToday.right = PixelMapX + 1;
                rcToday.bottom = rcToday.top + PixelMapY;
            }
            // draw horizontal lines - first where cells are adjcent to the header
            border.left = 0;
            // The horizontal lines lie under each of the six rows, starting below the first row.
            border.top = PixelMapY + heightRow;
            border.right = ClientRectangle.Right;
            border.bottom = border.top + PixelMapX;

            for (int i = 0; i < 6; ++i)
            {
                dc.DrawLine(SystemPens.ControlDark, 
                    border.left, border.top, border.right, border.top);
                border.top += PixelMapY;
            }

            // draw vertical lines - first where cells are adjcent to the header
            border.left = PixelMapX + 1;
            // Five vertical lines separate the six columns, spaced PixelMapX + 1 apart like the
            // cells.
            border.top = heightRow;
            border.right = ClientRectangle.Right;
            border.bottom = ClientRectangle.Bottom;

            for (int i = 0; i < 5; ++i)
            {
                dc.DrawLine(SystemPens.ControlDark,
                    border.left, border.top, border.left, border.bottom);
                border.left += PixelMapX + 1;
            }
            // draw horizontal lines - between the two weekend days in the last column
            border.left -= (PixelMapX + 1);
            // Stepping back one column puts the start at the last vertical line; these lines split
            // each weekend cell at half a row.
            border.top = PixelMapY / 2 + heightRow;

            for (int i = 0; i < 6; ++i)
            {
                dc.DrawLine(SystemPens.ControlDark,
                    border.left, border.top, border.right, border.top);
                border.top += PixelMapY;
            }
        }

        /// <summary>
        /// After the default processing of a non-client paint, a control with a Fixed3D border and
        /// an active theme has its border painted over with the themed text box edge.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_NCPAINT = 0x00000085;
            // The default handler runs first, so the themed edge is drawn on top of the default
            // border.
            base.WndProc(ref m);

            // Handle the nonclient paint message if we need to add borders
            if (m.Msg == WM_NCPAINT && BorderStyle == BorderStyle.Fixed3D && ControlTools.IsThemeActive)
            {
                // Get the window coordinates
                Win32api.RECT rect = new Win32api.RECT();
                // The window rectangle is moved to the origin because a window DC measures from
                // the window's own top-left corner.
                Win32api.NativeMethods.GetWindowRect(m.HWnd, ref rect);
                Rectangle winrect = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

                // Get the window DC
                hWnd hDC = Win32api.NativeMethods.GetWindowDC(m.HWnd);

                // Draw the border
                using (Graphics dc = Graphics.FromHdc(hDC))
                {
                    Rectangle inside = winrect;
                    // Excluding everything but the outer 2 pixels limits the themed drawing to the
                    // border frame, leaving the client area untouched.
                    inside.Inflate(-2, -2);
                    dc.ExcludeClip(inside);
                    ControlTools.DrawVisualStyleElement(
                        dc,
                        winrect,
                        VisualStyleElement.TextBox.TextEdit.Normal);
                    dc.ResetClip();
                }

                // Release the DC
                Win32api.NativeMethods.ReleaseDC(m.HWnd, hDC);

                // Indicade that we already drew it
                m.Result = (IntPtr)1;
            }
        }
        #endregion
    }
}
