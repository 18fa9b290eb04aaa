/*
 * Counts the rows of any table expression as a single DatabaseItem. GetStats stores the expression
 * in criteria.CustomData, DBTable returns it as the source, and DBExchange reads "COUNT(*) AS
 * TOTAL" into _total. The display name, group and image index are attached only for presentation,
 * and Table returns the display name, not the counted table. The four-argument constructor builds
 * a stat from a value already known, without querying.
 */
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;
using System;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class CountStat : DatabaseItem
    {
        protected override void DBExchange(FieldExchange fex)
        {
            DB_Decimal(fex, "COUNT(*) AS TOTAL", ref _total);
        }

        protected override String DBTable(DatabaseCriteria criteria)
        {
            // Whatever string the caller put in CustomData becomes the queried source, so it can
            // be a table name or a join expression.
            return criteria.CustomData;
        }

        private string _table = string.Empty;
        private decimal _total = 0;

        public CountStat() : base(WinnotDB.Connection) { }

        /// <summary>
        /// The int value is widened to decimal, and no database access happens here.
        /// </summary>
        public CountStat(int value, String displayName, String groupe, int imageIndex)
            : this()
        {
            _total = value;
            _table = displayName;
            Groupe = groupe;
            ImageIndex = imageIndex;
        }

        public static CountStat GetStats(string table, String displayName, String groupe, int imageIndex)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.CustomData = table;

            CountStat stats = new CountStat();
            stats._table = displayName;
            stats.Groupe = groupe;
            stats.ImageIndex = imageIndex;

            // Returns null when Open fails, so callers must check before reading Total.
            if (!stats.Open(criteria))
                return null;

            return stats;
        }

        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string Groupe
        {
            get;
            private set;
        }

        public int ImageIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Collection form of CountStat; GetStats opens it with caller-supplied criteria and
        /// returns null on failure.
        /// </summary>
        class CountStats : DatabaseCollection<CountStat>
        {
            internal static CountStats GetStats(DatabaseCriteria criteria)
            {
                CountStats data = new CountStats();
                if (!data.Open(criteria))
                    return null;

                return data;
            }
        }
    }
}
