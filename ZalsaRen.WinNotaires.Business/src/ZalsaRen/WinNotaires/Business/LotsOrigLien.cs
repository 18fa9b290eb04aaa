/*
 * Maps one row of the LOTSORIG table, which pairs a bien number (DA_NUM) with a lot key (LOT_PK),
 * to an item whose two properties raise change notifications. DBExchange binds both columns as a
 * composite primary key and as values. GetLotsOrig loads a row and returns null when Open fails.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Le lien permet de faire le lien entre un lot d'origine et son bien
    /// </summary>
    public class LotsOrigLien : DatabaseItemWithTransac
    {
        private decimal _da_num;
        private decimal _lot_pk;

        #region fields

        protected override void DBExchange(FieldExchange fex)
        {
            // The columns are aliased LODANUM and LOLOTPK so they stay distinct from the LOTS
            // columns of the same names when LOTSORIG is joined to LOTS.
            DB_PrimaryKey(fex, "LOTSORIG.DA_NUM AS LODANUM, LOTSORIG.LOT_PK AS LOLOTPK");

            DB_Decimal(fex, "LOTSORIG.DA_NUM AS LODANUM", ref _da_num);
            DB_Decimal(fex, "LOTSORIG.LOT_PK AS LOLOTPK", ref _lot_pk);

            #endregion
        }
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LOTSORIG";
        }

        public LotsOrigLien()
            : base(WinnotDB.Connection)
        {
        }

        public static LotsOrigLien GetLotsOrig(decimal num)
        {
            LotsOrigLien lotorig = new LotsOrigLien();
            if (lotorig.Open(num))
                return lotorig;
            else   
                return null;
        }


        public decimal BienID
        {
            get { return _da_num; }
            set
            {
                // The notification is raised only when the value actually changes, so assigning
                // the same number leaves the item untouched.
                if (_da_num != value)
                {
                    _da_num = value;
                    NotifyPropertyChanged("BienID");
                }
            }
        }

        public decimal LotID
        {
            get { return _lot_pk; }
            set
            {
                if (_lot_pk != value)
                {
                    _lot_pk = value;
                    NotifyPropertyChanged("LotID");
                }
            }
        }
    }
}
