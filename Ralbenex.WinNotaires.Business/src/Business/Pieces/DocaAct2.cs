using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    /// <summary>
    /// Complementary data of a file's document (DOCAACT2, one row per DOC_NUM): date of its last
    /// change and its identifier in the source software (SRC exchange).
    /// </summary>
    public class DocaAct2 : DatabaseItem
    {
        private decimal _doc_num;
        private DateTime _doc_dtmaj;
        private string _doc_idsrc;

        public DocaAct2() : base(WinnotDB.Connection) { }

        public DocaAct2(DocaAct docaAct) : this()
        {
            _doc_num = docaAct.Num;
        }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DOC_NUM");
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_DateTime(fex, "DOC_DTMAJ", ref _doc_dtmaj);
            DB_String(fex, "DOC_IDSRC", ref _doc_idsrc, 254, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DOCAACT2";
        }

        /// <summary>The row of the document, or null when it has none.</summary>
        public static DocaAct2 GetDocaact2(decimal docNum)
        {
            DocaAct2 item = new DocaAct2();
            return item.Open(docNum) ? item : null;
        }

        public decimal Num { get { return _doc_num; } }
        public DateTime DateDerniereMaj { get { return _doc_dtmaj; } set { _doc_dtmaj = value; NotifyPropertyChanged("DateDerniereMaj"); } }
        public string IdSrc { get { return _doc_idsrc; } set { _doc_idsrc = value; NotifyPropertyChanged("IdSrc"); } }
    }
}
