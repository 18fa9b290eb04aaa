/*
 * A calendar day-view entry that holds start and end times, text, attendees, colors, image indices
 * and flags, and raises PropertyChanged from most setters. Start, End and IsFullDayAppointement
 * depend on one another, so a full-day item on a single date reads as midnight to midnight.
 * GetDayStart and GetDayEnd clip a multi-day item to one calendar day. Per-day, per-user Conflict
 * records hold a column and a column count; GetColumnInfo creates them on demand, ClearConflicts
 * removes them and RealignFullDayAppointement makes them agree.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.Common.Controls
{
    public class DayViewItem : INotifyPropertyChanged
    {
        private bool _fullDayAppointement;
        private bool _isPrivate;
        private string _text;
        private object _tag;

        internal bool IsVisible;
        private List<string> _users = new List<string>();
        private Color _clrItem = SystemColors.Window;
        private Color _clrTimeBorder = SystemColors.Window;
        private DateTime _dateStart = DateTime.MinValue;
        private DateTime _dateEnd = DateTime.MinValue;
        private List<int> _images = new List<int>();
        private bool _isActive = true;
        internal List<Conflict> _thisconflicts = new List<Conflict>();

        internal List<CRect> rcItems = new List<CRect>();
        internal CRect rcFullRectItem = CRect.Empty;

		/// <summary>
		/// Each new item gets a fresh GUID string, but the copy constructor overwrites it with the
		/// source's ID, so a copy and its source share one ID.
		/// </summary>
		internal string nUniqueID = Guid.NewGuid().ToString();

        internal List<Conflict> _conflicts = new List<Conflict>();

        /// <summary>
        /// The field initializer sets the availability border to the window color; this constructor
        /// replaces it with blue.
        /// </summary>
        public DayViewItem()
        {
            _clrItem = SystemColors.Window;
            _clrTimeBorder = Color.Blue;
            _isActive = true;
        }
        /// <summary>
        /// The copy constructor chains to this(), so the copy keeps the default colors and has no
        /// Tag or conflict records. The attendee, image and rectangle lists are new lists filled
        /// entry by entry.
        /// </summary>
        public DayViewItem( DayViewItem oSrc) : this()
        {
            IsVisible = oSrc.IsVisible;
            nUniqueID = oSrc.nUniqueID;
            // This reads the Start and End properties rather than the fields. For a full-day
            // source on one date, 10:00 to 11:00 is therefore stored in the copy as 00:00 to
            // 00:00.
            _dateStart = oSrc.Start;
            _dateEnd = oSrc.End;
            _text = oSrc._text;
            _isActive = oSrc._isActive;
            _fullDayAppointement = oSrc._fullDayAppointement;
            _isPrivate = oSrc._isPrivate;
        
            foreach (string user in oSrc.Attendees)
                _users.Add(user);

            for (int i = 0; i < oSrc._images.Count; ++i)
                _images.Add(oSrc._images[i]);

            for ( int i = 0; i < oSrc.rcItems.Count; ++i )
                rcItems.Add( oSrc.rcItems[i]);
        }
        /// <summary>
        /// A null or empty user name counts as an attendee of every item; other names use
        /// case-sensitive list membership.
        /// </summary>
        public bool IsAttendee( string username)
        {
            if (String.IsNullOrEmpty(username)) return true;
            return _users.Contains(username);
        }
        /// <summary>
        /// This returns the live list, so adding or removing attendees raises no PropertyChanged.
        /// </summary>
        public List<String> Attendees
        {
            get
            {
                return _users;
            }
        }
        public Color Color
        {
            get
            {
                return _clrItem;
            }
            set
            {
                _clrItem = value;
                // The parameterless overload sends an empty property name, which by
                // INotifyPropertyChanged convention means every property may have changed.
                NotifyPropertyChanged();
            }
        }
        public Color AvailabilityColor
        {
            get
            {
               
                return _clrTimeBorder;
            }
            set
            {
               
                _clrTimeBorder = value;
                NotifyPropertyChanged();
            }
        }

        public DateTime Start
        {
            get
            {
                // A full-day item whose stored times share a date reports midnight of that date
                // for both Start and End, so its length is zero.
                if (this._fullDayAppointement && _dateStart.Date == _dateEnd.Date)
                    return _dateStart.Date;

                return _dateStart;
            }
            set
            {
                // No check keeps Start before End.
                _dateStart = value;
                NotifyPropertyChanged("Start");
            }
        }

        public DateTime End
        {
            get
            {
                if (this._fullDayAppointement && _dateStart.Date == _dateEnd.Date)
                    return _dateEnd.Date;

                return _dateEnd;
            }
            set
            {
                _dateEnd = value;
                NotifyPropertyChanged("End");
            }
        }

        public override string ToString()
        {
            return (Start).ToString() + " to " + (End).ToString() + " : " + Text;
        }

        /// <summary>
        /// The day is compared by date with the item's date range. Example for Mon 14:00 to Wed
        /// 09:00: Mon gives 14:00, Tue gives Tue 00:00, Wed gives Wed 00:00. A day outside the
        /// range, or a single-date item, returns Start unchanged.
        /// </summary>
        internal DateTime GetDayStart(DateTime day)
        {
            DateTime d1 = day.Date;
            DateTime date1 = this.Start.Date;
            DateTime date2 = this.End.Date;
            DateTime dateStart = this.Start;
            DateTime dateEnd = this.End;
            if (d1 > date1 && d1 == date2)
            {
                date1 = d1;
                dateStart = d1.Date;
            }
            else if( d1 == date1 && d1 < date2 )
            {
                date1 = d1;
                dateEnd = new DateTime(d1.Year, d1.Month, d1.Day, 23, 59, 59);
            }
            else if ( d1 > date1 && d1 < date2 )
            {
                date1 = d1;
                dateStart = d1.Date;
                dateEnd = new DateTime(d1.Year, d1.Month, d1.Day, 23, 59, 59);
            }
            return dateStart;
        }
        /// <summary>
        /// This uses the same branches as GetDayStart but returns the end. For Mon 14:00 to Wed
        /// 09:00: Mon gives Mon 23:59:59, Tue gives Tue 23:59:59, Wed gives 09:00. The clipped end
        /// is one second before the next midnight.
        /// </summary>
        internal DateTime GetDayEnd(DateTime day)
        {
            DateTime d1 = day.Date;
            DateTime date1 = this.Start.Date;
            DateTime date2 = this.End.Date;
            DateTime dateStart = this.Start;
            DateTime dateEnd = this.End;
            if (d1 > date1 && d1 == date2)
            {
                date1 = d1;
                dateStart = d1.Date;
            }
            else if (d1 == date1 && d1 < date2)
            {
                date1 = d1;
                dateEnd = new DateTime(d1.Year, d1.Month, d1.Day, 23, 59, 59);
            }
            else if (d1 > date1 && d1 < date2)
            {
                date1 = d1;
                dateStart = d1.Date;
                dateEnd = new DateTime(d1.Year, d1.Month, d1.Day, 23, 59, 59);
            }
            return dateEnd;
        }

        /// <summary>
        /// The check is inclusive at both ends and compares dates only, so Mon 14:00 to Wed 09:00
        /// contains any time on Mon, Tue or Wed.
        /// </summary>
        public Boolean RangeContains(DateTime day)
        {
            DateTime d1 = day.Date;
            DateTime date1 = this.Start.Date;
            DateTime date2 = this.End.Date;
            return   d1 >= date1 && d1 <= date2;
        }
        public List<int> Images
        {
            get
            {
                return _images;
            }
        }
        /// <summary>
        /// An item whose Start and End fall on different dates always reports true, whatever the
        /// stored flag. Setting false only affects single-date items.
        /// </summary>
        public bool IsFullDayAppointement
        {
            get
            {
                if (this.Start.Date != this.End.Date)
                    return true;

                return _fullDayAppointement;
            }
            set
            {
                _fullDayAppointement = value;
                NotifyPropertyChanged("IsFullDayAppointement");
            }
        }

        public bool IsPrivate
        {
            get
            {
                return _isPrivate;
            }
            set
            {
                _isPrivate = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
                NotifyPropertyChanged("IsActive");
            }
        }
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                NotifyPropertyChanged();
            }
        }
        
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
                NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// The lookup matches the exact DateTime, including its time part, and the user by string
        /// value. A missing record is created with Column -1 and ColumnCount 0, stored, and
        /// returned by reference, so callers change it in place.
        /// </summary>
        internal Conflict GetColumnInfo(DateTime day, string user)
        {
            Conflict info = null;
            foreach (Conflict test in _thisconflicts)
            {
                if (test.Day == day && test.User == user)
                {
                    info = test;
                    break;
                }
            }
            if (info == null)
            {
                info = new Conflict();
                info.User = user;
                info.Day = day;
                info.Column = -1;
                info.ColumnCount = 0;
                _thisconflicts.Add(info);
            }
            return info;
        }
        /// <summary>
        /// The loop walks backwards so that RemoveAt does not shift entries it has not yet visited.
        /// Every matching record is removed, including duplicates.
        /// </summary>
        internal void ClearConflicts(DateTime day,string user)
        {
            for (int loop = _thisconflicts.Count - 1; loop >= 0; loop--)
            {
                if (_thisconflicts[loop].Day == day && _thisconflicts[loop].User == user)
                    _thisconflicts.RemoveAt(loop);
            }
        }
        /// <summary>
        /// This only acts on full-day items, including multi-date ones. It gives every conflict
        /// record the same column and count, so the item keeps one position across days.
        /// </summary>
        internal void RealignFullDayAppointement()
        {
            if (!IsFullDayAppointement)
                return;
            int maxColumnCount = 0;
            int column = 0;
            foreach (Conflict info in _thisconflicts)
            {
                // The column is taken from any record whose count reaches the running maximum, so
                // on a tie the later record wins. Example: (col 1, count 2), (col 0, count 3),
                // (col 2, count 3) gives column 2 and count 3 for all records. An empty list
                // changes nothing.
                maxColumnCount = Math.Max(maxColumnCount, info.ColumnCount);
                if (maxColumnCount == info.ColumnCount)
                    column= info.Column;
            }
            foreach (Conflict info in _thisconflicts)
            {
                info.ColumnCount = maxColumnCount;
                info.Column = column;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged()
        {
            NotifyPropertyChanged( "");
        }
        /// <summary>
        /// The event is raised only when a handler is attached.
        /// </summary>
        private void NotifyPropertyChanged( String property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this,new PropertyChangedEventArgs(property));
        }
    }
}
