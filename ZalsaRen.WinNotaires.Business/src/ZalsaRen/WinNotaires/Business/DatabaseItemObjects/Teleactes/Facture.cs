using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Teleactes
{
    /// <summary>
    /// A dematerialised invoice of the land registry received for a filing (TAFACTURE): the filing's document, its file
    /// and deed, the invoice's label and balance, and the history message it was logged under. A new row takes its number
    /// from the Facture counter and its file/deed from the filing's document.
    /// </summary>
    public class Facture : DatabaseItem
    {
        private decimal _fac_num, _doc_num, _dos_num, _act_num, _msg_num;
        private string _fac_titre = string.Empty, _fac_total = string.Empty;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "FAC_NUM");
            DB_Decimal(fex, "FAC_NUM", ref _fac_num);
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_String(fex, "FAC_TITRE", ref _fac_titre, 254, true);
            DB_String(fex, "FAC_TOTAL", ref _fac_total, 20, true);
            DB_Decimal(fex, "MSG_NUM", ref _msg_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "TAFACTURE";
        }

        public Facture() : base(WinnotDB.Connection) { }

        public decimal Num { get { return _fac_num; } set { _fac_num = value; } }
        public decimal DocNum { get { return _doc_num; } set { _doc_num = value; } }
        public decimal DosNum { get { return _dos_num; } set { _dos_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; } }
        public string Titre { get { return _fac_titre; } set { _fac_titre = value; } }
        public string Total { get { return _fac_total; } set { _fac_total = value; } }
        public decimal Msgnum { get { return _msg_num; } set { _msg_num = value; } }

        public override bool Save()
        {
            if (_fac_num <= 0)
                _fac_num = WinnotTools.GetID(WinnotTools.NomObjet.Facture);
            if (_dos_num <= 0)
            {
                DocaAct doc = DocaAct.GetDocaAct(_doc_num);
                if (doc != null)
                {
                    _dos_num = doc.DosNum;
                    _act_num = doc.ActNum;
                }
            }
            return base.Save();
        }
    }
}
