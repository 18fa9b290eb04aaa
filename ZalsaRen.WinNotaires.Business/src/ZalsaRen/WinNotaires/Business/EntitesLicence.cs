/*
 * Maps six licensing tables of the office database to entity classes, each pairing a DatabaseItem
 * whose DBExchange binds private fields to columns with a collection that loads its rows. Single
 * rows are fetched by primary key through static getters that open a new instance and return null
 * when the open fails. Post-paid credits and their consumptions can also be turned into the
 * SecuNav types: their string keys become Guids, their base64 check strings become bytes, and
 * MinValue synchronisation dates become nulls. Credits are searched by module and client code,
 * consumptions by credit, and synchronisation dates by client and module.
 */
using System;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A licence string that the licensing module stores in the office database (LICENCE).
    /// </summary>
    public class Licence : DatabaseItem
    {
        private string _num;
        private string _contenu;

        /// <summary>
        /// LIC_NUM is both the primary key and a bound field, so the key read from a row lands in
        /// _num; the content column gets Int32.MaxValue as its length, the largest the argument
        /// allows.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LIC_NUM");
            DB_String(fex, "LIC_NUM", ref _num, 40, true);
            DB_String(fex, "LIC_CONT", ref _contenu, Int32.MaxValue, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LICENCE";
        }

        /// <summary>
        /// Binds the record to WinnotDB.Connection, the connection every entity in this file is
        /// built on.
        /// </summary>
        public Licence() : base(WinnotDB.Connection) { }

        public static Licence GetLicence(string id)
        {
            Licence l = new Licence();
            // The key is boxed as a single object to match the one primary key column; when Open
            // reports false the instance is dropped and null is returned, so callers tell a
            // missing licence by null, not by an empty record.
            return l.Open((object)id) ? l : null;
        }

        /// <summary>
        /// Num sets its field without NotifyPropertyChanged, while Contenu raises it.
        /// </summary>
        public string Num { get { return _num; } set { _num = value; } }
        public string Contenu { get { return _contenu; } set { _contenu = value; NotifyPropertyChanged("Contenu"); } }
    }

    public class LicenceCollection : DatabaseCollection<Licence>
    {
        /// <summary>
        /// Empty criteria load every LICENCE row; the result of Open is ignored, so a failed read
        /// still returns the collection, never null.
        /// </summary>
        public static LicenceCollection GetAll()
        {
            LicenceCollection coll = new LicenceCollection();
            coll.Open(new DatabaseCriteria());
            return coll;
        }
    }

    /// <summary>
    /// A user's personal code, encrypted (LICCODEP).
    /// </summary>
    public class LicenceCodePersonel : DatabaseItem
    {
        private string _num;
        private string _code;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LCP_NUM");
            DB_String(fex, "LCP_NUM", ref _num, 40, true);
            DB_String(fex, "LCP_CODE", ref _code, Int32.MaxValue, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LICCODEP";
        }

        public LicenceCodePersonel() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Same key lookup as Licence.GetLicence but against LICCODEP: null when no row has this
        /// LCP_NUM.
        /// </summary>
        public static LicenceCodePersonel GetLicence(string id)
        {
            LicenceCodePersonel l = new LicenceCodePersonel();
            return l.Open((object)id) ? l : null;
        }

        public string Num { get { return _num; } set { _num = value; } }
        public string CodePersonelCrypte { get { return _code; } set { _code = value; NotifyPropertyChanged("CodePersonelCrypte"); } }
    }

    public class LicenceCodePersonelCollection : DatabaseCollection<LicenceCodePersonel>
    {
        public static LicenceCodePersonelCollection GetAll()
        {
            LicenceCodePersonelCollection coll = new LicenceCodePersonelCollection();
            coll.Open(new DatabaseCriteria());
            return coll;
        }
    }

    /// <summary>
    /// A client code of the office, with its check value (LICCLI).
    /// </summary>
    public class LicenceClient : DatabaseItem
    {
        private string _num;
        private string _code;
        private string _verif;
        private bool _principal;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LCL_NUM");
            DB_String(fex, "LCL_NUM", ref _num, 40, true);
            DB_String(fex, "LCL_CODE", ref _code, 40, true);
            // The check value is kept as a string of unbounded length, exactly as stored; this
            // class does not decode it.
            DB_String(fex, "LCL_VERIF", ref _verif, Int32.MaxValue, true);
            DB_Boolean(fex, "LCL_PRINC", ref _principal);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LICCLI";
        }

        public LicenceClient() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Despite the shared name, this reads LICCLI by LCL_NUM and returns a LicenceClient, or
        /// null.
        /// </summary>
        public static LicenceClient GetLicence(string id)
        {
            LicenceClient l = new LicenceClient();
            return l.Open((object)id) ? l : null;
        }

        public string Num { get { return _num; } set { _num = value; } }
        public string Code { get { return _code; } set { _code = value; NotifyPropertyChanged("Code"); } }
        public string Verif { get { return _verif; } set { _verif = value; NotifyPropertyChanged("Verif"); } }
        public bool Principal { get { return _principal; } set { _principal = value; NotifyPropertyChanged("Principal"); } }
    }

    public class LicenceClientCollection : DatabaseCollection<LicenceClient>
    {
        public static LicenceClientCollection GetAll()
        {
            LicenceClientCollection coll = new LicenceClientCollection();
            coll.Open(new DatabaseCriteria());
            return coll;
        }
    }

    /// <summary>
    /// A post-paid credit of a module for a client code (LICCREDP).
    /// </summary>
    public class LicenceCreditPostpaye : DatabaseItem
    {
        /// <summary>
        /// _num is the credit's key (LCR_NUM) and must be Guid text for GetSecuNavCreditPostPaye;
        /// _codecli and _idmodule are the columns the collection search filters on.
        /// </summary>
        private string _num;
        private string _codecli;
        private string _idmodule;
        /// <summary>
        /// The consumed count is an int here, while each consumption stores its quantity as a
        /// decimal (LCO_QTE).
        /// </summary>
        private int _consomme;
        private DateTime _datesync;
        private string _verif;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LCR_NUM");
            DB_String(fex, "LCR_NUM", ref _num, 40, true);
            DB_String(fex, "LCR_CODCLI", ref _codecli, 40, true);
            DB_String(fex, "LCR_MODULE", ref _idmodule, 40, true);
            DB_Int(fex, "LCR_CONSO", ref _consomme);
            DB_DateTime(fex, "LCR_DTSYNC", ref _datesync);
            DB_String(fex, "LCR_VERIF", ref _verif, Int32.MaxValue, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LICCREDP";
        }

        public LicenceCreditPostpaye() : base(WinnotDB.Connection) { }

        public static LicenceCreditPostpaye GetCreditPostpaye(string id)
        {
            LicenceCreditPostpaye l = new LicenceCreditPostpaye();
            return l.Open((object)id) ? l : null;
        }

        /// <summary>
        /// The credit as the licensing module handles it.
        /// </summary>
        public static Ralbenex.Common.SecuNav.CreditPostPaye GetSecuNavCreditPostPaye(LicenceCreditPostpaye l)
        {
            var credit = new Ralbenex.Common.SecuNav.CreditPostPaye();
            // new Guid needs LCR_NUM in a Guid text format: a null Num throws
            // ArgumentNullException and other text a FormatException, so such rows cannot be
            // converted; a null argument l fails on the first property read.
            credit.Id = new Guid(l.Num);
            credit.CodeClient = l.CodeClient;
            credit.IdModule = l.Idmodule;
            credit.Consomme = l.NbrConsomme;
            // Example: a row whose LCR_DTSYNC reads back as DateTime.MinValue gives
            // DateDerniereSynchro null; any other date passes through unchanged.
            credit.DateDerniereSynchro = l.DateDerSyncro == DateTime.MinValue ? (DateTime?)null : l.DateDerSyncro;
            // A null or empty check string gives null bytes; otherwise it must be valid base64, or
            // Convert.FromBase64String throws FormatException.
            credit.CreditVerif = string.IsNullOrEmpty(l.VerifCredit) ? null : Convert.FromBase64String(l.VerifCredit);
            return credit;
        }

        public string Num { get { return _num; } set { _num = value; } }
        public string CodeClient { get { return _codecli; } set { _codecli = value; NotifyPropertyChanged("CodeClient"); } }
        public string Idmodule { get { return _idmodule; } set { _idmodule = value; NotifyPropertyChanged("Idmodule"); } }
        public int NbrConsomme { get { return _consomme; } set { _consomme = value; NotifyPropertyChanged("NbrConsomme"); } }
        public DateTime DateDerSyncro { get { return _datesync; } set { _datesync = value; NotifyPropertyChanged("DateDerSyncro"); } }
        public string VerifCredit { get { return _verif; } set { _verif = value; NotifyPropertyChanged("VerifCredit"); } }
    }

    public class LicenceCreditPostpayeCollection : DatabaseCollection<LicenceCreditPostpaye>
    {
        /// <summary>
        /// Both filters apply together, so only credits of this module for this client code come
        /// back; unlike the GetAll methods, a failed Open gives null, so callers must check for
        /// null as well as for an empty collection.
        /// </summary>
        public static LicenceCreditPostpayeCollection GetCreditPostpayeParModuleEtCodeClient(string idModule, string codeClient)
        {
            LicenceCreditPostpayeCollection coll = new LicenceCreditPostpayeCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LCR_MODULE", idModule);
            criteria.AddFilter("LCR_CODCLI", codeClient);
            if (!coll.Open(criteria))
                return null;
            return coll;
        }
    }

    /// <summary>
    /// A consumption of a post-paid credit (LICCONSP).
    /// </summary>
    public class LicenceConsommationPostpaye : DatabaseItem
    {
        private string _num;
        /// <summary>
        /// The consumed credit's id, held as text; GetConsoPostpayeParCredit filters on it and the
        /// SecuNav conversion parses it as a Guid.
        /// </summary>
        private string _idcredit;
        private string _login;
        private string _compte;
        private string _ordinateur;
        private string _commentaire;
        private string _info1;
        private string _info2;
        private string _info3;
        private string _info4;
        private string _info5;
        private decimal _quantite;
        private string _verif;
        private DateTime _dateconso;
        /// <summary>
        /// LCO_DATEJ holds the day part of LCO_DATE, kept in step when the date is set through
        /// DateConsommation.
        /// </summary>
        private DateTime _dateconsoshort;
        private DateTime _datesync;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LCO_NUM");
            DB_String(fex, "LCO_NUM", ref _num, 40, true);
            DB_String(fex, "LCO_CREDIT", ref _idcredit, 40, true);
            DB_String(fex, "LCO_LOGIN", ref _login, 60, true);
            DB_String(fex, "LCO_COMPTE", ref _compte, 60, true);
            DB_String(fex, "LCO_ORDI", ref _ordinateur, 60, true);
            DB_String(fex, "LCO_COMM", ref _commentaire, 254, true);
            DB_String(fex, "LCO_INFO1", ref _info1, 254, true);
            DB_String(fex, "LCO_INFO2", ref _info2, 254, true);
            DB_String(fex, "LCO_INFO3", ref _info3, 254, true);
            DB_String(fex, "LCO_INFO4", ref _info4, 254, true);
            DB_String(fex, "LCO_INFO5", ref _info5, 254, true);
            DB_Decimal(fex, "LCO_QTE", ref _quantite);
            DB_String(fex, "LCO_VERIF", ref _verif, Int32.MaxValue, true);
            DB_DateTime(fex, "LCO_DATE", ref _dateconso);
            DB_DateTime(fex, "LCO_DATEJ", ref _dateconsoshort);
            DB_DateTime(fex, "LCO_DTSYNC", ref _datesync);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LICCONSP";
        }

        public LicenceConsommationPostpaye() : base(WinnotDB.Connection) { }

        public static LicenceConsommationPostpaye GetConsommationPostpaye(string id)
        {
            LicenceConsommationPostpaye l = new LicenceConsommationPostpaye();
            return l.Open((object)id) ? l : null;
        }

        /// <summary>
        /// The consumption as the licensing module handles it.
        /// </summary>
        public static Ralbenex.Common.SecuNav.ConsommationPostPayee GetSecuNavConsoPostPaye(LicenceConsommationPostpaye l)
        {
            var conso = new Ralbenex.Common.SecuNav.ConsommationPostPayee();
            conso.Id = new Guid(l.Num);
            // Both Num and IdCreditPostpaye must parse as Guids; if either fails the exception
            // escapes and no ConsommationPostPayee is returned.
            conso.IdCredit = new Guid(l.IdCreditPostpaye);
            conso.LoginUtilisateur = l.LoginSecuNav;
            conso.CompteWindows = l.CompteWindows;
            conso.Ordinateur = l.OrdinateurUtilisateur;
            conso.Commentaire = l.Commentaire;
            conso.Info1 = l.Info1;
            conso.Info2 = l.Info2;
            conso.Info3 = l.Info3;
            conso.Info4 = l.Info4;
            conso.Info5 = l.Info5;
            conso.Quantite = l.Quantite;
            conso.ConsommationVerif = string.IsNullOrEmpty(l.VerifConso) ? null : Convert.FromBase64String(l.VerifConso);
            // The consumption date is copied as is, even when it is DateTime.MinValue, while the
            // sync date below maps MinValue to null; DateConsommationShort is not carried over.
            conso.DateConsommation = l.DateConsommation;
            conso.DateSynchro = l.DateSynchro == DateTime.MinValue ? (DateTime?)null : l.DateSynchro;
            return conso;
        }

        public string Num { get { return _num; } set { _num = value; } }
        public string IdCreditPostpaye { get { return _idcredit; } set { _idcredit = value; NotifyPropertyChanged("IdCreditPostpaye"); } }
        /// <summary>
        /// Only IdCreditPostpaye and DateConsommation raise NotifyPropertyChanged in this class;
        /// the other setters, Num included, only store the value.
        /// </summary>
        public string LoginSecuNav { get { return _login; } set { _login = value; } }
        public string CompteWindows { get { return _compte; } set { _compte = value; } }
        public string OrdinateurUtilisateur { get { return _ordinateur; } set { _ordinateur = value; } }
        public string Commentaire { get { return _commentaire; } set { _commentaire = value; } }
        public string Info1 { get { return _info1; } set { _info1 = value; } }
        public string Info2 { get { return _info2; } set { _info2 = value; } }
        public string Info3 { get { return _info3; } set { _info3 = value; } }
        public string Info4 { get { return _info4; } set { _info4 = value; } }
        public string Info5 { get { return _info5; } set { _info5 = value; } }
        public decimal Quantite { get { return _quantite; } set { _quantite = value; } }
        public string VerifConso { get { return _verif; } set { _verif = value; } }

        /// <summary>
        /// Setting the date also sets its day (DateConsommationShort), which the date filters use.
        /// </summary>
        public DateTime DateConsommation
        {
            get { return _dateconso; }
            // Example: setting 14:35 on a given day stores that time in _dateconso and midnight of
            // the same day in _dateconsoshort. Rows loaded through DBExchange fill both fields
            // straight from LCO_DATE and LCO_DATEJ without this setter, so they agree only if the
            // stored columns do.
            set { _dateconso = value; _dateconsoshort = value.Date; NotifyPropertyChanged("DateConsommation"); }
        }

        /// <summary>
        /// No setter: the day changes only through DateConsommation or when a row is loaded.
        /// </summary>
        public DateTime DateConsommationShort { get { return _dateconsoshort; } }
        public DateTime DateSynchro { get { return _datesync; } set { _datesync = value; } }
    }

    public class LicenceConsommationPostpayeCollection : DatabaseCollection<LicenceConsommationPostpaye>
    {
        public static LicenceConsommationPostpayeCollection GetConsoPostpayeParCredit(string idCredit)
        {
            LicenceConsommationPostpayeCollection coll = new LicenceConsommationPostpayeCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            // Null when Open fails; otherwise every consumption of the credit, with no sort order
            // set here.
            criteria.AddFilter("LCO_CREDIT", idCredit);
            if (!coll.Open(criteria))
                return null;
            return coll;
        }
    }

    /// <summary>
    /// The date the licences of a module were last synchronised for a client code (LICSYNC).
    /// </summary>
    public class Licsync : DatabaseItem
    {
        private string _num;
        private string _codecli;
        private string _codemodule;
        private DateTime _datesync;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LSY_NUM");
            DB_String(fex, "LSY_NUM", ref _num, 40, true);
            DB_String(fex, "LSY_CODCLI", ref _codecli, 40, true);
            DB_String(fex, "LSY_MODULE", ref _codemodule, 40, true);
            DB_DateTime(fex, "LSY_DATE", ref _datesync);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "LICSYNC";
        }

        /// <summary>
        /// Unlike the other entities here, Licsync has no static lookup by key; its rows are
        /// reached through LicsyncCollection.
        /// </summary>
        public Licsync() : base(WinnotDB.Connection) { }

        public string Num { get { return _num; } set { _num = value; } }
        public string Codecli { get { return _codecli; } set { _codecli = value; } }
        public string Codemodule { get { return _codemodule; } set { _codemodule = value; } }
        public DateTime Datesync { get { return _datesync; } set { _datesync = value; NotifyPropertyChanged("Datesync"); } }
    }

    public class LicsyncCollection : DatabaseCollection<Licsync>
    {
        /// <summary>
        /// Filters on client and module together; the Open result is ignored, so a failed read
        /// returns the collection rather than null, unlike the credit and consumption searches.
        /// </summary>
        public static LicsyncCollection GetLicsyncCollectionParClient(string codeClient, string codeModule)
        {
            LicsyncCollection coll = new LicsyncCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LSY_CODCLI", codeClient);
            criteria.AddFilter("LSY_MODULE", codeModule);
            coll.Open(criteria);
            return coll;
        }
    }
}
