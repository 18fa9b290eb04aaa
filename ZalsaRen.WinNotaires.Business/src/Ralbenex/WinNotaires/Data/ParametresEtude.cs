/*
 * Loads the office parameters record from the PARAM table into one object and exposes each column
 * as a property, most of which raise a change notification only when the assigned value differs.
 * DBExchange pairs every backing field with its PARAM column for the DatabaseItem base, DBTable
 * names the table, and the constructor ties each instance to the shared WinnotDB connection. A
 * static cache holds one opened instance: Current and GetParametres create and open it on first
 * use and return that same object afterwards, until ResetCache clears the reference. A few members
 * derive values rather than store them, such as the header list split on semicolons, the validity
 * span in days, the Perval enums parsed from stored text and a transfer mask read back with a
 * trailing underscore.
 */
using System;
using System.ComponentModel;
using Ralbenex.Common.Data;
using ZalsaRen.Common.Extensions;
using Perval = ZalsaRen.WinNotaires.Common.Perval;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// The attribute names the static Current property as the default one for component-model tools
    /// such as property grids; loading and caching do not depend on it.
    /// </summary>
    [DefaultProperty("Current")]
    public class ParametresEtude : DatabaseItem
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process. It is null before the first
        /// successful load and after ResetCache, and otherwise holds the one instance Current hands
        /// out, so a property set on it is seen by all later readers of Current.
        /// </summary>
        private static ParametresEtude _cache = null;

        /// <summary>
        /// These five fields, like the IBAN and BIC fields further down, start as empty strings
        /// while most other string fields start as null, so before a load they read as "" rather
        /// than null.
        /// </summary>
        private string _repvirdem = string.Empty;
        private string _pa_cbanq = string.Empty;
        private string _pa_cguic = string.Empty;
        private string _pa_compt = string.Empty;
        private string _pa_domic = string.Empty;

        /// <summary>
        /// Binds each backing field to its PARAM column by name through the typed DB_ helpers,
        /// passing the field by reference so the helper can read or assign it. A field is tied to a
        /// column only by a call in this list. A new persisted property therefore needs its field,
        /// a call here with the exact column name, and the DB_ helper that matches its type, since
        /// strings, decimals, booleans and dates each use their own helper.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // The property setters further down never compare a value against the number passed
            // after a string field here, so any length or format of text reaches the field
            // unchanged through them.
            DB_String(fex, "PA_INTIT", ref _pa_intit, -1, true);
            DB_String(fex, "PA_VILLE", ref _pa_ville, 35, true);
            DB_String(fex, "PA_ANNEE", ref _pa_annee, 100, true);
            DB_String(fex, "PA_NOTAI", ref _pa_notai, 80, true);
            // Prices, counters and delays alike use decimal columns, so whole-number values such
            // as the Panumdep counter are held as decimal too; TsDelaiValidite casts its delay to
            // int before using it.
            DB_Decimal(fex, "PA_PPRIX", ref _pa_pprix);
            DB_Decimal(fex, "PA_PETAT", ref _pa_petat);
            DB_String(fex, "PA_LSTENT", ref _pa_lstent, -1, true);
            DB_String(fex, "PA_REPAN", ref _pa_repan, 4, true);
            DB_String(fex, "PA_CHARCHI", ref _pa_charchi, 254, true);
            DB_String(fex, "PA_DOSREF", ref _pa_dosref, 25, true);
            DB_Boolean(fex, "PA_MAZ", ref _pa_maz);
            DB_Decimal(fex, "PA_NUMDEP", ref _pa_numdep);
            DB_DateTime(fex, "PA_OLDAT", ref _pa_oldat);
            DB_Boolean(fex, "PA_CHISTO", ref _pa_chisto);
            DB_Boolean(fex, "PA_CCP", ref _pa_ccp);
            DB_Boolean(fex, "PA_CNOM", ref _pa_cnom);
            DB_Boolean(fex, "PA_CPREN", ref _pa_cpren);
            DB_Decimal(fex, "PA_SPACE", ref _pa_space);
            DB_Boolean(fex, "PA_TABCAD", ref _pa_tabcad);
            DB_Boolean(fex, "PA_AVAN", ref _pa_avan);
            DB_Boolean(fex, "PA_BORD", ref _pa_bord);
            DB_Boolean(fex, "PA_DECL", ref _pa_decl);
            DB_Boolean(fex, "PA_EXTR", ref _pa_extr);
            DB_Boolean(fex, "PA_DHN", ref _pa_dhn);
            DB_Boolean(fex, "PA_COPI", ref _pa_copi);
            DB_Boolean(fex, "PA_AUTH", ref _pa_auth);
            DB_Boolean(fex, "PA_AUTRE", ref _pa_autre);
            DB_String(fex, "PA_HOUV", ref _pa_houv, 5, true);
            DB_String(fex, "PA_HFER", ref _pa_hfer, 5, true);
            DB_Boolean(fex, "PA_ENTACTE", ref _pa_entacte);
            DB_Boolean(fex, "PA_COUR", ref _pa_cour);
            DB_Decimal(fex, "PA_EURO", ref _pa_euro);
            DB_String(fex, "PA_ADR", ref _pa_adr, 250, true);
            DB_String(fex, "PA_CODPO", ref _pa_codpo, 6, true);
            DB_Boolean(fex, "PA_INSEURO", ref _pa_inseuro);
            DB_String(fex, "PA_TEL", ref _pa_tel, 15, true);
            DB_DateTime(fex, "PA_TIMBRE", ref _pa_timbre);
            DB_Boolean(fex, "PA_FRDEF", ref _pa_frdef);
            DB_Boolean(fex, "PA_CNCG", ref _pa_cncg);
            DB_Boolean(fex, "PA_PACS", ref _pa_pacs);
            DB_String(fex, "PA_CRPCEN", ref _pa_crpcen, 10, true);
            DB_Boolean(fex, "PA_DLOCAL", ref _pa_dlocal);
            DB_Boolean(fex, "PA_RLOCAL", ref _pa_rlocal);
            DB_Decimal(fex, "PA_DELAI", ref _pa_delai);
            DB_Boolean(fex, "PA_DESEUR", ref _pa_deseur);
            DB_String(fex, "PA_REFET", ref _pa_refet, 10, true);
            DB_String(fex, "PA_XMLV1", ref _pa_xmlv1, -1, true);
            DB_String(fex, "PA_XMLV2", ref _pa_xmlv2, -1, true);
            DB_String(fex, "PA_XMLL1", ref _pa_xmll1, -1, true);
            DB_String(fex, "PA_XMLL2", ref _pa_xmll2, -1, true);
            DB_Boolean(fex, "PA_TAUEUR", ref _pa_taueur);
            DB_Boolean(fex, "PA_TITDEC", ref _pa_titdec);
            // These two REP_ columns feed Repdbloc and Repnbloc, whose fields are declared side by
            // side further down.
            DB_DateTime(fex, "REP_DBLOC", ref _rep_dbloc);
            DB_Decimal(fex, "REP_NBLOC", ref _rep_nbloc);
            DB_Boolean(fex, "PA_RAZREF", ref _pa_razref);
            DB_Decimal(fex, "PA_NUMLIC", ref _pa_numlic);
            DB_Boolean(fex, "PA_REPAUJ", ref _pa_repauj);
            DB_String(fex, "PA_ETUDE", ref _pa_etude, 80, true);
            DB_Decimal(fex, "PA_NARCH", ref _pa_narch);
            DB_String(fex, "PA_NOMTA", ref _pa_nomta, 30, true);
            DB_String(fex, "PA_SCPNOT", ref _pa_scpnot, 3, true);
            DB_String(fex, "PA_FAX", ref _pa_fax, 15, true);
            DB_String(fex, "PA_MEL", ref _pa_mel, 100, true);
            DB_String(fex, "PA_LIEUDIT", ref _pa_lieudit, 32, true);
            DB_String(fex, "PA_RESID", ref _pa_resid, 32, true);
            DB_String(fex, "PA_BATIM", ref _pa_batim, 32, true);
            DB_String(fex, "PA_ADLIB", ref _pa_adlib, 32, true);
            DB_Boolean(fex, "PA_INFOMEL", ref _pa_infomel);
            DB_Boolean(fex, "PA_FRAIS", ref _pa_frais);
            DB_Decimal(fex, "PA_REQVAL", ref _pa_reqval);
            DB_String(fex, "PA_LSTMEC", ref _pa_lstmec, 250, true);
            DB_Decimal(fex, "PA_TELEACT", ref _pa_teleact);
            DB_String(fex, "PA_REPENV", ref _pa_repenv, 80, true);
            DB_String(fex, "PA_REPREC", ref _pa_reprec, 80, true);
            DB_String(fex, "PA_MASVIRR", ref _pa_masvirr, 40, true);
            DB_String(fex, "PA_MASVIRD", ref _pa_masvird, 40, true);
            DB_String(fex, "PA_MASAOR", ref _pa_masaor, 40, true);
            DB_String(fex, "PA_MASAOD", ref _pa_masaod, 40, true);
            DB_String(fex, "PA_CHKSUM", ref _pa_chksum, 50, true);
            DB_String(fex, "URL_TOPAD", ref _url_topad, 250, true);
            // URL_TOPAD and IDWINNOT feed Urltopad and IDWinnot in the Divers region.
            DB_Decimal(fex, "IDWINNOT", ref _idwinnot);

            // Télétransmissions TAV 2007
            DB_String(fex, "T2REP", ref _t2rep, 80, true);
            // The T2 calls below fill the TAV 2007 fields, including the ten masks marked
            // Obsolete, which are still exchanged here like any other column.
            DB_String(fex, "T2REPVIR", ref _t2repvir, 80, true);
            DB_String(fex, "T2MASVIRR", ref _t2masvirr, 40, true);
            DB_String(fex, "T2MASAOR", ref _t2masaor, 40, true);
            DB_String(fex, "T2MASVIRD", ref _t2masvird, 40, true);
            DB_String(fex, "T2MASAOD", ref _t2masaod, 40, true);
            DB_String(fex, "T2MASVIRPV", ref _t2masvirpv, 40, true);
            DB_String(fex, "T2MASAOPV", ref _t2masaopv, 40, true);
            DB_String(fex, "T2MASVIRI", ref _t2masviri, 40, true);
            DB_String(fex, "T2MASAOI", ref _t2masaoi, 40, true);
            DB_String(fex, "T2MASVIRRD", ref _t2masvirrd, 40, true);
            DB_String(fex, "T2MASAORD", ref _t2masaord, 40, true);

            // REPVIRDEM feeds RepVirDem; its field is one of those declared at the top of the
            // class with an empty-string start value.
            DB_String(fex, "REPVIRDEM", ref _repvirdem, 254, true);

            // PA_CBANQ, PA_CGUIC, PA_COMPT and PA_DOMIC feed Codebanque, CodeGuichet, NumeroCompte
            // and Domiciliation; the IBAN and BIC come separately from PA_IBAN and PA_BIC.
            DB_String(fex, "PA_CBANQ", ref _pa_cbanq, 254, true);
            DB_String(fex, "PA_CGUIC", ref _pa_cguic, 254, true);
            DB_String(fex, "PA_COMPT", ref _pa_compt, 254, true);
            DB_String(fex, "PA_DOMIC", ref _pa_domic, 254, true);

            // PA_PERVAL feeds PervalActif, and PA_PER_VER holds the description text that
            // PervalVersion looks up.
            DB_Boolean(fex, "PA_PERVAL", ref _pa_perval);
            DB_String(fex, "PA_PER_VER", ref _pa_per_ver, 254, true);

            DB_Boolean(fex, "PA_ALFI", ref _pa_alfi);
            // This call, and those for the proxy login and password, FNCNOMSERV, PA_SIRET and
            // SECUNAV_ID, pass no final true argument, unlike the other string columns.
            DB_String(fex, "PA_ALFIMOD", ref _pa_alfimod, 4);

            DB_String(fex, "LOGINPROXY", ref _loginproxy, 100);
            DB_String(fex, "MDPPROXY", ref _mdpproxy, 100);
            DB_Boolean(fex, "Noxml", ref _noxml);

            DB_String(fex, "PA_IBAN", ref _pa_iban, 254, true);
            DB_String(fex, "PA_BIC", ref _pa_bic, 254, true);

            // PA_PERFACT is the text that TypeFacturation parses into its enum and writes back
            // with ToString.
            DB_String(fex, "PA_PERFACT", ref _pa_perfact, 10, true);
            DB_Decimal(fex, "PA_ETATCIV", ref _pa_etatciv);
            DB_String(fex, "FNCNOMSERV", ref _fncnomserv, 50);
            DB_Decimal(fex, "PA_DDECOPI", ref _pa_ddecopi);
            DB_Decimal(fex, "PA_CASIERJ", ref _pa_casierj);
            DB_String(fex, "PA_SIRET", ref _pa_siret, 14);
            DB_String(fex, "SELECT_DIR", ref _select_dir, 254, true);
            // DAT_REFTOP and DAT_FILTOP feed DateTraitementReferentielTopad and
            // DateDuFichierReferentielTopad; the field names follow neither the column names nor
            // the property names.
            DB_DateTime(fex, "DAT_REFTOP", ref _dat_referentielTopad);
            DB_DateTime(fex, "DAT_FILTOP", ref _dat_fichierRefTopad);
            DB_String(fex, "SECUNAV_ID", ref _secunavId, 36);
            DB_DateTime(fex, "DAT_MAJSPF", ref _dateMajSpf);
            DB_Boolean(fex, "PA_NUMCOMP", ref _pa_numcomp);
            DB_Boolean(fex, "SRC_ACTIF", ref _srcActif);

            // PACK feeds PackTableSpfInfo; its field has no explicit initializer, so it starts
            // false.
            DB_Boolean(fex, "PACK", ref _packTableSpfInfo);
        }

        /// <summary>
        /// Ignores the criteria and always names PARAM, so whatever criteria a caller passes, this
        /// class works on that one table.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PARAM";
        }

        /// <summary>
        /// Each instance uses the shared WinnotDB.Connection. A fresh instance holds only the field
        /// defaults until Open is called on it, as GetParametres does.
        /// </summary>
        public ParametresEtude()
            : base(WinnotDB.Connection)
        {
        }

        public static ParametresEtude Current
        {
            // Every read goes through GetParametres. The first read therefore hits the database
            // and lets any exception from Open reach the caller. Later reads return the cached
            // object without reloading, so rows changed in the table by other code show up only
            // after ResetCache.
            get { return GetParametres(); }
        }

        public static void ResetCache()
        {
            // Only drops the reference. Objects already obtained from Current keep their values
            // and stay usable, while the next read of Current builds and opens a new instance that
            // is a different object from the old ones.
            _cache = null;
        }

        /// <summary>
        /// Opens with an empty DatabaseCriteria, which DBTable ignores when naming the table. The
        /// same object goes to every caller, so edits made through one reference change what all
        /// other readers of Current see.
        /// </summary>
        internal static ParametresEtude GetParametres()
        {
            // The instance is stored in the cache only after Open succeeds. If Open throws, nothing
            // is cached and the next call tries again.
            if (_cache == null)
            {
                var parametres = new ParametresEtude();
                parametres.Open(new DatabaseCriteria());
                _cache = parametres;
            }
            return _cache;
        }

        #region Paramètres de l'etude

        /// <summary>
        /// In this region, string fields start as null, decimals as zero and booleans as false, and
        /// they keep those values until DBExchange fills them during Open.
        /// </summary>
        private string _pa_intit = null;

        /// <summary>
        /// Intitulé de l'étude
        /// </summary>
        public string IntituleEtude
        {
            get { return _pa_intit; }
            set
            {
                // Most setters in this class compare first and only assign and notify when the
                // value differs. Strings compare by content, so assigning an equal string raises
                // no event. No setter here checks format or length, so any text, null included, is
                // stored as given.
                if (_pa_intit != value)
                {
                    _pa_intit = value;
                    NotifyPropertyChanged("IntituleEtude");
                }
            }
        }

        private string _pa_ville = null;

        /// <summary>
        /// Ville de l'étude
        /// </summary>
        public string VilleEtude
        {
            get { return _pa_ville; }
            set
            {
                if (_pa_ville != value)
                {
                    _pa_ville = value;
                    NotifyPropertyChanged("VilleEtude");
                }
            }
        }

        private string _pa_annee = null;

        /// <summary>
        /// Année courante, écrite en lettres (utilisé dans les documents générés)
        /// </summary>
        public string AnneeEnLettres
        {
            get { return _pa_annee; }
            set
            {
                if (_pa_annee != value)
                {
                    _pa_annee = value;
                    NotifyPropertyChanged("AnneeEnLettres");
                }
            }
        }

        private string _pa_notai = null;

        /// <summary>
        /// Nom et prénoms du notaire
        /// </summary>
        public string Notaire
        {
            get { return _pa_notai; }
            set
            {
                if (_pa_notai != value)
                {
                    _pa_notai = value;
                    NotifyPropertyChanged("Notaire");
                }
            }
        }

        private decimal _pa_pprix = 0;

        /// <summary>
        /// Prix de la page de matrice (en euros)
        /// </summary>
        public decimal PrixPage
        {
            get { return _pa_pprix; }
            set
            {
                if (_pa_pprix != value)
                {
                    _pa_pprix = value;
                    NotifyPropertyChanged("Papprix");
                }
            }
        }

        private decimal _pa_petat = 0;

        /// <summary>
        /// Prix de la page d'état envoyée au service des hypothèques (en euros)
        /// </summary>
        public decimal PayementEtat
        {
            get { return _pa_petat; }
            set
            {
                if (_pa_petat != value)
                {
                    _pa_petat = value;
                    NotifyPropertyChanged("PayementEtat");
                }
            }
        }

        private string _pa_lstent = null;

        public string[] Entetes
        {
            get
            {
                // Splits on ";" and drops empty pieces, so "A;;B;" gives the two items "A" and
                // "B", and an empty string gives an empty array. A new array is built on each
                // read, so changing its items leaves the stored list as it was; the property has
                // no setter. Reading it needs PA_LSTENT loaded into a non-null field first.
                return _pa_lstent.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private string _pa_repan = null;

        /// <summary>
        /// Répertoire de l'année en cours
        /// </summary>
        public string AnneeRepertoire
        {
            get { return _pa_repan; }
            set
            {
                if (_pa_repan != value)
                {
                    _pa_repan = value;
                    NotifyPropertyChanged("AnneeRepertoire");
                }
            }
        }

        private string _pa_charchi = null;

        /// <summary>
        /// Chemin du répertoire des archives (enveloppes)
        /// </summary>
        public string CheminArchives
        {
            get { return _pa_charchi; }
            set
            {
                if (_pa_charchi != value)
                {
                    _pa_charchi = value;
                    NotifyPropertyChanged("CheminArchives");
                }
            }
        }

        private string _pa_dosref = null;

        /// <summary>
        /// Quick reference actuel du dossier courant (qui incrémente automatiquement).
        /// </summary>
        public string Padosref
        {
            get { return _pa_dosref; }
            set
            {
                if (_pa_dosref != value)
                {
                    _pa_dosref = value;
                    NotifyPropertyChanged("Padosref");
                }
            }
        }

        private bool _pa_maz = false;

        /// <summary>
        /// Remettre les compteurs alphanumériques à zéro au début de chaque année (Toubon)
        /// </summary>
        public bool Pamaz
        {
            get { return _pa_maz; }
            set
            {
                if (_pa_maz != value)
                {
                    _pa_maz = value;
                    NotifyPropertyChanged("Pamaz");
                }
            }
        }

        private decimal _pa_numdep = 0;

        /// <summary>
        /// Numéro du dernier dépôt en minutes notariales (compteur automatique).
        /// </summary>
        public decimal Panumdep
        {
            get { return _pa_numdep; }
            // Nothing in this class advances the counter; a new value arrives only through this
            // setter or through a load.
            set
            {
                if (_pa_numdep != value)
                {
                    _pa_numdep = value;
                    NotifyPropertyChanged("Panumdep");
                }
            }
        }

        /// <summary>
        /// DateTime fields start at DateTime.MinValue until a load fills them, so before Open a
        /// test such as Paoldat &lt; DateTime.Today is true.
        /// </summary>
        private DateTime _pa_oldat;

        /// <summary>
        /// Pa oldat
        /// </summary>
        public DateTime Paoldat
        {
            get { return _pa_oldat; }
            set
            {
                if (_pa_oldat != value)
                {
                    _pa_oldat = value;
                    NotifyPropertyChanged("Paoldat");
                }
            }
        }

        private bool _pa_chisto = false;

        /// <summary>
        /// Toujours choisir complet dans l'historique matrimonial à l'ajout
        /// </summary>
        public bool IsHistoriqueMatrimonialComplet
        {
            get { return _pa_chisto; }
            set
            {
                if (_pa_chisto != value)
                {
                    _pa_chisto = value;
                    // The notification name is taken from the lambda through the GetPropertyName
                    // extension, unlike the string literals passed by the other setters.
                    NotifyPropertyChanged(this.GetPropertyName(p => p.IsHistoriqueMatrimonialComplet));
                }
            }
        }

        private bool _pa_ccp = false;

        /// <summary>
        /// Choix nom d'usage/naissance en cases à cocher
        /// </summary>
        public bool Paccp
        {
            get { return _pa_ccp; }
            set
            {
                if (_pa_ccp != value)
                {
                    _pa_ccp = value;
                    NotifyPropertyChanged("Paccp");
                }
            }
        }

        private bool _pa_cnom = false;

        /// <summary>
        /// Les parties doivent décliner nom avant prénoms
        /// </summary>
        public bool NomAvantPrenoms
        {
            get { return _pa_cnom; }
            set
            {
                if (_pa_cnom != value)
                {
                    _pa_cnom = value;
                    NotifyPropertyChanged("Pacnom");
                }
            }
        }

        private bool _pa_cpren = false;

        /// <summary>
        /// Rajouter prénom usage/naissance en cases à cocher
        /// </summary>
        public bool Pacpren
        {
            get { return _pa_cpren; }
            set
            {
                if (_pa_cpren != value)
                {
                    _pa_cpren = value;
                    NotifyPropertyChanged("Pacpren");
                }
            }
        }

        private decimal _pa_space = 0;

        /// <summary>
        /// Dernier minute pour la recherche d'un espacement suffisant sur une page
        /// </summary>
        public decimal Paspace
        {
            get { return _pa_space; }
            set
            {
                if (_pa_space != value)
                {
                    _pa_space = value;
                    NotifyPropertyChanged("Paspace");
                }
            }
        }

        private bool _pa_tabcad = false;

        /// <summary>
        /// Bases de tabac : dernier relevé neutralisé
        /// </summary>
        public bool Patabcad
        {
            get { return _pa_tabcad; }
            set
            {
                if (_pa_tabcad != value)
                {
                    _pa_tabcad = value;
                    NotifyPropertyChanged("Patabcad");
                }
            }
        }

        private bool _pa_avan = false;

        /// <summary>
        /// Bases de tabac : copie du dernier relevé pour base avant
        /// </summary>
        public bool Paavan
        {
            get { return _pa_avan; }
            set
            {
                if (_pa_avan != value)
                {
                    _pa_avan = value;
                    NotifyPropertyChanged("Paavan");
                }
            }
        }

        private bool _pa_bord = false;

        /// <summary>
        /// Bases de tabac : Copie du borderau de la précédente
        /// </summary>
        public bool Pabord
        {
            get { return _pa_bord; }
            set
            {
                if (_pa_bord != value)
                {
                    _pa_bord = value;
                    NotifyPropertyChanged("Pabord");
                }
            }
        }

        private bool _pa_decl = false;

        /// <summary>
        /// Bases de tabac : déclaration du préposé
        /// </summary>
        public bool Padecl
        {
            get { return _pa_decl; }
            set
            {
                if (_pa_decl != value)
                {
                    _pa_decl = value;
                    NotifyPropertyChanged("Padecl");
                }
            }
        }

        private bool _pa_extr = false;

        /// <summary>
        /// Bases de tabac : copie de l'extrait conforme du relevé
        /// </summary>
        public bool Paextr
        {
            get { return _pa_extr; }
            set
            {
                if (_pa_extr != value)
                {
                    _pa_extr = value;
                    NotifyPropertyChanged("Paextr");
                }
            }
        }

        private bool _pa_dhn = false;

        /// <summary>
        /// 	Bases de tabac : déclaration du relevé
        /// </summary>
        public bool Padhn
        {
            get { return _pa_dhn; }
            set
            {
                if (_pa_dhn != value)
                {
                    _pa_dhn = value;
                    NotifyPropertyChanged("Padhn");
                }
            }
        }

        private bool _pa_copi = false;

        /// <summary>
        ///  	Bases de tabac : extraits de copie publiée.
        /// </summary>
        public bool Pacopi
        {
            get { return _pa_copi; }
            set
            {
                if (_pa_copi != value)
                {
                    _pa_copi = value;
                    NotifyPropertyChanged("Pacopi");
                }
            }
        }

        private bool _pa_auth = false;

        /// <summary>
        /// 	Bases de tabac : authentification des extraits de copie.
        /// </summary>
        public bool Paauth
        {
            get { return _pa_auth; }
            set
            {
                if (_pa_auth != value)
                {
                    _pa_auth = value;
                    NotifyPropertyChanged("Paauth");
                }
            }
        }

        private bool _pa_autre = false;

        /// <summary>
        ///  	Bases de tabac : prestations incorporelles (thèses, etc.)
        /// </summary>
        public bool Paautre
        {
            get { return _pa_autre; }
            set
            {
                if (_pa_autre != value)
                {
                    _pa_autre = value;
                    NotifyPropertyChanged("Paautre");
                }
            }
        }

        private string _pa_houv = null;

        /// <summary>
        /// Heure d'ouverture de l'office
        /// </summary>
        public string Pahouv
        {
            get { return _pa_houv; }
            // The opening and closing hours are plain text; nothing here parses them as times, so
            // any string reaches the field.
            set
            {
                if (_pa_houv != value)
                {
                    _pa_houv = value;
                    NotifyPropertyChanged("Pahouv");
                }
            }
        }

        private string _pa_hfer = null;

        /// <summary>
        /// Heure de fermeture de l'office
        /// </summary>
        public string Pahfer
        {
            get { return _pa_hfer; }
            set
            {
                if (_pa_hfer != value)
                {
                    _pa_hfer = value;
                    NotifyPropertyChanged("Pahfer");
                }
            }
        }

        private bool _pa_entacte = false;

        /// <summary>
        /// Pa entacte
        /// </summary>
        public bool Paentacte
        {
            get { return _pa_entacte; }
            set
            {
                if (_pa_entacte != value)
                {
                    _pa_entacte = value;
                    NotifyPropertyChanged("Paentacte");
                }
            }
        }

        private bool _pa_cour = false;

        /// <summary>
        /// la couleur de l'entête des minutes est identique à celle utilisée pour les tableaux descriptifs
        /// </summary>
        public bool Pacour
        {
            get { return _pa_cour; }
            set
            {
                if (_pa_cour != value)
                {
                    _pa_cour = value;
                    NotifyPropertyChanged("Pacour");
                }
            }
        }

        private decimal _pa_euro = 0;

        /// <summary>
        /// Euro
        /// </summary>
        public decimal Euro
        {
            get { return _pa_euro; }
            set
            {
                if (_pa_euro != value)
                {
                    _pa_euro = value;
                    NotifyPropertyChanged("Euro");
                }
            }
        }

        private string _pa_adr = null;

        /// <summary>
        /// Adresse de l'étude
        /// </summary>
        public string Adresse
        {
            get { return _pa_adr; }
            set
            {
                if (_pa_adr != value)
                {
                    _pa_adr = value;
                    NotifyPropertyChanged("Adresse");
                }
            }
        }

        private string _pa_codpo = null;

        /// <summary>
        /// Code postal de la ville de l'étude
        /// </summary>
        public string CodePostal
        {
            get { return _pa_codpo; }
            set
            {
                if (_pa_codpo != value)
                {
                    _pa_codpo = value;
                    NotifyPropertyChanged("CodePostal");
                }
            }
        }

        private bool _pa_inseuro = false;

        /// <summary>
        /// Afficher Euro à côté des valeurs monétaires
        /// </summary>
        public bool Painseuro
        {
            get { return _pa_inseuro; }
            set
            {
                if (_pa_inseuro != value)
                {
                    _pa_inseuro = value;
                    NotifyPropertyChanged("Painseuro");
                }
            }
        }

        private string _pa_tel = null;

        /// <summary>
        /// Téléphone de l'étude
        /// </summary>
        public string Telephone
        {
            get { return _pa_tel; }
            set
            {
                if (_pa_tel != value)
                {
                    _pa_tel = value;
                    NotifyPropertyChanged("Patel");
                }
            }
        }

        private DateTime _pa_timbre;
        public DateTime Patimbre
        {
            get { return _pa_timbre; }
            set
            {
                if (_pa_timbre != value)
                {
                    _pa_timbre = value;
                    NotifyPropertyChanged("Patimbre");
                }
            }
        }

        private bool _pa_frdef = false;

        /// <summary>
        /// N'afficher que le genre et le nom de naissance pour les comparants
        /// </summary>
        public bool Pafrdef
        {
            get { return _pa_frdef; }
            set
            {
                if (_pa_frdef != value)
                {
                    _pa_frdef = value;
                    NotifyPropertyChanged("Pafrdef");
                }
            }
        }

        private bool _pa_cncg = false;

        /// <summary>
        /// Pa cncg
        /// </summary>
        public bool Pacncg
        {
            get { return _pa_cncg; }
            set
            {
                if (_pa_cncg != value)
                {
                    _pa_cncg = value;
                    NotifyPropertyChanged("Pacncg");
                }
            }
        }

        private bool _pa_pacs = false;

        /// <summary>
        /// Reporter l'état célibataire actuel pour les actes de PACS
        /// </summary>
        public bool Papacs
        {
            get { return _pa_pacs; }
            set
            {
                if (_pa_pacs != value)
                {
                    _pa_pacs = value;
                    NotifyPropertyChanged("Papacs");
                }
            }
        }

        private string _pa_crpcen = null;

        /// <summary>
        /// Code du Centre Régional de Prépublication (Min notar.)
        /// </summary>
        public string Crpcen
        {
            get { return _pa_crpcen; }
            set
            {
                if (_pa_crpcen != value)
                {
                    _pa_crpcen = value;
                    NotifyPropertyChanged("Crpcen");
                }
            }
        }

        private bool _pa_dlocal = false;

        /// <summary>
        /// Transmissions locales  ? Avec export local UIC ?
        /// </summary>
        public bool Padlocal
        {
            get { return _pa_dlocal; }
            set
            {
                if (_pa_dlocal != value)
                {
                    _pa_dlocal = value;
                    NotifyPropertyChanged("Padlocal");
                }
            }
        }

        private bool _pa_rlocal = false;

        /// <summary>
        /// Garder les imports remis localement ?
        /// </summary>
        public bool IsRepertoireLocal
        {
            get { return _pa_rlocal; }
            // Backed by PA_RLOCAL.
            set
            {
                if (_pa_rlocal != value)
                {
                    _pa_rlocal = value;
                    NotifyPropertyChanged("IsRepertoireLocal");
                }
            }
        }

        private decimal _pa_delai = 0;

        /// <summary>
        /// Délai d'envoi aux hypothèques en jours ouvrés
        /// </summary>
        public decimal Padelai
        {
            get { return _pa_delai; }
            set
            {
                if (_pa_delai != value)
                {
                    _pa_delai = value;
                    NotifyPropertyChanged("Padelai");
                }
            }
        }

        private bool _pa_deseur = false;

        /// <summary>
        /// Remplissage délai sur trois étages ?
        /// </summary>
        public bool Padeseur
        {
            get { return _pa_deseur; }
            set
            {
                if (_pa_deseur != value)
                {
                    _pa_deseur = value;
                    NotifyPropertyChanged("Padeseur");
                }
            }
        }

        private string _pa_refet = null;

        /// <summary>
        /// Référence des états publiés
        /// </summary>
        public string Efet
        {
            get { return _pa_refet; }
            set
            {
                if (_pa_refet != value)
                {
                    _pa_refet = value;
                    NotifyPropertyChanged("Efet");
                }
            }
        }

        private string _pa_xmlv1 = null;

        /// <summary>
        /// Pa xmlv1
        /// </summary>
        public string Paxmlv1
        {
            get { return _pa_xmlv1; }
            set
            {
                if (_pa_xmlv1 != value)
                {
                    _pa_xmlv1 = value;
                    NotifyPropertyChanged("Paxmlv1");
                }
            }
        }

        private string _pa_xmlv2 = null;

        /// <summary>
        /// Pa xmlv2
        /// </summary>
        public string Paxmlv2
        {
            get { return _pa_xmlv2; }
            set
            {
                if (_pa_xmlv2 != value)
                {
                    _pa_xmlv2 = value;
                    NotifyPropertyChanged("Paxmlv2");
                }
            }
        }

        private string _pa_xmll1 = null;

        /// <summary>
        /// Pa xmll1
        /// </summary>
        public string Paxmll1
        {
            get { return _pa_xmll1; }
            set
            {
                if (_pa_xmll1 != value)
                {
                    _pa_xmll1 = value;
                    NotifyPropertyChanged("Paxmll1");
                }
            }
        }

        private string _pa_xmll2 = null;

        /// <summary>
        /// Pa xmll2
        /// </summary>
        public string Paxmll2
        {
            get { return _pa_xmll2; }
            set
            {
                if (_pa_xmll2 != value)
                {
                    _pa_xmll2 = value;
                    NotifyPropertyChanged("Paxmll2");
                }
            }
        }

        private bool _pa_taueur = false;

        /// <summary>
        /// Pa taueur
        /// </summary>
        public bool Pataueur
        {
            get { return _pa_taueur; }
            set
            {
                if (_pa_taueur != value)
                {
                    _pa_taueur = value;
                    NotifyPropertyChanged("Pataueur");
                }
            }
        }

        private bool _pa_perval = false;

        /// <summary>
        /// Only stores the PA_PERVAL flag; TypeFacturation and PervalVersion read their own columns
        /// and do not check it.
        /// </summary>
        public bool PervalActif
        {
            get { return _pa_perval; }
            set
            {
                if (_pa_perval != value)
                {
                    _pa_perval = value;
                    NotifyPropertyChanged("PervalActif");
                }
            }
        }

        private string _pa_per_ver = null;

        /// <summary>
        /// Raw text that PervalVersion converts. The PervalVersion setter writes the field directly
        /// and skips this setter, so no PervalVersionString notification is raised in that case.
        /// </summary>
        public string PervalVersionString
        {
            get { return _pa_per_ver; }
            set
            {
                if (_pa_per_ver != value)
                {
                    _pa_per_ver = value;
                    NotifyPropertyChanged("PervalVersionString");
                }
            }
        }

        private string _pa_perfact = null;

        /// <summary>
        /// Raw text parsed by TypeFacturation. The TypeFacturation setter writes through here, so
        /// one change raises this property's notification as well as its own.
        /// </summary>
        public string PervalTypeFacturationString
        {
            get { return _pa_perfact; }
            set
            {
                if (_pa_perfact != value)
                {
                    _pa_perfact = value;
                    NotifyPropertyChanged("PervalTypeFacturationString");
                }
            }
        }

        public Perval.TypeFacturationPerval TypeFacturation
        {
            get 
            {
                // Prestation is the value returned whenever parsing fails.
                Perval.TypeFacturationPerval value = Perval.TypeFacturationPerval.Prestation;
                try
                {
                    // Enum.Parse matches member names case-sensitively and also accepts numeric
                    // text. "Prestation" maps to that member, while "prestation" throws and the
                    // default stays. A number such as "5" becomes that underlying value even if no
                    // member has it. A null string throws ArgumentNullException, which the empty
                    // catch also absorbs, so an unset column reads as Prestation.
                    value = (Perval.TypeFacturationPerval)Enum.Parse(typeof(Perval.TypeFacturationPerval),
                                                                     PervalTypeFacturationString);
                }
                catch
                {
                }

                return value; 
            }
            set
            {
                // Compares against the parsed value, not the raw string. If the stored text is
                // unreadable and value is Prestation, the getter already returns Prestation, so
                // nothing is written and the unreadable text stays in the field.
                if (TypeFacturation != value)
                {
                    // ToString gives the member name for a defined value, which the getter parses
                    // back to the same member. The string setter raises
                    // PervalTypeFacturationString before TypeFacturation is raised here.
                    PervalTypeFacturationString = value.ToString();
                    NotifyPropertyChanged("TypeFacturation");
                }
            }
        }

        public Perval.VersionPerval PervalVersion
        {
            get 
            {
                // When the stored text is null or empty, the description of Version2008 is looked
                // up instead, so an unset PA_PER_VER column falls back to that version's
                // description. Otherwise the stored text is looked up as it is, and the returned
                // value is cast to VersionPerval.
                return (Perval.VersionPerval)ZalsaRen.Common.EnumTools.GetEnumFromDescription(typeof(Perval.VersionPerval), 
                                                                                                string.IsNullOrEmpty(_pa_per_ver) ? 
                                                                                                ZalsaRen.Common.EnumTools.GetDescription(Perval.VersionPerval.Version2008) : _pa_per_ver);
            }
            // Stores the description text, not the member name. It writes without comparing and
            // raises no change notification; PervalVersionString returns the new text on its next
            // read.
            set { _pa_per_ver = ZalsaRen.Common.EnumTools.GetDescription(value); }
        }

        private bool _pa_titdec = false;

        /// <summary>
        /// Modifier de la grosseur des titres de rédaction
        /// </summary>
        public bool Patitdec
        {
            get { return _pa_titdec; }
            set
            {
                if (_pa_titdec != value)
                {
                    _pa_titdec = value;
                    NotifyPropertyChanged("Patitdec");
                }
            }
        }

        /// <summary>
        /// Repdbloc and Repnbloc come from REP_DBLOC and REP_NBLOC; they stay at DateTime.MinValue
        /// and zero until loaded.
        /// </summary>
        private DateTime _rep_dbloc;
        private decimal _rep_nbloc = 0;

        /// <summary>
        /// Bloquer les imports après le numéro défini (DD/MM/AAAA)
        /// </summary>
        public DateTime Repdbloc
        {
            get { return _rep_dbloc; }
            set
            {
                if (_rep_dbloc != value)
                {
                    _rep_dbloc = value;
                    NotifyPropertyChanged("Repdbloc");
                }
            }
        }

        /// <summary>
        /// Bloquer les imports &lt; Numéro défini
        /// </summary>
        public decimal Repnbloc
        {
            get { return _rep_nbloc; }
            set
            {
                if (_rep_nbloc != value)
                {
                    _rep_nbloc = value;
                    NotifyPropertyChanged("Repnbloc");
                }
            }
        }

        private bool _pa_razref = false;

        /// <summary>
        /// Vider les références des dossiers au 31/12
        /// </summary>
        public bool Azref
        {
            get { return _pa_razref; }
            // Backed by PA_RAZREF; this class only stores the flag and clears no references
            // itself.
            set
            {
                if (_pa_razref != value)
                {
                    _pa_razref = value;
                    NotifyPropertyChanged("Azref");
                }
            }
        }

        private decimal _pa_numlic = 0;

        /// <summary>
        /// Numéro du fichier déposé au répertoire public
        /// </summary>
        public decimal NumeroLicense
        {
            get { return _pa_numlic; }
            // Backed by PA_NUMLIC and held as a decimal.
            set
            {
                if (_pa_numlic != value)
                {
                    _pa_numlic = value;
                    NotifyPropertyChanged("Panumlic");
                }
            }
        }

        private bool _pa_repauj = false;

        /// <summary>
        /// Ajouter automatiquement les dossiers cloturés au répertoire public
        /// </summary>
        public bool Epauj
        {
            get { return _pa_repauj; }
            // Backed by PA_REPAUJ; nothing here adds folders, the flag is only stored.
            set
            {
                if (_pa_repauj != value)
                {
                    _pa_repauj = value;
                    NotifyPropertyChanged("Epauj");
                }
            }
        }

        private string _pa_etude = null;

        /// <summary>
        /// Pa etude
        /// </summary>
        public string Paetude
        {
            get { return _pa_etude; }
            set
            {
                if (_pa_etude != value)
                {
                    _pa_etude = value;
                    NotifyPropertyChanged("Paetude");
                }
            }
        }

        private decimal _pa_narch = 0;

        /// <summary>
        /// Pa narch
        /// </summary>
        public decimal Panarch
        {
            get { return _pa_narch; }
            set
            {
                if (_pa_narch != value)
                {
                    _pa_narch = value;
                    NotifyPropertyChanged("Panarch");
                }
            }
        }

        private string _pa_nomta = null;

        /// <summary>
        /// Nom de l'étude (majuscules)
        /// </summary>
        public string NomEtude
        {
            get { return _pa_nomta; }
            // Backed by PA_NOMTA. The text is stored as given, and nothing here converts it to
            // capitals.
            set
            {
                if (_pa_nomta != value)
                {
                    _pa_nomta = value;
                    NotifyPropertyChanged("NomEtude");
                }
            }
        }

        private string _pa_scpnot = null;

        /// <summary>
        /// Type de scp notaire
        /// </summary>
        public string TypeScpNotaire
        {
            get { return _pa_scpnot; }
            set
            {
                if (_pa_scpnot != value)
                {
                    _pa_scpnot = value;
                    NotifyPropertyChanged("TypeScpNotaire");
                }
            }
        }

        private string _pa_fax = null;

        /// <summary>
        /// Fax de l'étude
        /// </summary>
        public string Fax
        {
            get { return _pa_fax; }
            set
            {
                if (_pa_fax != value)
                {
                    _pa_fax = value;
                    NotifyPropertyChanged("Fax");
                }
            }
        }

        private string _pa_mel = null;

        /// <summary>
        /// Emai de l'étude
        /// </summary>
        public string Email
        {
            get { return _pa_mel; }
            set
            {
                if (_pa_mel != value)
                {
                    _pa_mel = value;
                    NotifyPropertyChanged("Email");
                }
            }
        }

        private string _pa_lieudit = null;

        /// <summary>
        /// Lieu-dit de l'étude
        /// </summary>
        public string Lieudit
        {
            get { return _pa_lieudit; }
            set
            {
                if (_pa_lieudit != value)
                {
                    _pa_lieudit = value;
                    NotifyPropertyChanged("Lieudit");
                }
            }
        }

        private string _pa_resid = null;

        /// <summary>
        /// Résidence de l'étude
        /// </summary>
        public string LieuResidence
        {
            get { return _pa_resid; }
            set
            {
                if (_pa_resid != value)
                {
                    _pa_resid = value;
                    NotifyPropertyChanged("LieuResidence");
                }
            }
        }

        private string _pa_batim = null;

        /// <summary>
        /// Batiment dans l'étude
        /// </summary>
        public string Batiment
        {
            get { return _pa_batim; }
            set
            {
                if (_pa_batim != value)
                {
                    _pa_batim = value;
                    NotifyPropertyChanged("Batiment");
                }
            }
        }

        private string _pa_adlib = null;

        /// <summary>
        /// Libellé addresse
        /// </summary>
        public string AdresseLibelle
        {
            get { return _pa_adlib; }
            set
            {
                if (_pa_adlib != value)
                {
                    _pa_adlib = value;
                    NotifyPropertyChanged("AdresseLibelle");
                }
            }
        }

        private bool _pa_infomel = false;

        /// <summary>
        /// Pa infomel
        /// </summary>
        public bool InfoMel
        {
            get { return _pa_infomel; }
            set
            {
                if (_pa_infomel != value)
                {
                    _pa_infomel = value;
                    NotifyPropertyChanged("InfoMel");
                }
            }
        }

        private bool _pa_frais = false;

        /// <summary>
        /// Demander les frais d'envoi
        /// </summary>
        public bool FraisDeRenvoi
        {
            get { return _pa_frais; }
            // Backed by PA_FRAIS.
            set
            {
                if (_pa_frais != value)
                {
                    _pa_frais = value;
                    NotifyPropertyChanged("FraisDeRenvoi");
                }
            }
        }

        /// <summary>
        /// Délai de validité
        /// </summary>
        public TimeSpan TsDelaiValidite
        {
            get
            {
                // 60 stays in effect when DelaiValidite is zero or negative.
                int delai = 60; //60 jours par défaut
                // Reads DelaiValidite from the cached Current instance, not from this object.
                // Calling it on a separate instance still uses the shared record, and it can
                // trigger the first database load. A value of 30 gives 30 days, and 45.7 is cast
                // to int and becomes 45 days. A value above int.MaxValue makes the cast throw
                // OverflowException.
                if (Current.DelaiValidite > 0)
                    delai = (int)Current.DelaiValidite;
                // The four-argument constructor takes days, hours, minutes and seconds, so the
                // result is delai whole days with no time part.
                return new TimeSpan(delai, 0, 0, 0); //jours
            }
        }

        /// <summary>
        /// Date il y a 6 mois
        /// </summary>
        public DateTime SixMonthsAgo
        {
            get
            {
                // Subtracts a fixed 180 days from the local DateTime.Now, not six calendar months,
                // so the result can differ by a few days from the same calendar date six months
                // back. It uses no stored parameter and changes on every read.
                return DateTime.Now - new TimeSpan(180, 0, 0, 0);
            }
        }

        private decimal _pa_reqval = 0;

        /// <summary>
        /// Délai de validité en jours pour les envois
        /// </summary>
        public decimal DelaiValidite
        {
            get { return _pa_reqval; }
            // Changing this on the cached Current instance changes what TsDelaiValidite returns on
            // every instance.
            set
            {
                if (_pa_reqval != value)
                {
                    _pa_reqval = value;
                    NotifyPropertyChanged("DelaiValidite");
                }
            }
        }

        private string _pa_lstmec = null;

        /// <summary>
        /// Pa lstmec
        /// </summary>
        public string Palstmec
        {
            get { return _pa_lstmec; }
            set
            {
                if (_pa_lstmec != value)
                {
                    _pa_lstmec = value;
                    NotifyPropertyChanged("Palstmec");
                }
            }
        }

        private decimal _pa_teleact = 0;

        /// <summary>
        /// Pa teleact
        /// </summary>
        public decimal Pateleact
        {
            get { return _pa_teleact; }
            set
            {
                if (_pa_teleact != value)
                {
                    _pa_teleact = value;
                    NotifyPropertyChanged("Pateleact");
                }
            }
        }

        private string _pa_repenv = null;

        /// <summary>
        /// Pa repenv
        /// </summary>
        public string RepertoireEnvoiTAV2005
        {
            get { return _pa_repenv; }
            // The TAV 2005 send and receive folders come from PA_REPENV and PA_REPREC and are
            // stored as plain text; nothing here checks that the folders exist.
            set
            {
                if (_pa_repenv != value)
                {
                    _pa_repenv = value;
                    NotifyPropertyChanged("RepertoireEnvoiTAV2005");
                }
            }
        }

        private string _pa_reprec = null;

        /// <summary>
        /// Pa reprec
        /// </summary>
        public string RepertoireReceptionTAV2005
        {
            get { return _pa_reprec; }
            set
            {
                if (_pa_reprec != value)
                {
                    _pa_reprec = value;
                    NotifyPropertyChanged("RepertoireReceptionTAV2005");
                }
            }
        }

        private string _pa_masvirr = null;

        /// <summary>
        /// Pa masvirr
        /// </summary>
        public string MasqueDdeVirementRequisTAV2005
        {
            // A non-empty stored mask comes back with "_" appended, so "ABC" reads as "ABC_".
            // Writing the read value back drops one trailing "_", so "ABC_" is stored as "ABC".
            get
            {
                // Null and empty stay as they are, so an unset mask never gains the underscore.
                if (!String.IsNullOrEmpty(_pa_masvirr))
                    return _pa_masvirr + "_";
                else
                    return _pa_masvirr;

            }
            set
            {
                // Only one trailing underscore is removed. "ABC__" is stored as "ABC_" and reads
                // back as "ABC__", and "ABC" is stored as given and reads back as "ABC_". The
                // trimmed value is what gets compared, so setting the value just read raises no
                // notification.
                if (!String.IsNullOrEmpty(value) && value.EndsWith("_"))
                    value = value.Substring(0, value.Length - 1);
                if (_pa_masvirr != value)
                {
                    _pa_masvirr = value;
                    NotifyPropertyChanged("MasqueDdeVirementRequisTAV2005");
                }
            }
        }

        private string _pa_masvird = null;

        /// <summary>
        /// Pa masvird
        /// </summary>
        public string MasqueDdeVirementDepotTAV2005
        {
            // Unlike MasqueDdeVirementRequisTAV2005, this and the other TAV 2005 masks return the
            // stored text unchanged, with no underscore added or removed.
            get { return _pa_masvird; }
            set
            {
                if (_pa_masvird != value)
                {
                    _pa_masvird = value;
                    NotifyPropertyChanged("MasqueDdeVirementDepotTAV2005");
                }
            }
        }

        private string _pa_masaor = null;

        /// <summary>
        /// Pa masaor
        /// </summary>
        public string MasqueAORequisTAV2005
        {
            get { return _pa_masaor; }
            set
            {
                if (_pa_masaor != value)
                {
                    _pa_masaor = value;
                    NotifyPropertyChanged("MasqueAORequisTAV2005");
                }
            }
        }

        private string _pa_masaod = null;

        /// <summary>
        /// Pa masaod
        /// </summary>
        public string MasqueAODepotTAV2005
        {
            get { return _pa_masaod; }
            set
            {
                if (_pa_masaod != value)
                {
                    _pa_masaod = value;
                    NotifyPropertyChanged("MasqueAODepotTAV2005");
                }
            }
        }

        private string _pa_chksum = null;

        /// <summary>
        /// Pa chksum
        /// </summary>
        public string Pachksum
        {
            get { return _pa_chksum; }
            set
            {
                if (_pa_chksum != value)
                {
                    _pa_chksum = value;
                    NotifyPropertyChanged("Pachksum");
                }
            }
        }

        private bool _pa_numcomp = false;

        /// <summary>
        /// Backed by PA_NUMCOMP.
        /// </summary>
        public bool NumeroterComparants
        {
            get { return _pa_numcomp; }
            set
            {
                if (_pa_numcomp != value)
                {
                    _pa_numcomp = value;
                    NotifyPropertyChanged("NumeroterComparants");
                }
            }
        }

        private decimal _pa_ddecopi = 0;

        public decimal PA_DDECOPI
        {
            get { return _pa_ddecopi; }
            set
            {
                if (_pa_ddecopi != value)
                {
                    _pa_ddecopi = value;
                    NotifyPropertyChanged("PA_DDECOPI");
                }
            }
        }

        private decimal _pa_casierj = 0;

        public decimal PA_CASIERJ
        {
            get { return _pa_casierj; }
            set
            {
                if (_pa_casierj != value)
                {
                    _pa_casierj = value;
                    NotifyPropertyChanged("PA_CASIERJ");
                }
            }
        }

        private bool _pa_alfi = false;

        public bool IsAlfiActif
        {
            get { return _pa_alfi; }
            set
            {
                if (_pa_alfi != value)
                {
                    _pa_alfi = value;
                    NotifyPropertyChanged("IsAlfiActif");
                }
            }
        }

        private string _pa_alfimod = null;

        /// <summary>
        /// Backed by PA_ALFIMOD. IsAlfiActif is stored separately, so a mode can be present while
        /// that flag is false.
        /// </summary>
        public string AlfiMode
        {
            get { return _pa_alfimod; }
            set
            {
                if (_pa_alfimod != value)
                {
                    _pa_alfimod = value;
                    NotifyPropertyChanged("AlfiMode");
                }
            }
        }
        #endregion
        #region Divers

        /// <summary>
        /// Urltopad
        /// </summary>
        private string _url_topad = null;
        public string Urltopad
        {
            get { return _url_topad; }
            // The address is stored as given; nothing here checks that it forms a valid URL.
            set
            {
                if (_url_topad != value)
                {
                    _url_topad = value;
                    NotifyPropertyChanged("Urltopad");
                } 
            }
        }

        /// <summary>
        /// Idwinnot
        /// </summary>
        private decimal _idwinnot = 0;
        public decimal IDWinnot
        {
            get { return _idwinnot; }
            set
            {
                if (_idwinnot != value)
                {
                    _idwinnot = value;
                    NotifyPropertyChanged("IDWinnot");
                } 
            }
        }

        #endregion

        #region Télétransmissions TAV 2007

        /// <summary>
        /// Répertoire principal des télétransmissions
        /// </summary>
        private string _t2rep = null;
        public string RepertoireTAV2007
        {
            get { return _t2rep; }
            set
            {
                if (_t2rep != value)
                {
                    _t2rep = value;
                    NotifyPropertyChanged("RepertoireTAV2007");
                }
            }
        }

        private string _t2repvir = null;
        public string T2repvir
        {
            get { return _t2repvir; }
            set
            {
                if (_t2repvir != value)
                {
                    _t2repvir = value;
                    NotifyPropertyChanged("T2repvir");
                }
            }
        }

        private string _t2masvirr = null;
        /// <summary>
        /// The Obsolete attribute on this and the following TAV 2007 masks makes every use produce
        /// a warning that points to TeleMask. The properties still read and write their T2MAS
        /// columns normally.
        /// </summary>
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueDdeVirRequisTAV2007
        {
            get { return _t2masvirr; }
            set
            {
                if (_t2masvirr != value)
                {
                    _t2masvirr = value;
                    NotifyPropertyChanged("MasqueDdeVirRequisTAV2007");
                }
            }
        }

        private string _t2masaor = null;

        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueAORequisTAV2007
        {
            get { return _t2masaor; }
            set
            {
                if (_t2masaor != value)
                {
                    _t2masaor = value;
                    NotifyPropertyChanged("MasqueAORequisTAV2007");
                }
            }
        }

        private string _t2masvird = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueDdeVirDepotTAV2007
        {
            get { return _t2masvird; }
            set
            {
                if (_t2masvird != value)
                {
                    _t2masvird = value;
                    NotifyPropertyChanged("MasqueDdeVirDepotTAV2007");
                }
            }
        }

        private string _t2masaod = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueAODepotTAV2007
        {
            get { return _t2masaod; }
            set
            {
                if (_t2masaod != value)
                {
                    _t2masaod = value;
                    NotifyPropertyChanged("MasqueAODepotTAV2007");
                }
            }
        }

        private string _t2masvirpv = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueDdeVirPVITAV2007
        {
            get { return _t2masvirpv; }
            set
            {
                if (_t2masvirpv != value)
                {
                    _t2masvirpv = value;
                    NotifyPropertyChanged("MasqueDdeVirPVITAV2007");
                }
            }
        }

        private string _t2masaopv = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueAOPVITAV2007
        {
            get { return _t2masaopv; }
            set
            {
                if (_t2masaopv != value)
                {
                    _t2masaopv = value;
                    NotifyPropertyChanged("MasqueAOPVITAV2007");
                }
            }
        }

        private string _t2masviri = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueDdeVirInscriptionTAV2007
        {
            get { return _t2masviri; }
            set
            {
                if (_t2masviri != value)
                {
                    _t2masviri = value;
                    NotifyPropertyChanged("MasqueDdeVirInscriptionTAV2007");
                }
            }
        }

        private string _t2masaoi = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueAOInscriptionTAV2007
        {
            get { return _t2masaoi; }
            set
            {
                if (_t2masaoi != value)
                {
                    _t2masaoi = value;
                    NotifyPropertyChanged("MasqueAOInscriptionTAV2007");
                }
            }
        }

        private string _t2masvirrd = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueDdeVirRadiationTAV2007
        {
            get { return _t2masvirrd; }
            set
            {
                if (_t2masvirrd != value)
                {
                    _t2masvirrd = value;
                    NotifyPropertyChanged("MasqueDdeVirRadiationTAV2007");
                }
            }
        }

        private string _t2masaord = null;
        [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
        public string MasqueAORadiationTAV2007
        {
            get { return _t2masaord; }
            set
            {
                if (_t2masaord != value)
                {
                    _t2masaord = value;
                    NotifyPropertyChanged("MasqueAORadiationTAV2007");
                }
            }
        }

        /// <summary>
        /// Répertoire des dérogations
        /// </summary>
        public string RepVirDem
        {
            // Starts as an empty string, not null, because of its initializer at the top of the
            // class.
            get { return _repvirdem; }
            set
            {
                if (_repvirdem != value)
                {
                    _repvirdem = value;
                    NotifyPropertyChanged("RepVirDem");
                }
            }
        }

        /// <summary>
        /// Codebanque
        /// </summary>
        public string Codebanque
        {
            get { return _pa_cbanq; }
            set
            {
                if (_pa_cbanq != value)
                {
                    _pa_cbanq = value;
                    NotifyPropertyChanged("Codebanque");
                }
            }
        }

        /// <summary>
        /// Code guichet
        /// </summary>
        public string CodeGuichet
        {
            get { return _pa_cguic; }
            set
            {
                if (_pa_cguic != value)
                {
                    _pa_cguic = value;
                    NotifyPropertyChanged("CodeGuichet");
                }
            }
        }

        /// <summary>
        /// Numero compte etude.
        /// </summary>
        public string NumeroCompte
        {
            get { return _pa_compt; }
            set
            {
                if (_pa_compt != value)
                {
                    _pa_compt = value;
                    NotifyPropertyChanged("NumeroCompte");
                }
            }
        }

        /// <summary>
        /// Domiciliation
        /// </summary>
        public string Domiciliation
        {
            get { return _pa_domic; }
            set
            {
                if (_pa_domic != value)
                {
                    _pa_domic = value;
                    NotifyPropertyChanged("Domiciliation");
                }
            }
        }

        private bool _noxml = false;
        /// <summary>
        /// Noxml
        /// </summary>
        public bool Noxml
        {
            get { return _noxml; }
            set
            {
                if (_noxml != value)
                {
                    _noxml = value;
                    NotifyPropertyChanged("Noxml");
                }
            }
        }

        /// <summary>
        /// Nothing here checks the IBAN or BIC format, so any text is stored; both fields start as
        /// empty strings.
        /// </summary>
        private string _pa_iban = string.Empty;
        /// <summary>
        /// Iban.
        /// </summary>
        public string Iban
        {
            get { return _pa_iban; }
            set
            {
                if (_pa_iban != value)
                {
                    _pa_iban = value;
                    NotifyPropertyChanged("Iban");
                }
            }
        }

        private string _pa_bic = string.Empty;
        /// <summary>
        /// Bic.
        /// </summary>
        public string Bic
        {
            get { return _pa_bic; }
            set
            {
                if (_pa_bic != value)
                {
                    _pa_bic = value;
                    NotifyPropertyChanged("Bic");
                }
            }
        }
        #endregion

        private string _loginproxy = null;
        /// <summary>
        /// Login Proxy.
        /// </summary>
        public string LoginProxy
        {
            get { return _loginproxy; }
            // Assigning this updates the field but raises no change notification, unlike most
            // properties above, so a bound view keeps showing the old value until it reads the
            // property again.
            set
            {
                if (_loginproxy != value)
                {
                    _loginproxy = value;
                }
            }
        }

        private string _mdpproxy = null;
        /// <summary>
        /// Mot de passe Proxy
        /// </summary>
        public string MotDePasseProxy
        {
            get { return _mdpproxy; }
            // Like LoginProxy, this setter raises no change notification.
            set
            {
                if (_mdpproxy != value)
                {
                    _mdpproxy = value;
                }
            }
        }

        private string _fncnomserv = null;
        /// <summary>
        /// Fiche notaire.
        /// </summary>
        public string FNCNOMSERV
        {
            get { return _fncnomserv; }
            // Raises no change notification when the value changes.
            set
            {
                if (_fncnomserv != value)
                {
                    _fncnomserv = value;
                }
            }
        }

        private string _pa_siret = null;
        /// <summary>
        /// Siret de l'entité.
        /// </summary>
        public string SIRET
        {
            get { return _pa_siret; }
            // Raises no change notification, and nothing here checks the text against the 14
            // passed for PA_SIRET in DBExchange.
            set
            {
                if (_pa_siret != value)
                {
                    _pa_siret = value;
                }
            }
        }

        private decimal _pa_etatciv = 0;
        /// <summary>
        /// Etat civil des personnes redigées lors d' une propriété
        /// </summary>
        public decimal PA_ETATCIV
        {
            get { return _pa_etatciv; }
            set
            {
                if (_pa_etatciv != value)
                {
                    _pa_etatciv = value;
                    NotifyPropertyChanged("PA_ETATCIV");
                }
            }
        }

        private string _select_dir = null;
        /// <summary>
        /// Select dir
        /// </summary>
        public string SelecteurDocumentsDirectory
        {
            get { return _select_dir; }
            // Backed by SELECT_DIR. It raises no change notification, so listeners learn of a new
            // folder only by reading the property again.
            set
            {
                if (_select_dir != value)
                {
                    _select_dir = value;
                }
            }
        }

        private DateTime _dat_referentielTopad;
        /// <summary>
        /// Dat reftop.
        /// </summary>
        public System.DateTime DateTraitementReferentielTopad
        {
            get
            {
                return _dat_referentielTopad;
            }
            set
            {
                if (_dat_referentielTopad != value)
                {
                    _dat_referentielTopad = value;
                    NotifyPropertyChanged("DateReferentielTopad");
                }
            }
        }

        private DateTime _dat_fichierRefTopad;
        /// <summary>
        /// Dat filtop.
        /// </summary>
        public System.DateTime DateDuFichierReferentielTopad
        {
            get
            {
                return _dat_fichierRefTopad;
            }
            set
            {
                if (_dat_fichierRefTopad != value)
                {
                    _dat_fichierRefTopad = value;
                    NotifyPropertyChanged("DateDuFichierReferentielTopad");
                }
            }
        }

        private DateTime _dateMajSpf;
        /// <summary>
        /// Date MAJ des données de la SPF
        /// </summary>
        public DateTime DateMajSpf
        {
            get
            {
                return _dateMajSpf;
            }
            set
            {
                if (_dateMajSpf != value)
                {
                    _dateMajSpf = value;
                    NotifyPropertyChanged("DateMajSpf");
                }
            }
        }

        /// <summary>
        /// No initializer, so the flag is false until PACK is loaded.
        /// </summary>
        private bool _packTableSpfInfo;
        /// <summary>
        /// Active la table TB_SPF_INFORMATION
        /// </summary>
        public bool PackTableSpfInfo
        {
            get
            {
                return _packTableSpfInfo;
            }
            set
            {
                if (_packTableSpfInfo != value)
                {
                    _packTableSpfInfo = value;
                    NotifyPropertyChanged("PackTableSpfInfo");
                }
            }
        }

        private string _secunavId = null;
        /// <summary>
        /// Id Secunav
        /// </summary>
        public string SecunavId
        {
            get { return _secunavId; }
            set
            {
                if (_secunavId != value)
                {
                    _secunavId = value;
                    NotifyPropertyChanged("SecunavId");
                }
            }
        }

        /// <summary>
        /// Source Acquereurs actif
        /// </summary>
        private bool _srcActif;
        public bool SrcActif
        {
            get { return _srcActif; }
            set
            {
                if (_srcActif != value)
                {
                    _srcActif = value;
                    NotifyPropertyChanged("SrcActif");
                }
            }
        }
    }

}
