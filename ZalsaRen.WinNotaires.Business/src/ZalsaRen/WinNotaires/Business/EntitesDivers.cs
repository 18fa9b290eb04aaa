using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A record lock (VERROU): the locked record's key, who holds it and since when. A lock is a
    /// lease the holder renews; once expired another user may take it.
    /// </summary>
    public class DbLock : DatabaseItem
    {
        private string _identifiant;
        private string _util;
        private DateTime _dtverrou;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "IDENTIF");
            DB_String(fex, "IDENTIF", ref _identifiant, 100, true);
            DB_String(fex, "UTIL", ref _util, 10, true);
            DB_DateTime(fex, "DTVERROU", ref _dtverrou);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "VERROU";
        }

        public DbLock() : base(WinnotDB.Connection) { }

        public static DbLock GetLock(string identifiant)
        {
            DbLock l = new DbLock();
            return l.Open((object)identifiant) ? l : null;
        }

        public string Identifiant { get { return _identifiant; } set { _identifiant = value; } }
        public string UtilVerouillant { get { return _util; } set { _util = value; NotifyPropertyChanged("UtilVerouillant"); } }
        public DateTime DtVerouillage { get { return _dtverrou; } set { _dtverrou = value; NotifyPropertyChanged("DtVerouillage"); } }
    }

    public class LocksCollection : DatabaseCollection<DbLock>
    {
        /// <summary>
        /// The locks the connected user holds.
        /// </summary>
        public static LocksCollection getCurrentLocks()
        {
            LocksCollection coll = new LocksCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("UTIL", ParametresIni.DernierConnecte);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// The history of a land registry office (SAGESINFO): the office that took it over and the
    /// dates of its closure, kept in a cache per code.
    /// </summary>
    public class SagesInfo : DatabaseItem
    {
        private static readonly Dictionary<string, SagesInfo> _cache = new Dictionary<string, SagesInfo>(StringComparer.OrdinalIgnoreCase);

        private string _code;
        private string _codeactiv;
        private DateTime _dateinacti;
        private DateTime _dateprevi;
        private DateTime _datetrt;
        private DateTime _dateenr;
        private DateTime _datefichie;
        private bool _indicateur;
        private string _nom;
        private bool _anfactif;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "CODE");
            DB_String(fex, "CODE", ref _code, 13, true);
            DB_String(fex, "CODEACTIV", ref _codeactiv, 13, true);
            DB_DateTime(fex, "DATEINACTI", ref _dateinacti);
            DB_DateTime(fex, "DATEPREVI", ref _dateprevi);
            DB_DateTime(fex, "DATETRT", ref _datetrt);
            DB_DateTime(fex, "DATEENR", ref _dateenr);
            DB_DateTime(fex, "DATEFICHIE", ref _datefichie);
            DB_Boolean(fex, "INDICATEUR", ref _indicateur);
            DB_String(fex, "NOM", ref _nom, 60, true);
            DB_Boolean(fex, "ANFACTIF", ref _anfactif);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "SAGESINFO";
        }

        public SagesInfo() : base(WinnotDB.Connection) { }

        public string Code { get { return _code; } set { _code = value; } }
        public string CodeSagesActif { get { return _codeactiv; } set { _codeactiv = value; } }
        public string Codeactiv { get { return _codeactiv; } set { _codeactiv = value; } }
        public DateTime Dateinacti { get { return _dateinacti; } set { _dateinacti = value; } }
        public DateTime Dateprevi { get { return _dateprevi; } set { _dateprevi = value; } }
        public DateTime Datetrt { get { return _datetrt; } set { _datetrt = value; } }
        public DateTime Dateenr { get { return _dateenr; } set { _dateenr = value; } }
        public DateTime Datefichie { get { return _datefichie; } set { _datefichie = value; } }
        public bool Indicateur { get { return _indicateur; } set { _indicateur = value; } }
        /// <summary>The office's name (NOM) and whether the land-file service (ANF) is open there (ANFACTIF).</summary>
        public string Nom { get { return _nom; } set { _nom = value; } }
        public bool Anfactif { get { return _anfactif; } set { _anfactif = value; } }

        /// <summary>
        /// The history of the office, from the cache, or read when the cache lacks the code or
        /// forceRead is set; null when it has none.
        /// </summary>
        public static SagesInfo GetSagesInfo(string code, bool forceRead)
        {
            if (string.IsNullOrEmpty(code))
                return null;
            code = code.Trim();
            SagesInfo info;
            lock (_cache)
                if (!forceRead && _cache.TryGetValue(code, out info))
                    return info;
            info = new SagesInfo();
            if (!info.Open((object)code))
                info = null;
            lock (_cache)
                _cache[code] = info;
            return info;
        }

        public static void InitSagesInfoCache(SagesInfo info)
        {
            if (info == null || string.IsNullOrEmpty(info.Code))
                return;
            lock (_cache)
                _cache[info.Code.Trim()] = info;
        }

        /// <summary>
        /// Records that an office loaded with no history row has none.
        /// </summary>
        public static void InitSagesInfoCache(string code)
        {
            if (string.IsNullOrEmpty(code))
                return;
            lock (_cache)
                if (!_cache.ContainsKey(code.Trim()))
                    _cache[code.Trim()] = null;
        }

        public static void ResetCache()
        {
            lock (_cache)
                _cache.Clear();
        }
    }

    public class SagesInfoCollection : DatabaseCollection<SagesInfo>
    {
        public static SagesInfoCollection GetAllSagesInfo()
        {
            SagesInfoCollection coll = new SagesInfoCollection();
            coll.Open(new DatabaseCriteria());
            return coll;
        }

        /// <summary>
        /// The closed offices taken over by the given active one.
        /// </summary>
        public static SagesInfoCollection SearchSagesInaActifFromActif(string codeActif)
        {
            SagesInfoCollection coll = new SagesInfoCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CODEACTIV", codeActif);
            if (!coll.Open(criteria))
                return null;
            return coll;
        }
    }

    public class TelemaskCollection : DatabaseCollection<Telemask>
    {
        public static TelemaskCollection GetTelemaskColFromVersionAndCode(string version, string code)
        {
            TelemaskCollection coll = new TelemaskCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("VERSION", version);
            criteria.AddFilter("CODE", code);
            criteria.Sort = "ORDRE";
            if (!coll.Open(criteria))
                return null;
            return coll;
        }
    }
}

