/*
 * Maps one PER_CSP row to a primary key (Pk) and a label (Libelle), both raising change
 * notifications. Get loads a row by key.
 */
using Ralbenex.Common.Data;
using ZalsaRen.Common.Text;

namespace ZalsaRen.WinNotaires.Business
{
    public class PervalCsp : DatabaseItem
	{
		private string _libelle;
        private int _id_per_csp;
        private string _valeur;

		public PervalCsp() : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
		{
		}

		protected override void DBExchange(FieldExchange fex)
		{
			// ID_PER_CSP is both the key used by Open and the field read into _id_per_csp.
			DB_PrimaryKey(fex, "ID_PER_CSP");
			DB_Int(fex, "ID_PER_CSP", ref _id_per_csp);
			DB_String(fex, "LIBELLE", ref _libelle, 50, true);
		}

		public static PervalCsp Get(decimal id)
		{
			PervalCsp item = new PervalCsp();

			// Returns null when no row matches the id or the load fails.
			if (item.Open(id))
				return item;
			else
				return null;
		}


		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "PER_CSP";
		}

        public string Libelle
        {
            get
            {
                return _libelle;
            }
            set
            {
                if (_libelle != value)
                {
                    _libelle = value;

                    NotifyPropertyChanged("Libelle");
                }
            }
        }

        public int Pk
        {
            get
            {
                return _id_per_csp;
            }
            set
            {
                if (this._id_per_csp != value)
                {
                    _id_per_csp = value;
                    NotifyPropertyChanged("Pk");
                }
            }
        }
	}
}
