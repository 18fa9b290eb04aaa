/*
 * Maps one PER_METIER row to its key and label. Get loads a row by primary key.
 * GetMetierFromLibelle loads a single row filtered on LIBELLE. Despite its name, IdPerCsp holds
 * the ID_PER_MET key. Unlike PervalCsp, the setters here only store the value and raise no
 * notification.
 */
using Ralbenex.Common.Data;
using ZalsaRen.Common.Text;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
	#region PervalType
	public class PervalMetier : DatabaseItem
	{
		private string _libelle;
        private int _id_per_met;
        private string _valeur;

		#region Constructeur

		public PervalMetier() : base(WinnotDB.Connection)
		{
		}

		protected override void DBExchange(FieldExchange fex)
		{
            DB_PrimaryKey(fex, "ID_PER_MET");
            DB_Int(fex, "ID_PER_MET", ref _id_per_met);
            DB_String(fex, "LIBELLE", ref _libelle, 50, true);
		}
        #endregion

        /// <summary>
        /// Récupère dans la DB la ligne correspondant au Pk passé en paramètre.
        /// null si rien n'est retourné.
        /// </summary>
        public static PervalMetier Get(decimal IdPerCsp)
        {
            // The argument, though named IdPerCsp, is used as the ID_PER_MET primary key.
            var item = new PervalMetier();
            if (item.Open(IdPerCsp))
                return item;
            else
                return null;
        }
        /// <summary>
        /// Récupère le métier en fonction du libellé
        /// </summary>
        /// <param name="libelle"></param>
        /// <returns></returns>
        public static PervalMetier GetMetierFromLibelle(string libelle)
        {
            // Uses the default comparison of AddFilter, not the Contains match used by
            // PervalMetierCollection. CriteriaFetchOptions.None requests no extra fetch options.
            var criteria = new DatabaseCriteria(CriteriaFetchOptions.None);
            criteria.AddFilter("LIBELLE", libelle);
            var item = new PervalMetier();
            // Returns null when no row matches the label.
            if (item.Open(criteria))
                return item;
            else
                return null;
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PER_METIER";
        }

        public string Libelle
        {
            get
            {
                return _libelle;
            }
            set
            {
                // The value is stored without raising PropertyChanged.
                if (_libelle != value)
                {
                    _libelle = value;
                }
            }
        }

        public int IdPerCsp
        {
            get
            {
                return _id_per_met;
            }
            set
            {
                if (this._id_per_met != value)
                {
                    _id_per_met = value;
                }
            }
        }
	}
    #endregion
}
