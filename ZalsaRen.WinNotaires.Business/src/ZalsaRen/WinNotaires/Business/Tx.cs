using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Row of TX, the registry rates of a department (TX_NDEP): departmental tax under article
    /// 1594 F quinquies, municipal tax, and the State's assessment fees (article 1647).
    /// </summary>
    public class Tx : DatabaseItem
    {
        private string _tx_ndep;
        private decimal _tx_td1594fq;
        private decimal _tx_tc;
        private decimal _tx_fr1647a;
        private decimal _tx_fr1647b;

        public Tx() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "TX_NDEP");
            DB_String(fex, "TX_NDEP", ref _tx_ndep, 3, true);
            DB_Decimal(fex, "TX_TD1594FQ", ref _tx_td1594fq);
            DB_Decimal(fex, "TX_TC", ref _tx_tc);
            DB_Decimal(fex, "TX_FR1647A", ref _tx_fr1647a);
            DB_Decimal(fex, "TX_FR1647B", ref _tx_fr1647b);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "TX";
        }

        /// <summary>The rates of the department, null when it has no row.</summary>
        public static Tx GetTx(string codeDepartement)
        {
            Tx tx = new Tx();
            return tx.Open(codeDepartement) ? tx : null;
        }

        public string NumDepartement { get { return _tx_ndep; } set { _tx_ndep = value; NotifyPropertyChanged("NumDepartement"); } }
        /// <summary>Departmental tax rate, in percent.</summary>
        public decimal Td1594fq { get { return _tx_td1594fq; } set { _tx_td1594fq = value; NotifyPropertyChanged("Td1594fq"); } }
        /// <summary>Municipal tax rate, in percent.</summary>
        public decimal Tc { get { return _tx_tc; } set { _tx_tc = value; NotifyPropertyChanged("Tc"); } }
        /// <summary>State assessment fee rate, in percent.</summary>
        public decimal Fr1647a { get { return _tx_fr1647a; } set { _tx_fr1647a = value; NotifyPropertyChanged("Fr1647a"); } }
        /// <summary>State assessment fee rate for a sale before completion (VFA), in percent.</summary>
        public decimal Fr1647b { get { return _tx_fr1647b; } set { _tx_fr1647b = value; NotifyPropertyChanged("Fr1647b"); } }
    }
}
