/*
 * Maps one CAUTION row, which pairs a guarantee number with a client number. Each property setter
 * stores a new value and raises a change notification only when the value actually differs.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
	public class Caution: DatabaseItemWithTransac
	{
		private decimal _gar_num;
		private decimal _cli_num;

		protected override void DBExchange(Ralbenex.Common.Data.FieldExchange fex)
		{
			// The key is the pair of columns, so one guarantee can hold one row per client. The
			// same aliases are repeated in the two field exchanges below.
			DB_PrimaryKey(fex, "CAUTION.GAR_NUM AS GNANARNUM,CAUTION.CLI_NUM AS CCNM");
			DB_Decimal(fex, "CAUTION.GAR_NUM AS GNANARNUM", ref _gar_num);
			DB_Decimal(fex, "CAUTION.CLI_NUM AS CCNM", ref _cli_num);
		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "CAUTION";
		}

		#region Constructeurs
		public Caution()
			: base(WinnotDB.Connection)
		{
		}
		#endregion

		#region Propriétés
		public decimal GarNum
		{
			get { return _gar_num; }
			set
			{
				if (_gar_num != value)
				{
					_gar_num = value;
					NotifyPropertyChanged("GarNum");
				}
			}
		}

		public decimal CliNum
		{
			get { return _cli_num; }
			set
			{
				if (_cli_num != value)
				{
					_cli_num = value;
					NotifyPropertyChanged("CliNum");
				}
			}
		}
		#endregion
	}
}
