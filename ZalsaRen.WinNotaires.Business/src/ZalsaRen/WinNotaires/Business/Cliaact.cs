/*
 * Maps one CLIAACT row, which ties a client to an act under a code and carries rank, appearance
 * type, appearance texts and sharing fields. Static finders either open one row from column
 * filters or take the first entry of the buyer, seller or lender collections for an act. The
 * Client and Acte properties load lazily from the stored numbers, while setting Num reloads the
 * client at once. Plain property setters notify only on a real change.
 */
#region using...

using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Text;

#endregion using...

namespace ZalsaRen.WinNotaires.Business
{
	public class Cliaact : DatabaseItemWithTransac
	{
		private ZalsaRen.WinNotaires.Business.Client _client;
		private Acte _acte;

		private decimal _cli_num;
		private decimal _act_num;
		private string _ca_titre;
		private decimal _ca_rang;
		private decimal _ca_conj;
		private string _ca_cpnom;
		private string _ca_cpnai;
		private string _ca_cpreg;
		private string _ca_code;
		private decimal _ca_numc;
		private decimal _ca_dptotal;
		private string _ca_dplot;
		private string _ca_dpsoult;
		private bool _ca_euro;

		protected override void DBExchange(Ralbenex.Common.Data.FieldExchange fex)
		{
			// The key spans three columns, so the same client and act pair can have one row for
			// each code.
			DB_PrimaryKey(fex, "CLIAACT.CLI_NUM AS CAACN, CLIAACT.ACT_NUM AS CAAAN, CLIAACT.CA_CODE AS CAACC");
			DB_Decimal(fex, "CLIAACT.CLI_NUM AS CAACN", ref _cli_num);
			DB_Decimal(fex, "CLIAACT.ACT_NUM AS CAAAN", ref _act_num);
			// Code is limited to 5 characters and CA_TITRE to 50. CA_DPLOT and CA_DPSOULT below
			// take up to 254 characters.
			DB_String(fex, "CLIAACT.CA_CODE AS CAACC", ref _ca_code, 5, true);
			DB_String(fex, "CA_TITRE", ref _ca_titre, 50, true);
			DB_Decimal(fex, "CA_RANG", ref _ca_rang);
			DB_Decimal(fex, "CA_CONJ", ref _ca_conj);
			DB_String(fex, "CLIAACT.CA_CPNOM AS CAACPNOM", ref _ca_cpnom, -1, true);
			DB_String(fex, "CLIAACT.CA_CPNAI AS CAACPNAI", ref _ca_cpnai, -1, true);
			DB_String(fex, "CLIAACT.CA_CPREG AS CAACPREG", ref _ca_cpreg, -1, true);
			DB_Decimal(fex, "CA_NUMC", ref _ca_numc);
			DB_Decimal(fex, "CA_DPTOTAL", ref _ca_dptotal);
			DB_String(fex, "CA_DPLOT", ref _ca_dplot, 254, true);
			DB_String(fex, "CA_DPSOULT", ref _ca_dpsoult, 254, true);
			DB_Boolean(fex, "CA_EURO", ref _ca_euro);
		}

		protected override string DBTable(Ralbenex.Common.Data.DatabaseCriteria criteria)
		{
			return "CLIAACT";
		}

		#region Constructeurs

		public Cliaact()
			: base(WinnotDB.Connection)
		{
		}
		#endregion

		#region Static methods

		/// <summary>
		/// Returns null rather than an unopened item when no row matches all three filters.
		/// </summary>
		public static Cliaact GetCliaact(decimal cli_num, decimal act_num, string ca_code)
		{
			Cliaact item = new Cliaact();

			DatabaseCriteria criteria = new DatabaseCriteria();
			criteria.AddFilter("CLI_NUM", cli_num);
			criteria.AddFilter("ACT_NUM", act_num);
			criteria.AddFilter("CA_CODE", ca_code);

			if (item.Open(criteria))
			{
				return item;
			}
			return null;
		}

		/// <summary>
		/// Filters only on client and act, ignoring the code. If the pair has rows under several
		/// codes, the result is whichever row Open loads, and it is null when none match.
		/// </summary>
		public static Cliaact GetClientFromCliaact(decimal cli_num, decimal act_num)
		{
			Cliaact cliaact = new Cliaact();
			DatabaseCriteria criteria = new DatabaseCriteria();
			criteria.AddFilter("CLI_NUM", cli_num);
			criteria.AddFilter("ACT_NUM", act_num);
			if (cliaact.Open(criteria))
			{
				return cliaact;
			}
			return null;
		}

		/// <summary>
		/// Returns the first buyer row of the act, or null when the collection is null or empty.
		/// The seller and lender finders below follow the same steps.
		/// </summary>
		public static Cliaact GetAcquereurCliaactFromActNum(decimal id)
		{
			CliaactCollection colAqr = CliaactCollection.GetAcquereursFromActNum(id);
			if (colAqr != null && colAqr.Count > 0)
				return colAqr[0];
			return null;
		}

		public static Cliaact GetVendeurCliaactFromActNum(decimal id)
		{
			CliaactCollection colVendeurs = CliaactCollection.GetVendeursFromActNum(id);
			if (colVendeurs != null && colVendeurs.Count > 0)
				return colVendeurs[0];
			return null;
		}

