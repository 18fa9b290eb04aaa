/*
 * Maps one row of the REPERT table onto a Repert object through the DatabaseItem base, which calls
 * DBExchange to tie each column to a private field. Static finders open a record either by its key
 * REP_NUM or by a filter on ACT_NUM. The fetch option they pick decides whether DBExchange binds
 * every column or REP_NUMC alone. Save gives a new record without a number a fresh one from
 * WinnotTools.GetID before handing over to the base save. Each property setter raises a change
 * notification, but only when the value really differs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
	/*
	 * Classe de gestion du répertoire
	 * Table concernée :
	 *	REPERT	:	Répertoire des successions
	 *	
	 *	*/
	public class Repert : DatabaseItem
	{
        /// <summary>
        /// One field per REPERT column; the column name, and for strings the length passed to
        /// DB_String, sit next to each field's binding in DBExchange, for example REP_SUFF 3 and
        /// REP_NUMC 9.
        /// </summary>
        private decimal _rep_num;
        private String _rep_suff;
        private String _rep_numc;
        private decimal _act_num;
        private DateTime _rep_dates;
        private decimal _rep_bm;
        private String _rep_type;
        private String _rep_texte;
        private DateTime _rep_date2;
        private decimal _rep_petat;
        private String _rep_cr;
        private decimal _rep_mnbp;
        private decimal _rep_mimp;
        private decimal _rep_enbp;
        private decimal _rep_eimp;
        private String _rep_redac;
        private String _rep_correc;
        private bool _rep_locked;
        private DateTime _rep_date3;
        private decimal _rep_petat3;
        private String _rep_cr3;
        private DateTime _rep_date4;
        private decimal _rep_petat4;
        private String _rep_cr4;
        private bool _rep_cmpte;
        private decimal _rep_recu;
        private bool _rep_sup;

        /// <summary>
        /// Called by the base class with a FieldExchange whose criteria carry the fetch mode in
        /// use; each DB_ call ties a column name to the field passed by ref.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
		{
            // The NoCountNoObjectAllFields mode, used by NomRepertoireFromActe and
            // GetRepertFromActNum, binds REP_NUMC and nothing else, so every other field keeps its
            // default, such as 0 for Num or DateTime.MinValue for the dates.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.NoCountNoObjectAllFields)
            {
                DB_String(fex, "REP_NUMC", ref _rep_numc, 9, false);
            }
            else
            {                
                // REP_NUM is declared as the primary key before being bound as a decimal; the
                // light mode above declares no key at all.
                DB_PrimaryKey(fex, "REP_NUM");
                DB_Decimal(fex, "REP_NUM", ref _rep_num);
                DB_String(fex, "REP_SUFF", ref _rep_suff, 3, false);
                DB_String(fex, "REP_NUMC", ref _rep_numc, 9, false);
                DB_Decimal(fex, "ACT_NUM", ref _act_num);
                DB_DateTime(fex, "REP_DATES", ref _rep_dates);
                DB_Decimal(fex, "REP_BM", ref _rep_bm);
                DB_String(fex, "REP_TYPE", ref _rep_type, 80, false);
                DB_String(fex, "REP_TEXTE", ref _rep_texte, -1, false);
                DB_DateTime(fex, "REP_DATE2", ref _rep_date2);
                DB_Decimal(fex, "REP_PETAT", ref _rep_petat);
                DB_String(fex, "REP_CR", ref _rep_cr, 2, false);
                DB_Decimal(fex, "REP_MNBP", ref _rep_mnbp);
                DB_Decimal(fex, "REP_MIMP", ref _rep_mimp);
                DB_Decimal(fex, "REP_ENBP", ref _rep_enbp);
                DB_Decimal(fex, "REP_EIMP", ref _rep_eimp);
                DB_String(fex, "REP_REDAC", ref _rep_redac, 5, false);
                DB_String(fex, "REP_CORREC", ref _rep_correc, 5, false);
                DB_Boolean(fex, "REP_LOCKED", ref _rep_locked);
                DB_DateTime(fex, "REP_DATE3", ref _rep_date3);
                DB_Decimal(fex, "REP_PETAT3", ref _rep_petat3);
                DB_String(fex, "REP_CR3", ref _rep_cr3, 2, false);
                DB_DateTime(fex, "REP_DATE4", ref _rep_date4);
                DB_Decimal(fex, "REP_PETAT4", ref _rep_petat4);
                DB_String(fex, "REP_CR4", ref _rep_cr4, 2, false);
                DB_Boolean(fex, "REP_CMPTE", ref _rep_cmpte);
                DB_Decimal(fex, "REP_RECU", ref _rep_recu);
                // The support flag is mapped to the column rep_sup, the only column name here
                // written in lower case.
                DB_Boolean(fex, "rep_sup", ref _rep_sup);
            }
		}

		/// <summary>
		/// The table name does not depend on the criteria: every query and save of this class
		/// targets REPERT.
		/// </summary>
		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "REPERT";
		}

		/// <summary>
		/// Binds the instance to the shared WinnotDB.Connection; each static finder that returns or
		/// reads a Repert creates its object this way before opening it.
		/// </summary>
		public Repert()
			: base(WinnotDB.Connection)
		{
		}

		/*
		 * Renvoi un élément à partir d'une clé
		 */
		public static Repert GetRepert(decimal num)
		{
			// Open looks the record up by the key value num; when it returns false the caller gets
			// null rather than an empty object.
			Repert obj = new Repert();
			if (obj.Open(num))
				return obj;
			else
				return null;
		}

        /// <summary>
        /// Returns the REP_NUMC of the record tied to the act actnum, or String.Empty when none is
        /// found, so callers test for an empty string rather than null.
        /// </summary>
        public static string NomRepertoireFromActe(decimal actnum)
        {
            // The light fetch mode is enough here because Numc is the only value read afterwards.
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.NoCount, CriteriaFetchOptions.NoCountNoObjectAllFields);
            crit.AddFilter("ACT_NUM", actnum);
            Repert obj = new Repert();
            if (obj.Open(crit))
                return obj.Numc;
            else
                return String.Empty;
        }
        
        /// <summary>
        /// Returns the record tied to act actNum, or null when none is found. With the same light
        /// fetch mode as NomRepertoireFromActe, Numc is the only property filled on the returned
        /// object; Num, ActNum and the rest hold their defaults.
        /// </summary>
        public static Repert GetRepertFromActNum(decimal actNum)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.NoCount, CriteriaFetchOptions.NoCountNoObjectAllFields);
            crit.AddFilter("ACT_NUM", actNum);
            Repert obj = new Repert();
            if (obj.Open(crit))
                return obj;
            else
                return null;
        }

        /// <summary>
        /// Returns the REP_NUM of the record tied to act actNum, or 0 when none matches; 0 is also
        /// a value Save treats as not yet numbered.
        /// </summary>
        public static decimal GetRepertNumFromActNum(decimal actNum)
        {
            // The full fetch, as NoCountNoObjectAllFields reads REP_NUMC alone and Num would stay 0.
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.NoCount, default(CriteriaFetchOptions));
            crit.AddFilter("ACT_NUM", actNum);
            Repert obj = new Repert();
            if (obj.Open(crit))
                return obj.Num;
            else
                return 0;
        }

        /// <summary>
        /// Runs a scalar query for rep_num equal to cle on the connection behind WinnotDB and
        /// returns the result cast to int, so a match gives back the number it looked for.
        /// </summary>
        public static int Doublon(decimal cle)
        {
            // Formatting with the invariant culture keeps a dot as decimal separator, so a key
            // such as 12.5 is not written 12,5 under a French locale.
            string sql = "SELECT rep_num FROM repert WHERE rep_num=" + cle.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return (int)WinnotDB._connection.ExecuteScalarSQL(sql);
        }

        /// <summary>
        /// Numbers a new record before saving it: when IsNew reports a new record and Num is 0 or
        /// below, Num takes the value from WinnotTools.GetID, while a new record whose Num was set
        /// beforehand, e.g. 1234, keeps it.
        /// </summary>
        public override bool Save()
        {
            if (IsNew() && Num <= 0)
            {
                Num = WinnotTools.GetID(WinnotTools.NomObjet.Répertoire);
            }
            // The base save result is passed through unchanged; a number assigned above stays on
            // the object even if the save fails.
            if (base.Save())
            {
                return true;
            }
            else
               return false;
        }

        #region Propriétés

        /// <summary>
        /// As in every property of this class, the setter writes the field and raises
        /// NotifyPropertyChanged with the property name only when the new value differs, so
        /// assigning the same value again raises nothing; strings are compared by content.
        /// </summary>
        public decimal Num
        {
            get { return this._rep_num; }
            set
            {
                if (this._rep_num != value)
                {
                    this._rep_num = value;
                    this.NotifyPropertyChanged("Num");
                }
            }
        }
        public String Suff
        {
            get { return this._rep_suff; }
            set
            {
                if (this._rep_suff != value)
                {
                    this._rep_suff = value;
                    this.NotifyPropertyChanged("Suff");
                }
            }
        }
        public String Numc
        {
            get { return this._rep_numc; }
            set
            {
                if (this._rep_numc != value)
                {
                    this._rep_numc = value;
                    this.NotifyPropertyChanged("Numc");
                }
            }
        }
        public decimal ActNum
        {
            get { return this._act_num; }
            set
            {
                if (this._act_num != value)
                {
                    this._act_num = value;
                    this.NotifyPropertyChanged("ActNum");
                }
            }
        }
        public DateTime Dates
        {
            get { return this._rep_dates; }
            set
            {
                if (this._rep_dates != value)
                {
                    this._rep_dates = value;
                    this.NotifyPropertyChanged("Dates");
                }
            }
        }
        public decimal Bm
        {
            get { return this._rep_bm; }
            set
            {
                if (this._rep_bm != value)
                {
                    this._rep_bm = value;
                    this.NotifyPropertyChanged("Bm");
                }
            }
        }
        public String Type
        {
            get { return this._rep_type; }
            set
            {
                if (this._rep_type != value)
                {
                    this._rep_type = value;
                    this.NotifyPropertyChanged("Type");
                }
            }
        }
        public String Texte
        {
            get { return this._rep_texte; }
            set
            {
                if (this._rep_texte != value)
                {
                    this._rep_texte = value;
                    this.NotifyPropertyChanged("Texte");
                }
            }
        }
        public DateTime Date2
        {
            get { return this._rep_date2; }
            set
            {
                if (this._rep_date2 != value)
                {
                    this._rep_date2 = value;
                    this.NotifyPropertyChanged("Date2");
                }
            }
        }
        public decimal Petat
        {
            get { return this._rep_petat; }
            set
            {
                if (this._rep_petat != value)
                {
                    this._rep_petat = value;
                    this.NotifyPropertyChanged("Petat");
                }
            }
        }
        public String Cr
        {
            get { return this._rep_cr; }
            set
            {
                if (this._rep_cr != value)
                {
                    this._rep_cr = value;
                    this.NotifyPropertyChanged("Cr");
                }
            }
        }
        public decimal Mnbp
        {
            get { return this._rep_mnbp; }
            set
            {
                if (this._rep_mnbp != value)
                {
                    this._rep_mnbp = value;
                    this.NotifyPropertyChanged("Mnbp");
                }
            }
        }
        public decimal Mimp
        {
            get { return this._rep_mimp; }
            set
            {
                if (this._rep_mimp != value)
                {
                    this._rep_mimp = value;
                    this.NotifyPropertyChanged("Mimp");
                }
            }
        }
        public decimal Enbp
        {
            get { return this._rep_enbp; }
            set
            {
                if (this._rep_enbp != value)
                {
                    this._rep_enbp = value;
                    this.NotifyPropertyChanged("Enbp");
                }
            }
        }
        public decimal Eimp
        {
            get { return this._rep_eimp; }
            set
            {
                if (this._rep_eimp != value)
                {
                    this._rep_eimp = value;
                    this.NotifyPropertyChanged("Eimp");
                }
            }
        }
        public String Redac
        {
            get { return this._rep_redac; }
            set
            {
                if (this._rep_redac != value)
                {
                    this._rep_redac = value;
                    this.NotifyPropertyChanged("Redac");
                }
            }
        }
        public String Correc
        {
            get { return this._rep_correc; }
            set
            {
                if (this._rep_correc != value)
                {
                    this._rep_correc = value;
                    this.NotifyPropertyChanged("Correc");
                }
            }
        }
        public bool Locked
        {
            get { return this._rep_locked; }
            set
            {
                if (this._rep_locked != value)
                {
                    this._rep_locked = value;
                    this.NotifyPropertyChanged("Locked");
                }
            }
        }
        public DateTime Date3
        {
            get { return this._rep_date3; }
            set
            {
                if (this._rep_date3 != value)
                {
                    this._rep_date3 = value;
                    this.NotifyPropertyChanged("Date3");
                }
            }
        }
        public decimal Petat3
        {
            get { return this._rep_petat3; }
            set
            {
                if (this._rep_petat3 != value)
                {
                    this._rep_petat3 = value;
                    this.NotifyPropertyChanged("Petat3");
                }
            }
        }
        public String Cr3
        {
            get { return this._rep_cr3; }
            set
            {
                if (this._rep_cr3 != value)
                {
                    this._rep_cr3 = value;
                    this.NotifyPropertyChanged("Cr3");
                }
            }
        }
        public DateTime Date4
        {
            get { return this._rep_date4; }
            set
            {
                if (this._rep_date4 != value)
                {
                    this._rep_date4 = value;
                    this.NotifyPropertyChanged("Date4");
                }
            }
        }
        public decimal Petat4
        {
            get { return this._rep_petat4; }
            set
            {
                if (this._rep_petat4 != value)
                {
                    this._rep_petat4 = value;
                    this.NotifyPropertyChanged("Petat4");
                }
            }
        }
        public String Cr4
        {
            get { return this._rep_cr4; }
            set
            {
                if (this._rep_cr4 != value)
                {
                    this._rep_cr4 = value;
                    this.NotifyPropertyChanged("Cr4");
                }
            }
        }
        public bool Cmpte
        {
            get { return this._rep_cmpte; }
            set
            {
                if (this._rep_cmpte != value)
                {
                    this._rep_cmpte = value;
                    this.NotifyPropertyChanged("Cmpte");
                }
            }
        }
        public decimal Recu
        {
            get { return this._rep_recu; }
            set
            {
                if (this._rep_recu != value)
                {
                    this._rep_recu = value;
                    this.NotifyPropertyChanged("Recu");
                }
            }
        }
        /// <summary>
        /// Exposed as Support although its field and column are _rep_sup and rep_sup.
        /// </summary>
        public bool Support
        {
            get { return this._rep_sup; }
            set
            {
                if (this._rep_sup != value)
                {
                    this._rep_sup = value;
                    this.NotifyPropertyChanged("Support");
                }
            }
        }
        #endregion
    }
}
