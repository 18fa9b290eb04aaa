/*
 * Maps deed-related tables (complementary deed data, designations, loans, guarantees, mortgage
 * releases, documents, tax lines, property–deed links and invoice numbers) onto
 * DatabaseItemWithTransac or DatabaseItem classes. Each class pairs a DBExchange column map with a
 * DBTable name. Collection helpers build a DatabaseCriteria filter on a deed, file or property key
 * and open it. When the open fails, some return null and others the empty collection. ActesBien
 * follows DES_ACT links to load each deed once, and KeyLookup backs the Doublon checks by counting
 * rows that carry a key. DocaAct and TaxeDroi draw their own number in Save, only while new and
 * unnumbered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Complementary data of a deed (ACTES2, one row per ACT_NUM).
    /// </summary>
    public partial class Actes2 : DatabaseItemWithTransac
    {
        /// <summary>
        /// Key shared with the deed (ACT_NUM). It is exposed only read-only, through Num.
        /// </summary>
        private decimal _act_num;
        private string _act_compl;
        private DateTime _act_dtmaj;
        private string _act_idsrc;
        private decimal _act_verbib;
        private string _act_util;
        private bool _act_oktele;
        private bool _act_multi;
        private bool _act_servit;

        /// <summary>
        /// Exchanges the fixed columns first, then hands over to DBExchangeDataMap.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "ACT_NUM");
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_String(fex, "ACT_COMPL", ref _act_compl, Int32.MaxValue, true);
            DB_DateTime(fex, "ACT_DTMAJ", ref _act_dtmaj);
            DB_String(fex, "ACT_IDSRC", ref _act_idsrc, 254, true);
            DB_Decimal(fex, "ACT_VERBIB", ref _act_verbib);
            DB_String(fex, "ACT_UTIL", ref _act_util, 5, true);
            DB_Boolean(fex, "ACT_OKTELE", ref _act_oktele);
            DB_Boolean(fex, "ACT_MULTI", ref _act_multi);
            DB_Boolean(fex, "ACT_SERVIT", ref _act_servit);
            DBExchangeDataMap(fex);
        }

        /// <summary>The deed passed the e-filing checks (048 ValiditeDepot keeps it up to date).</summary>
        public bool OkTeleactes { get { return _act_oktele; } set { _act_oktele = value; NotifyPropertyChanged("OkTeleactes"); } }
        /// <summary>The deed holds several dispositions.</summary>
        public bool ActeMultidisposition { get { return _act_multi; } set { _act_multi = value; NotifyPropertyChanged("ActeMultidisposition"); } }
        /// <summary>The deed creates an easement.</summary>
        public bool ActeConstitutionServitude { get { return _act_servit; } set { _act_servit = value; NotifyPropertyChanged("ActeConstitutionServitude"); } }

        /// <summary>The initials of the user who drafts the deed (048 names the drafter of a formality after them).</summary>
        public string Util { get { return _act_util; } set { _act_util = value; NotifyPropertyChanged("Util"); } }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "ACTES2";
        }

        public Actes2() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Never returns null. When no row exists, it returns a new unloaded item that already
        /// carries the requested deed number.
        /// </summary>
        public static Actes2 GetActes2(decimal actNum)
        {
            Actes2 item = new Actes2();
            if (item.Open(actNum))
                return item;
            return new Actes2 { _act_num = actNum };
        }

        /// <summary>
        /// Read-only. It is set only by loading a row or by GetActes2.
        /// </summary>
        public decimal Num { get { return _act_num; } }

        public DateTime DateDerniereMaj { get { return _act_dtmaj; } set { _act_dtmaj = value; NotifyPropertyChanged("DateDerniereMaj"); } }

        /// <summary>The deed's identifier in the source software it was imported from (SRC exchange).</summary>
        public string IdSrc { get { return _act_idsrc; } set { _act_idsrc = value; NotifyPropertyChanged("IdSrc"); } }

        /// <summary>Version of the clause library the deed was written with (MICEN clause numbering).</summary>
        public decimal VersionBibliotheque { get { return _act_verbib; } set { _act_verbib = value; NotifyPropertyChanged("VersionBibliotheque"); } }

        public string Complement
        {
            get { return _act_compl; }
            // Notifies only on a real change, unlike the other setters of this class.
            set { if (_act_compl != value) { _act_compl = value; NotifyPropertyChanged("Complement"); } }
        }
    }

    /// <summary>
    /// The properties of a deed or of a file, through DES_ACT (DA_NUM, ACT_NUM, DA_CODE).
    /// </summary>
    public partial class BiensActe : DatabaseCollection<Bien>
    {
        /// <summary>
        /// The fetch option that makes Bien read DESAACT joined to DES_ACT.
        /// </summary>
        private const CriteriaFetchOptions JoinDesAct = CriteriaFetchOptions.SpecialJoin;

        /// <summary>
        /// The code filter is added only when a code is given, so null or empty selects every
        /// property of the deed. Returns null when the query fails.
        /// </summary>
        public static BiensActe GetBiensActe(decimal actNum, string code)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(JoinDesAct);
            criteria.AddFilter("DES_ACT.ACT_NUM", actNum);
            if (!string.IsNullOrEmpty(code))
                criteria.AddFilter("DES_ACT.DA_CODE", code);
            return Get(criteria);
        }

        /// <summary>
        /// The properties of the deed, or of the whole file when no deed is given.
        /// </summary>
        public static BiensActe GetBiensActe(decimal actNum, decimal dosNum, string code)
        {
            // A deed number of 0 or below falls back to the whole file, and the code is then
            // ignored.
            if (actNum > 0)
                return GetBiensActe(actNum, code);
            return GetBiensDossier(dosNum);
        }

        /// <summary>
        /// Filters DOS_NUM on the property rows with plain criteria, without the DES_ACT join.
        /// </summary>
        public static BiensActe GetBiensDossier(decimal dosNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DOS_NUM", dosNum);
            return Get(criteria);
        }

        /// <summary>
        /// Returns null when Open fails, otherwise a collection that may be empty.
        /// </summary>
        private static BiensActe Get(DatabaseCriteria criteria)
        {
            BiensActe coll = new BiensActe();
            if (!coll.Open(criteria))
                return null;
            return coll;
        }
    }

    /// <summary>
    /// Counts and lists the deeds of properties (DES_ACT).
    /// </summary>
    public static class ActesBien
    {
        /// <summary>
        /// Counts link rows in DES_ACT for the property, without loading the deeds.
        /// </summary>
        public static int GetBienActesCount(decimal bienId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", bienId);
            return new DatabaseCollection<DesAct>().SelectCount(criteria);
        }

        public static IEnumerable<Acte> GetActesBien(decimal bienId)
        {
            return GetActesBiens(new[] { bienId });
        }

        /// <summary>
        /// Reduces the properties to their keys and defers to the key overload.
        /// </summary>
        public static IEnumerable<Acte> GetActesBiens(IEnumerable<Bien> biens)
        {
            return GetActesBiens(biens.Select(b => b.Id));
        }

        /// <summary>
        /// Distinct keys mean each property is queried once. Deeds come in property order, then in
        /// link order. A property whose query fails is skipped, as is a link whose deed GetActe
        /// cannot load.
        /// </summary>
        public static IEnumerable<Acte> GetActesBiens(IEnumerable<decimal> bienIds)
        {
            List<Acte> actes = new List<Acte>();
            foreach (decimal id in bienIds.Distinct())
            {
                DatabaseCollection<DesAct> liens = new DatabaseCollection<DesAct>();
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("DA_NUM", id);
                if (!liens.Open(criteria))
                    continue;
                foreach (DesAct lien in liens)
                {
                    // Example: if properties 5 and 7 are both linked to deed 30, that deed is
                    // loaded and listed once.
                    if (actes.Any(a => a.Num == lien.ActNum))
                        continue;
                    Acte acte = Acte.GetActe(lien.ActNum);
                    if (acte != null)
                        actes.Add(acte);
                }
            }
            return actes;
        }
    }

    /// <summary>
    /// The clients of a file (CLIENT joined to CLIADOS).
    /// </summary>
    public class ClientsDossier : DatabaseCollection<Client>
    {
        /// <summary>
        /// The FROM clause is replaced so the client rows can be filtered on CLIADOS.DOS_NUM.
        /// Returns null when the query fails.
        /// </summary>
        public static ClientsDossier GetClientsDossier(decimal dosNum)
        {
            ClientsDossier coll = new ClientsDossier();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.CustomFromClause = "CLIENT JOIN CLIADOS ON CLIENT.CLINUM = CLIADOS.CLI_NUM";
            criteria.AddFilter("CLIADOS.DOS_NUM", dosNum);
            if (!coll.Open(criteria))
                return null;
            return coll;
        }
    }

    /// <summary>
    /// The designation of a deed (DESIGACT): the wording of what it bears on, for a code.
    /// </summary>
    public partial class DesignationActe : DatabaseItemWithTransac
    {
        private decimal _dsg_num;
        private decimal _act_num;
        private string _dsg_code;
        private string _dsg_texte;

        /// <summary>
        /// After the fixed columns, DBExchangePerval and DBExchangeDataMap run in that order.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DSG_NUM");
            DB_Decimal(fex, "DSG_NUM", ref _dsg_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_String(fex, "DSG_CODE", ref _dsg_code, 10, true);
            DB_String(fex, "DSG_TEXTE", ref _dsg_texte, Int32.MaxValue, true);
            DB_Decimal(fex, "DSG_ASSIET", ref _dsg_assiet);
            DB_String(fex, "DSG_CONSERV", ref _dsg_conserv, 13, true);
            DB_Decimal(fex, "DSG_PRIX", ref _dsg_prix);
            DB_Decimal(fex, "DSG_PRXM", ref _dsg_prxm);
            DBExchangePerval(fex);
            DBExchangeDataMap(fex);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DESIGACT";
        }

        public DesignationActe() : base(WinnotDB.Connection) { }

        public decimal Num { get { return _dsg_num; } }
        /// <summary>
        /// Unlike Code and Texte, this setter raises no change notification.
        /// </summary>
        public decimal ActNum { get { return _act_num; } set { _act_num = value; } }
        public string Code { get { return _dsg_code; } set { _dsg_code = value; NotifyPropertyChanged("Code"); } }
        public string Texte { get { return _dsg_texte; } set { _dsg_texte = value; NotifyPropertyChanged("Texte"); } }
    }

    public class DesignationsActe : DatabaseCollection<DesignationActe>
    {
        public static DesignationsActe GetDesignations(decimal actNum)
        {
            // A null code means no DSG_CODE filter, so every designation of the deed is returned.
            return GetDesignations(actNum, null);
        }

        public static DesignationsActe GetDesignations(decimal actNum, string code)
        {
            DesignationsActe coll = new DesignationsActe();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            if (!string.IsNullOrEmpty(code))
                criteria.AddFilter("DSG_CODE", code);
            // The Open result is ignored, so a failed query gives an empty collection rather than
            // null.
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// A loan of a deed (PRETS).
    /// </summary>
    public partial class Creance : DatabaseItemWithTransac
    {
        private decimal _pre_num;
        private decimal _act_num;
        private decimal _pre_mnt;
        private string _pre_lib;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "PRE_NUM");
            DB_Decimal(fex, "PRE_NUM", ref _pre_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "PRE_MNT", ref _pre_mnt);
            DB_String(fex, "PRE_LIB", ref _pre_lib, 100, true);
            DBExchangePerval(fex);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PRETS";
        }

        public Creance() : base(WinnotDB.Connection) { }

        public decimal Num { get { return _pre_num; } set { _pre_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; } }
        public decimal Montant { get { return _pre_mnt; } set { _pre_mnt = value; NotifyPropertyChanged("Montant"); } }
        public string Libelle { get { return _pre_lib; } set { _pre_lib = value; NotifyPropertyChanged("Libelle"); } }

        /// <summary>
        /// Returns the key itself when a PRETS row has it, else 0 (see KeyLookup).
        /// </summary>
        public static int Doublon(decimal cle)
        {
            return KeyLookup.Doublon<Creance>("PRE_NUM", cle);
        }
    }

    public class Creances : DatabaseCollection<Creance>
    {
        public static Creances FromActNum(decimal actNum)
        {
            Creances coll = new Creances();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// A guarantee (GARANTIE) and its sureties (Cautions).
    /// </summary>
    public partial class Garantie : DatabaseItemWithTransac
    {
        private decimal _gar_num;
        private decimal _act_num;

        /// <summary>
        /// Also exchanges PRE_NUM, the loan the guarantee secures, before the data map.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "GAR_NUM");
            DB_Decimal(fex, "GAR_NUM", ref _gar_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "PRE_NUM", ref _pre_num);
            DBExchangeDataMap(fex);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "GARANTIE";
        }

        public Garantie() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Returns null when no GARANTIE row has that number.
        /// </summary>
        public static Garantie GetGarantie(decimal num)
        {
            Garantie g = new Garantie();
            return g.Open(num) ? g : null;
        }

        public decimal Num { get { return _gar_num; } set { _gar_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; } }
    }

    /// <summary>
    /// A mortgage release of a deed (RADACT), with the land registry office code.
    /// </summary>
    public partial class Radact : DatabaseItemWithTransac
    {
        private decimal _rad_num;
        private decimal _act_num;
        private string _ch_code;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "RAD_NUM");
            DB_Decimal(fex, "RAD_NUM", ref _rad_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_String(fex, "CH_CODE", ref _ch_code, 13, true);
            // After RAD_NUM, ACT_NUM and CH_CODE, the remaining columns go through
            // DBExchangeTeleactes.
            DBExchangeTeleactes(fex);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "RADACT";
        }

        public Radact() : base(WinnotDB.Connection) { }

        public decimal Num { get { return _rad_num; } set { _rad_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; } }
        public string ChCode { get { return _ch_code; } set { _ch_code = value; NotifyPropertyChanged("ChCode"); } }

        public static int Doublon(decimal cle)
        {
            return KeyLookup.Doublon<Radact>("RAD_NUM", cle);
        }
    }

    public class RadactCollection : DatabaseCollection<Radact>
    {
        /// <summary>
        /// Empty, never null, when the deed has no release or the query fails.
        /// </summary>
        public static RadactCollection FromActNum(decimal actNum)
        {
            RadactCollection coll = new RadactCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// Invoice numbers (FACTURE), checked for reuse by the number counter.
    /// </summary>
    public static class Facture
    {
        /// <summary>
        /// Checks FACTURE through FactureRow, a row type that maps only the key, so the count needs
        /// no full invoice class.
        /// </summary>
        public static int Doublon(decimal cle)
        {
            return KeyLookup.Doublon<FactureRow>("FAC_NUM", cle);
        }
    }

    /// <summary>
    /// Internal row type with only FAC_NUM. It gives KeyLookup a table to count on.
    /// </summary>
    internal class FactureRow : DatabaseItem
    {
        private decimal _fac_num;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "FAC_NUM");
            DB_Decimal(fex, "FAC_NUM", ref _fac_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "FACTURE";
        }

        public FactureRow() : base(WinnotDB.Connection) { }
    }

    /// <summary>
    /// A deed of a property (DES_ACT).
    /// </summary>
    internal class DesAct : DatabaseItem
    {
        private decimal _da_num;
        private decimal _act_num;

        /// <summary>
        /// The key is composite: DA_NUM and ACT_NUM are both declared as primary keys, one row per
        /// property–deed pair.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DA_NUM");
            DB_PrimaryKey(fex, "ACT_NUM");
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DES_ACT";
        }

        public DesAct() : base(WinnotDB.Connection) { }

        /// <summary>
        /// The only member read outside, by ActesBien, to fetch each linked deed.
        /// </summary>
        public decimal ActNum { get { return _act_num; } }
    }

    internal static class KeyLookup
    {
        /// <summary>
        /// The key when a row of the item's table has it, else 0.
        /// </summary>
        public static int Doublon<T>(string column, decimal cle) where T : DatabaseItem
        {
            // Example: for key 42, the result is 42 if a row holds it, else 0. A key of 0 gives 0
            // either way. The int cast drops any fraction and throws OverflowException for keys
            // beyond the int range.
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter(column, cle);
            return new DatabaseCollection<T>().SelectCount(criteria) > 0 ? (int)cle : 0;
        }
    }

    /// <summary>
    /// A document of a file (DOCAACT).
    /// </summary>
    public partial class DocaAct : DatabaseItemWithTransac
    {
        private decimal _doc_num;
        private decimal _dos_num;
        private decimal _act_num;
        private string _doc_titre;
        // Télé@ctes documents (048's requisitions and copy requests) also reset these columns when saved.
        private DateTime _doc_date2;
        private DateTime _doc_date3;
        private string _doc_notes;
        private string _doc_texte;
        private bool _doc_alarm;

        /// <summary>
        /// DOC_NOTES and DOC_TEXTE are exchanged without the length and flag arguments the other
        /// strings pass.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DOC_NUM");
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_String(fex, "DOC_TITRE", ref _doc_titre, 100, true);
            DB_String(fex, "DOC_CODE", ref _doc_code, 1, true);
            DB_String(fex, "DOC_EXT", ref _doc_ext, 10, true);
            DB_DateTime(fex, "DOC_DATE", ref _doc_date);
            DB_DateTime(fex, "DOC_DATE2", ref _doc_date2);
            DB_DateTime(fex, "DOC_DATE3", ref _doc_date3);
            DB_String(fex, "DOC_NOTES", ref _doc_notes);
            DB_String(fex, "DOC_TEXTE", ref _doc_texte);
            DB_Boolean(fex, "DOC_ALARM", ref _doc_alarm);
        }

        public DateTime Date2 { get { return _doc_date2; } set { _doc_date2 = value; NotifyPropertyChanged("Date2"); } }
        public DateTime Date3 { get { return _doc_date3; } set { _doc_date3 = value; NotifyPropertyChanged("Date3"); } }
        public string Notes { get { return _doc_notes; } set { _doc_notes = value; NotifyPropertyChanged("Notes"); } }
        public string Texte { get { return _doc_texte; } set { _doc_texte = value; NotifyPropertyChanged("Texte"); } }
        public bool Alarm { get { return _doc_alarm; } set { _doc_alarm = value; NotifyPropertyChanged("Alarm"); } }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DOCAACT";
        }

        public DocaAct() : base(WinnotDB.Connection) { }

        /// <summary>
        /// A number is drawn from the Document counter only for a new document without one, so a
        /// preset number is kept.
        /// </summary>
        public override bool Save()
        {
            if (IsNew() && _doc_num <= 0)
                _doc_num = WinnotTools.GetID(WinnotTools.NomObjet.Document);
            return base.Save();
        }

        /// <summary>
        /// Returns null when no DOCAACT row has that number.
        /// </summary>
        public static DocaAct GetDocaAct(decimal num)
        {
            DocaAct d = new DocaAct();
            return d.Open(num) ? d : null;
        }

        public static int Doublon(decimal cle)
        {
            return KeyLookup.Doublon<DocaAct>("DOC_NUM", cle);
        }

        /// <summary>
        /// Unlike DosNum and ActNum, this setter raises no change notification.
        /// </summary>
        public decimal Num { get { return _doc_num; } set { _doc_num = value; } }
        public decimal DosNum { get { return _dos_num; } set { _dos_num = value; NotifyPropertyChanged("DosNum"); } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; NotifyPropertyChanged("ActNum"); } }
        public string Titre { get { return _doc_titre; } set { _doc_titre = value; NotifyPropertyChanged("Titre"); } }
    }

    /// <summary>
    /// A tax or duty line of a deed or servitude (TAXEDROI), for the rights tables.
    /// </summary>
    public partial class TaxeDroi : DatabaseItemWithTransac
    {
        private decimal _td_num;
        /// <summary>
        /// SRA_NUM ties the line to a servitude, the alternative owner to ACT_NUM.
        /// FromSraNumTaxeType selects lines by it.
        /// </summary>
        private decimal _sra_num;
        private decimal _act_num;
        private decimal _typ_tax;
        private decimal _assiette;
        private decimal _taux;
        private decimal _taxe;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "TD_NUM");
            DB_Decimal(fex, "TD_NUM", ref _td_num);
            DB_Decimal(fex, "SRA_NUM", ref _sra_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "TYP_TAX", ref _typ_tax);
            DB_Decimal(fex, "ASSIETTE", ref _assiette);
            DB_Decimal(fex, "TAUX", ref _taux);
            DB_Decimal(fex, "TAXE", ref _taxe);
            DBExchangeDataMap(fex);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "TAXEDROI";
        }

        public TaxeDroi() : base(WinnotDB.Connection) { }

        /// <summary>
        /// A number is drawn from the TaxeDroi counter only when the line is new and has none.
        /// </summary>
        public override bool Save()
        {
            if (IsNew() && _td_num <= 0)
                _td_num = WinnotTools.GetID(WinnotTools.NomObjet.TaxeDroi);
            return base.Save();
        }

        /// <summary>
        /// Read-only. It is set by loading a row or by Save.
        /// </summary>
        public decimal Num { get { return _td_num; } }
        public decimal SraNum { get { return _sra_num; } set { _sra_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; } }
        public decimal TypTax { get { return _typ_tax; } set { _typ_tax = value; NotifyPropertyChanged("TypTax"); } }
        public decimal Assiette { get { return _assiette; } set { _assiette = value; NotifyPropertyChanged("Assiette"); } }
        public decimal Taux { get { return _taux; } set { _taux = value; NotifyPropertyChanged("Taux"); } }
        public decimal Taxe { get { return _taxe; } set { _taxe = value; NotifyPropertyChanged("Taxe"); } }
    }

    public partial class TaxeDroitsCollection : DatabaseCollection<TaxeDroi>
    {
        /// <summary>
        /// Filters on the servitude and on the tax type, stored as its integer code. Gives an empty
        /// collection when nothing matches or the query fails.
        /// </summary>
        public static TaxeDroitsCollection FromSraNumTaxeType(decimal sraNum, TaxeType type)
        {
            TaxeDroitsCollection coll = new TaxeDroitsCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("SRA_NUM", sraNum);
            criteria.AddFilter("TYP_TAX", (int)type);
            coll.Open(criteria);
            return coll;
        }
    }
}