		public static Cliaact GetPreteurCliaactFromActNum(decimal id)
		{
			CliaactCollection colPreteurs = CliaactCollection.GetPreteursFromActNum(id);
			if (colPreteurs != null && colPreteurs.Count > 0)
				return colPreteurs[0];
			return null;
		}
		#endregion

		/// <summary>
		/// Fetched on first read from _cli_num and then cached. The getter returns null while that
		/// number is 0 and nothing was assigned. The setter replaces only the cached object and
		/// leaves the stored client number unchanged.
		/// </summary>
		public ZalsaRen.WinNotaires.Business.Client Client
		{
			get
			{
				if (this._client == null && _cli_num != 0)
				{
					_client = ZalsaRen.WinNotaires.Business.Client.GetClient(_cli_num);
				}
				return _client;
			}
			set
			{
				_client = value;
			}
		}

		/// <summary>
		/// Works like Client: fetched once from _act_num when it is non-zero. The setter changes
		/// only the cached act, not _act_num.
		/// </summary>
		public Acte Acte
		{
			get
			{
				if (this._acte == null && _act_num != 0)
				{
					_acte = Acte.GetActe(_act_num);
				}
				return _acte;
			}
			set
			{
				_acte = value;
			}
		}

		/// <summary>
		/// Unlike the lazy Client getter, this setter fetches the client right away on every
		/// change, including a change to 0. It therefore replaces any client assigned through the
		/// Client property.
		/// </summary>
		public decimal Num
		{
			get { return _cli_num; }
			set
			{
				if (_cli_num != value)
				{
					_cli_num = value;
					this._client = ZalsaRen.WinNotaires.Business.Client.GetClient(_cli_num);
					NotifyPropertyChanged();
				}
			}
		}

		public decimal ActeNum
		{
			get { return _act_num; }
			set
			{
				if (_act_num != value)
				{
					_act_num = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Catitre
		{
			get { return _ca_titre; }
			set
			{
				if (_ca_titre != value)
				{
					_ca_titre = value;
					NotifyPropertyChanged();
				}
			}
		}

		public decimal Rang
		{
			get { return _ca_rang; }
			set
			{
				if (_ca_rang != value)
				{
					_ca_rang = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// The column is a decimal cast to and from the enum. For example, a stored 2 reads back as
		/// the TypeComparution member whose value is 2.
		/// </summary>
		public TypeComparution TypeComparution
		{
			get { return (TypeComparution)_ca_conj; }
			set
			{
				if (_ca_conj != (decimal)value)
				{
					_ca_conj = (decimal)value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// When removeEncoding is true, the stored text is converted by RtfTools.Winnot2Txt.
		/// Otherwise the raw column value comes back. The birth and regime methods below follow the
		/// same pattern.
		/// </summary>
		public string ComparutionNom(bool removeEncoding)
		{
			if (removeEncoding)
				return RtfTools.Winnot2Txt(_ca_cpnom);
			return _ca_cpnom;
		}

		public string ComparutionNaissance(bool removeEncoding)
		{
			if (removeEncoding)
				return RtfTools.Winnot2Txt(_ca_cpnai);
			return _ca_cpnai;
		}

		public string ComparutionRegime(bool removeEncoding)
		{
			if (removeEncoding)
				return RtfTools.Winnot2Txt(_ca_cpreg);
			return _ca_cpreg;
		}

		/// <summary>
		/// Denomination, Naissance and HistoriqueMatrimonial read and write the same three raw
		/// fields as the Comparution methods, with no conversion.
		/// </summary>
		public string Denomination
		{
			get { return _ca_cpnom; }
			set
			{
				if (_ca_cpnom != value)
				{
					_ca_cpnom = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Naissance
		{
			get { return _ca_cpnai; }
			set
			{
				if (_ca_cpnai != value)
				{
					_ca_cpnai = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string HistoriqueMatrimonial
		{
			get { return _ca_cpreg; }
			set
			{
				if (_ca_cpreg != value)
				{
					_ca_cpreg = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Code
		{
			get { return _ca_code; }
			set
			{
				if (_ca_code != value)
				{
					_ca_code = value;
					NotifyPropertyChanged();
				}
			}
		}

		public decimal ConjointNum
		{
			get { return _ca_numc; }
			set
			{
				if (_ca_numc != value)
				{
					_ca_numc = value;
					NotifyPropertyChanged();
				}
			}
		}

		public decimal Cadptotal
		{
			get { return _ca_dptotal; }
			set
			{
				if (_ca_dptotal != value)
				{
					_ca_dptotal = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Cadplot
		{
			get { return _ca_dplot; }
			set
			{
				if (_ca_dplot != value)
				{
					_ca_dplot = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Cadpsoult
		{
			get { return _ca_dpsoult; }
			set
			{
				if (_ca_dpsoult != value)
				{
					_ca_dpsoult = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Maps the CA_EURO column, exchanged as a boolean.
		/// </summary>
		public bool Caeuro
		{
			get { return _ca_euro; }
			set
			{
				if (_ca_euro != value)
				{
					_ca_euro = value;
					NotifyPropertyChanged();
				}
			}
		}
	}
}
