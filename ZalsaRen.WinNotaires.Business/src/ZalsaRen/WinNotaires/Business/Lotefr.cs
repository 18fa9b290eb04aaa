/*
 * Lotefr maps one LOT_EFR row tying a lot to a relative-effect clause; the two columns together
 * form its key. When the criteria ask to load related objects, the table is joined to LOTS, so
 * filters can use lot columns, as LotefrCollection.FromBien does with LOTS.DA_NUM.
 */
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Liason entre le lot et les effets/clauses relatifs
    /// </summary>
    public class Lotefr : Ralbenex.WinNotaires.Data.DatabaseItemWithTransac
	{
		#region Champs

		private decimal _lot_pk;
		private decimal _efr_num;
		#endregion

		#region Constructeurs

		public Lotefr()
            : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
		{ }

        protected override void DBExchange(FieldExchange fex)
		{
			DB_PrimaryKey(fex, "LOT_EFR.LOT_PK AS LOTPKLOTEFR, LOT_EFR.EFR_NUM AS EFRNUMLOTEFR");

			DB_Decimal(fex, "LOT_EFR.LOT_PK AS LOTPKLOTEFR", ref _lot_pk);
			DB_Decimal(fex, "LOT_EFR.EFR_NUM AS EFRNUMLOTEFR", ref _efr_num);
		}
		/// <summary>
		/// Only the LoadAllRelatedObjects option adds the LOTS join; a null criteria reads LOT_EFR
		/// alone.
		/// </summary>
		protected override string DBTable(DatabaseCriteria criteria)
		{
			if (criteria!=null && criteria.FetchOptions==CriteriaFetchOptions.LoadAllRelatedObjects)
				return "LOT_EFR JOIN LOTS ON LOTS.LOT_PK = LOT_EFR.LOT_PK";
			else
				return "LOT_EFR";
		}

		#endregion
		#region Properties
		public decimal LotPk
		{
			get { return _lot_pk; }
			set
			{
				if (_lot_pk != value)
				{
					_lot_pk = value;
					NotifyPropertyChanged("LotPk");
				}
			}
		}
		public decimal EfrNum
		{
			get { return _efr_num; }
			set
			{
				if (_efr_num != value)
				{
					_efr_num = value;
					NotifyPropertyChanged("EfrNum");
				}
			}
		}
		#endregion
	}
}
