/*
 * Maps notarial records about properties and clients to database tables: a property's title deeds,
 * lots, parcels and addresses, land registry offices, calls logged for clients, legal forms and
 * lending banks. Each item class pairs its private fields with columns in DBExchange and names its
 * table in DBTable. EffetRelatif and Appel fetch a new identifier from WinnotTools in Save before
 * their first insert. The owner-based collection factories query only when the owner is already
 * stored, so a new owner gets an empty collection. EffetRelatifsCollection and Appels keep their
 * owner's data and stamp it on each item inserted, so added items are tied to the same owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A title deed of a property (DESEFR): the previous deed the owner holds it by, or another
    /// published formality (EFR_AFP).
    /// </summary>
    public partial class EffetRelatif : DatabaseItemWithTransac
    {
        /// <summary>
        /// -1 marks a deed with no identifier yet; Save replaces any value of zero or less on a new
        /// deed, and Equals ignores non-positive identifiers.
        /// </summary>
        private decimal _efr_num = -1;
        private decimal _da_num;
        private int _efr_type;
        private bool _efr_afp;
        private DateTime _efr_dtsign;
        private DateTime _efr_dtpub;
        private string _efr_texte;
        private Bien _bien;

        /// <summary>
        /// EFR_NUM is declared as the primary key before the fields are exchanged; EFR_TEXTE takes
        /// Int32.MaxValue as its length, so the text is not bounded here.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "EFR_NUM");
            DB_Decimal(fex, "EFR_NUM", ref _efr_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Int(fex, "EFR_TYPE", ref _efr_type);
            DB_Boolean(fex, "EFR_AFP", ref _efr_afp);
            DB_DateTime(fex, "EFR_DTSIGN", ref _efr_dtsign);
            DB_DateTime(fex, "EFR_DTPUB", ref _efr_dtpub);
            DB_String(fex, "EFR_TEXTE", ref _efr_texte, Int32.MaxValue, true);
            DB_Int(fex, "EFR_TYPACT", ref _efr_typact);
            DB_Int(fex, "EFR_ANNEE", ref _efr_annee);
            DB_String(fex, "EFR_LETTRE", ref _efr_lettre, 1, true);
            DB_Decimal(fex, "EFR_NUMENL", ref _efr_numenl);
            DB_DateTime(fex, "EFR_DATE", ref _efr_date);
            DB_Decimal(fex, "EFR_VOLUME", ref _efr_volume);
            DB_Decimal(fex, "EFR_NUMVOL", ref _efr_numvol);
            DB_String(fex, "EFR_SAGES", ref _efr_sages, 7, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DESEFR";
        }

        /// <summary>
        /// Private, so outside code creates a deed through the Bien overload, which ties it to a
        /// property; every instance uses WinnotDB.Connection.
        /// </summary>
        private EffetRelatif() : base(WinnotDB.Connection) { }

        public EffetRelatif(Bien bien) : this()
        {
            // Goes through the property setter so BienId is copied from the given property's Id.
            Bien = bien;
        }

        public override bool Save()
        {
            // Only a new deed with no positive id gets a generated one; a positive id set by the
            // caller is kept, e.g. a fresh deed at -1 takes the next id, while one with Id 42 is
            // saved as 42.
            if (IsNew() && _efr_num <= 0)
                _efr_num = WinnotTools.GetID(WinnotTools.NomObjet.EffetRelatifStructuré);
            return base.Save();
        }

        public decimal Id
        {
            get { return _efr_num; }
            set { if (_efr_num != value) { _efr_num = value; NotifyPropertyChanged("Id"); } }
        }

        public decimal BienId
        {
            get { return _da_num; }
            set { if (_da_num != value) { _da_num = value; NotifyPropertyChanged("BienId"); } }
        }

        public Bien Bien
        {
            // Lazy load: the property is fetched by BienId only when none is cached and BienId is
            // positive, then kept for later reads.
            get
            {
                if (_bien == null && _da_num > 0)
                    _bien = Bien.GetBien(_da_num);
                return _bien;
            }
            set
            {
                // A null value clears the cached property but leaves BienId, so the next read
                // reloads the property from that id when it is positive.
                _bien = value;
                if (value != null)
                    BienId = value.Id;
            }
        }

        public EffetRelatifStructureType Type
        {
            // The stored int is cast without a check, so a value in EFR_TYPE that the enum does
            // not name comes back as an unnamed enum value.
            get { return (EffetRelatifStructureType)_efr_type; }
            set { if (_efr_type != (int)value) { _efr_type = (int)value; NotifyPropertyChanged("Type"); } }
        }

        public bool IsAutreFormalitePubliee
        {
            get { return _efr_afp; }
            set { if (_efr_afp != value) { _efr_afp = value; NotifyPropertyChanged("IsAutreFormalitePubliee"); } }
        }

        public DateTime DateSignature
        {
            get { return _efr_dtsign; }
            set { if (_efr_dtsign != value) { _efr_dtsign = value; NotifyPropertyChanged("DateSignature"); } }
        }

        public DateTime DatePublication
        {
            get { return _efr_dtpub; }
            set { if (_efr_dtpub != value) { _efr_dtpub = value; NotifyPropertyChanged("DatePublication"); } }
        }

        public string Texte
        {
            get { return _efr_texte; }
            set { if (_efr_texte != value) { _efr_texte = value; NotifyPropertyChanged("Texte"); } }
        }

        public override bool Equals(object obj)
        {
            EffetRelatif other = obj as EffetRelatif;
            if (other == null)
                return false;
            // Two distinct objects are equal only when both carry the same positive id; an unsaved
            // deed at -1 equals only itself. GetHashCode uses the same id, so equal deeds share a
            // hash code.
            return ReferenceEquals(this, other) || (_efr_num > 0 && _efr_num == other._efr_num);
        }

        public override int GetHashCode()
        {
            return _efr_num.GetHashCode();
        }
    }

    public class EffetRelatifsCollection : DatabaseCollection<EffetRelatif>
    {
        private Bien _bien;
        private bool _afp;

        protected override void InsertItem(int index, EffetRelatif item)
        {
            // When the collection was built for a property, each deed added is tied to it and
            // given the collection's flag, so a deed added to the other-formalities list becomes
            // IsAutreFormalitePubliee.
            if (item != null && _bien != null)
            {
                item.Bien = _bien;
                item.IsAutreFormalitePubliee = _afp;
            }
            base.InsertItem(index, item);
        }

        /// <summary>
        /// The property and the flag are kept even when nothing is loaded, so deeds added to an
        /// empty collection still get them through InsertItem.
        /// </summary>
        private static EffetRelatifsCollection Get(Bien bien, bool afp)
        {
            EffetRelatifsCollection coll = new EffetRelatifsCollection();
            coll._bien = bien;
            coll._afp = afp;
            // A null or unsaved property skips the query and yields an empty collection; otherwise
            // rows are filtered on property and flag, sorted by signature date.
            if (bien != null && !bien.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("DA_NUM", bien.Id);
                criteria.AddFilter("EFR_AFP", afp);
                criteria.Sort = "EFR_DTSIGN";
                coll.Open(criteria);
            }
            return coll;
        }

        /// <summary>
        /// The title deeds of the property.
        /// </summary>
        public static EffetRelatifsCollection FromDesaact(Bien bien)
        {
            return Get(bien, false);
        }

        /// <summary>
        /// The published formalities other than title deeds: the same query with EFR_AFP true.
        /// </summary>
        public static EffetRelatifsCollection GetAutresFormalitesPubliees(Bien bien)
        {
            return Get(bien, true);
        }
    }

    /// <summary>
    /// The lots of a co-ownership (LOTS.DA_NUM).
    /// </summary>
    public partial class LotsCollection : DatabaseCollection<Lot>
    {
        private readonly Bien _bien;

        private LotsCollection()
        {
        }

        public LotsCollection(Bien bien)
        {
            _bien = bien;
        }

        public static LotsCollection FromDesaact(Bien bien)
        {
            LotsCollection coll = new LotsCollection(bien);
            // bien must not be null: IsNew is called on it directly. An unsaved property gives an
            // empty collection.
            if (!bien.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("LOTS.DA_NUM", bien.Id);
                coll.Open(criteria);
            }
            return coll;
        }

        public Lot Find(Predicate<Lot> match)
        {
            // The first lot in collection order for which match is true; null when none.
            return this.FirstOrDefault(l => match(l));
        }

        /// <summary>
        /// Numeric order of the lot numbers (5, 5.1, 12), then text order.
        /// </summary>
        public void SortByLotNum()
        {
            Sort(new FuncComparer<Lot>(l => l.NumDecimal, ListSortDirection.Ascending),
                new FuncComparer<Lot>(l => l.Numero, ListSortDirection.Ascending));
        }
    }

    /// <summary>
    /// The parcels of a property (CADAACT.DA_NUM).
    /// </summary>
    public partial class CadastresCollection : DatabaseCollection<Cadastre>
    {
        public static CadastresCollection FromDesaact(Bien bien)
        {
            CadastresCollection coll = new CadastresCollection();
            // bien must not be null; an unsaved property gives an empty collection without a
            // query.
            if (!bien.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("CADAACT.DA_NUM", bien.Id);
                coll.Open(criteria);
            }
            return coll;
        }

        public static CadastresCollection FromNumeroCadastre(decimal cdanum)
        {
            // Looks up parcels by their own number, whatever property they belong to; the result
            // may hold zero or several rows.
            CadastresCollection coll = new CadastresCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CADAACT.CDA_NUM", cdanum);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// The addresses of a property (ADRESSE.DA_NUM); one of them is the main one.
    /// </summary>
    public class AdresseCollection : DatabaseCollection<Adresse>
    {
        private Bien _bien;

        public static AdresseCollection FromDesaact(Bien bien)
        {
            AdresseCollection coll = new AdresseCollection();
            // The property is kept so ImportAdresse can tie new addresses to it; bien must not be
            // null since IsNew is called on it.
            coll._bien = bien;
            if (!bien.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("ADRESSE.DA_NUM", bien.Id);
                coll.Open(criteria);
            }
            return coll;
        }

        /// <summary>
        /// The address marked main, else the first one; null when there is none.
        /// </summary>
        public Adresse GetAdressePrincipale()
        {
            // When several addresses are marked main, the first marked one in collection order is
            // returned.
            return this.FirstOrDefault(a => a.Principale) ?? this.FirstOrDefault();
        }

        /// <summary>
        /// Makes the address the main one and clears the mark on the others; with null, the
        /// first address becomes the main one when none is marked.
        /// </summary>
        public void SetSomeAdresseToPrincipale(Adresse adresse)
        {
            if (adresse == null)
            {
                // With null, existing marks are never cleared; only an empty set of marks gets the
                // first address marked.
                if (Count > 0 && !this.Any(a => a.Principale))
                    this[0].Principale = true;
                return;
            }
            foreach (Adresse a in this)
                a.Principale = ReferenceEquals(a, adresse);
        }

        /// <summary>
        /// Adds an address given by its lines, postcode and town (France unless told otherwise);
        /// the first one becomes the main one.
        /// </summary>
        public Adresse ImportAdresse(string ligne1, string ligne2, string codePostal, string ville, string pays = "")
        {
            Adresse adresse = new Adresse(_bien);
            adresse.Ligne1 = ligne1;
            adresse.Ligne2 = ligne2;
            adresse.CodePostal = codePostal;
            adresse.LibelleCommune = ville;
            // A null or empty country becomes "FRANCE"; any other value is kept as given.
            adresse.Pays = string.IsNullOrEmpty(pays) ? "FRANCE" : pays;
            // Count is read before Add, so only an address added to an empty collection is main;
            // e.g. the second import gets false.
            adresse.Principale = Count == 0;
            Add(adresse);
            return adresse;
        }

        /// <summary>
        /// As ImportAdresse; the department code picks the commune when the postcode and town match
        /// several.
        /// </summary>
        public Adresse ImportAdresse(string ligne1, string ligne2, string codePostal, string ville, string pays, string codeDepartement)
        {
            Adresse adresse = ImportAdresse(ligne1, ligne2, codePostal, ville, pays);
            // Called after import so the postcode, town and country are already set when the
            // department code is applied.
            adresse.UpdateCodeSages(codeDepartement);
            return adresse;
        }

        /// <summary>
        /// The address ImportAdresse would make, tied to no property and added to no collection
        /// (to compare it with existing ones).
        /// </summary>
        public static Adresse GetAdresseVirtuelleWithoutAddCollectionWithoutBien(string ligne1, string ligne2, string codePostal, string ville, string pays, string codeDepartement)
        {
            // Fills the same fields as ImportAdresse with the same country default, but Principale
            // is left unset and no property is attached.
            Adresse adresse = Adresse.CreateWithoutBien();
            adresse.Ligne1 = ligne1;
            adresse.Ligne2 = ligne2;
            adresse.CodePostal = codePostal;
            adresse.LibelleCommune = ville;
            adresse.Pays = string.IsNullOrEmpty(pays) ? "FRANCE" : pays;
            adresse.UpdateCodeSages(codeDepartement);
            return adresse;
        }

        /// <summary>
        /// True when the addresses are not all in the same commune and postcode.
        /// </summary>
        public bool AreCodeCommuneAndCodePostalDifferent()
        {
            // Each address gives one key, the trimmed commune code and postcode joined by "|",
            // with nulls as empty; e.g. "75056|75001" twice gives one key, so false. An empty
            // collection gives no key and also false.
            return this.Select(a => (a.CodeCommune ?? "").Trim() + "|" + (a.CodePostal ?? "").Trim()).Distinct().Count() > 1;
        }
    }

    /// <summary>
    /// A land registry office (service de publicité foncière) of the ALFI reference table.
    /// </summary>
    public class AlfiBureau : DatabaseItem
    {
        private string _code;
        private string _libelle;
        private string _commune;
        private string _dept;

        protected override void DBExchange(FieldExchange fex)
        {
            // BUR_CODE, a string of up to 13 characters, identifies the office.
            DB_PrimaryKey(fex, "BUR_CODE");
            DB_String(fex, "BUR_CODE", ref _code, 13, true);
            DB_String(fex, "BUR_LF", ref _libelle, 80, true);
            DB_String(fex, "COMMUNE", ref _commune, 80, true);
            DB_String(fex, "DEPT", ref _dept, 3, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "ALFIBUR";
        }

        public AlfiBureau() : base(WinnotDB.Connection) { }

        public string CodeBureau { get { return _code; } }
        public string BureauLf { get { return _libelle; } }
    }

    public class AlfiBureauCollection : DatabaseCollection<AlfiBureau>
    {
        /// <summary>
        /// The offices that cover the commune of the department.
        /// </summary>
        public static AlfiBureauCollection GetBureauxFromCommuneEtDpt(string commune, string departement)
        {
            AlfiBureauCollection coll = new AlfiBureauCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            // Null arguments become empty strings, so both filters are always added.
            criteria.AddFilter("COMMUNE", commune ?? string.Empty);
            criteria.AddFilter("DEPT", departement ?? string.Empty);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>
    /// The partner (spouse, civil partner, cohabitant) of a client: a client itself.
    /// </summary>
    public class Concubin : Client
    {
        public static Concubin GetConcubin(decimal num)
        {
            // A non-positive number returns null without any query; otherwise null when Open finds
            // no client.
            if (num <= 0)
                return null;
            Concubin c = new Concubin();
            return c.Open(num) ? c : null;
        }
    }

    /// <summary>
    /// A call logged for a client (APPEL).
    /// </summary>
    public class Appel : DatabaseItemWithTransac
    {
        private decimal _app_num;
        private decimal _cli_num;
        private DateTime _app_date;
        private string _app_objet;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "APP_NUM");
            DB_Decimal(fex, "APP_NUM", ref _app_num);
            DB_Decimal(fex, "CLI_NUM", ref _cli_num);
            DB_DateTime(fex, "APP_DATE", ref _app_date);
            DB_String(fex, "APP_OBJET", ref _app_objet, 200, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "APPEL";
        }

        public Appel() : base(WinnotDB.Connection) { }

        public override bool Save()
        {
            // Same rule as the deed: only a new call without a positive number gets one from
            // WinnotTools.GetID.
            if (IsNew() && _app_num <= 0)
                _app_num = WinnotTools.GetID(WinnotTools.NomObjet.Appel);
            return base.Save();
        }

        public decimal Num { get { return _app_num; } }
        /// <summary>
        /// The client number raises no change notification, while Date and Objet notify on every
        /// set, even when the value is unchanged.
        /// </summary>
        public decimal CliNum { get { return _cli_num; } set { _cli_num = value; } }
        public DateTime Date { get { return _app_date; } set { _app_date = value; NotifyPropertyChanged("Date"); } }
        public string Objet { get { return _app_objet; } set { _app_objet = value; NotifyPropertyChanged("Objet"); } }
    }

    public class Appels : DatabaseCollection<Appel>
    {
        private decimal _cli_num;

        protected override void InsertItem(int index, Appel item)
        {
            // Items get the client's number only when it is positive; otherwise they keep their
            // own.
            if (item != null && _cli_num > 0)
                item.CliNum = _cli_num;
            base.InsertItem(index, item);
        }

        public static Appels FromClient(Client client)
        {
            Appels coll = new Appels();
            // The number is read at creation, so an unsaved client's number is the one InsertItem
            // later stamps, if positive.
            coll._cli_num = client.Num;
            // client must not be null; an unsaved client gives an empty collection without a
            // query.
            if (!client.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("CLI_NUM", client.Num);
                criteria.Sort = "APP_DATE";
                coll.Open(criteria);
            }
            return coll;
        }
    }

    /// <summary>
    /// A legal form of company (PM): its abbreviation as clients carry it in their title and the
    /// words of the deeds.
    /// </summary>
    public class Pm : DatabaseItem
    {
        private string _pm_code;
        private string _pm_titre;
        private string _pm_qualtac;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "PM_CODE");
            DB_String(fex, "PM_CODE", ref _pm_code, 20, true);
            DB_String(fex, "PM_TITRE", ref _pm_titre, 200, true);
            DB_String(fex, "PM_QUALTAC", ref _pm_qualtac, 2, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PM";
        }

        public Pm() : base(WinnotDB.Connection) { }

        public string Code { get { return _pm_code; } }
        public string Titre { get { return _pm_titre; } }
        /// <summary>The buyer's quality that a preliminary agreement gives this legal form (EnumQualite's name: EN, SC...).</summary>
        public string QualTac { get { return _pm_qualtac; } set { _pm_qualtac = value; } }
    }

    public class Pms : DatabaseCollection<Pm>
    {
        /// <summary>
        /// The legal form whose code is the title, case ignored; null when none.
        /// </summary>
        public static Pm FindPm(string qualite)
        {
            // Empty or null input returns null before any database access.
            if (string.IsNullOrEmpty(qualite))
                return null;
            Pms coll = new Pms();
            // The whole PM table is loaded on each call and searched in memory; a failed Open
            // returns null.
            if (!coll.Open(new DatabaseCriteria()))
                return null;
            // Both codes are trimmed before the case-insensitive compare, so " sci " matches
            // "SCI".
            return coll.FirstOrDefault(p => string.Equals((p.Code ?? "").Trim(), qualite.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// A lending bank of the Perval declarations (PERBANQ).
    /// </summary>
    public partial class PervalBanque : DatabaseItem
    {
        private decimal _pk;
        private string _nom;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "PK");
            DB_Decimal(fex, "PK", ref _pk);
            DB_String(fex, "NOM", ref _nom, 100, true);
            DB_String(fex, "VALEUR", ref _valeur, 20, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PERBANQ";
        }

        public PervalBanque() : base(WinnotDB.Connection) { }

        public static PervalBanque Get(decimal id)
        {
            PervalBanque b = new PervalBanque();
            // A non-positive id short-circuits to null without opening; otherwise null when no
            // bank has that key.
            return id > 0 && b.Open(id) ? b : null;
        }

        public decimal Id { get { return _pk; } }
        public string Nom { get { return _nom; } }
    }
}
