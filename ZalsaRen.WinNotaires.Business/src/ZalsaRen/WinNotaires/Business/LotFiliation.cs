/*
 * LotFiliation maps one LOTFILIA row recording that a child lot comes from a parent lot under a
 * given EDD, within one property. Setters raise a change notification only when the value actually
 * changes.
 */
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Filiation de lot
    /// </summary>
    public class LotFiliation : Ralbenex.WinNotaires.Data.DatabaseItemWithTransac
	{
		#region Champs

        private decimal _edd_num;
        private decimal _lot_parent;
        private decimal _lot_enfant;
        private decimal _da_num;
		#endregion

		#region Constructeurs

		public LotFiliation()
            : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
		{ }

        /// <summary>
        /// The key is the three columns EDD_NUM, LOT_PARENT and LOT_ENFANT; DA_NUM is outside it,
        /// so one parent-child pair may appear once per EDD.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
		{
			DB_PrimaryKey(fex, "LOTFILIA.EDD_NUM AS LOTFILIAEDDNUM, LOTFILIA.LOT_PARENT AS LOTFILIAPARENT, LOTFILIA.LOT_ENFANT AS LOTFILIAENFANT");

			DB_Decimal(fex, "LOTFILIA.EDD_NUM AS LOTFILIAEDDNUM", ref _edd_num);
			DB_Decimal(fex, "LOTFILIA.LOT_PARENT AS LOTFILIAPARENT", ref _lot_parent);
			DB_Decimal(fex, "LOTFILIA.LOT_ENFANT AS LOTFILIAENFANT", ref _lot_enfant);
			DB_Decimal(fex, "LOTFILIA.DA_NUM AS LOTFILIADANUM", ref _da_num);
		}
		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "LOTFILIA";
		}

		#endregion
		#region Methodes
		/// <summary>
		/// Filters only on parent and child, not on EDD, and loads one row in Singleton mode;
		/// returns null when Open fails.
		/// </summary>
		public static LotFiliation GetlotFiliationForTestingOnly(decimal lot_pk_parent,decimal lot_pk_enfant)
		{
			LotFiliation item = new LotFiliation();
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Singleton);

			criteria.AddFilter("LOT_PARENT", lot_pk_parent);
			criteria.AddFilter("LOT_ENFANT", lot_pk_enfant);
			if (item.Open(criteria))
				return item;

			return null;
		}
		#endregion
		#region Properties
		public decimal EddNum
		{
			get { return _edd_num; }
			set
			{
				if (_edd_num != value)
				{
					_edd_num = value;
					NotifyPropertyChanged("EddNum");
				}
			}
		}
		public decimal Lotparent
		{
			get { return _lot_parent; }
			set
			{
				if (_lot_parent != value)
				{
					_lot_parent = value;
					NotifyPropertyChanged("Lotparent");
				}
			}
		}
		public decimal Lotenfant
		{
			get { return _lot_enfant; }
			set
			{
				if (_lot_enfant != value)
				{
					_lot_enfant = value;
					NotifyPropertyChanged("Lotenfant");
				}
			}
		}
		public decimal BienNum
		{
			get { return _da_num; }
			set
			{
				if (_da_num != value)
				{
					_da_num = value;
					NotifyPropertyChanged("BienNum");
				}
			}
		}
        #endregion
    }
}
