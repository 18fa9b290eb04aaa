/*
 * Maps a GED document, either local or GED Online, to the identifier it carries in its source
 * software, with one row per document in table GEDSRC. Rows are read and written through the
 * DatabaseItem field exchange, and GetGedSrc looks up a row by both parts of its key.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Business.Ged
{
    /// <summary>
    /// The identifier, in the source software it came from (SRC exchange), of a GED document
    /// (GEDSRC: local GED or GED Online id).
    /// </summary>
    public class GedSrc : DatabaseItem
    {
        /// <summary>
        /// Part of the key together with _idged, so a local document and a GED Online document with
        /// the same number each get their own row.
        /// </summary>
        private bool _isgedonline;
        private decimal _idged;
        private string _idsrc;

        public GedSrc() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "GS_ONLINE,GS_IDGED");
            DB_Boolean(fex, "GS_ONLINE", ref _isgedonline);
            DB_Decimal(fex, "GS_IDGED", ref _idged);
            DB_String(fex, "GS_IDSRC", ref _idsrc, 254, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "GEDSRC";
        }

        public bool IsGedOnline { get { return _isgedonline; } set { _isgedonline = value; } }
        public decimal IdGed { get { return _idged; } set { _idged = value; } }
        public string IdSrc { get { return _idsrc; } set { _idsrc = value; NotifyPropertyChanged("IdSrc"); } }

        /// <summary>
        /// Filters on both key columns, casting the id to decimal to match GS_IDGED, and returns
        /// null when no row matches.
        /// </summary>
        public static GedSrc GetGedSrc(bool isGedOnline, long idGed)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("GS_ONLINE", isGedOnline);
            criteria.AddFilter("GS_IDGED", (decimal)idGed);
            GedSrc gedSrc = new GedSrc();
            return gedSrc.Open(criteria) ? gedSrc : null;
        }
    }
}
