/*
 * Maps a DESACLI row that links a client number, a property number and an activity number. All
 * three columns together form the primary key, so the same client and property can be linked once
 * per activity. ClientsImmeuble and ImmeublesClient use these rows as the link side of their
 * joins.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Desactivité Desclient
	/// </summary>
	public class Desacli : DatabaseItem
	{
		public Desacli()
			: base(WinnotDB.Connection)
		{
		}

		private decimal _cli_num = 0;
		/// <summary>
		/// Client
		/// </summary>
		public decimal CliNum
		{
			get { return _cli_num; }
			set { if (_cli_num != value) { _cli_num = value; NotifyPropertyChanged(); } }
		}

		private decimal _da_num = 0;
		/// <summary>
		/// Bien
		/// </summary>
		public decimal DaNum
		{
			get { return _da_num; }
			set { if (_da_num != value) { _da_num = value; NotifyPropertyChanged(); } }
		}

		private decimal _sra_num = 0;
		/// <summary>
		/// Activité
		/// </summary>
		public decimal SraNum
		{
			get { return _sra_num; }
			set { if (_sra_num != value) { _sra_num = value; NotifyPropertyChanged(); } }
		}

		protected override void DBExchange(FieldExchange fex)
		{
			// Columns are qualified with DESACLI and aliased, so they stay unambiguous when the
			// row is read through a join with CLIENT or DESAACT.
			DB_PrimaryKey(fex, "DESACLI.CLI_NUM AS ICLINUM, DESACLI.DA_NUM AS IDANUM, DESACLI.SRA_NUM AS ISRANUM");
			DB_Decimal(fex, "DESACLI.CLI_NUM AS ICLINUM", ref _cli_num);
			DB_Decimal(fex, "DESACLI.DA_NUM AS IDANUM", ref _da_num);
			DB_Decimal(fex, "DESACLI.SRA_NUM AS ISRANUM", ref _sra_num);
		}
		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "DESACLI";
		}
	}
}
