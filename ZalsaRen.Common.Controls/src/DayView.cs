/*
 * Draws a scrollable calendar grid as a Windows Forms control: hour slots run down the screen, one
 * column per visible day (repeated for each visible attendee), with a left hour gutter and a band
 * of full-day appointments above the timed area. Each OnPaint sorts the items, clears the
 * rectangles cached on every item, runs a conflict pass per attendee and day that gives
 * overlapping items side-by-side column slots and sizes the full-day band, and only then draws
 * backgrounds, the range selection and the items. The rectangles that drawing stores on items are
 * what later mouse hit-testing, hover tracking and InvalidateItem rely on, so input handling works
 * against the layout of the last paint. Vertical scrolling uses the window's native scroll bar
 * through NativeMethods, and every y coordinate subtracts its current position. A left click
 * either selects an item or starts a time-range selection that mouse moves extend until the button
 * is released.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Shows the stock MonthCalendar bitmap for this control in the designer toolbox.
    /// </summary>
    [ToolboxBitmap(typeof(MonthCalendar))]
    public class DayView : UserControlEx
    {

        //................................................................................. Private

        private const int FULLDAYAPPOINTMENTTHEIGHT_BASE = 28;               // Height of full day appointement rect while not yet calculated
        /// <summary>
        /// Used as the number of hours in a day: multiplied by HOURSCUT it gives the slot count,
        /// and AlignDateToGrid treats hour 24 as the end of the day.
        /// </summary>
        private const int STACKEDITEMSHEIGHT = 24;                          // Number of hours to show
        /// <summary>
        /// Fraction of the gutter width used for the hour labels; sub-hour lines start there and
        /// run to the gutter's right edge, e.g. a 48 px gutter gives labels 33 px wide.
        /// </summary>
        private const double iHalfHourDivider = 0.7;

        /// <summary>
        /// Holds the same colour as the first MonthViewCtrlColors entry; DrawLinesAndBackOfColumn
        /// derives its own shades from it only when it differs from that default.
        /// </summary>
        private Color _defBackColor = Color.FromArgb(255, 255, 213);

        /// <summary>
        /// Stored already DPI-scaled, so the getter returns the scaled value rather than the value
        /// that was set.
        /// </summary>
        private int _shadowWidth = ControlTools.DpiAdjustSize(4);
        /// <summary>
        /// Day columns per attendee; the total column count is this times the number of attendee
        /// groups.
        /// </summary>
        private int _visibleDayCount = 5;

        /// <summary>
        /// Height of the top row that holds attendee titles or the week title; code tests it with
        /// &gt;= 0 before drawing that row.
        /// </summary>
        private int _headerHeight = ControlTools.DpiAdjustSize(17);

        //................................................................................. Private
        private int DAYHEADERHEIGHT = ControlTools.DpiAdjustSize(17);
        /// <summary>
        /// Width of the hour gutter on the left; zero removes the gutter and its offset from every
        /// column calculation.
        /// </summary>
        private int LEFTGUTTERWIDTH = ControlTools.DpiAdjustSize(48);
        /// <summary>
        /// Width in pixels of the availability strip on each item's left edge; unlike the other
        /// sizes it is not DPI-scaled.
        /// </summary>
        private int ITEMBORDER = 7;

        private bool _backgroundDayBorderLine = true;
        private bool _showAvailabilityAlways = true;
        private bool _roundItems = false;
        private bool _showItemTitles = false;
        private bool _showItemHours = false;
        private bool _alignToGrid = true;
        private bool _allowRangeSelection = true;

        /// <summary>
        /// Number of slots per hour; slot index i starts at i / HOURSCUT hours, so with 2 each slot
        /// is 30 minutes.
        /// </summary>
        private int HOURSCUT = 2;
        /// <summary>
        /// Both bounds of the opening range are kept in slot units, not hours, and must be rescaled
        /// whenever HOURSCUT changes.
        /// </summary>
        private int m_iRangeOpenStart = 0;             // First open line
        private int m_iRangeCloseEnd = 0;              // Last open line
        /// <summary>
        /// Every timed y position is derived from this: a time of h hours sits h * HOURSCUT *
        /// MV_LINES_HEIGHT pixels below the top of the timed area.
        /// </summary>
        private int MV_LINES_HEIGHT = ControlTools.DpiAdjustSize(24);         // Height of one line (one hour part)

        //................................................................................. 

        private BindingList<DayViewItem> m_aItems = new BindingList<DayViewItem>();
        /// <summary>
        /// An empty list means one column group whose items are matched against an empty attendee
        /// name.
        /// </summary>
        private List<string> m_aVisibleUsers = new List<string>();

        //................................................................................. 

        DateTime m_dtSelectionStart = DateTime.MinValue;      // Selection info
        /// <summary>
        /// DateTime.MinValue in both fields means no range is selected; OnKeyDown tests
        /// SelectionStart against MinValue for that reason.
        /// </summary>
        DateTime m_dtSelectionEnd = DateTime.MinValue;

        /// <summary>
        /// Filled from the attendee column that was clicked; stays empty when no attendee list is
        /// shown.
        /// </summary>
        string m_strSelectionUser = string.Empty; // For selection - user for which range is selected // Not null => User, otherwise for everybody

        /// <summary>
        /// Compared with DayViewItem.nUniqueID during painting; an empty string means no item is
        /// selected.
        /// </summary>
        private string m_uSelectedID = string.Empty;       // Id of currently selected schedule item
        /// <summary>
        /// Set by OnMouseMove to the active item under the pointer and cleared when the pointer
        /// leaves it or the control.
        /// </summary>
        private string m_uHoverID = string.Empty;
        /// <summary>
        /// Starts as DateTime.Now and keeps its time of day; painting compares only the .Date
        /// parts.
        /// </summary>
        DateTime m_dtFirstDay = DateTime.Now;     // First day in range to show in this view

        /// <summary>
        /// Indexed with index 0 = Monday; OnRenderDateHeader converts ExtractDayOfWeek's numbering
        /// into this order.
        /// </summary>
        string[] semaine = { "lun.", "mar.", "mer.", "jeu.", "ven.", "sam.", "dim." };
        string[] semaineFull = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
        string[] mois = { "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Août", "Septembre", "Octobre", "Novembre", "Décembre" };
        /// <summary>
        /// Attendee group 0 never reads this table; groups 1 and up take entry index modulo its
        /// length.
        /// </summary>
        Color[] MonthViewCtrlColors =  // Background colors for each user column
			{
				Color.FromArgb(255,255,213),
				Color.FromArgb(213,236,188),
				Color.FromArgb(207,216,230),
				Color.FromArgb(227,203,214),
				Color.FromArgb(193,214,209),
				Color.FromArgb(250,208,174),
				Color.FromArgb(239,200,201),
				Color.FromArgb(208,216,203),
				Color.FromArgb(168,236,236),
				Color.FromArgb(221,213,236),
				Color.FromArgb(230,230,230),
			};

        /// <summary>
        /// Uses ExtractDayOfWeek's numbering, where 2 stands for Monday.
        /// </summary>
        private int m_iFirstWeekDay = 2;
        /// <summary>
        /// Reset to the base value at the start of each OnPaint and then only grown by
        /// CalcDayConflicts.
        /// </summary>
        private int FULLDAYAPPOINTMENTTHEIGHT = FULLDAYAPPOINTMENTTHEIGHT_BASE;                 // Height of full day appointement rect - calculated only in OnPaint
        /// <summary>
        /// Snapshot rebuilt at each OnPaint and read by the conflict pass and DrawDayItems; it
        /// stays null until the first paint.
        /// </summary>
        IEnumerable<DayViewItem> _sortedItemList = null;
        /// <summary>
        /// True from a left click on an empty slot until the mouse button is released.
        /// </summary>
        private bool m_bIsSelecting = false;

        public DayView()
            : base()
        {
            // Full custom painting with double buffering; ResizeRedraw makes any size change
            // repaint the whole control.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);

            // Opening range 8:00 to 19:00 in slot units: with HOURSCUT 2 that is slots 16 to 38.
            m_iRangeOpenStart = 8 * HOURSCUT;
            m_iRangeCloseEnd = 19 * HOURSCUT;

            DateTime dt = DateTime.Now;	   
            m_iFirstWeekDay = 2;
            

// Calculate first day (Monday)
			int iWeekDay;
			// Steps back one day at a time until the weekday is Monday, e.g. starting on a
			// Thursday it stops after three steps; the time of day is kept.
			do
			{
                m_dtFirstDay = dt;

				iWeekDay = ExtractDayOfWeek(m_dtFirstDay);

				if(iWeekDay != m_iFirstWeekDay)
					dt -= new TimeSpan(1,0,0,0);

			}
			while(iWeekDay != m_iFirstWeekDay);
            
            // Any add, remove or item change raised by the BindingList repaints the control.
            m_aItems.ListChanged += new ListChangedEventHandler(ItemListChanged);

		} // DayView

//..............................................................................

        [DefaultValue(typeof(Color), "255,255,213")]
        public Color MainBackColor
        {
            get { return _defBackColor; }
            set { _defBackColor = value; this.Invalidate(); }
        } // MainBackColor

        /// <summary>
        /// Follows the WinForms designer Reset&lt;Property&gt; convention so the designer can
        /// restore the default colour.
        /// </summary>
        public void ResetMainBackColor()
        {
            _defBackColor = Color.FromArgb(255, 255, 213);
            this.Invalidate();
        }

        [DefaultValue(4)]
        public int ItemsShadowWidth
        {
            get { return _shadowWidth; }
            set { _shadowWidth = ControlTools.DpiAdjustSize(value); this.Invalidate(); }
        } // ItemsShadowWidth

        [DefaultValue(5)]
        public int VisibleDayCount
        {
            get { return _visibleDayCount; }
            set { _visibleDayCount = value; this.Invalidate(); }
        } // VisibleDayCount

        [DefaultValue(17)]
        public int WeekHeaderHeight
        {
            get { return _headerHeight; }
            // The header height is part of the scroll range computed by UpdateScroll, so the range
            // is refreshed along with the repaint.
            set { _headerHeight = ControlTools.DpiAdjustSize(value); this.Invalidate(); UpdateScroll(); }
        } // WeekHeaderHeight

        [DefaultValue(17)]
        public int DayHeaderHeight
        {
            get { return DAYHEADERHEIGHT; }
            set { DAYHEADERHEIGHT = ControlTools.DpiAdjustSize(value); this.Invalidate(); UpdateScroll(); }
        } // DayHeaderHeight

        [DefaultValue(48)]
        public int GutterWidth
        {
            get { return LEFTGUTTERWIDTH; }
            // Scaling happens first and the clamp is applied to the scaled value.
            set { LEFTGUTTERWIDTH = ControlTools.DpiAdjustSize(value); if (LEFTGUTTERWIDTH < 0) LEFTGUTTERWIDTH = 0; this.Invalidate(); }
        } // GutterWidth

        [DefaultValue(7)]
        public int ItemBorderWidth
        {
            get { return ITEMBORDER; }
            // Negative widths become zero; the value is used as given, without DPI scaling.
            set { ITEMBORDER = value; if (ITEMBORDER < 0) ITEMBORDER = 0; this.Invalidate(); }
        } // ItemBorderWidth

        [DefaultValue(true)]
        public bool BackgroundDayBorderLine
        {
            get { return _backgroundDayBorderLine; }
            set { _backgroundDayBorderLine = value; this.Invalidate(); }
        } // BackgroundDayBorderLine

        [DefaultValue(true)]
        public bool ShowAvailabilityAlways
        {
            get { return _showAvailabilityAlways; }
            set { _showAvailabilityAlways = value; this.Invalidate(); }
        } // ShowAvailabilityAlways

        [DefaultValue(false)]
        public bool DrawRoundItems
        {
            get { return _roundItems; }
            set { _roundItems = value; this.Invalidate(); }
        } // DrawRoundItems

        [DefaultValue(false)]
        public bool ShowItemTitles
        {
            get { return _showItemTitles; }
            set { _showItemTitles = value; this.Invalidate(); }
        } // ShowItemTitles

        [DefaultValue(false)]
        public bool ShowItemHours
        {
            get { return _showItemHours; }
            set { _showItemHours = value; this.Invalidate(); }
        } // ShowItemHours

        [DefaultValue(true)]
        public bool AlignToGrid
        {
            get { return _alignToGrid; }
            set { _alignToGrid = value; this.Invalidate(); }
        } // AlignToGrid

        [DefaultValue(true)]
        public bool AllowRangeSelection
        {
            get { return _allowRangeSelection; }
            set { _allowRangeSelection = value; }
        } // AllowRangeSelection

        [DefaultValue(2)]
        public int HourSplitCount
        {
            get { return HOURSCUT; }
            set
            {
                // Zero or negative split counts are ignored, which also keeps the later divisions
                // by HOURSCUT away from zero.
                if (value <= 0)
                    return;

                // Converts the opening range to whole hours before the split changes; integer
                // division drops any partial hour, e.g. 17 slots at split 2 (8:30) becomes hour 8.
                int iRangeOpenStartH = m_iRangeOpenStart / HOURSCUT;
                int iRangeCloseEndH = m_iRangeCloseEnd / HOURSCUT;

                HOURSCUT = value;

                // Rescales to the new split, e.g. hour 8 at split 4 becomes slot 32.
                m_iRangeOpenStart = iRangeOpenStartH * HOURSCUT;
                m_iRangeCloseEnd = iRangeCloseEndH * HOURSCUT;

                this.Invalidate();
                UpdateScroll();
            }
        } // HourSplitCount

        [DefaultValue(8.0)]
        public double OpenHour
        {
            get { return (double)m_iRangeOpenStart / (double)HOURSCUT; }
            // The product is truncated to whole slots, e.g. 8.25 with HOURSCUT 2 gives slot 16,
            // which reads back as 8.0.
            set { m_iRangeOpenStart = (int)(value * HOURSCUT); this.Invalidate(); }
        } // OpenHour

        [DefaultValue(19.0)]
        public double CloseHour
        {
            // Divides as double so half hours survive, e.g. slot 39 at split 2 reads 19.5.
            get { return (m_iRangeCloseEnd / (double)HOURSCUT); }
            set
            {
                // Zero and negative closing hours are ignored; OpenHour has no such check.
                if (value <= 0)
                    return;

                m_iRangeCloseEnd = (int)(value * HOURSCUT);
                this.Invalidate();
            }
        } // CloseHour

        [DefaultValue(24)]
        public int LineHeight
        {
            get { return MV_LINES_HEIGHT; }
            set
            {
                MV_LINES_HEIGHT = ControlTools.DpiAdjustSize(value);
                // Keeps each slot at least 16 DPI-scaled pixels tall.
                if (MV_LINES_HEIGHT < ControlTools.DpiAdjustSize(16)) MV_LINES_HEIGHT = ControlTools.DpiAdjustSize(16);
                this.Invalidate();
                UpdateScroll();
            }
        } // LineHeight

        //..............................................................................

        [Browsable(false)]
        public IList<DayViewItem> Items
        {
            // Returns the BindingList itself, so callers' changes raise ListChanged and repaint
            // through ItemListChanged.
            get { return m_aItems; }
        }

        void ItemListChanged(object sender, ListChangedEventArgs e)
        {
            this.Invalidate();
        }

        [Browsable(false)]
        public List<string> VisibleAttendees
        {
			// Returns the live list; a List<string> raises no change events, so callers must
			// invalidate after editing it.
			get { return m_aVisibleUsers; }
        }

        [Browsable(false)]
        public DateTime SelectionStart
        {
			get { return m_dtSelectionStart; }
		} // SelectionStart

//..............................................................................

        [Browsable(false)]
        public DateTime SelectionEnd
        {
		    get { return m_dtSelectionEnd; }
		} // SelectionEnd

//..............................................................................

        [Browsable(false)]
        public string SelectedUser
        {
		    get { return m_strSelectionUser; }
		} // SelectedUser
//..............................................................................

        [Browsable(false)]
        public DayViewItem SelectedItem
		{
			get
			{
				// Looks the item up by id on each call, so it returns null when nothing is
				// selected or when the selected id is no longer in Items.
				if(!string.IsNullOrEmpty(m_uSelectedID))
				{
					foreach(DayViewItem item in m_aItems)
						if (item.nUniqueID == m_uSelectedID)
							return item;
				}

				return null;
			}
		} // SelectedItem

//..............................................................................

        [Browsable(false)]
        public DateTime FirstVisibleDay
        {
            get { return m_dtFirstDay; }
            set
            {
                if (m_dtFirstDay != value)
                {
                    m_dtFirstDay = value;
                    this.Invalidate();
                }
            }
        }
//..............................................................................

        public void Navigate(DateTime date)
        {
            // Passing the date's own weekday as first day makes the view start exactly on that
            // date, showing one day.
            Navigate(date, date.DayOfWeek, 1);
        }

//..............................................................................

        public void Navigate(DateTime date, int visibleDayCount)
        {
            Navigate(date, date.DayOfWeek, visibleDayCount);
        }
//..............................................................................

        public void Navigate(DateTime dateStart, DateTime dateEnd)
        {
            // The day count is inclusive, e.g. Monday to Friday gives 4 + 1 = 5; TimeSpan.Days
            // drops any partial day.
            Navigate(dateStart, dateStart.DayOfWeek, (dateEnd - dateStart).Days + 1);
        }

//..............................................................................

        public void Navigate(DateTime date, DayOfWeek firstDay)
        {
            // A count of -1 leaves VisibleDayCount unchanged.
            Navigate(date, firstDay, -1);
        }

//..............................................................................

        public void Navigate(DateTime date, DayOfWeek firstDay, int visibleDayCount)
        {
            // Update week start day field
			DateTime dt = date;
            // Converts System.DayOfWeek (Sunday = 0) into ExtractDayOfWeek's numbering, e.g.
            // Monday 1 becomes 2 and Saturday 6 becomes 0.
            m_iFirstWeekDay = (((int)firstDay) + 1) % 7;

            // Calculate first day
			int iWeekDay;
			// Walks back at most six days to the first day of the week that contains the date.
			do
			{
                m_dtFirstDay = dt;

                iWeekDay = ExtractDayOfWeek(m_dtFirstDay);
                if (iWeekDay != m_iFirstWeekDay)
                    dt -= new TimeSpan(1, 0, 0, 0);
			}
			while(iWeekDay != m_iFirstWeekDay);

            // Setting the property, not the field, also repaints.
            if (visibleDayCount > 0)
                VisibleDayCount = visibleDayCount;
		} // Navigate

//..............................................................................

        protected override void OnPaint(PaintEventArgs e)
        {
			base.OnPaint(e);

            Graphics dc = e.Graphics;
            CRect rcClient = (CRect)this.ClientRectangle;

            // The conflict pass and DrawDayItems both need the sorted snapshot, so it is rebuilt
            // before either runs.
            _sortedItemList = GetSortedItems();

            // Cached layout is cleared before drawing; items that this paint does not draw stay
            // invisible and are skipped by hit testing and InvalidateItem.
            foreach(DayViewItem item in m_aItems)
            {
                item.rcFullRectItem = (CRect)Rectangle.Empty;
                item.rcItems.Clear();
                item.IsVisible = false;
            }

            int iUserCount;
            iUserCount = m_aVisibleUsers.Count;
            // With no attendee list there is still one group of day columns, matched against an
            // empty attendee name.
            if (iUserCount == 0) // 1 break for dates header
                iUserCount = 1;

            // Calc columns count
            int iColumns;
            iColumns = iUserCount * _visibleDayCount;

            CRect rcWeekHeader = rcClient;
            rcWeekHeader.bottom = rcWeekHeader.top + this._headerHeight;
            // Draw header of week and title for users
            if (_headerHeight >= 0)
            {
                dc.FillRectangle(SystemBrushes.Control, (Rectangle)rcWeekHeader);
                ControlTools.Draw3dRect(dc, (Rectangle)rcWeekHeader);
            }
            CRect rcUserTitles = rcWeekHeader;

            // The date header sits directly under the week header, and the drawing area starts
            // below both.
            CRect rcDateHeader = rcWeekHeader;
            rcDateHeader.top += _headerHeight;
            rcDateHeader.bottom = rcDateHeader.top + this.DAYHEADERHEIGHT;

            rcClient.top = rcDateHeader.bottom;

            dc.FillRectangle(SystemBrushes.Window, (Rectangle)rcClient);

            DateTime day = m_dtFirstDay;
            string strDate = day.ToShortDateString();

            // The previous band height is kept so the scroll range is refreshed only when this
            // paint changes it.
            int fdat_height = FULLDAYAPPOINTMENTTHEIGHT;
            FULLDAYAPPOINTMENTTHEIGHT = FULLDAYAPPOINTMENTTHEIGHT_BASE;

            // Pre-calc to know how much rooms does this row contain
            for (int user = 0; user < iUserCount; ++user)
            {
                // Pre-pass: conflict columns are computed for every attendee and day before
                // anything is drawn, so the full-day band height is final when the first column is
                // laid out.
                day = m_dtFirstDay;

                // Full-day rectangles are cleared for each attendee group because DrawDayItems
                // builds them per group.
                foreach (DayViewItem item in m_aItems)
                    item.rcFullRectItem = (CRect)Rectangle.Empty;

                for (int i = 0; i < _visibleDayCount; ++i)
                {
                    string lpszUserName = string.Empty;
                    if (m_aVisibleUsers.Count > 0)
                        lpszUserName = m_aVisibleUsers[user];
                    CalcDayConflicts(dc, day, lpszUserName);

                    day += new TimeSpan(1, 0, 0, 0);
                } // i

            } // user

            // Called for every item once the conflict pass has filled all column information.
            foreach (DayViewItem item in m_aItems)
                item.RealignFullDayAppointement();

            // A taller or shorter full-day band changes the total content height, which the scroll
            // bar must reflect.
            if (fdat_height != FULLDAYAPPOINTMENTTHEIGHT)
                UpdateScroll();

            if (LEFTGUTTERWIDTH > 0)
            {
                // Draw gutter
                CRect rcLeftGutter = rcClient;

                rcLeftGutter.top = this._headerHeight;
                rcLeftGutter.right = LEFTGUTTERWIDTH;
                if (_headerHeight >= 0 && m_aVisibleUsers.Count > 0)
                    rcLeftGutter.top -= this._headerHeight;
                rcLeftGutter.top = rcClient.top;

                DrawGutter(dc, (Rectangle)rcLeftGutter);

                // Everything to the right of the gutter, date header included, shifts by the
                // gutter width.
                rcDateHeader.left += LEFTGUTTERWIDTH;
                rcClient.left += LEFTGUTTERWIDTH;

            } // if (LEFTGUTTERWIDTH > 0)

			// Draw data
            for (int user = 0; user < iUserCount; ++user)
            {
                // Second pass: draws each attendee group's day columns, selection and items, then
                // that group's full-day bars.
                day = m_dtFirstDay;

                // Full-day rectangles are rebuilt per group, since DrawDayItems widens them day by
                // day.
                for (int i = 0; i < m_aItems.Count; i++)
                    m_aItems[i].rcFullRectItem = CRect.Empty;

                // Bounds start inverted (left at the client's right edge, right at 0) so the
                // min/max folds below give the bounding box of this group's full-day cells.
                int iRangeLeft = this.ClientRectangle.Right;
                int iRangeTop = this.ClientRectangle.Top;
                int iRangeRight = 0;
                int iRangeBottom = 0;

                for (int i = 0; i < _visibleDayCount; ++i)
                {
                    string lpszUserName = string.Empty;
                    if (m_aVisibleUsers.Count > 0)
                        lpszUserName = m_aVisibleUsers[user];

                    // Columns are numbered by attendee first, e.g. with 5 days attendee 1 owns
                    // columns 5 to 9.
                    int iColumn = i + user * _visibleDayCount;
                    // Integer division spreads the width evenly, e.g. width 700 and 10 columns
                    // gives column 3 the range 210 to 282; the +2 overlaps the next column
                    // slightly.
                    CRect rc = new CRect(rcClient.left + iColumn * rcClient.Width() / iColumns, rcClient.top,
                                          rcClient.left + (iColumn + 1) * rcClient.Width() / iColumns + 2, rcClient.bottom);

                    DrawLinesAndBackOfColumn(dc, rc, user);

                    DateTime dtDay = DateTime.Now.Date;
                    DateTime dtCol = day.Date;

                    // The current date gets a gradient fill only when more than one day is shown.
                    if (_visibleDayCount > 1 && dtCol == dtDay)
                    {
                        if (ControlTools.IsThemeActive)
                        {
                            Color clr = ControlTools.ShadePixels(SystemColors.Control, Color.Orange, 50);
                            using (LinearGradientBrush brush = new LinearGradientBrush((Rectangle)rc, SystemColors.Control, clr, 90))
                            {
                                dc.FillRectangle(brush, (Rectangle)rc);
                            }
                        }
                        else
                        {
                            using (LinearGradientBrush brush = new LinearGradientBrush((Rectangle)rc, ControlTools.ColorMixBtnFace, SystemColors.ControlLight, 90))
                            {
                                dc.FillRectangle(brush, (Rectangle)rc);
                            }
                        }
                    }

                    // Day divider
                    CRect rcDiv = rc;
                    rcDiv.top -= 1; // To make some space for tick

                    ControlTools.Draw3dRect(dc, (Rectangle)rcDiv, SystemColors.ControlDark, SystemColors.ControlLightLight);
                    dc.DrawLine(SystemPens.ControlDark, rcDiv.left, rcDiv.bottom - 1, rcDiv.right, rcDiv.bottom - 1);

                    if (i + 1 >= _visibleDayCount)
                    {
                        dc.DrawLine(SystemPens.ControlDark, rcDiv.right - 3, rcDiv.top, rcDiv.right - 3, rcDiv.bottom);
                    } // if

                    // First row - dates
                    OnRenderDateHeader(dc, (Rectangle)rc, day);

                    // Row with user or team names 
                    if (_headerHeight >= 0)
                    {
                        // Title cell spanning this attendee's share of the width, e.g. attendee 1
                        // of 2 over 700 px covers 350 to 700.
                        CRect rcRow = new CRect(rcClient.left + user * rcClient.Width() / iUserCount, rcUserTitles.top,
                                                rcClient.left + (user + 1) * rcClient.Width() / iUserCount, rcUserTitles.bottom);

                        // If there is no user list - the week header is drawn for whole rect, so we should not double it
                        if (m_aVisibleUsers.Count > 0)
                            OnRenderTitle(dc, (Rectangle)rcRow, m_aVisibleUsers[user]);
                    }

                    // Backgound line
                    if (_backgroundDayBorderLine && ITEMBORDER > 1)
                    {
                        // Clears a strip ITEMBORDER - 1 wide on the column's left, below the
                        // full-day band, where item availability strips are drawn.
                        CRect rcBgBorder = rcClient;
                        rcBgBorder.top += FULLDAYAPPOINTMENTTHEIGHT;
                        rcBgBorder.left = rcClient.left + iColumn * rcClient.Width() / iColumns;
                        rcBgBorder.right = rcBgBorder.left + ITEMBORDER - 1;
                        dc.FillRectangle(SystemBrushes.Window, (Rectangle)rcBgBorder);
                    }

                    dc.DrawLine(SystemPens.ControlDark, rcClient.left + iColumn * rcClient.Width() / iColumns, rcClient.top,
                        rcClient.left + iColumn * rcClient.Width() / iColumns, rcClient.bottom);
                    if (_backgroundDayBorderLine && ITEMBORDER > 1)
                    {
                        // Right edge of that strip, drawn only when the strip exists.
                        dc.DrawLine(SystemPens.ControlDark, rcClient.left + iColumn * rcClient.Width() / iColumns + ITEMBORDER - 1, rcClient.top + FULLDAYAPPOINTMENTTHEIGHT, rcClient.left + iColumn * rcClient.Width() / iColumns + ITEMBORDER - 1, rcClient.bottom);
                    } // if

                    // Row with full day appointments
                    CRect rcFullDayBack = new CRect(rcClient.left + iColumn * rcClient.Width() / iColumns, rcClient.top + 1, rcClient.left + (iColumn + 1) * rcClient.Width() / iColumns, rcClient.bottom);
                    // Width given to the full-day back rectangle; existing comment notes it
                    // compensates the border.
                    rcFullDayBack.left++; // To compensate ITEMBORDER addition
                    CRect rcFullDay = new CRect(rcFullDayBack);
                    rcFullDayBack.InflateRect(-1, -1);

                    // A full-day cell is drawn white only when the selection spans more than one
                    // date, covers this column's date and matches the attendee; every other cell
                    // is filled dark.
                    if (FULLDAYAPPOINTMENTTHEIGHT >= 0)
                    {
                        rcFullDay.top = rcClient.top;
                        rcFullDay.bottom = rcClient.top + FULLDAYAPPOINTMENTTHEIGHT;

                        DateTime rangeStart = m_dtSelectionStart.Date;
                        DateTime rangeEnd = m_dtSelectionEnd.Date;
                        if ((String.IsNullOrEmpty(m_strSelectionUser) || m_strSelectionUser == lpszUserName) &&
                            (rangeStart != rangeEnd && // Selection inside one day does not select the full day row
                            rangeStart <= dtCol && dtCol <= rangeEnd))
                        {
                            dc.FillRectangle(SystemBrushes.Window, (Rectangle)rcFullDay);
                            dc.DrawLine(SystemPens.ControlDark, rcFullDay.left, rcFullDay.bottom - 1, rcFullDay.right, rcFullDay.bottom - 1);
                        }
                        else
                            dc.FillRectangle(SystemBrushes.ControlDark, (Rectangle)rcFullDay);

                        // Separator between cells; column 0 has none on its left.
                        if (iColumn != 0)
                        {
                            dc.DrawLine(Pens.Black, rcFullDay.left - 1, rcFullDay.top, rcFullDay.left - 1, rcFullDay.bottom);
                        }
                        // Widens the group's bounding box to include this cell.
                        if (iRangeLeft > rcFullDay.left)
                            iRangeLeft = rcFullDay.left;
                        if (iRangeTop > rcFullDay.top)
                            iRangeTop = rcFullDay.top;
                        if (iRangeRight < rcFullDay.right)
                            iRangeRight = rcFullDay.right;
                        if (iRangeBottom < rcFullDay.bottom)
                            iRangeBottom = rcFullDay.bottom;
                    } // if (FULLDAYAPPOINTMENTTHEIGHT >= 0)

                    // Fill day
                    DrawSelection(dc, rcFullDayBack, day, lpszUserName);
                    // Drawn after DrawSelection so items paint over the selection highlight.
                    DrawDayItems(dc, rcFullDayBack, day, lpszUserName);

                    day += new TimeSpan(1, 0, 0, 0);

                } // for i

                // Draw full day appointments on the top of the rows (only after drawing ALL days)

                dc.ResetClip();
                // Clips full-day bars to this group's cells so a bar spanning several days stays
                // inside its own attendee group; an empty box leaves the clip unset.
                CRect rangeClip = new CRect(iRangeLeft, iRangeTop, iRangeRight, iRangeBottom);
				if(rangeClip.Width() > 0 && rangeClip.Height() > 0)
                    dc.SetClip((Rectangle)rangeClip);

                // Full-day bars are drawn only after all days of the group, because DrawDayItems
                // widens item.rcFullRectItem on each day it covers.
                foreach (DayViewItem item in m_aItems)
                {
                    if (item.IsFullDayAppointement && !item.rcFullRectItem.IsEmpty())
                        OnRenderFullDayAppointement(dc, item, (Rectangle)item.rcFullRectItem);
                } // foreach
                dc.ResetClip();

            } // for user
            dc.ResetClip();

            // After the loops, day is one past the last visible day, so stepping back one day
            // gives the end of the week title range.
            day -= new TimeSpan(1, 0, 0, 0);
            strDate = strDate + " au " + day.ToShortDateString();

            // when there are no users headers
            if (_headerHeight >= 0)
            {
                // Without attendee titles the whole top row shows the week range text instead.
                if (!(m_aVisibleUsers.Count > 0))
                    OnRenderTitle(dc, (Rectangle)rcUserTitles, "Semaine du " + strDate);
            }

        } // OnPaint

        /// <summary>
        /// Skips work when the rectangle lies outside the area being repainted.
        /// </summary>
        protected virtual void OnRenderDateHeader(Graphics dc, Rectangle rect, DateTime day)
        {
            if (!dc.ClipBounds.IntersectsWith(rect))
                return;

            CRect rc = (CRect)rect;

            // Two-digit year taken from the end of the four-digit year string.
            string strYear = day.Year.ToString().Substring(2);
            string strMonth = day.Month.ToString().PadLeft(2, '0');
            string strDay = day.Day.ToString().PadLeft(2, '0');
            // Maps ExtractDayOfWeek's numbering to Monday = 0: Monday 2 gives 0, Sunday 1 gives -1
            // and wraps to 6, Saturday 0 gives -2 and wraps to 5.
            int iWord = (ExtractDayOfWeek(day)) - 2;
            if (iWord < 0)
                iWord = iWord + 7;

            // Tall headers get a large bold day number with the full weekday above the month name
            // and year beside it; short headers get one centred line of short weekday, day and
            // month.
            if (rect.Height >= 32)
            {
                rc.left += 2;
                strYear = day.Year.ToString();
                strDay = day.Day.ToString();
                strMonth = mois[(int)day.Month - 1];

                using (Font bf = new Font(this.Font.Name, 20, FontStyle.Bold))
                {
                    TextRenderer.DrawText(dc, strDay, bf, (Rectangle)rc, Color.Black, Color.Transparent, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    // Moves the rest of the text to the right of the measured day number.
                    rc.left += TextRenderer.MeasureText(dc, strDay, bf).Width;
                }

                CRect rcMY = rc;
                rcMY.top = rcMY.bottom - rcMY.Height() / 2;
                TextRenderer.DrawText(dc, strMonth + " " + strYear, this.Font, (Rectangle)rcMY, Color.Black, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

                CRect rcDayOfWeek = rc;
                rcDayOfWeek.bottom = rcDayOfWeek.top + rcDayOfWeek.Height() / 2;
                using (Font tmp = new Font(this.Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(dc, semaineFull[iWord], tmp, (Rectangle)rcDayOfWeek, Color.Black, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.Bottom);
                }
            }
            else
                TextRenderer.DrawText(dc, semaine[iWord] + " " + strDay + "/" + strMonth, this.Font, (Rectangle)rc, Color.Black, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);


        } // OnRenderDateHeader

//..............................................................................

        void DrawGutter(Graphics dc, Rectangle rcLeftGutter)
        {
			// Paints the hour labels and the lines between them in the left gutter, scrolled
			// together with the columns.
			CRect rcClient = (CRect)this.ClientRectangle;
            rcClient.left = rcLeftGutter.Right + 1;

            int hitem = MV_LINES_HEIGHT / HOURSCUT; // Height per stacked item
            int htime = 0;
            // Width of the hour label zone, e.g. 48 * 0.7 truncates to 33.
            int wtime = (int)(((double)LEFTGUTTERWIDTH) * iHalfHourDivider);
            int scrlpos = GetVerticalScrollPos();

            CRect rcTime = (CRect)this.ClientRectangle;
            // The timed area starts below both headers and the full-day band.
            rcTime.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;

            // Draw area occupied by lock button
            CRect rcLock = new CRect(rcTime.left, rcTime.top - 1, rcTime.left + LEFTGUTTERWIDTH, rcTime.top);
            // One-pixel line across the gutter at the top of the timed area.
            using (Brush bg = new SolidBrush(ControlTools.ColorControlBorder))
            {
                dc.FillRectangle(bg, (Rectangle)rcLock);
            }

            // Clips to the timed area so scrolled labels never overwrite the headers.
            dc.SetClip((Rectangle)rcTime);

            // Current time

            double dfDate = (DateTime.Now.Hour) * HOURSCUT;
            // Current time in slot units, e.g. 14:30 with HOURSCUT 2 gives 28 + 1 = 29 slots.
            double dfDateMinutes = (DateTime.Now.Minute) * HOURSCUT / 60.0;
            dfDate += dfDateMinutes;

            // Converts slots to pixels: band height plus gutter top plus slots times line height,
            // minus the scroll position.
            htime = FULLDAYAPPOINTMENTTHEIGHT + rcLeftGutter.Top + (int)(dfDate * MV_LINES_HEIGHT) - scrlpos;

            // A 6 px band ending at the current-time position; a highlight line is drawn along its
            // bottom edge, inset by one pixel.
            CRect rcH = new CRect(rcTime.left, htime - 6, rcTime.left + LEFTGUTTERWIDTH, htime);
            using (LinearGradientBrush hbrhltw = new LinearGradientBrush((Rectangle)rcH, Color.FromArgb(0, 0, 0, 0), ControlTools.ColorMixHighLightDark, 90))
            {
                rcH.right -= 1;
                rcH.top += 1;
                rcH.left += 1;
                dc.DrawLine(SystemPens.Highlight, rcH.left, rcH.bottom, rcH.right - 1, rcH.bottom);
            }

            // Draw time lines
            CRect rcTimeline = rcTime;

            using (Pen timepen = new Pen(ControlTools.ColorControlBorder))
            {
                // One more line than slots, so the 24:00 boundary at the bottom is drawn too.
                for (int i = 0; i < STACKEDITEMSHEIGHT * HOURSCUT + 1; i++)
                {
                    htime = FULLDAYAPPOINTMENTTHEIGHT + rcLeftGutter.Top + i * MV_LINES_HEIGHT - scrlpos;
                    int htime2 = htime + 2;
                    // On hour boundaries the gutter shows a large zero-padded hour with a small
                    // "00" after it; other boundaries get only a short line on the gutter's right
                    // part.
                    if ((i % HOURSCUT) == 0)
                    {
                        // No line above hour 0, which sits right under the full-day band.
                        if (i > 0)
                            dc.DrawLine(timepen, 4, htime, wtime - 4, htime);

                        string str = (i / HOURSCUT).ToString().PadLeft(2, '0');
                        CRect rcTimeHour = new CRect(0, htime2, wtime - 4, htime + MV_LINES_HEIGHT);
                        using (Font fonttime = new Font(FontFamily.GenericSansSerif, 14))
                        {
                            // Taller layout rectangle so the 14-point digits are not cut by
                            // DrawString's bounds; it is shrunk back right after.
                            rcTimeHour.bottom += 20;
                            dc.DrawString(str, fonttime, Brushes.Black, (RectangleF)rcTimeHour, StringFormat.GenericDefault);
                            rcTimeHour.bottom -= 20;
                        }

                        // The "00" text goes between the end of the label zone and a point 4 px
                        // before its edge.
                        rcTimeHour.left = rcTimeHour.right;
                        rcTimeHour.right = wtime - 4;
                        str = "00";
                        using (Font fonttimepb = new Font(FontFamily.GenericSansSerif, 7))
                        {
                            dc.DrawString(str, fonttimepb, Brushes.Black, (RectangleF)rcTimeHour, StringFormat.GenericDefault);
                        }
                    }
                    else
                        dc.DrawLine(timepen, wtime, htime, LEFTGUTTERWIDTH, htime);
                }
            }

            dc.ResetClip();

        } // DrawGutter

//..............................................................................

        void DrawLinesAndBackOfColumn(Graphics dc, CRect rcColumn, int iUser)
        {
            int his = MV_LINES_HEIGHT / 2;
            int htime = 0;

            CRect rcClient = (CRect)this.ClientRectangle;
            // Clips to the timed area below the headers and full-day band.
            rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;

            // One-pixel dark line across the gutter at the top of the timed area.
            CRect rcLeftGutterDraw = new CRect(rcClient.left, rcClient.top - 1, rcClient.left + LEFTGUTTERWIDTH, rcClient.top);
            dc.FillRectangle(SystemBrushes.ControlDark, (Rectangle)rcLeftGutterDraw);

            dc.SetClip((Rectangle)rcClient);

            for (int i = 0; i < STACKEDITEMSHEIGHT * HOURSCUT + 1; i++)
            {
                int scrlpos = GetVerticalScrollPos();

                // Top of slot i, using the same formula as DrawGutter so rows line up with the
                // labels.
                htime = FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + i * MV_LINES_HEIGHT - scrlpos;

                int htime2 = htime + 2;

                //..........................................
                // Draw day background

                Color clrBackgroundFull = Color.FromArgb(255, 255, 213);
                // Default palette for attendee group 0 when MainBackColor keeps its default value.
                Color clrBackgroundRange = Color.FromArgb(255, 244, 188);
                Color clrThick = Color.FromArgb(234, 208, 152);
                Color clrX1W2 = Color.FromArgb(242, 230, 180);

                // Groups 1 and up take a palette entry modulo its length, e.g. group 12 uses entry
                // 1; the other three colours are derived from it with ControlTools.ShadePixels.
                if (iUser > 0)
                {
                    iUser %= MonthViewCtrlColors.Length;
                    clrBackgroundFull = MonthViewCtrlColors[iUser];
                    clrBackgroundRange = ControlTools.ShadePixels(clrBackgroundFull, Color.Black, 95);
                    clrThick = ControlTools.ShadePixels(clrBackgroundFull, Color.Black, 85);
                    clrX1W2 = ControlTools.ShadePixels(clrBackgroundFull, Color.Black, 90);
                }
                else if (_defBackColor != Color.FromArgb(255, 255, 213))
                {
                    clrBackgroundFull = _defBackColor;
                    clrBackgroundRange = ControlTools.ShadePixels(_defBackColor, Color.Black, 95);
                    clrThick = ControlTools.ShadePixels(_defBackColor, Color.Black, 85);
                    clrX1W2 = ControlTools.ShadePixels(_defBackColor, Color.Black, 90);
                }

                CRect rc = new CRect(rcColumn.left, htime, rcColumn.right, htime + MV_LINES_HEIGHT);

                // Color between time only when needed
                CRect rcHalfHour;

                // Slots outside the opening range use the range colour, e.g. at HOURSCUT 2 with 16
                // to 38, slot 15 (7:30) and slot 38 (19:00) do, while slots 16 and 37 use the full
                // colour.
                if (i < m_iRangeOpenStart || i + 1 > m_iRangeCloseEnd)
                {
                    using (SolidBrush brushb = new SolidBrush(clrBackgroundRange))
                    {
                        dc.FillRectangle(brushb, (Rectangle)rc);
                    }
                }
                else
                {
                    using (SolidBrush brushb = new SolidBrush(clrBackgroundFull))
                    {
                        dc.FillRectangle(brushb, (Rectangle)rc);
                    }
                }

                // One-pixel line at the top of each slot, in the thick colour on hour boundaries.
                rcHalfHour = new CRect(rcColumn.left, htime, rcColumn.right, htime + 1);

                if ((i % HOURSCUT) == 0)
                {
                    using (SolidBrush solidBrush = new SolidBrush(clrThick))
                    {
                        dc.FillRectangle(solidBrush, (Rectangle)rcHalfHour);
                    }
                }
                else
                {
                    using (SolidBrush brushw1 = new SolidBrush(clrX1W2))
                    {
                        dc.FillRectangle(brushw1, (Rectangle)rcHalfHour);
                    }
                } // if ((i % HOURSCUT) == 0)
            }

            dc.ResetClip();

        } // DrawLinesAndBackOfColumn

//..............................................................................

        void DrawSelection(Graphics dc, CRect r, DateTime dtWhatDay, string lpszUser)
        {
            // Paints the current time-range selection inside one day column, clipped to the timed
            // area.
            CRect rcClient = (CRect)this.ClientRectangle;
            rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;
            dc.SetClip((Rectangle)rcClient);
            int scrlpos = GetVerticalScrollPos();

            // Cuts a multi-day selection to this day: the first day runs to 23:59:59, the last day
            // starts at midnight, days between cover the whole day; e.g. Monday 22:00 to Wednesday
            // 02:00 gives Monday 22:00-23:59:59, Tuesday all day, Wednesday 00:00-02:00.
            DateTime dateStart = dtWhatDay.Date;
            DateTime rangeStart = m_dtSelectionStart.Date;
            DateTime rangeEnd = m_dtSelectionEnd.Date;
            DateTime itemStart = m_dtSelectionStart;
            DateTime itemEnd = m_dtSelectionEnd;

            if (dateStart > rangeStart && dateStart == rangeEnd)
            {
                rangeStart = dateStart;
                itemStart = dateStart.Date;
            }
            else if (dateStart == rangeStart && dateStart < rangeEnd)
            {
                rangeStart = dateStart;
                itemEnd = dateStart;
                itemEnd = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 23, 59, 59);
            }
            else if (dateStart > rangeStart && dateStart < rangeEnd)
            {
                rangeStart = dateStart;
                itemStart = dateStart;
                itemStart = dateStart.Date;
                itemEnd = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 23, 59, 59);
            }

            // Only after clamping does rangeStart equal this day, so days outside the selection
            // and other attendees' columns are skipped.
            if (rangeStart == dateStart &&
                (string.IsNullOrEmpty(m_strSelectionUser) || m_strSelectionUser == lpszUser))  // Do it only when user matches and day is inside the selection
            {
                CRect rcItem = new CRect(r);
                rcItem.right += 1;

                // With the background border line on, the highlight starts just right of the
                // availability strip.
                if (_backgroundDayBorderLine)
                    rcItem.left += ITEMBORDER - 2;
                else
                    rcItem.left -= 1;

                int hrs = itemStart.Hour * HOURSCUT;
                int hre = itemEnd.Hour * HOURSCUT;

                int top = FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + hrs * MV_LINES_HEIGHT - scrlpos;
                int hiii = (hre - hrs) * MV_LINES_HEIGHT;

                rcItem.top = top;
                rcItem.bottom = rcItem.top + hiii;

                // Fractional hours of the clamped start and end, e.g. 9:30 gives 9.5.
                double dfTopH = itemStart.Hour + (itemStart.Minute / 60.0);
                double dfBotH = itemEnd.Hour + (itemEnd.Minute / 60.0);

                // y = header heights + band height + LineHeight * HOURSCUT * hours - scroll, e.g.
                // 24 px lines and HOURSCUT 2 put 9.5 h at 456 px below the band.
                int htemp = (int)(FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + MV_LINES_HEIGHT * HOURSCUT * dfTopH - scrlpos);
                int wxx2 = (int)(FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + MV_LINES_HEIGHT * HOURSCUT * dfBotH - scrlpos);

                rcItem.top = htemp + 1;
                rcItem.bottom = wxx2;
                // Fills whole slot-height blocks one pixel short so the grid lines stay visible;
                // 9:00-10:30 with 24 px lines gives three blocks, and a trailing piece shorter
                // than a slot is not filled.
                for (int iter = rcItem.top; iter + MV_LINES_HEIGHT - 1 <= rcItem.bottom; iter += MV_LINES_HEIGHT)
                {
                    CRect rcItemAligned = rcItem;
                    rcItemAligned.top = iter;
                    rcItemAligned.bottom = iter + MV_LINES_HEIGHT - 1;
                    dc.FillRectangle(SystemBrushes.Highlight, (Rectangle)rcItemAligned);
                }
            } // if(...
            dc.ResetClip();
        } // DrawSelection

//..............................................................................

        private IEnumerable<DayViewItem> GetSortedItems()
        {
            // Sorts a copy so the order of Items is left alone.
            List<DayViewItem> items = new List<DayViewItem>(m_aItems);

            // Full-day items come first, then by start time; List.Sort is not stable, so items
            // with equal keys may come in any order.
            items.Sort(delegate(DayViewItem x, DayViewItem y)
                        {
                            if (x.IsFullDayAppointement && !y.IsFullDayAppointement)
                                return -1;
                            else if (!x.IsFullDayAppointement && y.IsFullDayAppointement)
                                return 1;
                            else
                                return DateTime.Compare(x.Start, y.Start);
                        });

            return items;
        }

        /// <summary>
        /// Draws every item of one attendee on one day into the column rectangle r and records the
        /// drawn rectangles on each item.
        /// </summary>
        private void DrawDayItems(Graphics dc, CRect r, DateTime dtWhatDay, string lpszUser)
        {
            CRect rcClient = (CRect)this.ClientRectangle;
            rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;
            dc.SetClip((Rectangle)rcClient);
            int scrlpos = GetVerticalScrollPos();
            DateTime dateStart = dtWhatDay.Date;

            // Walks the sorted snapshot, so full-day items are handled before timed ones.
            foreach (DayViewItem item in _sortedItemList)
            {
                DateTime rangeStart = item.Start.Date;
                DateTime rangeEnd = item.End.Date;
                DateTime itemStart = item.Start;
                DateTime itemEnd = item.End;
                // Same clamping as DrawSelection; a day outside the item's dates matches none of
                // the cases and leaves rangeStart unequal to the day.
                if (dateStart > rangeStart && dateStart == rangeEnd)
                {
                    rangeStart = dateStart;
                    itemStart = dateStart.Date;
                }
                else if (dateStart == rangeStart && dateStart < rangeEnd)
                {
                    rangeStart = dateStart;
                    itemEnd = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 23, 59, 59);
                }
                else if (dateStart > rangeStart && dateStart < rangeEnd)
                {
                    rangeStart = dateStart;
                    itemStart = dateStart.Date;
                    itemEnd = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 23, 59, 59);
                }
                // Only items attended by this column's attendee and covering this day are drawn.
                if ((item.IsAttendee(lpszUser)) &&
                    (rangeStart == dateStart))
                {
                    // Marks the item for hit testing and InvalidateItem until the next paint
                    // clears it.
                    item.IsVisible = true;

                    Color itemBoundsColor = SystemColors.ControlDarkDark;
                    if (item.nUniqueID == m_uSelectedID)
                        itemBoundsColor = SystemColors.Highlight;

                    // The item box is 2 px wider on the left and 4 px narrower on the right than
                    // the column rectangle.
                    CRect rcItem = r;
                    rcItem.left -= 2;
                    rcItem.right -= 4;

                    int hrs = itemStart.Hour * HOURSCUT;
                    int hre = itemEnd.Hour * HOURSCUT;

                    int top = FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + hrs * MV_LINES_HEIGHT - scrlpos;
                    int hiii = (hre - hrs) * MV_LINES_HEIGHT;

                    rcItem.top = top;
                    rcItem.bottom = rcItem.top + hiii;

                    // Exact start and end positions; they are kept as realTop and realBottom so
                    // OnRenderItem's availability strip shows the true span.
                    double dfTopH = itemStart.Hour + (itemStart.Minute / 60.0);
                    double dfBotH = itemEnd.Hour + (itemEnd.Minute / 60.0);

                    int htemp = (int)(FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + MV_LINES_HEIGHT * HOURSCUT * dfTopH - scrlpos);
                    int wxx2 = (int)(FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + MV_LINES_HEIGHT * HOURSCUT * dfBotH - scrlpos);

                    int realTop = htemp;
                    int realBottom = wxx2;

                    // The box itself uses grid-aligned times, e.g. 10:10-10:50 at HOURSCUT 2 draws
                    // as 10:00-11:00.
                    DateTime itemStartR = AlignDateToGrid(itemStart, true);
                    DateTime itemEndR = AlignDateToGrid(itemEnd, false);
                    // A span that is empty after alignment is widened by 30 minutes, e.g.
                    // 10:00-10:00 draws as 10:00-10:30.
                    if (itemStartR.Hour == itemEndR.Hour && itemStartR.Minute == itemEndR.Minute)
                        itemEndR += new TimeSpan(0, 0, 30, 0);

                    dfTopH = itemStartR.Hour + (itemStartR.Minute / 60.0);
                    dfBotH = itemEndR.Hour + (itemEndR.Minute / 60.0);

                    htemp = (int)(FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + MV_LINES_HEIGHT * HOURSCUT * dfTopH - scrlpos);
                    wxx2 = (int)(FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT + MV_LINES_HEIGHT * HOURSCUT * dfBotH - scrlpos);

                    rcItem.top = htemp;
                    rcItem.bottom = wxx2;

                    CRect rcFinal;

                    // Full-day bars go in the full-day band, one 26 px row per conflict column and
                    // 20 px tall, e.g. column 1 starts 30 px below the headers.
                    if (item.IsFullDayAppointement)
                    {
                        dc.ResetClip();

                        int x;
                        x = 0;
                        Conflict info = item.GetColumnInfo(dateStart, lpszUser);
                        if (info != null)
                            x = info.Column;

                        int hgt = 26;

                        rcItem.top = this._headerHeight + this.DAYHEADERHEIGHT + 4 + x * hgt; // Shifted by dayheader size
                        rcItem.bottom = rcItem.top + FULLDAYAPPOINTMENTTHEIGHT_BASE - 8;

                        // The bar is indented 4 px only on the item's first day.
                        if (dateStart == item.Start.Date)
                            rcItem.left += 4;
                    }
                    else
                    {
                        // Overlapping timed items share the column width, e.g. width 120 and 3
                        // columns give column 1 the range left+40 to left+80, with 4 px removed as
                        // a gap because it is not the last column.
                        Conflict info = item.GetColumnInfo(dateStart, lpszUser);
                        if ((info != null) && (info.ColumnCount > 1))
                        {
                            int nnn = info.ColumnCount;
                            int xxx = info.Column;

                            int newwidth = rcItem.Width() / info.ColumnCount;
                            rcItem.left += info.Column * newwidth;
                            rcItem.right = rcItem.left + newwidth;

                            if (xxx + 1 < nnn)
                                rcItem.right -= 4;
                        }
                    }

                    // Inactive items are shifted down one pixel and made slightly taller and
                    // wider.
                    if (!item.IsActive)
                    {
                        rcItem.top++;
                        rcItem.bottom += 2;
                        rcItem.right += 5;
                    }

                    // Multi-day full-day bars reach 4 px left on days after the first and 8 px
                    // right on days before the last, so cells on consecutive days join.
                    if (item.IsFullDayAppointement)
                    {
                        rangeStart = item.Start.Date;
                        rangeEnd = item.End.Date;

                        if (rangeStart < dateStart && !(item.rcFullRectItem.left < 0))
                            rcItem.left -= 4;

                        if (dateStart < rangeEnd)
                            rcItem.right += 8;

                        // The first day drawn sets the rectangle and later days only move its
                        // right edge, so it ends up spanning the item's visible days in this
                        // attendee group.
                        if (item.rcFullRectItem.left == -1) // no rect yet
                            item.rcFullRectItem = rcItem;
                        else
                            item.rcFullRectItem.right = rcItem.right;

                    } // if (item.IsFullDayAppointement)

                    if (!_backgroundDayBorderLine)
                        rcItem.left += 1;

                    rcFinal = rcItem;

                    // One rectangle per day drawn; mouse hit testing and InvalidateItem read this
                    // list.
                    item.rcItems.Add(rcItem);

                    // A full-day item is also shaded inside the timed area: rctf1 covers the
                    // column body and rctf2 the availability strip, both from the aligned start to
                    // the aligned end position.
                    if (item.IsFullDayAppointement)
                    {
                        CRect rctf1 = r;
                        rctf1.left = rctf1.left - 1;

                        if (_backgroundDayBorderLine)
                            rctf1.left = rctf1.left + (ITEMBORDER - 1);
                        rctf1.bottom = rctf1.bottom + 2;
                        rctf1.right = rctf1.right + 1;

                        CRect rctf2 = r;
                        rctf2.left = rctf2.left - 1;
                        rctf2.bottom = rctf2.bottom + 2;
                        rctf2.right = rctf2.left + (ITEMBORDER - 1);

                        rctf1.top = htemp;
                        rctf1.bottom = wxx2;
                        rctf2.top = htemp;
                        rctf2.bottom = wxx2;

                        OnRenderFullDayAppointementContents(dc, item, (Rectangle)rctf1, (Rectangle)rctf2);
                    } // if (item.IsFullDayAppointement)
                    else if (!item.IsActive)
                        OnRenderInactiveItem(dc, item, (Rectangle)rcItem);
                    else
                        OnRenderItem(dc, item, (Rectangle)rcItem, realTop, realBottom);

                    // Rendering methods may leave a clip set, so it is cleared after each item.
                    dc.ResetClip();

                } // if ((item.IsAttendee(lpszUser)) &&
            } // foreach (DayViewItem item in _sortedItemList)
        } // DrawDayItems

        //..............................................................................

        protected virtual void OnRenderFullDayAppointement(Graphics dc, DayViewItem item, Rectangle itemRect)
        {
            // Paints one full-day bar in the band across the rectangle built by DrawDayItems.
            if (!dc.ClipBounds.IntersectsWith(itemRect))
                return;

            CRect rc = (CRect)itemRect;
            Color fontclr = item.Color;

            // Selected bars keep the item colour; hovered and other bars are blended toward the
            // window colour with ControlTools.ShadePixels, using 75 and 60 respectively.
            if (item.nUniqueID == m_uSelectedID)
                fontclr = item.Color;
            else if (item.nUniqueID == m_uHoverID) // Hovering
                fontclr = ControlTools.ShadePixels(fontclr, SystemColors.Window, 75);
            else if (item.nUniqueID != m_uSelectedID)
                fontclr = ControlTools.ShadePixels(fontclr, SystemColors.Window, 60);

            Color fontclrlight = ControlTools.ShadePixels(fontclr, SystemColors.Window, 20);
            
            // The rounded outline is drawn 1 px smaller so it fits inside the rectangle; the right
            // edge is restored after drawing.
            if( _roundItems )
            {
                rc.bottom -= 1;
                rc.right -= 1;

                using( GraphicsPath path = ControlTools.CreateRoundRectangle( (Rectangle)rc, 3 ) )
                {
                    if (item.nUniqueID == m_uSelectedID)
                    {
                        using (SolidBrush solidBrush = new SolidBrush(fontclrlight))
                        {
                            dc.FillPath(solidBrush, path);
                        }
                    }
                    else
                    {
                        using (LinearGradientBrush brushw = new LinearGradientBrush((Rectangle)rc, fontclrlight, fontclr, 90))
                        {
                            dc.FillPath(brushw, path);
                        }
                    }

                    dc.DrawPath(Pens.Black, path);
                }
                rc.right += 1;
            }
			else
			{
                if (item.nUniqueID == m_uSelectedID)
                {
                    using (SolidBrush solidBrush = new SolidBrush(fontclrlight))
                    {
                        dc.FillRectangle(solidBrush, (Rectangle)rc);
                    }
                }
                else
                {
                    using (LinearGradientBrush brushw = new LinearGradientBrush((Rectangle)rc, fontclrlight, fontclr, 90))
                    {
                        dc.FillRectangle(brushw, (Rectangle)rc);
                    }
                }
                ControlTools.Draw3dRect(dc, (Rectangle)rc, Color.Black, Color.Black);
			}

			{
                // Only the first image is drawn, and the text then starts 16 + 2 px further right.
                if (item.Images.Count > 0)
                {
                    // A shadowed bitmap is used when SharedImageList provides one; otherwise the
                    // plain image list entry is drawn.
                    Bitmap imageBmp = SharedImageList.GetShadowedImage(item.Images[0]);
                    if (imageBmp != null)
                        dc.DrawImage(imageBmp, new Point(rc.left + 2, rc.top + 2));
                    else
                        SharedImageList.ImageList.Draw(dc, new Point(rc.left + 2, rc.top + 2), item.Images[0]);
                    rc.left += 16 + 2;
                }

                // For items spanning several dates, titles mode shows the start time on the left
                // and end time on the right and narrows the text area between them.
                if (_showItemTitles)
                {
                    if (item.Start.Date != item.End.Date)
                    {
                        TextRenderer.DrawText(dc, item.Start.ToShortTimeString(), this.Font, (Rectangle)rc, Color.Black, Color.Transparent, TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.SingleLine);
                        TextRenderer.DrawText(dc, item.End.ToShortTimeString(), this.Font, (Rectangle)rc, Color.Black, Color.Transparent, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.SingleLine);
                        rc.left += TextRenderer.MeasureText(item.Start.ToShortTimeString(), this.Font).Width + 4;
                        rc.right -= TextRenderer.MeasureText(item.End.ToShortTimeString(), this.Font).Width + 4;
                    } // if( item.Start.Date != item.End.Date )
                }
            }

            TextRenderer.DrawText(dc, item.Text, this.Font, (Rectangle)rc, Color.Black, Color.Transparent, TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.HorizontalCenter);

            // The selection outline goes around the whole multi-day rectangle, not only the part
            // passed in.
            if (item.nUniqueID == m_uSelectedID)
                ControlTools.Draw3dRect(dc, (Rectangle)item.rcFullRectItem, SystemColors.Highlight, SystemColors.Highlight);

        } // OnRenderFullDayAppointement

//..............................................................................

        protected virtual void OnRenderFullDayAppointementContents(Graphics dc, DayViewItem item, Rectangle itemRectangle, Rectangle availabilityRectangle)
        {
            // Shades the timed area of a column for a full-day item: the availability strip and a
            // translucent fill over the body.
            if (!dc.ClipBounds.IntersectsWith(itemRectangle))
                return;

            CRect rc = (CRect)itemRectangle;
            CRect rcBorder = (CRect)availabilityRectangle;

			CRect rcClient = (CRect)this.ClientRectangle;
			// Clipped to the timed area so nothing spills into the full-day band.
			rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;
			dc.SetClip( (Rectangle)rcClient );

            // The strip fades horizontally from a lighter shade of the availability colour to the
            // colour itself.
            Color bgColor = item.AvailabilityColor;

            Color clrX1W2 = ControlTools.ShadePixels(bgColor, Color.White, 33);

            Color bgColorUnderline = item.Color;
            // Selected, hovered and other items are blended toward the window colour by 60, 50 and
            // 40.
            if (item.nUniqueID == m_uSelectedID)
                bgColorUnderline = ControlTools.ShadePixels(bgColorUnderline, SystemColors.Window, 60);
            else if (item.nUniqueID == m_uHoverID)
                bgColorUnderline = ControlTools.ShadePixels(bgColorUnderline, SystemColors.Window, 50);
            else
                bgColorUnderline = ControlTools.ShadePixels(bgColorUnderline, SystemColors.Window, 40);

            bgColorUnderline = Color.FromArgb(90, bgColorUnderline);

            //............................................................................. Render individual thing
            // Availability

            if (_backgroundDayBorderLine && rcBorder.Width() > 1 && rcBorder.Height() > 0)
            {
                using (LinearGradientBrush solidBrush = new LinearGradientBrush((Rectangle)rcBorder, clrX1W2, bgColor, 0f))
                {
                    dc.FillRectangle(solidBrush, (Rectangle)rcBorder);
                }
            }

            if (rc.Width() > 0 && rc.Height() > 0)
            {
                // The body fades from alpha 140 to alpha 90 of the blended colour, or is filled
                // solid at alpha 140 when selected.
                clrX1W2 = Color.FromArgb(90, bgColorUnderline);
                bgColorUnderline = Color.FromArgb(140, bgColorUnderline);
                if (item.nUniqueID == m_uSelectedID)
                {
                    using (SolidBrush brushw = new SolidBrush(bgColorUnderline))
                    {
                        dc.FillRectangle(brushw, (Rectangle)rc);
                    }
                }
                else
                    using (LinearGradientBrush brushw = new LinearGradientBrush((Rectangle)rc, bgColorUnderline, clrX1W2, 0f))
                    {
                        dc.FillRectangle(brushw, (Rectangle)rc);
                    }
            }

            dc.ResetClip();

        } // OnRenderFullDayAppointementContents

//..............................................................................

        protected virtual void OnRenderInactiveItem(Graphics dc, DayViewItem item, Rectangle itemRectangle)
        {
            // Draws an inactive item as a translucent dim block with no text or border.
            if (!dc.ClipBounds.IntersectsWith(itemRectangle))
                return;

            CRect rc = (CRect)itemRectangle;

			CRect rcClient = (CRect)this.ClientRectangle;
			rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;
			dc.SetClip( (Rectangle)rcClient );

            Color bgColor = Color.FromArgb(255, 255, 240);
            Color bgColorDim = ControlTools.ShadePixels(bgColor, Color.Black, 66);

            // Leaves the availability strip area uncovered when the border line is shown.
            if (ITEMBORDER > 0 && _backgroundDayBorderLine)
                rc.left += ITEMBORDER;

            bgColorDim = Color.FromArgb(70, bgColorDim);
            using (SolidBrush solidBrush = new SolidBrush(bgColorDim))
            {
                dc.FillRectangle(solidBrush, (Rectangle)rc);
            }

			dc.ResetClip();

        } // OnRenderInactiveItem

//..............................................................................

        protected virtual void OnRenderItem(Graphics dc, DayViewItem item, Rectangle itemRectangle, int iRealStart, int iRealEnd)
        {
			// Draws a timed item: shadow, fill, availability strip, optional time title bar,
			// images, text and border, in rounded or square style.
			if( !dc.ClipBounds.IntersectsWith( itemRectangle ) )
				return;

			CRect rc = (CRect)itemRectangle;

			CRect rcClient = (CRect)this.ClientRectangle;
			rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;

			Color itemBoundsColor = SystemColors.ControlDarkDark;
			if (item.nUniqueID == m_uSelectedID)
				itemBoundsColor = SystemColors.Highlight;

			bool useRoundingRectangle = _roundItems;
			if( _roundItems )
			{
				using( GraphicsPath path = ControlTools.CreateRoundRectangle( (Rectangle)rc, 4 ) )
				{
					// ................ Calculate colors
					Color bgColor = item.Color;
					// Border colour: the bounds colour (highlight when selected) blended with the
					// item colour, then toward black.
					Color bdColor = ControlTools.ShadePixels( itemBoundsColor, bgColor, 45 );
					bdColor = ControlTools.ShadePixels( bdColor, Color.Black, 75 );
					if (item.nUniqueID == m_uHoverID)
						bgColor = ControlTools.ShadePixels(bgColor, SystemColors.Window, 20);

					// Gradient start colour at alpha 90 so the grid shows through the top of the
					// box.
					bgColor = Color.FromArgb(90, bgColor);

					// ................ Calculate colors END

					if( ItemsShadowWidth > 0 )
					{
						// Shadow
						CRect rcShadow = rc;
                        // The shadow is the item shape offset by the shadow width, with the item
                        // area excluded so only the offset edge shows.
                        rcShadow.OffsetRect(ItemsShadowWidth, ItemsShadowWidth);
						using( GraphicsPath pathShadow = ControlTools.CreateRoundRectangle( (Rectangle)rcShadow, 4 ) )
						{
							dc.ExcludeClip( (Rectangle)rc );

                            using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(48, 48, 48, 48)))
                            {
                                dc.FillPath(solidBrush, pathShadow);
                            }
						}
					} // if( ItemsShadowWidth > 0 )
			
					// Fill, hatch and text are clipped to the rounded shape and to the timed area.
					dc.SetClip( path );
					dc.IntersectClip( (Rectangle)rcClient );

					using( LinearGradientBrush brush = new LinearGradientBrush( (Rectangle)rc, bgColor, item.Color, 45 ) ) 
					{
						// Selected items get a solid fill in the item colour instead of the
						// gradient.
						if( m_uSelectedID == item.nUniqueID )
						{
						    using (SolidBrush solidBrush = new SolidBrush(item.Color))
						    {
						        dc.FillPath(solidBrush, path);
						    }
						}
						else
						{
							if( rc.Height() > 0 && rc.Width() > 0 ) 
							{		
								dc.FillPath( brush, path );

								// Private items get a diagonal hatch over the gradient.
								if( item.IsPrivate )
								{
                                    using (HatchBrush hatch = new HatchBrush(HatchStyle.WideDownwardDiagonal, bgColor, item.Color))
                                    {
                                        dc.FillRectangle(hatch, (Rectangle)rc);
                                    }
								}
							}
						}
					}

					using( Pen pen = new Pen( bdColor ) )
					{
						CRect rcText = rc;
						rcText.InflateRect( -4, -4 );

                        // The strip is shown when ShowAvailabilityAlways is set or the item's
                        // availability colour differs from AgendaColors.Availability[2].Color.
                        if (ShowAvailabilityAlways || item.AvailabilityColor != AgendaColors.Availability[2].Color)
                        {
                            // The strip is first cleared over the whole box height, then filled
                            // only between the exact start and end positions, so an aligned
                            // 10:00-11:00 box for 10:10-10:50 shows a strip covering just
                            // 10:10-10:50.
                            CRect rcBg = rc;
                            rcBg.right = rcBg.left + ITEMBORDER - 1;
                            dc.FillRectangle(SystemBrushes.Window, (Rectangle)rcBg);

                            rcBg.top = iRealStart;
                            rcBg.bottom = iRealEnd;

							if( rcBg.Width() > 0 && rcBg.Height() > 0 ) 
							{
								Color bio = ControlTools.ShadePixels( item.AvailabilityColor, SystemColors.Window, 33 );
								using( LinearGradientBrush br = new LinearGradientBrush( (Rectangle)rcBg, bio, item.AvailabilityColor, 0f ) )
								{
									dc.FillRectangle( br, (Rectangle)rcBg );
								}
								
								// Hatching is added for AgendaColors.Availability[1].Color and for
								// private items.
								if( item.AvailabilityColor == AgendaColors.Availability[1].Color ||  item.IsPrivate )
								{
                                    using (HatchBrush ch = new HatchBrush(HatchStyle.WideDownwardDiagonal, bio, item.AvailabilityColor))
                                    {
                                        dc.FillRectangle(ch, (Rectangle)rcBg);
                                    }
								}

                                dc.DrawLine(pen, rcBg.right, rc.top, rcBg.right, rc.bottom);
							}
                            rcText.left += ITEMBORDER;
                        } // if availability is shown

                        // Titles mode draws an 18 px bar at the top showing start and end times
                        // and moves the text below it.
                        if (_showItemTitles)
						{
							CRect rcTitle = rc;
							rcTitle.bottom = rcTitle.top + 18;
						
							using( SolidBrush headBrush = new   SolidBrush( bdColor ) ) 
							{
								dc.FillRectangle( headBrush, (Rectangle)rcTitle );
							}


                            string strOut = item.Start.ToShortTimeString() + " - " + item.End.ToShortTimeString();

                            TextRenderer.DrawText(dc, strOut, this.Font, (Rectangle)rcTitle, SystemColors.Window, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                            rcText.top += 18;

						}
						// Images are stacked 18 px apart at the text's left edge, clipped to the
						// text area; the item clip is restored afterwards and the text moves 18 px
						// right.
						if( item.Images.Count > 0 )
						{
							dc.SetClip( (Rectangle)rcText );
							if(!item.IsFullDayAppointement)
							{
								dc.IntersectClip( (Rectangle)rcClient );
							} // if(!item.IsFullDayAppointement)

                            for (int ia = 0; ia < item.Images.Count; ia++)
                            {
                                Bitmap bmp = SharedImageList.GetShadowedImage(item.Images[ia]);
                                if (bmp != null)
                                    dc.DrawImage(bmp, new Point(rcText.left, rcText.top + (ia * 18)));
                                else
                                    SharedImageList.ImageList.Draw(dc, new Point(rcText.left, rcText.top + (ia * 18)), item.Images[ia]);
                            }
							dc.SetClip( path );
							dc.IntersectClip( (Rectangle)rcClient );

							rcText.left += 16 + 2;
						}

                        // A null title is drawn as empty text.
                        string s = item.Text;
                        if (s == null)
                            s = string.Empty;

                        // The time prefix is added only when titles are off, since the title bar
                        // already shows the times.
                        if (ShowItemHours && !_showItemTitles)
                            s = item.Start.ToShortTimeString() + "-" + item.End.ToShortTimeString() + " " + s;

                        TextRenderer.DrawText(dc, s, this.Font, (Rectangle)rcText, Color.Black, Color.Transparent, TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping);

						// The clip is widened back to the timed area so the outline is not cut by
						// the rounded-shape clip.
						dc.SetClip( (Rectangle)rcClient );
					
						//........................................................................., Own border
						if( m_uSelectedID == item.nUniqueID )
						{
							using( Pen pbo = new Pen( SystemColors.Highlight ) )
							{
								dc.DrawPath( pbo, path );
							}
						}
						else
							dc.DrawPath( pen, path );

						dc.ResetClip();
                    }
				} // using( GraphicsPath path = ControlTools.CreateRoundRectangle( (Rectangle)rc, 4 ) )		
			}
			else
			{
				// Square style: same colour rules and layout as the rounded branch, with
				// rectangles in place of paths.
				if(ItemsShadowWidth > 0)
				{
					ControlTools.DrawShadows( dc, (Rectangle)rc, (int)ItemsShadowWidth );
				} // if( ItemsShadowWidth > 0 )
			
				// ................ Calculate colors
				Color bgColor = item.Color;
				Color bdColor = ControlTools.ShadePixels( itemBoundsColor, bgColor, 45 );
				bdColor = ControlTools.ShadePixels( bdColor, Color.Black, 75 );

				if(item.nUniqueID == m_uHoverID)
					bgColor = ControlTools.ShadePixels(bgColor, SystemColors.Window, 20);

				bgColor = Color.FromArgb(90, bgColor);

				// Only the timed area clips the square item.
				dc.SetClip( (Rectangle)rcClient );

				{
					if( m_uSelectedID == item.nUniqueID )
					{
						using(SolidBrush solidBrush = new SolidBrush( item.Color ) )
						{
							dc.FillRectangle( solidBrush, (Rectangle)rc );
						}
					}
					else
					{
						if( rc.Height() > 0 && rc.Width() > 0 ) 
						{		
							using( LinearGradientBrush br = new LinearGradientBrush( (Rectangle)rc, bgColor, item.Color, 45 ) ) 
							{
								dc.FillRectangle( br, (Rectangle)rc );	
							}

							if( item.IsPrivate )
							{
                                using (HatchBrush ch = new HatchBrush(HatchStyle.WideDownwardDiagonal, bgColor, item.Color))
                                {
                                    dc.FillRectangle(ch, (Rectangle)rc);
                                }
							}
						}
					}            
				}

				using( Pen pen = new Pen( bdColor ) )
				{
					CRect rcText = rc;
					rcText.InflateRect( -4, -4 );
					
                    // Same availability strip rule and exact-time span as the rounded branch.
                    if (_showAvailabilityAlways || item.AvailabilityColor != AgendaColors.Availability[2].Color)
					{
						CRect rcBg = rc;
						rcBg.right = rcBg.left + ITEMBORDER - 1;
						dc.FillRectangle( SystemBrushes.Window, (Rectangle)rcBg );
						
						rcBg.top = iRealStart;
						rcBg.bottom = iRealEnd;						
						
						if( rcBg.Width() > 0 && rcBg.Height() > 0 ) 
						{
							Color bio = ControlTools.ShadePixels( item.AvailabilityColor, SystemColors.Window, 33 );
							
							using( LinearGradientBrush br = new LinearGradientBrush( (Rectangle)rcBg, bio, item.AvailabilityColor, 0f ) )
							{
								dc.FillRectangle( br, (Rectangle)rcBg );
							}
							
							if( item.AvailabilityColor == AgendaColors.Availability[1].Color ||  item.IsPrivate )
							{
                                using (HatchBrush ch = new HatchBrush(HatchStyle.WideDownwardDiagonal, bio, item.AvailabilityColor))
                                {
                                    dc.FillRectangle(ch, (Rectangle)rcBg);
                                }
							}						

							dc.DrawLine( pen, rcBg.right, rc.top, rcBg.right, rc.bottom );
						}
						rcText.left += ITEMBORDER;
					} // if availability is shown



					if( _showItemTitles )
					{
						CRect rcTitle = rc;
						rcTitle.bottom = rcTitle.top + 18;
						
						using( SolidBrush headBrush = new SolidBrush( bdColor ) )
						{
							dc.FillRectangle(headBrush, (Rectangle)rcTitle );
						}

                        string strOut = item.Start.ToShortTimeString() + " - " + item.End.ToShortTimeString();
                        
                        TextRenderer.DrawText(dc, strOut, this.Font, (Rectangle)rcTitle, SystemColors.Window, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
						rcText.top += 18;
					}

					if( item.Images.Count > 0 )
					{
						dc.SetClip( (Rectangle)rcText );
						
						if( !item.IsFullDayAppointement )
						{
							dc.IntersectClip( (Rectangle)rcClient );
						} // if(!item.IsFullDayAppointement)
						
                        for (int ia = 0; ia < item.Images.Count; ia++)
                        {
                            Bitmap bmp = SharedImageList.GetShadowedImage(item.Images[ia]);

                            if (bmp != null)
                                dc.DrawImage(bmp, new Point(rcText.left, rcText.top + (ia * 18)));
                            else
                                SharedImageList.ImageList.Draw(dc, new Point(rcText.left, rcText.top + (ia * 18)), item.Images[ia]);
                        }

						rcText.left += 16 + 2;
					}
                
                    string s = item.Text;
                    if (s == null)
                        s = string.Empty;

                    if (ShowItemHours && !_showItemTitles)
                        s = item.Start.ToShortTimeString() + "-" + item.End.ToShortTimeString() + " " + s;

                    TextRenderer.DrawText(dc, s, this.Font, (Rectangle)rcText, Color.Black, Color.Transparent, TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping);

					dc.SetClip( (Rectangle)rcClient );
				
					if( m_uSelectedID == item.nUniqueID )
					{
						using( Pen highlightpen = new Pen( SystemColors.Highlight ) )
						{
							dc.DrawRectangle( highlightpen, (Rectangle)rc );
						}
					}
					else
						dc.DrawRectangle( pen, (Rectangle)rc );

					dc.ResetClip();
				} // using( Pen pen = new Pen( bdColor ) )
			} // else if( _roundItems )

        } // OnRenderItem

        //..............................................................................

        // Control-specific

        protected virtual void OnRenderTitle(Graphics dc, Rectangle titleRectangle, string text)
        {
			// Fills and frames one title cell and centres the text in it.
			if( !dc.ClipBounds.IntersectsWith( titleRectangle ) )
				return;

			CRect rc = (CRect)titleRectangle;
			// Zero-sized cells are skipped.
			if(rc.Width() <= 0 || rc.Height() <= 0)
				return;

			CRect rcf = rc;
			rcf.InflateRect( -2, -2 );
			rcf.bottom += 1;

			// With a gutter the cell gets a horizontal gradient; without one a flat fill inset by
			// 2 px.
			if(LEFTGUTTERWIDTH > 0)
			{
				using( LinearGradientBrush brush = new LinearGradientBrush( (Rectangle)rc, ControlTools.ColorMixBtnFace, SystemColors.Control, LinearGradientMode.Horizontal ) )      
				{
					dc.FillRectangle( brush, (Rectangle)rc );
				}
			}
			else
				dc.FillRectangle( SystemBrushes.Control, (Rectangle)rcf );

            TextRenderer.DrawText(dc, text, this.Font, (Rectangle)rc, Color.Black, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.WordEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            ControlTools.Draw3dRect(dc, (Rectangle)rc);

        } // OnRenderTitle

//..............................................................................

        void InvalidateItem(string lpszGuid)
        {
            // Repaints only items drawn by the last paint; an id that matches no visible item
            // repaints nothing.
            for (int i = 0; i < m_aItems.Count; ++i)
            {
                if (m_aItems[i].IsVisible && m_aItems[i].nUniqueID == lpszGuid)
                {
					// Full-day items repaint the whole control because their bar spans the union
					// rectangle drawn in OnPaint; timed items repaint each day rectangle recorded
					// for them.
					if( m_aItems[i].IsFullDayAppointement )
					{
						// Refresh for full day item
						this.Invalidate();	
					}
					else
					{
						// Invalidate each day for normal item
						for (int j = 0; j < m_aItems[i].rcItems.Count; ++j) 
						{
							this.Invalidate( (Rectangle)m_aItems[i].rcItems[j] );
						} // for
					} // if
                } // if( ...
            } // for
        }

//..............................................................................

        // 0 = Saturday, 1 = Sunday, 2 = Monday ... 6 = Friday
        int ExtractDayOfWeek(DateTime dt)
        {
            // Shifts System.DayOfWeek by one modulo 7, e.g. Friday 5 gives 6 and Saturday 6 wraps
            // to 0.
            return ((int)dt.DayOfWeek + 1) % 7;
        } // ExtractDayOfWeek

//..............................................................................

        DateTime AlignDateToGrid(DateTime dtSrc, bool bIsStarting)
        {
            // With AlignToGrid off the time is returned unchanged, seconds included.
            if (!_alignToGrid)
                return dtSrc;

            int iNewHours = dtSrc.Hour;
            int iNewMinutes = dtSrc.Minute;

            // Slot length in minutes is 60 / HOURSCUT by integer division; starts round down, e.g.
            // 10:44 at HOURSCUT 2 gives 10:30.
            if (bIsStarting)
                iNewMinutes = (iNewMinutes / (60 / HOURSCUT)) * (60 / HOURSCUT);
            else
            {
                // Ends round up unless already on a slot boundary, e.g. 10:44 gives (44 + 30) / 30
                // * 30 = 60.
                int iTmp = (iNewMinutes / (60 / HOURSCUT)) * (60 / HOURSCUT);
                if (iTmp != iNewMinutes) iNewMinutes = ((iNewMinutes + 60 / HOURSCUT) / (60 / HOURSCUT)) * (60 / HOURSCUT);

                // A rounded minute of 60 rolls into the next hour, e.g. 10:60 becomes 11:00.
                if (iNewMinutes == 60)
                {
                    iNewMinutes = 0;

                    iNewHours += 1;
                    if (iNewHours > STACKEDITEMSHEIGHT)
                        dtSrc += new TimeSpan(1, 0, 0, 0);
                }
            }

            // An hour of 24 is shown as 23:59 on the same date, e.g. an end of 23:40 aligns to
            // 24:00 and becomes 23:59.
            if (iNewHours == STACKEDITEMSHEIGHT)
            {
                iNewHours = 23;
                iNewMinutes = 59;
            }

			return new DateTime( dtSrc.Year, dtSrc.Month, dtSrc.Day, iNewHours, iNewMinutes, 0 );
		} // AlignDateToGrid

//..............................................................................
		// Conflicts
        IList<DayViewItem> GetConflicts(DayViewItem item, DateTime dtWhatDay, string user)
		{
            // Collects the items in the sorted snapshot that overlap the given item on that day
            // for that attendee.
            List<DayViewItem> conflicts = new List<DayViewItem>();

			// Inactive items, items the attendee does not attend and items not covering the day
			// get an empty list.
			if((item.IsActive && item.IsAttendee(user)) && item.RangeContains(dtWhatDay))
			{
				DateTime dtStart = item.GetDayStart(dtWhatDay);
				DateTime dtEnd = item.GetDayEnd(dtWhatDay);
				
                foreach (DayViewItem item2 in _sortedItemList)
                {
                    if (AreItemsInConflict(item, item2, dtWhatDay, user))
                        conflicts.Add(item2);
     			} // foreach
			} // if( item.IsActive && item.IsAttendee( user ) && item.RangeContains( dtWhatDay ) )

          	return conflicts;
		} // GetConflicts

//..............................................................................

        bool AreItemsInConflict(DayViewItem item, DayViewItem item2, DateTime dtWhatDay, string user)
		{
			// Two items conflict only when both are active, attended by the attendee, cover the
			// day, are distinct and are of the same kind (both full-day or both timed).
			if((item.IsActive && item.IsAttendee(user)) && item.RangeContains(dtWhatDay))
			{
				DateTime dtStart = item.GetDayStart(dtWhatDay);
				DateTime dtEnd = item.GetDayEnd(dtWhatDay);

                // Check if selected user is attendee of item
                if ((item2 != item) && item2.IsActive && item2.IsAttendee(user) && item2.RangeContains(dtWhatDay))
                {
                    // Full-day items never conflict with timed ones, so the two kinds are stacked
                    // independently.
                    if (item.IsFullDayAppointement == item2.IsFullDayAppointement)
                    {
                        DateTime dtStart2 = item2.GetDayStart(dtWhatDay);
                        DateTime dtEnd2 = item2.GetDayEnd(dtWhatDay);

                        // Any two full-day items on the same day count as overlapping.
                        if (item.IsFullDayAppointement)
                        {
                            // Today for day item is assumed to be conflicting
							return true;
                        }

                        if (!item.IsFullDayAppointement)
                        {
                            // Timed items are compared on grid-aligned times, matching how
                            // DrawDayItems draws them.
                            dtStart2 = AlignDateToGrid(dtStart2, true);
                            dtEnd2 = AlignDateToGrid(dtEnd2, false);

                            dtStart = AlignDateToGrid(dtStart, true);
                            dtEnd = AlignDateToGrid(dtEnd, false);

                            // Spans that are empty after alignment get 30 minutes, as in
                            // DrawDayItems.
                            if (dtStart2.Hour == dtEnd2.Hour && dtStart2.Minute == dtEnd2.Minute)
                                dtEnd2 += new TimeSpan(0, 0, 30, 0);

                            if (dtStart.Hour == dtEnd.Hour && dtStart.Minute == dtEnd.Minute)
                                dtEnd += new TimeSpan(0, 0, 30, 0);
                        }

                        // Determine intersections between times
                        if (dtStart < dtStart2 && dtEnd > dtEnd2)
                        {
							// The first item strictly contains the second.
							return true;
                        }

                        if (dtStart > dtStart2 && dtEnd < dtEnd2)
                        {
							// The second item strictly contains the first.
							return true;
                        }

                        // Overlap when the second starts in [start, end) or ends in (start, end];
                        // 9:00-10:00 against 10:00-11:00 passes neither test, so touching items do
                        // not conflict.
                        if (!(dtStart2 < dtStart || dtStart2 >= dtEnd) || !(dtEnd2 <= dtStart || dtEnd2 > dtEnd))
                        {
                            // Second item starts after first or first starts after second
							return true;
                        }
                    } // if both are of the same kind
                } // if active item
			} // if( item.IsActive && item.IsAttendee( user ) && item.RangeContains( dtWhatDay ) )

			return false;
		} // AreItemsInConflict

//..............................................................................

        void CalcDayConflicts(Graphics dc, DateTime dtWhatDay, string user)
        {
            // Builds the list of active items the attendee attends on that day, in sorted order,
            // and computes their column layout.
            DateTime dayCurrent = dtWhatDay.Date;

            List<DayViewItem> items = new List<DayViewItem>();

            // Inactive items are left out, so they receive no column slots.
            foreach (DayViewItem item in _sortedItemList)
                if (item.IsAttendee(user) && item.IsActive && item.RangeContains(dayCurrent))
                    items.Add(item);

            CalcDayConflicts(items,dayCurrent,user);
        } // CalcDayConflicts



        void CalcDayConflicts(IEnumerable<DayViewItem> items, DateTime dayCurrent, string user)
        {
            // Column information is cleared only for this day and attendee before the new layout
            // is written.
            foreach (DayViewItem item in items)
                item.ClearConflicts(dayCurrent, user);

            // Greedy stacking: each item takes the next column of the current group, and every
            // item already in the group gets its column count raised to the new group size.
            int iStackCount = 0;

            List<DayViewItem> stackedConflictingItems = new List<DayViewItem>();

			foreach(DayViewItem item in items)
			{
				foreach(DayViewItem item2 in stackedConflictingItems)
					if(stackedConflictingItems.Contains(item2))
						item2.GetColumnInfo(dayCurrent, user).ColumnCount = iStackCount + 1;

				// Written through GetColumnInfo for this day and attendee; DrawDayItems reads the
				// same entry to place the item.
				item.GetColumnInfo(dayCurrent, user).ColumnCount = iStackCount + 1;
                item.GetColumnInfo(dayCurrent, user).Column = iStackCount;

                // Columns are not reused inside a group, so each item in a chain of overlaps gets
                // its own column.
                stackedConflictingItems.Add(item);
				++iStackCount;

				// Any new conflicts found for this item?
                bool conflictfound = false;
               // The group stays open while the item, or any item it conflicts with, has a
               // conflict outside the group; e.g. A 9-10, B 9:30-11, C 13-14 give A column 0 of 2,
               // B column 1 of 2, and C column 0 of 1.
               foreach (DayViewItem conflictingitem in GetConflicts(item, dayCurrent, user))
				{
                   foreach (DayViewItem conflictitemconflict in GetConflicts(conflictingitem, dayCurrent, user))
                       if(!stackedConflictingItems.Contains(conflictitemconflict))
							conflictfound = true;

                   if (!stackedConflictingItems.Contains(conflictingitem))
						conflictfound = true;
				}

				// When no outside conflict remains the group is closed and the next item starts
				// again at column 0.
				if(!conflictfound)
				{
					stackedConflictingItems.Clear();
					iStackCount = 0;
				}
			} // foreach(DayViewItem item in items)

            // The band height follows the largest column count among full-day items, e.g. three
            // stacked full-day items give 3 * 28 = 84.
            int ccount = 1;
            foreach (DayViewItem item in items)
            {
                if (item.IsFullDayAppointement)
                    ccount = Math.Max(ccount, item.GetColumnInfo(dayCurrent, user).ColumnCount);
            }

            // Only grows, so after the whole pre-pass the band fits the busiest day and attendee.
            if (FULLDAYAPPOINTMENTTHEIGHT_BASE * ccount > FULLDAYAPPOINTMENTTHEIGHT) // Update allday row height to be matching count of rooms
                FULLDAYAPPOINTMENTTHEIGHT = FULLDAYAPPOINTMENTTHEIGHT_BASE * ccount;

        } // CalcDayConflicts

//..............................................................................

        int GetVerticalScrollPos()
        {
            // Reads the native vertical scroll position; every y coordinate in drawing and hit
            // testing subtracts it.
            return NativeMethods.GetScrollPos(this.Handle, ScrollBarSource.SB_VERT);
        }

//..............................................................................

        int UpdateScroll()
        {
            // Before the window exists only the content height is returned and the scroll bar is
            // left untouched.
            if (!this.IsHandleCreated)
                return STACKEDITEMSHEIGHT * MV_LINES_HEIGHT * HOURSCUT + FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT - 1;

            SCROLLINFO si;
            si = new SCROLLINFO();

            // The Win32 structure must carry its own size.
            si.cbSize = Marshal.SizeOf(si);
            si.fMask = (int)(ScrollInfoMask.SIF_RANGE | ScrollInfoMask.SIF_PAGE);
            si.nMin = 0;
            // The page equals the client height so the thumb size matches the visible share of the
            // content.
            si.nPage = this.ClientRectangle.Height;
            // Maximum is the full content height minus one, e.g. 24 * 24 * 2 + 28 + 17 + 17 - 1 =
            // 1213 with the default sizes.
            si.nMax = STACKEDITEMSHEIGHT * MV_LINES_HEIGHT * HOURSCUT + FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT - 1;

            NativeMethods.SetScrollInfo(this.Handle, ScrollBarSource.SB_VERT, ref si, true);

            return si.nMax;
        }

//..............................................................................

        void SetDefaultScrollPos()
        {
            int iMax = UpdateScroll();
            // Starts scrolled to the maximum divided by 3.56, e.g. 1213 gives 340.
            NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, (int)((double)iMax / 3.56), false);
        }

//..............................................................................

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The native scroll bar can only be set once the window handle exists.
            SetDefaultScrollPos();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The page size follows the client height, so the range is refreshed on every resize.
            UpdateScroll();
            this.Invalidate();
        }

//..............................................................................

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);

            // Only the vertical scroll bar is handled.
            if (se.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                return;

            int nNewPos = se.NewValue;
            bool DoRefresh = false;

            // A small step moves half a line and a large step a whole line.
            if (se.Type == ScrollEventType.LargeIncrement ||
                se.Type == ScrollEventType.SmallIncrement)
            {
                if (se.Type == ScrollEventType.SmallIncrement)
                    NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, GetVerticalScrollPos() + MV_LINES_HEIGHT / 2, true);
                else
                    NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, GetVerticalScrollPos() + MV_LINES_HEIGHT, true);

                DoRefresh = true;
            } // if
            else if (se.Type == ScrollEventType.LargeDecrement ||
                     se.Type == ScrollEventType.SmallDecrement)
            {
                if (se.Type == ScrollEventType.SmallDecrement)
                    NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, GetVerticalScrollPos() - MV_LINES_HEIGHT / 2, true);
                else
                    NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, GetVerticalScrollPos() - MV_LINES_HEIGHT, true);
                DoRefresh = true;
            } // if
            else if (se.Type == ScrollEventType.ThumbTrack)
            {
                // Thumb dragging sets the position directly and repaints only when it changed.
                if (nNewPos != GetVerticalScrollPos())
                {
                    NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, nNewPos, true);
                    DoRefresh = true;
                }
            }
            else if (se.Type == ScrollEventType.ThumbPosition)
            {
                if (nNewPos != GetVerticalScrollPos())
                {
                    NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, nNewPos, true);
                    DoRefresh = true;
                }
            }
            else if (se.Type == ScrollEventType.EndScroll)
            {
                DoRefresh = true;
            }

            // Drawing reads the scroll position instead of moving pixels, so every change needs a
            // full repaint.
            if (DoRefresh)
                this.Invalidate();
        }

//..............................................................................

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel( e );

            // A 120-unit wheel notch scrolls 30 px, upward for positive deltas.
            int newPos = GetVerticalScrollPos() - e.Delta / 4;

            NativeMethods.SetScrollPos(this.Handle, ScrollBarSource.SB_VERT, newPos, true);
            this.Invalidate();
        }

//..............................................................................

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button selects; other buttons go straight to the base handler.
            if (e.Button != MouseButtons.Left)
            {
                base.OnMouseDown(e);
                return; // Access only on button left at now
            }

            Point pt = e.Location;

            // Reset state to default
            this.m_dtSelectionStart = DateTime.MinValue;
            // Each left click clears the previous range selection before deciding what was hit.
            this.m_dtSelectionEnd = DateTime.MinValue;
            this.m_strSelectionUser = "";
            this.Focus();

            bool handled = false;

            // Hit testing uses the rectangles stored by the last paint and considers only visible,
            // active items.
            for (int i = 0; i < m_aItems.Count; ++i)
            {
                if (m_aItems[i].IsVisible)
                {
                    for (int j = 0; j < m_aItems[i].rcItems.Count; ++j)
                    {
                        if (m_aItems[i].IsActive && m_aItems[i].rcItems[j].PtInRect(pt)) // Check only active items
                        {
                            // Both the previously selected and the newly selected item are
                            // repainted.
                            string lpszId = m_uSelectedID;
                            m_uSelectedID = m_aItems[i].nUniqueID;
                            InvalidateItem(lpszId);
                            InvalidateItem(m_uSelectedID);
                            handled = true;

                            // Select user in which column does this item lay
                            CRect rcClient = (CRect)this.ClientRectangle;
                            rcClient.left += LEFTGUTTERWIDTH;
                            rcClient.top += this.FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;
                            int his = MV_LINES_HEIGHT / HOURSCUT;

                            // Scans the slot rows to find which attendee column holds the click
                            // and records that attendee.
                            int htime = 0,
                                scrlpos = GetVerticalScrollPos();
                            for (int a = 0; a < STACKEDITEMSHEIGHT * HOURSCUT; ++a)
                            {
                                htime = rcClient.top + (a - 1) * MV_LINES_HEIGHT - scrlpos;

                                DateTime date = m_dtFirstDay;

                                int iUserCount = m_aVisibleUsers.Count;
                                if (iUserCount == 0) // 1 break for dates header
                                    iUserCount = 1;
                                // Calc columns count
                                int iColumns = iUserCount * _visibleDayCount;

                                for (int user = 0; user < iUserCount; ++user)
                                {
                                    date = m_dtFirstDay;
                                    for (int jj = 0; jj < _visibleDayCount; jj++)
                                    {
                                        int iColumn = jj + user * _visibleDayCount;
                                        CRect rc = new CRect(rcClient.left + iColumn * rcClient.Width() / iColumns, htime,
                                                              rcClient.left + (iColumn + 1) * rcClient.Width() / iColumns + 2,
                                                              htime + MV_LINES_HEIGHT);

                                        if (rc.PtInRect(pt))
                                        {
                                            if (user < m_aVisibleUsers.Count)
                                                this.m_strSelectionUser = m_aVisibleUsers[user];
                                        }// if rc.PtInRect(pt))
                                    } // for jj
                                } // for user					
							} // a
                            // Leaves the loop over this item's rectangles; the loop over items
                            // continues.
                            break;
                        } // if (m_aItems[i].rcItems[j].PtInRect(pt)) // Check only active items
                    } // for j
                } // if (m_aItems[i].IsVisible)
            } // for i

            if (!handled)
            {
                // A click on empty space in the timed area clears the item selection; clicks in
                // the headers or full-day band keep it.
                if (pt.Y > this.FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT)
                {
                    string lpszId = m_uSelectedID;
                    m_uSelectedID = string.Empty;
                    InvalidateItem(lpszId);
                }
            } // if

            // Handle selection range start. Only ITEM rectagles must be checked, all generated in OnPaint are currently correct
            if (!handled && _allowRangeSelection)
            {
                // Range selection starts only when no item was hit.
                CRect rcClient = (CRect)this.ClientRectangle;
                rcClient.left += LEFTGUTTERWIDTH;
                rcClient.top += FULLDAYAPPOINTMENTTHEIGHT + _headerHeight + this.DAYHEADERHEIGHT;
                int his = MV_LINES_HEIGHT / HOURSCUT;

                int htime = 0,
                    scrlpos = GetVerticalScrollPos();
                // Row a covers the slot that starts at slot a - 1, i.e. it is positioned from
                // rcClient.top + (a - 1) * LineHeight.
                for (int a = 1; a < STACKEDITEMSHEIGHT * HOURSCUT; ++a)
                {
                    htime = rcClient.top + (a - 1) * MV_LINES_HEIGHT - scrlpos;

                    DateTime date = m_dtFirstDay;

                    int iUserCount = m_aVisibleUsers.Count;
                    if (iUserCount == 0) // 1 break for dates header
                        iUserCount = 1;
                    // Calc columns count
                    int iColumns = iUserCount * _visibleDayCount;

                    for (int user = 0; user < iUserCount; ++user)
                    {
                        date = m_dtFirstDay;
                        for (int i = 0; i < _visibleDayCount; ++i)
                        {
                            int iColumn = i + user * _visibleDayCount;
                            CRect rc = new CRect(rcClient.left + iColumn * rcClient.Width() / iColumns, htime,
                                                  rcClient.left + (iColumn + 1) * rcClient.Width() / iColumns + 2,
                                                  htime + MV_LINES_HEIGHT);

                            if (rc.PtInRect(pt))
                            {
                                if (user < m_aVisibleUsers.Count)
                                    this.m_strSelectionUser = m_aVisibleUsers[user];
                                // The selection covers exactly one slot, e.g. a = 19 at HOURSCUT 2
                                // gives 9:00 to 9:30 on the clicked column's date.
                                this.m_dtSelectionStart = new DateTime(date.Year, date.Month, date.Day, (a - 1) / HOURSCUT, ((a - 1) % HOURSCUT) * (60 / HOURSCUT), 0);
                                this.m_dtSelectionEnd = new DateTime(date.Year, date.Month, date.Day, a / HOURSCUT, (a % HOURSCUT) * (60 / HOURSCUT), 0);
                                // The drag flag lets OnMouseMove extend this selection until the
                                // button is released.
                                this.m_bIsSelecting = true;
                                break;
                            }
                            date += new TimeSpan(1, 0, 0, 0);
                        } // for i
                    } // for user					
                } // a
            } // if (!handled)
            this.Invalidate();
            base.OnMouseDown(e);
        }

//..............................................................................

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point pt = e.Location;

            // While dragging, moves extend the range; otherwise they track hover.
            if (m_bIsSelecting && m_dtSelectionStart != DateTime.MinValue)
            {

				CRect rcClient = (CRect)this.ClientRectangle;
				rcClient.left += this.LEFTGUTTERWIDTH;
				rcClient.top += this.FULLDAYAPPOINTMENTTHEIGHT + this._headerHeight + this.DAYHEADERHEIGHT;
				int his = this.MV_LINES_HEIGHT / this.HOURSCUT;

				int htime = 0,
						scrlpos = this.GetVerticalScrollPos();

				// Uses the same row and column geometry as OnMouseDown to find the slot under the
				// pointer.
				for(int a = 1; a < STACKEDITEMSHEIGHT * HOURSCUT; ++a)
				{
					htime = rcClient.top + (a - 1) * MV_LINES_HEIGHT - scrlpos;

					DateTime date = m_dtFirstDay;

					int iUserCount = this.m_aVisibleUsers.Count;
					if(iUserCount == 0) // 1 break for dates header
						iUserCount = 1;
					// Calc columns count
                    int iColumns = iUserCount * _visibleDayCount;

					for(int user = 0; user < iUserCount; ++user)
					{
						date = m_dtFirstDay;
						for(int i = 0; i < _visibleDayCount; ++i)
						{
							int iColumn = i + user * _visibleDayCount;
							CRect rc = new CRect(rcClient.left + iColumn * rcClient.Width() / iColumns, htime,
										  rcClient.left + (iColumn + 1) * rcClient.Width() / iColumns + 2,
										  htime + MV_LINES_HEIGHT);

							if(rc.PtInRect(pt))
							{
								
								DateTime dtTmp1 = new DateTime(date.Year, date.Month, date.Day, (a - 1) / HOURSCUT, ((a - 1) % HOURSCUT) * (60/HOURSCUT ), 0);
								DateTime dtTmp2 = new DateTime(date.Year, date.Month, date.Day, a / HOURSCUT, (a % HOURSCUT) * (60 / HOURSCUT), 0);
								// Only the attendee where the drag started can be extended; with
								// no attendee list the empty name short-circuits the test before
								// the list is indexed.
								if(string.IsNullOrEmpty(this.m_strSelectionUser) || this.m_strSelectionUser == this.m_aVisibleUsers[user])
								if( dtTmp1 != this.m_dtSelectionStart || dtTmp2 != this.m_dtSelectionEnd )
								{
									bool ccm = false;
									// A slot after the start sets the end, which can grow or
									// shrink as long as it stays after the start; a slot before
									// the start moves the start earlier and leaves the end.
									if( dtTmp1 > this.m_dtSelectionStart && this.m_dtSelectionEnd != dtTmp2 )
									{
										this.m_dtSelectionEnd = dtTmp2;
										ccm = true;
									} // if( ... )
									if( dtTmp1 < this.m_dtSelectionStart && this.m_dtSelectionStart != dtTmp1 )
									{
										this.m_dtSelectionStart = dtTmp1;
										ccm = true;
									} // if( ... )

									if(ccm) this.Invalidate();

									// Stops scanning the current day loop once the slot under the
									// pointer is handled.
									break;
								} // if( ...
							} //  if(rc.PtInRect(pt))
							date += new TimeSpan(1, 0, 0, 0);
						} // for i
					} // for user
				} // for a				

                base.OnMouseMove(e);
            }
            else
            {
                // Finds the first visible, active item under the pointer and makes it the hover
                // item, repainting the old and new items only when it changed.
                string lpszId = string.Empty;
                for (int i = 0; i < m_aItems.Count; ++i)
                {
                    if (m_aItems[i].IsVisible)
                    {
                        for (int j = 0; j < m_aItems[i].rcItems.Count; ++j)
                        {
                            if (m_aItems[i].IsActive && m_aItems[i].rcItems[j].PtInRect(pt)) // Check only active items
                            {
                                // Redraw hover highlight
                                string sszId = m_uHoverID;
                                m_uHoverID = m_aItems[i].nUniqueID;
                                if (sszId != m_uHoverID)
                                {
                                    if (!string.IsNullOrEmpty(sszId)) InvalidateItem(sszId);
                                    InvalidateItem(m_uHoverID);
                                }
                                lpszId = m_uHoverID;
                                break;
                            } // if
                        } // for j
                    } // if (m_aItems[i].IsVisible)
                } // for i

                // No item under the pointer clears any existing hover.
                if (string.IsNullOrEmpty(lpszId) && !string.IsNullOrEmpty(m_uHoverID))
                {
                    string sszId = this.m_uHoverID;
                    m_uHoverID = string.Empty;
                    InvalidateItem(sszId);
                }

                base.OnMouseMove(e);
            } // if (m_bIsSelecting && m_dtSelectionStart != DateTime.MinValue) else
        }

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Ends the drag; the selected range stays.
			if(m_bIsSelecting)
				m_bIsSelecting = false;
			
			base.OnMouseUp( e );
		}

//..............................................................................

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // The hover highlight is cleared when the pointer leaves the control.
            if (!string.IsNullOrEmpty(m_uHoverID))
            {
                string lpszId = this.m_uHoverID;
                m_uHoverID = string.Empty;
                InvalidateItem(lpszId);
            }

        }

//..............................................................................

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Enter raises the double-click event when an item or a time range is selected.
            if (e.KeyCode == Keys.Return)
            {
                if (SelectedItem != null || SelectionStart > DateTime.MinValue)
                    this.OnDoubleClick(EventArgs.Empty);
            }
        }

        //..............................................................................
    } // DayView
} // ZalsaRen.Common.Controls
