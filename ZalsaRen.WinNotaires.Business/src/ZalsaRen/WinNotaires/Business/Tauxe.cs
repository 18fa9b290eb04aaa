/*
 * Maps one row of the TAUXE table, keyed by a department code in TX_NDEP, with a department name,
 * a TX_ACCORD string and twenty decimal rates TX_TT1 to TX_TT20. GetTauxe opens a row by code
 * after padding it to two characters, and GetTauxeFromNomDep opens one by name. ListeDepartements
 * builds, once, a list of every row sorted by code through TauxeCollection.GetDepartements and
 * caches it in a static field shared by all callers. While building it, it renames two entries and
 * appends a code 99 entry when the table has none. DisplayValue shows an entry as code and name,
 * with the name passed through Proper.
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
    public class Tauxe : DatabaseItem
    {
        /// <summary>
        /// Static cache, filled on the first read of ListeDepartements and never cleared in this
        /// class, so rows changed in TAUXE later are not seen through it.
        /// </summary>
        private static TauxeCollection _listeDepartements;

        /// <summary>
        /// Rates start at 0, which is what the in-memory Pays étranger entry built in
        /// ListeDepartements keeps for all twenty.
        /// </summary>
        private decimal _tx_tt1=0;
        private decimal _tx_tt2 = 0;
        private decimal _tx_tt3 = 0;
        private decimal _tx_tt4 = 0;
        private decimal _tx_tt5 = 0;
        private decimal _tx_tt6 = 0;
        private decimal _tx_tt7 = 0;
        private decimal _tx_tt8 = 0;
        private decimal _tx_tt9 = 0;
        private decimal _tx_tt10 = 0;
        private decimal _tx_tt11 = 0;
        private decimal _tx_tt12 = 0;
        private decimal _tx_tt13 = 0;
        private decimal _tx_tt14 = 0;
        private decimal _tx_tt15 = 0;
        private decimal _tx_tt16 = 0;
        private decimal _tx_tt17 = 0;
        private decimal _tx_tt18 = 0;
        private decimal _tx_tt19 = 0;
        private decimal _tx_tt20 = 0;

        private String _tx_accord;
        private String _tx_ndep;
        private String _tx_nomdep;

        public static TauxeCollection ListeDepartements
        {
            get
            {
                // Built on the first read only; later reads return the same collection object,
                // together with any change made to its items.
                if (_listeDepartements == null)
                {
                    _listeDepartements = TauxeCollection.GetDepartements();
                    // Stays true unless a row whose code is exactly 99 is found, in which case no
                    // extra entry is added.
                    bool PaysEtranger = true;
                    foreach (ZalsaRen.WinNotaires.Business.Tauxe t in _listeDepartements)
                    {
                        if (t.NumDepartement == "99")
                            PaysEtranger = false;
                        // Names for codes containing 21 or 22 are overwritten on the cached
                        // objects only; nothing here saves them, so TAUXE keeps its own spelling.
                        if (t.NumDepartement.Contains("21"))
                            t.NomDepartement = "Côte d’Or";
                        if (t.NumDepartement.Contains("22"))
                            t.NomDepartement = "Côtes d’Armor";
                    }
                    // The added entry is a new Tauxe that is never read from the database; it goes
                    // at the end, after the rows sorted by TX_NDEP.
                    if (PaysEtranger)
                    {
                        ZalsaRen.WinNotaires.Business.Tauxe tPaysEtranger = new ZalsaRen.WinNotaires.Business.Tauxe();
                        tPaysEtranger.NomDepartement = "Pays étranger";
                        tPaysEtranger.NumDepartement = "99";
                        _listeDepartements.Add(tPaysEtranger);
                    }
                }
                return _listeDepartements;
            }
        }

        /// <summary>
        /// TX_NDEP is declared as the primary key, matching the code string GetTauxe opens rows by;
        /// the three strings use the lengths 3, 50 and 6 passed to DB_String.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
		{
            DB_PrimaryKey(fex, "TX_NDEP");
            DB_String(fex, "TX_NDEP", ref _tx_ndep, 3,true);
            DB_String(fex, "TX_NOMDEP", ref _tx_nomdep, 50, true);
            DB_String(fex, "TX_ACCORD", ref _tx_accord, 6, true);
            DB_Decimal(fex, "TX_TT1", ref _tx_tt1);
            DB_Decimal(fex, "TX_TT2", ref _tx_tt2);
            DB_Decimal(fex, "TX_TT3", ref _tx_tt3);
            DB_Decimal(fex, "TX_TT4", ref _tx_tt4);
            DB_Decimal(fex, "TX_TT5", ref _tx_tt5);
            DB_Decimal(fex, "TX_TT6", ref _tx_tt6);
            DB_Decimal(fex, "TX_TT7", ref _tx_tt7);
            DB_Decimal(fex, "TX_TT8", ref _tx_tt8);
            DB_Decimal(fex, "TX_TT9", ref _tx_tt9);
            DB_Decimal(fex, "TX_TT10", ref _tx_tt10);
            DB_Decimal(fex, "TX_TT11", ref _tx_tt11);
            DB_Decimal(fex, "TX_TT12", ref _tx_tt12);
            DB_Decimal(fex, "TX_TT13", ref _tx_tt13);
            DB_Decimal(fex, "TX_TT14", ref _tx_tt14);
            DB_Decimal(fex, "TX_TT15", ref _tx_tt15);
            DB_Decimal(fex, "TX_TT16", ref _tx_tt16);
            DB_Decimal(fex, "TX_TT17", ref _tx_tt17);
            DB_Decimal(fex, "TX_TT18", ref _tx_tt18);
            DB_Decimal(fex, "TX_TT19", ref _tx_tt19);
            DB_Decimal(fex, "TX_TT20", ref _tx_tt20);

		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "TAUXE";
		}

        #region Propriétés
        public String DisplayValue
        {
            // Code 99 shows its name unchanged, so Pays étranger keeps its accent and case; any
            // other code goes through Proper, e.g. 77 with SEINE ET MARNE gives 77 - Seine et
            // Marne.
            get { if (_tx_ndep != "99") return NumDepartement + " - " + Proper(NomDepartement); else return NumDepartement + " - " + NomDepartement; }
        }

        /// <summary>
        /// Returns an empty string for null or empty input.
        /// </summary>
        String Proper(String var) 
        {
            if (String.IsNullOrEmpty(var))
                return "";
            else
            {
                // Underscores are removed outright rather than turned into spaces, and the text is
                // lowered first because every search term in the accent table is lower case; e.g.
                // HAUTE SAONE becomes haute saône.
                var = var.Replace("_", "");
                var = var.ToLower();
                var = var.Replace("rhone", "rhône");
                var = var.Replace("saone", "saône");
                var = var.Replace("drome", "drôme");
                var = var.Replace("herault", "hérault");
                var = var.Replace("lozere", "lozère");
                var = var.Replace("isere", "isère");
                var = var.Replace("nievre", "nièvre");
                var = var.Replace("pyrennees", "pyrennées");
                var = var.Replace("ardeche", "ardèche");
                var = var.Replace("ariege", "ariège");
                var = var.Replace("correze", "corrèze");
                var = var.Replace("finistere", "finistère");
                var = var.Replace("sevre", "sèvre");
                var = var.Replace("vendee", "vendée");
                var = var.Replace("reunion", "réunion");
                System.Text.StringBuilder tmpStr = new System.Text.StringBuilder(var);
                int tmpIdx, tmpIdx2 = 0, tmpLen = var.Length;
                // Upper-cases the first character and each character that follows a whitespace; a
                // whitespace in last position is skipped since nothing follows it. Checks read var
                // while edits go to tmpStr, and each edit swaps one char for one, so indexes in
                // both stay aligned: haute saône becomes Haute Saône.
                for (tmpIdx = 0; tmpIdx < tmpLen; tmpIdx++)
                {
                    if (tmpIdx == 0 || (char.IsWhiteSpace(var[tmpIdx]) && tmpIdx + 1 < tmpLen))
                    {
                        if (tmpIdx == 0)
                        { tmpIdx2 = tmpIdx; } else { tmpIdx2 = tmpIdx + 1; }
                        tmpStr.Remove(tmpIdx2, 1);
                        tmpStr.Insert(tmpIdx2, char.ToUpper(var[tmpIdx2]));
                    }
                }
                var = tmpStr.ToString();
                // Particles are lowered again only with a space on both sides, or a space before
                // D', so one at the start or end of the name stays capitalised.
                var = var.Replace(" De ", " de ");
                var = var.Replace(" D'", " d'");
                var = var.Replace(" Du ", " du ");
                var = var.Replace(" Le ", " le ");
                var = var.Replace(" La ", " la ");
                var = var.Replace(" Et ", " et ");
                return var;
            }
        }

        public String NumDepartement
        {
            get { return this._tx_ndep; }
            set { this._tx_ndep = value; }
        }
        public String TxAccord
        {
            get { return this._tx_accord; }
            set { this._tx_accord=value; }
        }
        public String NomDepartement
        {
            get { return this._tx_nomdep; }
            set { this._tx_nomdep = value; }
        }

        public Decimal Txtt1
        {
            get { return this._tx_tt1; }
            set { this._tx_tt1 = value; }
        }
        public Decimal Txtt2
        {
            get { return this._tx_tt2; }
            set { this._tx_tt2 = value; }
        }
        public Decimal Txtt3
        {
            get { return this._tx_tt3; }
            set { this._tx_tt3 = value; }
        }
        public Decimal Txtt4
        {
            get { return this._tx_tt4; }
            set { this._tx_tt4 = value; }
        }
        public Decimal Txtt5
        {
            get { return this._tx_tt5; }
            set { this._tx_tt5 = value; }
        }
        public Decimal Txtt6
        {
            get { return this._tx_tt6; }
            set { this._tx_tt6 = value; }
        }
        public Decimal Txtt7
        {
            get { return this._tx_tt7; }
            set { this._tx_tt7 = value; }
        }
        public Decimal Txtt8
        {
            get { return this._tx_tt8; }
            set { this._tx_tt8 = value; }
        }
        public Decimal Txtt9
        {
            get { return this._tx_tt9; }
            set { this._tx_tt9 = value; }
        }
        public Decimal Txtt10
        {
            get { return this._tx_tt10; }
            set { this._tx_tt10 = value; }
        }
        public Decimal Txtt11
        {
            get { return this._tx_tt11; }
            set { this._tx_tt11 = value; }
        }
        public Decimal Txtt12
        {
            get { return this._tx_tt12; }
            set { this._tx_tt12 = value; }
        }
        public Decimal Txtt13
        {
            get { return this._tx_tt13; }
            set { this._tx_tt13 = value; }
        }
        public Decimal Txtt14
        {
            get { return this._tx_tt14; }
            set { this._tx_tt14 = value; }
        }
        public Decimal Txtt15
        {
            get { return this._tx_tt15; }
            set { this._tx_tt15 = value; }
        }
        public Decimal Txtt16
        {
            get { return this._tx_tt16; }
            set { this._tx_tt16 = value; }
        }
        public Decimal Txtt17
        {
            get { return this._tx_tt17; }
            set { this._tx_tt17 = value; }
        }
        public Decimal Txtt18
        {
            get { return this._tx_tt18; }
            set { this._tx_tt18 = value; }
        }
        public Decimal Txtt19
        {
            get { return this._tx_tt19; }
            set { this._tx_tt19 = value; }
        }
        public Decimal Txtt20
        {
            get { return this._tx_tt20; }
            set { this._tx_tt20 = value; }
        }

        #endregion


        public Tauxe() : base(WinnotDB.Connection) { }

        /*
		 * Renvoi un élément à partir d'une clé
		 */
        public static Tauxe GetTauxe(String codeDepartement)
        {
            // Normalises the code before the key lookup: null or empty becomes 00 and a single
            // character is left-padded, so 5 becomes 05; codes of two or more characters are used
            // as given.
            if (String.IsNullOrEmpty(codeDepartement))
                codeDepartement = "00";
            if (codeDepartement.Length == 1)
                codeDepartement = "0" + codeDepartement;
            Tauxe obj = new Tauxe();
            if (obj.Open(codeDepartement))
                return obj;
            else
                return null;
        }

        /// <summary>
        /// Returns the row whose TX_NOMDEP matches nomDepartement, or null when Open finds none.
        /// The names rewritten in ListeDepartements exist only in memory, so the filter runs
        /// against the names stored in TAUXE.
        /// </summary>
        public static Tauxe GetTauxeFromNomDep(String nomDepartement)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.NoCount);
            crit.AddFilter("TX_NOMDEP", nomDepartement);
            Tauxe obj = new Tauxe();
            if (obj.Open(crit))
                return obj;
            else
                return null;
        }
    }
}
