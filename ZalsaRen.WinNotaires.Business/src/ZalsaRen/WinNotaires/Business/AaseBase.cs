/*
 * Maps one row of the AASE table onto an object whose properties raise change notifications, and
 * adds document operations on top. DBExchange picks which columns are exchanged from the
 * criteria's fetch mode. The static Get methods open one record, either by primary key or by a
 * filtered column, and return null when Open fails. Save assigns a new number before handing over
 * to the base class. Extracting, saving and deleting the document go through WinnotDocumentHelper
 * under a lock that every instance shares, and several members are in-memory values that
 * DBExchange never maps.
 */
using System;
using System.Threading;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseBase : DatabaseItem, ISuivi
    {
        #region Base

        /// <summary>
        /// Filled only when the criteria ask for a Count fetch; in every other mode this field
        /// keeps whatever value it already had.
        /// </summary>
        private decimal _count;
        private decimal _aas_num;
        private decimal _act_num;
        private string _sag_nom;
        private string _dos_not;
        private DateTime _dateAccept;
        private string _dos_nom;
        private DateTime _act_dats;
        private decimal _dos_num;
        private decimal _aas_etat;
        private DateTime _aas_dprep;
        private DateTime _aas_denv;
        private DateTime _aas_dsig;
        private DateTime _aas_dar;
        private string _aas_init;
        private string _aas_chrono;
        private string _idSeanceAD;
        private decimal _doc_num;
        private string _aas_titre;
        private string _version;
        private DateTime _aas_dact;
        private decimal _aas_sact;

        protected override void DBExchange(FieldExchange fex)
        {
            // In Count mode the query yields only COUNT(*) under the alias CNT, so an object
            // opened that way carries no row data, only Count.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Count)
            {
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
            }
            else
            {
                // AAS_NUM is declared as the primary key and is also read into _aas_num, which
                // Numero exposes and GetAase(num) opens by.
                DB_PrimaryKey(fex, "AAS_NUM");
                DB_Decimal(fex, "AAS_NUM", ref _aas_num);
                // ACT_NUM, DOS_NUM and DOC_NUM are qualified with AASE and re-aliased to their
                // plain names. This keeps them unambiguous when another table takes part in the
                // query, as ACTES does in the WithDossier mode below.
                DB_Decimal(fex, "AASE.ACT_NUM AS ACT_NUM", ref _act_num);
                DB_Decimal(fex, "AASE.DOS_NUM AS DOS_NUM", ref _dos_num);
                DB_Decimal(fex, "AASE.DOC_NUM AS DOC_NUM", ref _doc_num);
                DB_Decimal(fex, "AAS_ETAT", ref _aas_etat);
                // Dossier name, notary and act signature date are exchanged only with the
                // WithDossier option; in other modes NomDossier, Notaire and DateSignatureActe
                // keep their previous or default values.
                if (fex.Criteria.FetchOptions == CriteriaFetchOptions.WithDossier)
                {
                    DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
                    DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
                    DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
                }
                DB_DateTime(fex, "AAS_DPREP", ref _aas_dprep);
                DB_DateTime(fex, "AAS_DENV", ref _aas_denv);
                DB_DateTime(fex, "AAS_DSIG", ref _aas_dsig);
                DB_DateTime(fex, "AAS_DAR", ref _aas_dar);
                DB_String(fex, "AAS_INIT", ref _aas_init, 5, true);
                DB_String(fex, "AAS_TITRE", ref _aas_titre, 32, true);
                DB_String(fex, "VERSION", ref _version, 10, true);
                // AAS_LIEU and AAS_ENV map to fields that start at 1, so a new record carries 1
                // unless LieuStockage or Environnement is set first.
                DB_Decimal(fex, "AAS_LIEU", ref _aas_lieu);
                DB_DateTime(fex, "AAS_DACT", ref _aas_dact);
                DB_Decimal(fex, "AAS_SACT", ref _aas_sact);
                DB_Decimal(fex, "AAS_ENV", ref _aas_env);
                DB_String(fex, "AAS_CHRONO", ref _aas_chrono, 25, true);
                DB_String(fex, "IdSeanceAD", ref _idSeanceAD, 50, true);
            }
        }

        /// <summary>
        /// Returns AASE whatever the criteria carry.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "AASE";
        }

        /// <summary>
        /// _sages has no column in DBExchange and starts as an empty string rather than null.
        /// </summary>
        private string _sages = string.Empty;
        /// <summary>
        /// Field initializers run at construction whatever their position in the class, so these
        /// defaults of 1 are in place before any Open overwrites them.
        /// </summary>
        private decimal _aas_lieu = 1;
        private decimal _aas_env = 1;

        #endregion

        #region Constructeur
        /// <summary>
        /// Every instance is bound to the shared WinnotDB connection.
        /// </summary>
        public AaseBase()
            : base(WinnotDB.Connection)
        {
        }
        #endregion

        #region STATIC
        /// <summary>
        /// Opens by the AAS_NUM primary key and returns null instead of a half-filled object when
        /// Open reports failure, so callers must check for null.
        /// </summary>
        public static AaseBase GetAase(decimal num)
        {
            AaseBase aase = new AaseBase();
            if (aase.Open(num))
                return aase;

            return null;
        }

        /// <summary>
        /// Filters AASE on ACT_NUM and opens the matching record. GetAaseFromDocNum and
        /// GetAaseFromChrono below follow the same pattern, and each returns null when Open fails.
        /// </summary>
        public static AaseBase GetAaseFromActeNum(decimal num)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", num);
            AaseBase aase = new AaseBase();
            if (aase.Open(criteria))
                return aase;

            return null;
        }

        public static AaseBase GetAaseFromDocNum(decimal num)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DOC_NUM", num);
            AaseBase aase = new AaseBase();
            if (aase.Open(criteria))
                return aase;

            return null;
        }

        /// <summary>
        /// The chrono text goes to the filter unchanged, with no check for null or empty.
        /// </summary>
        public static AaseBase GetAaseFromChrono(string chronoMicen)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("AAS_CHRONO", chronoMicen);
            AaseBase aase = new AaseBase();
            if (aase.Open(criteria))
                return aase;

            return null;
        }

        /// <summary>
        /// Builds the query text from the decimal key's ToString and runs it as a scalar on the raw
        /// _connection field, then casts the result to int.
        /// </summary>
        public static int Doublon(decimal cle)
        {
            string sql = "SELECT AAS_NUM FROM AASE WHERE AAS_NUM=" + cle.ToString();
            return (int)WinnotDB._connection.ExecuteScalarSQL(sql);
        }
        #endregion

        #region Methodes
        /// <summary>
        /// A new record with no positive number first gets one from WinnotTools.GetID for the Aase
        /// type. Example: a new object with Numero 0, where GetID returns 815, ends up with Numero
        /// 815 and then base.Save runs.
        /// </summary>
        public override bool Save()
        {
            if (IsNew() && Numero <= 0)
                Numero = WinnotTools.GetID(WinnotTools.NomObjet.Aase);

            // Any record whose Numero is still 0 returns false and is not saved. This covers a new
            // record for which GetID returned 0, and an existing record numbered 0.
            if (Numero == 0)
                return false;

            return base.Save();
        }
        #endregion

        #region DatabaseItemMembers

        public decimal Count
        {
            // Meaningful only on an object opened in Count mode.
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DateAOPositif and DateDemandeVirement are auto-properties with no column in DBExchange,
        /// so they exist only in memory.
        /// </summary>
        public DateTime DateAOPositif { get; set; }

        public DateTime DateDemandeVirement { get; set; }

        public string Sages
        {
            get { return _sages; }
            set
            {
                if (_sages != value)
                {
                    _sages = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public decimal LieuStockage
        {
            get { return _aas_lieu; }
            set
            {
                if (_aas_lieu != value)
                {
                    _aas_lieu = value;
                    NotifyPropertyChanged("LieuStockage");
                }
            }
        }

        public decimal Environnement
        {
            get { return _aas_env; }
            set
            {
                if (_aas_env != value)
                {
                    _aas_env = value;
                    NotifyPropertyChanged("Environnement");
                }
            }
        }

        /// <summary>
        /// Holds the AAS_NUM key; Save tests it to decide whether to request a new number.
        /// </summary>
        public decimal Numero
        {
            get { return _aas_num; }
            set
            {
                if (_aas_num != value)
                {
                    _aas_num = value;
                    NotifyPropertyChanged("Num");
                }
            }
        }

        public decimal NumeroActe
        {
            get { return _act_num; }
            set
            {
                if (_act_num != value)
                {
                    _act_num = value;
                    NotifyPropertyChanged("NumeroActe");
                }
            }
        }

        public string NomConservation
        {
            get { return string.Empty; }
            set
            {
                if (_sag_nom != value)
                {
                    _sag_nom = value;
                    NotifyPropertyChanged("NomConservation");
                }
            }
        }

        public bool IsSagesActif
        {
            get { return true; }
        }

        public string Notaire
        {
            get { return _dos_not; }
            set
            {
                if (_dos_not != value)
                {
                    _dos_not = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public DateTime DateAccept
        {
            get { return default(DateTime); }
            set
            {
                if (_dateAccept != value)
                {
                    _dateAccept = value;
                    NotifyPropertyChanged("DateAccept");
                }
            }
        }

        public string NomDossier
        {
            get { return _dos_nom; }
            set
            {
                if (_dos_nom != value)
                {
                    _dos_nom = value;
                    NotifyPropertyChanged("NomDossier");
                }
            }
        }

        public DateTime DateSignatureActe
        {
            get { return _act_dats; }
            set
            {
                if (_act_dats != value)
                {
                    _act_dats = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public decimal NumeroDossier
        {
            get { return _dos_num; }
            set
            {
                if (_dos_num != value)
                {
                    _dos_num = value;
                    NotifyPropertyChanged("NumeroDossier");
                }
            }
        }

        /// <summary>
        /// Converts Etat by truncating the decimal to int first, so 3 and 3.7 both give enum value
        /// 3. A value outside the int range throws OverflowException, and a value matching no named
        /// member still casts without error.
        /// </summary>
        public ZalsaRen.WinNotaires.Common.AaseMicen.EtatAase EtatAase
        {
            get { return (ZalsaRen.WinNotaires.Common.AaseMicen.EtatAase)(int)_aas_etat; }
        }

        public decimal Etat
        {
            get { return _aas_etat; }
            set
            {
                if (_aas_etat != value)
                {
                    _aas_etat = value;
                    NotifyPropertyChanged("Etat");
                }
            }
        }

        /// <summary>
        /// The date properties from here on map AAS_DPREP, AAS_DENV, AAS_DSIG and AAS_DAR in that
        /// order; DateImportActe further down maps AAS_DACT.
        /// </summary>
        public DateTime DateCreation
        {
            get { return _aas_dprep; }
            set
            {
                if (_aas_dprep != value)
                {
                    _aas_dprep = value;
                    NotifyPropertyChanged("DateCreation");
                }
            }
        }

        public DateTime DateEnvoiFlux
        {
            get { return _aas_denv; }
            set
            {
                if (_aas_denv != value)
                {
                    _aas_denv = value;
                    NotifyPropertyChanged("DateEnvoiFlux");
                }
            }
        }

        public DateTime DateSignatureFlux
        {
            get { return _aas_dsig; }
            set
            {
                if (_aas_dsig != value)
                {
                    _aas_dsig = value;
                    NotifyPropertyChanged("DateSignatureFlux");
                }
            }
        }

        public DateTime DateReceptionAR
        {
            get { return _aas_dar; }
            set
            {
                if (_aas_dar != value)
                {
                    _aas_dar = value;
                    NotifyPropertyChanged("DateReceptionAR");
                }
            }
        }

        public string Initiales
        {
            get { return _aas_init; }
            set
            {
                if (_aas_init != value)
                {
                    _aas_init = value;
                    NotifyPropertyChanged("Initiale");
                }
            }
        }

        /// <summary>
        /// Holds the AAS_CHRONO value that GetAaseFromChrono searches by.
        /// </summary>
        public string ChronoMicen
        {
            get { return _aas_chrono; }
            set
            {
                if (_aas_chrono != value)
                {
                    _aas_chrono = value;
                    NotifyPropertyChanged("ChronoMicen");
                }
            }
        }

        public string AADSeanceId
        {
            get { return _idSeanceAD; }
            set
            {
                if (_idSeanceAD != value)
                {
                    _idSeanceAD = value;
                    NotifyPropertyChanged("AADSeanceId");
                }
            }
        }

        /// <summary>
        /// NumeroDocument feeds both DocumentFilename and the helper calls below, so changing it
        /// redirects every document operation of this object.
        /// </summary>
        public decimal NumeroDocument
        {
            get { return _doc_num; }
            set
            {
                if (_doc_num != value)
                {
                    _doc_num = value;
                    NotifyPropertyChanged("NumeroDocument");
                }
            }
        }

        public string Titre
        {
            get { return _aas_titre; }
            set
            {
                if (_aas_titre != value)
                {
                    _aas_titre = value;
                    NotifyPropertyChanged("Titre");
                }
            }
        }

        public string Version
        {
            get { return _version; }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        public DateTime DateImportActe
        {
            get { return _aas_dact; }
            set
            {
                if (_aas_dact != value)
                {
                    _aas_dact = value;
                    NotifyPropertyChanged("DateImportActe");
                }
            }
        }

        /// <summary>
        /// The AAS_SACT number, stored next to the AAS_DACT date; DBExchange exchanges them as two
        /// separate columns.
        /// </summary>
        public decimal SecondeImportActe
        {
            get { return _aas_sact; }
            set
            {
                if (_aas_sact != value)
                {
                    _aas_sact = value;
                    NotifyPropertyChanged("SecondeImportActe");
                }
            }
        }

        public string ReferencePlanete
        {
            get { return string.Empty; }
        }

        public string Destinataire
        {
            get { return string.Empty; }
        }

        public bool IsEligibleANF
        {
            get { return false; }
        }

        /// <summary>
        /// None of the AAD properties has a column in DBExchange, so they hold values only for the
        /// life of the object.
        /// </summary>
        public string AADObjet { get; set; }

        public string AADDateMaj { get; set; }

        public string AADCrpcenNI { get; set; }

        public string AADCrpcenNPs { get; }

        public string AADDateInitialisation { get; set; }

        public string AADDateCloture { get; set; }

        public string AADDatePurge { get; set; }

        public string AADDateDemarrage { get; set; }

        public Ralbenex.WinNotaires.AAE.Enumerations.EnvironnementType AADEnvironnement { get; set; }

        public ZalsaRen.WinNotaires.Common.AaseMicen.EtatAaseDistance AADEtat { get; set; }

        #endregion // DatabaseItemMembers

        #region Document

        /// <summary>
        /// Reports an XML document in a fixed category, titled by Titre and named from the D prefix
        /// and NumeroDocument.
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            get { return WinnotDocumentType.XmlDocument; }
        }

        public string DocumentCategory
        {
            get { return "Dépôt AASE-MICEN"; }
        }

        public string DocumentDisplayName
        {
            get { return Titre; }
        }

        public string DocumentFilename
        {
            get { return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument); }
        }

        /// <summary>
        /// Takes the class-wide lock and waits 500 ms before calling the helper. Concurrent
        /// extract, save and delete calls on any AaseBase therefore run one at a time, each lasting
        /// at least half a second. The decimal numbers are cast to long, which drops any fractional
        /// part.
        /// </summary>
        public string ExtractDocument()
        {
            lock (_object)
            {
                Thread.Sleep(500);
                return WinnotDocumentHelper.ExtractDocument("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
            }
        }

        /// <summary>
        /// Uses the same locking and delay as ExtractDocument and returns the helper's result for
        /// storing the document under the same D prefix and numbers.
        /// </summary>
        public bool SaveDocument()
        {
            lock (_object)
            {
                Thread.Sleep(500);
                return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
            }
        }

        /// <summary>
        /// Passes the helper the extracted file named by DocumentFilename and the value
        /// GetDossierZip gives for NumeroDossier.
        /// </summary>
        public void DeleteExtractedDocument()
        {
            lock (_object)
            {
                Thread.Sleep(500);
                WinnotDocumentHelper.DeleteExtractedDocument(DocumentFilename, WinnotDocumentHelper.GetDossierZip(NumeroDossier));
            }
        }

        /// <summary>
        /// Static, so one lock object is shared by every AaseBase instance rather than one per
        /// object.
        /// </summary>
        private static readonly object _object = new object();

        #endregion
    }
}
