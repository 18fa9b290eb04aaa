/*
 * Maps one row of the SERVIMM table, which pairs a servitude record number (SRA_NUM) with a DA_NUM
 * value and stores a fund type in SI_TYPSRV. DBExchange binds these three columns to the private
 * fields, using the pair SRA_NUM and DA_NUM as the key. FondType exposes the raw decimal and
 * TypeFond the Bien.TypeFondServitude enum, and the setters raise PropertyChanged only on a real
 * change.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Business
{
    public class Servimm: DatabaseItem, INotifyPropertyChanged
    {

        private decimal _sra_num;

        private decimal _da_num;

        private decimal _si_typsrv;

        protected override void DBExchange(FieldExchange fex)
        {
            // The primary key is composite, and both aliased columns together identify a row.
            DB_PrimaryKey(fex, "SERVIMM.SRA_NUM AS IRANUM, SERVIMM.DA_NUM AS IDANUM");
            DB_Decimal(fex, "SERVIMM.SRA_NUM AS IRANUM", ref _sra_num);
            DB_Decimal(fex, "SERVIMM.DA_NUM AS IDANUM", ref _da_num);
            DB_Decimal(fex, "SI_TYPSRV", ref _si_typsrv);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "SERVIMM";
        }

        /// <summary>
        /// Bound to WinnotDB.Connection, the same connection Servact uses.
        /// </summary>
        public Servimm():
            base(WinnotDB.Connection)
        {

        }

        public static Servimm GetServimm(decimal num)
        {
            Servimm servimm = new Servimm();
            // Returns null when Open does not succeed for num.
            if (servimm.Open(num))
                return servimm;
            return null;
        }
        #region Accesseurs

        public decimal SraNum
        {
            get
            {
                return _sra_num;
            }
            set
            {
                if (_sra_num != value)
                {
                    _sra_num = value;
                    NotifyPropertyChanged("SraNum");
                }
            }
        }
        public decimal DaNum
        {
            get
            {
                return _da_num;
            }
            set
            {
                if (_da_num != value)
                {
                    _da_num = value;
                    NotifyPropertyChanged("DaNum");
                }
            }
        }

        public decimal FondType
        {
            get
            {
                return _si_typsrv;
            }
            set
            {
                if (_si_typsrv != value)
                {
                    _si_typsrv = value;
                    NotifyPropertyChanged("FondType");
                }
            }
        }

        /// <summary>
        /// The decimal is truncated to int before the enum cast, so 2.0 gives enum value 2; values
        /// outside the int range throw OverflowException.
        /// </summary>
        public Bien.TypeFondServitude TypeFond => (Bien.TypeFondServitude)(int)_si_typsrv;

        #endregion

        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Notification Property Changed
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the setters call it only after a
        /// value changes.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
