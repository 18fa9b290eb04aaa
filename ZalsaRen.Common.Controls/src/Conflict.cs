using System;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Where an agenda item sits among the items that overlap it on one day for one user: its
    /// column and the number of columns the overlapping group needs.
    /// </summary>
    public class Conflict
    {
        public string User { get; set; }
        public DateTime Day { get; set; }
        public int Column { get; set; }
        public int ColumnCount { get; set; }
    }
}