namespace Ralbenex.WinNotaires.Business.BaseJuridique
{
    /// <summary>
    /// A clause of a clause library (bible): its number, text and glossary type (CLAUSE).
    /// </summary>
    public partial class Clause : DatabaseItem
    {
        private string _bible;
        private string _num;
        private string _texte;
        private int _typglo;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "CL_BIBLE");
            DB_PrimaryKey(fex, "CL_NUM");
            DB_String(fex, "CL_BIBLE", ref _bible, 3, true);
            DB_String(fex, "CL_NUM", ref _num, 10, true);
            DB_String(fex, "CL_TEXTE", ref _texte, Int32.MaxValue, true);
            DB_Int(fex, "CL_TYPGLO", ref _typglo);
            DB_String(fex, "CL_SOURCE", ref _source, 10, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "CLAUSE";
        }

        public Clause() : base(WinnotDB.Connection) { }

        public static Clause GetClause(string bible, string num)
        {
            Clause c = new Clause();
            return c.Open(new System.Collections.ArrayList { bible, num }) ? c : null;
        }

        public string Bible { get { return _bible; } }
        public string Num { get { return _num; } }
        public string Texte { get { return _texte; } }
        public TypeGlossaire TypeGlossaire { get { return (TypeGlossaire)_typglo; } }
    }

    public class Clauses : DatabaseCollection<Clause>
    {
        /// <summary>
        /// The clauses of a library, in number order; the read-only flag only marks a list that
        /// is not edited.
        /// </summary>
        public static Clauses GetClauses(string bible, bool readOnly)
        {
            Clauses coll = new Clauses();
            DatabaseCriteria criteria = new DatabaseCriteria(readOnly ? CriteriaOptimizeMode.Readonly : CriteriaOptimizeMode.None);
            criteria.AddFilter("CL_BIBLE", bible);
            criteria.Sort = "CL_NUM";
            coll.Open(criteria);
            return coll;
        }

        /// <summary>The office's own clauses of a library made from a WinNot clause (their CL_SOURCE is its number).</summary>
        public static Clauses GetClausesEtudeFromClauseWinNot(string bible, string numClauseWinNot)
        {
            Clauses coll = new Clauses();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CL_BIBLE", bible);
            criteria.AddFilter("CL_SOURCE", numClauseWinNot ?? string.Empty);
            criteria.Sort = "CL_NUM";
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// A clause library (BIBLE): the suffix that deeds carry and its name.
    /// </summary>
    public class Bible : DatabaseItem
    {
        private string _sufb;
        private string _nom;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "BIB_SUFB");
            DB_String(fex, "BIB_SUFB", ref _sufb, 3, true);
            DB_String(fex, "BIB_NOM", ref _nom, 50, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "BIBLE";
        }

        public Bible() : base(WinnotDB.Connection) { }

        public string Sufb { get { return _sufb; } }
        public string Nom { get { return _nom; } }
    }

    public class Bibles : DatabaseCollection<Bible>
    {
        /// <summary>
        /// The library whose suffix or name is the key, case ignored; null when none.
        /// </summary>
        public static Bible FindBible(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            Bibles coll = new Bibles();
            if (!coll.Open(new DatabaseCriteria()))
                return null;
            key = key.Trim();
            return coll.FirstOrDefault(b => string.Equals((b.Sufb ?? "").Trim(), key, StringComparison.OrdinalIgnoreCase)
                || string.Equals((b.Nom ?? "").Trim(), key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
