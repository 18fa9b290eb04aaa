using Ralbenex.Common.Data;
using static Ralbenex.WinNotaires.Data.WinnotTools;

namespace Ralbenex.WinNotaires.Data
{
    internal class Numero : DatabaseItem
    {
        #region VARIABLES

        private decimal _recno;
        private decimal _numero;

        #endregion

        #region OVERRIDES

        protected override void DBExchange(FieldExchange fex)
        {
            if (fex.State != FieldExchangeState.ExchangeBeforeNewInstanceWithReadPermissions)
            {
                // The record number is used as the key, so a row is identified by its physical
                // position in the table. FoxPro gives it (RECNO()); a MySQL copy of the table
                // keeps it in its IDX column.
                string recno = Language == DatabaseLanguage.MySql ? "IDX" : "RECNO() AS IDX";
                DB_PrimaryKey(fex, recno);
                DB_Decimal(fex, recno, ref _recno);
            }

            // This field is exchanged in every state, including the new-instance read, where the
            // record-number key is skipped.
            DB_Decimal(fex, "NUMERO", ref _numero);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "NUMERO";
        }

        #endregion

        public Numero() : base((DatabaseConnection)WinnotDB.Connection) { }

        #region METHODES

        public static Numero GetNumero(NomObjet num)
        {
            Numero numero = new Numero();
            // The enum value passed in is used directly as the record number to open; null means
            // no such record.
            if (numero.Open((decimal)num))
                return numero;

            return null;
        }

        #endregion

        #region PROPRIETES

        public decimal Num
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    _numero = value;
                    // The notification uses the name "Numero", not the property name Num.
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        #endregion
    }
}
