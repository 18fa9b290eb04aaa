using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    // Entities and members that the Télé@ctes models (part 049) read from the office database.

    public partial class DesignationActe
    {
        private decimal _dsg_assiet;
        private string _dsg_conserv;
        private decimal _dsg_prix;
        private decimal _dsg_prxm;

        /// <summary>The sale price of the designation.</summary>
        public decimal PrixVente { get { return _dsg_prix; } set { _dsg_prix = value; NotifyPropertyChanged("PrixVente"); } }

        /// <summary>The price of the furniture sold with it.</summary>
        public decimal Prxm { get { return _dsg_prxm; } set { _dsg_prxm = value; NotifyPropertyChanged("Prxm"); } }

        /// <summary>The taxable base of the designation.</summary>
        public decimal Assiet { get { return _dsg_assiet; } set { _dsg_assiet = value; NotifyPropertyChanged("Assiet"); } }

        /// <summary>The land-registry office (code sages) that mainly holds the property.</summary>
        public string ConservationPrincipale { get { return _dsg_conserv; } set { _dsg_conserv = value; NotifyPropertyChanged("ConservationPrincipale"); } }
    }

    public partial class TaxeDroitsCollection
    {
        public static TaxeDroitsCollection FromActNum(decimal actNum)
        {
            TaxeDroitsCollection coll = new TaxeDroitsCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            coll.Open(criteria);
            return coll;
        }
    }

    public static partial class Parametres
    {
        public static string VilleEtude { get { return ParametresEtude.Current.VilleEtude; } }
        public static string CodePostalEtude { get { return ParametresEtude.Current.CodePostal; } }
        public static string AdresseEtude { get { return ParametresEtude.Current.Adresse; } }
        public static string AdresseLieuDit { get { return ParametresEtude.Current.Lieudit; } }
        public static string AdresseLibelle { get { return ParametresEtude.Current.AdresseLibelle; } }
        public static string AdresseBatiment { get { return ParametresEtude.Current.Batiment; } }
        public static string AdresseResidence { get { return ParametresEtude.Current.LieuResidence; } }
        public static string Mel { get { return ParametresEtude.Current.Email; } }
        public static string NomEtudePourTeleacte { get { return ParametresEtude.Current.NomEtude; } }
        public static string SiretEtude { get { return ParametresEtude.Current.SIRET; } }
        public static string TypeEtudePourTeleacte { get { return ParametresEtude.Current.TypeScpNotaire; } }
        public static string TelephoneEtude { get { return ParametresEtude.Current.Telephone; } }
    }

    /// <summary>
    /// A tax-code article that a calculation clause of a deed library generates (ARTCGI): its
    /// article, paragraph and line numbers and its label.
    /// </summary>
    public class Artcgi : DatabaseItem
    {
        private decimal _num;
        private string _bible;
        private string _mod_calc;
        private string _modele_num;
        private string _article;
        private string _paragraphe;
        private string _alinea;
        private string _niveau3;
        private string _niveau4;
        private string _libelle;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "ART_NUM");
            DB_Decimal(fex, "ART_NUM", ref _num);
            DB_String(fex, "ART_BIBLE", ref _bible, 3, true);
            DB_String(fex, "ART_MODCALC", ref _mod_calc, 10, true);
            DB_String(fex, "ART_MODELE", ref _modele_num, 10, true);
            DB_String(fex, "ART_ARTICLE", ref _article, 10, true);
            DB_String(fex, "ART_PARAG", ref _paragraphe, 10, true);
            DB_String(fex, "ART_ALINEA", ref _alinea, 10, true);
            DB_String(fex, "ART_NIV3", ref _niveau3, 10, true);
            DB_String(fex, "ART_NIV4", ref _niveau4, 10, true);
            DB_String(fex, "ART_LIBELLE", ref _libelle, 250, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "ARTCGI";
        }

        public Artcgi() : base(WinnotDB.Connection) { }

        public string Bible { get { return _bible; } }
        public string ModCalc { get { return _mod_calc; } }
        public string ModeleNum { get { return _modele_num; } }
        public string ArticleNum { get { return _article; } }
        public string ParagrapheNum { get { return _paragraphe; } }
        public string AlineaNum { get { return _alinea; } }
        public string Libelle { get { return _libelle; } }

        /// <summary>The article number and its levels that are set, in order.</summary>
        public string[] GetListeNumeros()
        {
            return new[] { _article, _paragraphe, _alinea, _niveau3, _niveau4 }.Where(n => !string.IsNullOrEmpty(n)).ToArray();
        }
    }

    public class ArtcgiCollection : DatabaseCollection<Artcgi>
    {
        /// <summary>The articles of a calculation clause of the library.</summary>
        public static ArtcgiCollection GetArtCgiFromModCalc(string modCalc, string bible)
        {
            ArtcgiCollection coll = new ArtcgiCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ART_MODCALC", modCalc);
            criteria.AddFilter("ART_BIBLE", bible);
            coll.Open(criteria);
            return coll;
        }

        /// <summary>The articles of all the clauses of the library.</summary>
        public static ArtcgiCollection GetArtCgiFromBible(string bible)
        {
            ArtcgiCollection coll = new ArtcgiCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ART_BIBLE", bible);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// A property as described in a deed (DESACT): its designation code, its succession value, its
    /// exemption and its land-registry extract (model 1).
    /// </summary>
    public partial class Desact : DatabaseItem
    {
        private decimal _da_num;
        private decimal _act_num;
        private string _code;
        private bool _exoneration;
        private decimal _prix_eval;
        private DateTime _date_m1;
        private string _numero_m1;
        private string _repart_acq;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DA_NUM");
            DB_PrimaryKey(fex, "ACT_NUM");
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_String(fex, "DA_CODE", ref _code, 10, true);
            DB_Boolean(fex, "DA_EXO", ref _exoneration);
            DB_Decimal(fex, "DA_PRIXEVAL", ref _prix_eval);
            DB_DateTime(fex, "DA_DATEM1", ref _date_m1);
            DB_String(fex, "DA_NUMM1", ref _numero_m1, 20, true);
            DB_String(fex, "DA_REPACQ", ref _repart_acq, 254, true);
            DBExchangeDataMap(fex);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DESACT";
        }

        public Desact() : base(WinnotDB.Connection) { }

        public string Code { get { return _code; } }
        public bool Exoneration { get { return _exoneration; } }
        public decimal PrixEvaluationSuccession { get { return _prix_eval; } }
        public DateTime DateModeleUn { get { return _date_m1; } }
        public string NumeroModeleUn { get { return _numero_m1; } }
        public decimal BienNum { get { return _da_num; } }

        /// <summary>The acquirers' shares of the property (DA_REPACQ, ';'-separated), null when none is stored.</summary>
        public RepartitionDroits RepartitionsAcquereur
        {
            get { return string.IsNullOrEmpty(_repart_acq) ? null : new RepartitionDroits(_repart_acq, _act_num, CodesVariableActe.Acquereurs); }
        }

        /// <summary>The description of the property in the deed, null when there is none.</summary>
        public static Desact GetDesact(decimal bienNum, decimal actNum)
        {
            var coll = new DatabaseCollection<Desact>();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", bienNum);
            criteria.AddFilter("ACT_NUM", actNum);
            coll.Open(criteria);
            return coll.FirstOrDefault();
        }
    }

    /// <summary>The property descriptions of a deed.</summary>
    public partial class DesactCollection : DatabaseCollection<Desact>
    {
        /// <summary>The descriptions, in the deed, of the properties given.</summary>
        public static DesactCollection GetDesactFromBiensActe(List<decimal> biensNum, decimal actNum)
        {
            var coll = new DesactCollection();
            if (biensNum == null || biensNum.Count == 0)
                return coll;
            ICriteria biens = null;
            foreach (decimal bienNum in biensNum)
                biens = biens == null ? Ralbenex.Common.Data.Criteria.Equals("DA_NUM", bienNum) : Ralbenex.Common.Data.Criteria.Or(biens, Ralbenex.Common.Data.Criteria.Equals("DA_NUM", bienNum));
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            criteria.AddFilter(biens);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// A country of the reference table (PAYS): its label and whether it belongs to the European
    /// Community.
    /// </summary>
    public class Pays : DatabaseItem
    {
        private string _code;
        private string _libelle;
        private bool _ce;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "PAYS_CODE");
            DB_String(fex, "PAYS_CODE", ref _code, 5, true);
            DB_String(fex, "PAYS_LIB", ref _libelle, 60, true);
            DB_Boolean(fex, "PAYS_CE", ref _ce);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PAYS";
        }

        public Pays() : base(WinnotDB.Connection) { }

        public string Code { get { return _code; } }
        public string Libelle { get { return _libelle; } }
        public bool IsCE { get { return _ce; } }

        /// <summary>The country of this label (case ignored), null when the table has none.</summary>
        public static Pays GetPaysFromLib(string libelle)
        {
            if (string.IsNullOrEmpty(libelle))
                return null;
            var coll = new DatabaseCollection<Pays>();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("PAYS_LIB", libelle.Trim().ToUpperInvariant());
            coll.Open(criteria);
            return coll.FirstOrDefault();
        }

        /// <summary>
        /// The table's label of a country given by code or label; the text itself (empty for null)
        /// when the table has neither.
        /// </summary>
        public static string GetLibellePays(string codeOuLibelle)
        {
            if (string.IsNullOrEmpty(codeOuLibelle))
                return string.Empty;
            var coll = new DatabaseCollection<Pays>();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("PAYS_CODE", codeOuLibelle.Trim());
            coll.Open(criteria);
            Pays pays = coll.FirstOrDefault() ?? GetPaysFromLib(codeOuLibelle);
            return pays != null && !string.IsNullOrEmpty(pays.Libelle) ? pays.Libelle.Trim() : codeOuLibelle.Trim();
        }

        /// <summary>The code of the country of this label, null when the table has none.</summary>
        public static string GetCodePays(string libelle)
        {
            Pays pays = GetPaysFromLib(libelle);
            return pays == null ? null : pays.Code;
        }

        /// <summary>
        /// True when the country belongs to the European Community or is one of the extra labels given.
        /// </summary>
        public static bool IsInCEExtended(IEnumerable<string> extension, string libelle)
        {
            if (string.IsNullOrEmpty(libelle))
                return false;
            if (extension != null && extension.Any(e => string.Equals(e, libelle.Trim(), StringComparison.OrdinalIgnoreCase)))
                return true;
            var pays = GetPaysFromLib(libelle);
            return pays != null && pays.IsCE;
        }
    }
}

namespace Ralbenex.WinNotaires.Business.BaseJuridique
{
    public partial class Clause
    {
        private string _source;

        /// <summary>The model clause this clause was copied from.</summary>
        public string ClauseSource { get { return _source; } }
    }
}
