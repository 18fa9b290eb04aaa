/*
 * Represents one row of the UTILISAT table as an object whose fields are mapped column by column
 * in DBExchange, including columns that belong to four child objects (search parameters,
 * preferences, history, rights) bound by reference into their internal fields. Static lookups
 * build a criteria on UT_INIT or UT_PRENNOM, call Open, and return the loaded user or null, while
 * Current and CurrentNotCached fall back to a fresh instance instead. Property setters raise
 * PropertyChanged only on a real change, and changes inside the child objects are re-raised under
 * a prefixed name such as "Droits.". The initials captured after a load and before a save let
 * IsValid decide whether a changed key must be checked for duplicates.
 */
using System;
using System.Text;
using System.ComponentModel;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Data;
using ZalsaRen.WinNotaires.Data.WinnotDBDataSetTableAdapters;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// User record built on DatabaseItem; the base constructor receives WinnotDB.Connection, so
	/// every instance works on that connection.
	/// </summary>
	public class Utilisateur : DatabaseItem
    {
        #region Constructeur
        public Utilisateur()
            : base(WinnotDB.Connection)
		{
            // The four child objects come from field initializers, which run before this body, so
            // they already exist when subscribed; those fields are not reassigned anywhere in this
            // class, so the subscriptions stay attached to the same instances for the object's
            // lifetime.
            _droits.PropertyChanged += new PropertyChangedEventHandler(_droits_PropertyChanged);
            _histo.PropertyChanged += new PropertyChangedEventHandler(_histo_PropertyChanged);
            _prefs.PropertyChanged += new PropertyChangedEventHandler(_prefs_PropertyChanged);
            _rech.PropertyChanged += new PropertyChangedEventHandler(_rech_PropertyChanged);
        }

        /// <summary>
        /// Relays a change from the search parameters under a qualified name: a change named "X"
        /// there is raised here as "ParametresRecherche.X", so listeners on the user see child
        /// changes without subscribing to each child; the three handlers below do the same with
        /// their own prefixes.
        /// </summary>
        private void _rech_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("ParametresRecherche." + e.PropertyName);
        }

        private void _prefs_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Preferences." + e.PropertyName);
        }

        private void _histo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Historique." + e.PropertyName);
        }

        private void _droits_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Droits." + e.PropertyName);
        }
        #endregion


        #region Class Member Declarations
        private string _ut_init;
        private string _ut_nom;
        private string _ut_pren;
        private string _ut_prennom;
        private string _ut_passe;
        private DateTime _ut_dnacces;
        private DateTime _dtCreation;
        /// <summary>
        /// Last access time kept as text of at most 5 characters (the width given in DBExchange),
        /// separate from the date in _ut_dnacces.
        /// </summary>
        private string _ut_dnhacce;
        private bool _ut_connect = false;
        private string _ut_tel;
        private string _ut_fax;
        private string _ut_email;
        private string _ut_qual;
        private bool _inactif = false;

        /// <summary>
        /// Default category of a new user; Categorie converts this decimal through int to
        /// TypeUtilisateur, so 2 reads as the enum member whose value is 2.
        /// </summary>
        private decimal _ut_cat = 2;
        private string _maj_inf;
        /// <summary>
        /// These start as empty strings rather than null, so a new user exposes empty values from
        /// Login, Poste, MasqueObjetEmail and TypeActe until loaded.
        /// </summary>
        private string _ut_login = string.Empty;
        private string _ut_poste = string.Empty;
        private string _ut_exchang;
        private bool _ut_mailenv;
        private bool _ut_mailtri;
        private string _ut_mailobj = string.Empty;
        private bool _ut_mailadr;

        private string _ut_typeact = string.Empty;
        /// <summary>
        /// These internal fields are read and written directly by DBExchange and may be reached
        /// from other classes of this assembly; the private properties that wrap them further down
        /// assign without raising PropertyChanged.
        /// </summary>
        internal decimal _ut_droit = 0;
        private decimal _idSrc;
        internal string _ut_rarchi;
        internal string _ut_rbiens;
        internal string _ut_rregis;
        internal bool _ut_pbilan = false;
        internal bool _ut_psauvre = false;
        private decimal _ut_redacrc = 0;

        #endregion

        /// <summary>
        /// Initials as they were after the last load or just before the last save; it stays null
        /// for a user that was never loaded or saved, which makes IsValid look up a new user's
        /// initials in the database.
        /// </summary>
        private string _initialesOriginales;

        /// <summary>
        /// The new-record test comes first, so a new user gets 51 even when marked inactive;
        /// otherwise an inactive user gets 37 and an active one 36.
        /// </summary>
        public int ImageIndex
        {
            get
            {
                if (IsNew()) return 51;
                else if (Inactif) return 37;
                else return 36;

            }
        }

        #region Private Members
        #region Historique
        private HistoriqueUtilisateur _histo = new HistoriqueUtilisateur();
        public HistoriqueUtilisateur Historique
        {
            get { return _histo; }
        }
        #endregion
        
        #region Droits
        private DroitsUtilisateur _droits = new DroitsUtilisateur();
        public DroitsUtilisateur Droits
        {
            get 
            {
                return _droits; 
            }
        }
        #endregion

        #region PreferencesUtilisateur
        private PreferencesUtilisateur _prefs = new PreferencesUtilisateur();
        public PreferencesUtilisateur Preferences
        {
            get
            {
                return _prefs;
            }
        }
        #endregion

        #region ParametresRecherche
        private RecherchesUtilisateur _rech = new RecherchesUtilisateur();
        public RecherchesUtilisateur ParametresRecherche
        {
            get
            {
                return _rech;
            }
        }
        #endregion

        #endregion

        #region ORM Base Class Methods

		/// <summary>
		/// Main SQL Database exchange function
		/// </summary>
        protected override void DBExchange(FieldExchange fex)
		{
            // Utilisateur
            DB_PrimaryKey(fex, "UT_INIT");
            // Each call binds a column name to a field by ref, so the base class can both fill the
            // field and read it; the trailing number passed to DB_String is the column width, and
            // UT_INIT, declared as primary key just above, is the key column.
            DB_String(fex, "UT_INIT", ref _ut_init, 5, false);
            DB_String(fex, "UT_NOM", ref _ut_nom, 40);
            DB_String(fex, "UT_PREN", ref _ut_pren, 40);
            DB_String(fex, "UT_PRENNOM", ref _ut_prennom, 80);
            DB_Decimal(fex, "UT_CAT", ref _ut_cat);
            DB_String(fex, "UT_PASSE", ref _ut_passe, 10);
            DB_String(fex, "UT_TEL", ref _ut_tel, 20);
            DB_String(fex, "UT_FAX", ref _ut_fax, 20);
            DB_String(fex, "UT_EMAIL", ref _ut_email, 80);
            DB_Boolean(fex, "INACTIF", ref _inactif);
            DB_String(fex, "UT_QUAL", ref _ut_qual, 50);
            DB_DateTime(fex, "UT_DNACCES", ref _ut_dnacces);
            DB_String(fex, "UT_DNHACCE", ref _ut_dnhacce, 5);
            DB_Boolean(fex, "UT_CONNECT", ref _ut_connect);
            DB_String(fex, "MAJ_INF", ref _maj_inf, 6);
            DB_String(fex, "UT_EXCHANG", ref _ut_exchang, 80);

            // Recherches
            DB_String(fex, "UT_DOS_SAU", ref _rech._ut_dos_sau);
            // The search, preference, history and rights columns are bound straight to the
            // internal fields of the child objects, so values exchanged here bypass those objects'
            // property setters.
            DB_String(fex, "UT_CLIENTP", ref _rech._ut_clientp);
            DB_String(fex, "UT_CLIENTM", ref _rech._ut_clientm);
            DB_String(fex, "UT_CLIENTC", ref _rech._ut_clientc);
            DB_String(fex, "UT_MOD_SAU", ref _rech._ut_mod_sau);
            DB_String(fex, "UT_CLIP", ref _rech._ut_clip);
            DB_String(fex, "UT_CLIM", ref _rech._ut_clim);
            DB_String(fex, "UT_CLIC", ref _rech._ut_clic);
            DB_String(fex, "UT_BIEN_SA", ref _rech._ut_bien_sa);
            DB_String(fex, "UT_FIL_SAU", ref _rech._ut_fil_sau);
            DB_Decimal(fex, "UT_F8DOSS", ref _rech._ut_f8doss);

            // Préférences
            DB_String(fex, "UT_MOD_SUF", ref _prefs._ut_mod_suf, 3);
            DB_String(fex, "UT_MOD_NUM", ref _prefs._ut_mod_num, 4);
            DB_String(fex, "UT_COULEUR", ref _prefs._ut_couleurs._ut_couleur); // Taille MAX(-1)
            DB_Boolean(fex, "UT_ACTDEP", ref _prefs._ut_actdep);
            DB_Boolean(fex, "UT_MODDEP", ref  _prefs._ut_moddep);
            DB_String(fex, "UT_ENTETE", ref _prefs._ut_entete, 40);
            DB_Boolean(fex, "UT_PREVISU", ref  _prefs._ut_previsu);
            DB_Boolean(fex, "UT_REDMOD", ref  _prefs._ut_redmod);
            DB_Boolean(fex, "CREFAP", ref  _prefs._crefap);
            DB_Boolean(fex, "UT_INITRED", ref  _prefs._ut_initred);
            DB_Boolean(fex, "UT_PRBIEN", ref  _prefs._ut_prbien);
            DB_Boolean(fex, "UT_PDEMAR", ref  _prefs._ut_pdemar);
            DB_String(fex, "UT_CHEMIN", ref _prefs._ut_chemin, 50);
            DB_Boolean(fex, "UT_MAILDEP", ref  _prefs._ut_maildep);
            DB_Boolean(fex, "UT_COURDEP", ref _prefs._ut_courdep);
            DB_Boolean(fex, "UT_DOCDEP", ref  _prefs._ut_docdep);
            DB_Boolean(fex, "UT_ALERDEP", ref  _prefs._ut_alerdep);
            DB_Boolean(fex, "UT_ACTCDEP", ref  _prefs._ut_actcdep);
            DB_Boolean(fex, "UT_ACTSDEP", ref  _prefs._ut_actsdep);
            DB_Boolean(fex, "UT_ACTIVIT", ref  _prefs._ut_activit);
            DB_Boolean(fex, "ACCUEIL", ref  _prefs._accueil);
            DB_Boolean(fex, "UT_ONEDOSS", ref  _prefs._ut_onedoss);
            DB_String(fex, "SUIVOPT", ref _prefs._suivopt); // Taille MAX(-1)

            // Historique
            DB_Decimal(fex, "UT_DOS_NUM", ref _histo._ut_dos_num);
            DB_Decimal(fex, "UT_CLINUM", ref _histo._ut_clinum);
            DB_Decimal(fex, "UT_DA_NUM", ref _histo._ut_da_num);

            // Droits
            DB_Boolean(fex, "UT_DREP", ref  _droits._ut_drep);
            DB_Boolean(fex, "UT_ROFOR", ref  _droits._ut_rofor);
            DB_Boolean(fex, "UT_DALERT", ref  _droits._ut_dalert);
            DB_Boolean(fex, "UT_DACTIF", ref  _droits._ut_dactif);
            DB_Boolean(fex, "UT_FORM", ref  _droits._ut_form);
            DB_Boolean(fex, "UT_ROREP", ref  _droits._ut_rorep);
            DB_Boolean(fex, "UT_DREG", ref  _droits._ut_dreg);
            DB_Boolean(fex, "UT_DBIBLE", ref  _droits._ut_dbible);
            DB_Boolean(fex, "UT_DJTR", ref  _droits._ut_djtr);
            DB_Boolean(fex, "UT_DPE", ref  _droits._ut_dpe);
            DB_Boolean(fex, "UT_DUTILIS", ref  _droits._ut_dutilis);
            DB_Boolean(fex, "UT_REQUIS", ref  _droits._ut_requis);
            DB_Boolean(fex, "UT_DEPOT", ref  _droits._ut_depot);
            DB_Boolean(fex, "UT_REQUISS", ref  _droits._ut_requiss);
            DB_Boolean(fex, "UT_DEPOTS", ref  _droits._ut_depots);
            DB_Boolean(fex, "UT_DTM", ref  _droits._ut_dtm);
            DB_Boolean(fex, "UT_DSTAT", ref  _droits._ut_dstat);
            DB_Boolean(fex, "UT_DPS", ref  _droits._ut_dps);
            // UT_DROIT and the path and flag columns after it are stored on this class rather than
            // on the Droits object, and are reached through the internal fields or the private
            // properties below.
            DB_Decimal(fex, "UT_DROIT", ref _ut_droit);

            DB_String(fex, "UT_RARCHI", ref _ut_rarchi); // Taille MAX(-1),
            DB_String(fex, "UT_RBIENS", ref _ut_rbiens); // Taille MAX(-1),
            DB_String(fex, "UT_RREGIS", ref _ut_rregis); // Taille MAX(-1),
            DB_Boolean(fex, "UT_PBILAN", ref _ut_pbilan);
            DB_Boolean(fex, "UT_PSAUVRE", ref _ut_psauvre);
            // UT_AGCOLOR belongs to the preferences object even though it is mapped among the
            // user's own columns.
            DB_String(fex, "UT_AGCOLOR", ref _prefs._ut_agcolor); // Taille MAX(-1)
            DB_String(fex, "UT_LOGIN", ref _ut_login, 60);
            DB_String(fex, "UT_POSTE", ref _ut_poste, 60);
            DB_Boolean(fex, "Ut_MailEnv", ref _ut_mailenv);
            DB_Boolean(fex, "Ut_MailAdr", ref _ut_mailadr);
            DB_String(fex, "Ut_MailObj", ref _ut_mailobj, 100);
            DB_Boolean(fex, "Ut_Mailtri", ref _ut_mailtri);
            DB_DateTime(fex, "DTCREATION", ref _dtCreation);
            DB_Decimal(fex, "ID_SRC", ref _idSrc);

            DB_String(fex, "UT_TYPEACT", ref _ut_typeact, 1);
            DB_Decimal(fex, "UT_REDACRC", ref _ut_redacrc);

		}

        /// <summary>
        /// Gets the Database Table for ORM Procedures
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // The table name ignores the criteria, so all lookups of this class, by initials or by
            // full name, run against UTILISAT.
            return "UTILISAT";
        }
        #endregion

        #region Accesseurs Statiques

        /// <summary>
        /// Retourne l'utilisateur courant.
        /// </summary>
        public static Utilisateur Current
        {
            get
            {
                // Loads the user whose initials ParametresBDD.DernierConnecte holds; when no row
                // matches, a blank new Utilisateur is returned, so callers never get null and must
                // test for null or empty initials to detect that case. Each read runs a fresh
                // query through GetUtilisateur.
                Utilisateur res = GetUtilisateur(ParametresBDD.DernierConnecte);

                if (res == null)
                    res = new Utilisateur();

                return res;
            }
        }

        public static Utilisateur CurrentNotCached
        {
            get
            {
                // Same fallback as Current; only the source of the initials differs, here
                // ParametresBDD.DernierConnecteNotCached.
                Utilisateur res = GetUtilisateur(ParametresBDD.DernierConnecteNotCached);

                if (res == null)
                    res = new Utilisateur();

                return res;
            }
        }
        #endregion


        /// <summary>
        /// Returns a loaded user whose UT_INIT matches the filter, or null when Open returns false;
        /// a new instance is created on each call, so two calls yield two separate objects.
        /// </summary>
        public static Utilisateur GetUtilisateur(string ut_init)
        {
            Utilisateur item = new Utilisateur();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("UT_INIT", ut_init);
            if (item.Open(criteria))
                return item;
            else
                return null;
        }

        /// <summary>
        /// Gives the name in "Nom Prenom" order; if no user matches, the initials passed in are
        /// returned unchanged.
        /// </summary>
        public static string GetNomUtilisateur(string ut_init)
        {
            Utilisateur utilisateur = GetUtilisateur(ut_init);
            if (utilisateur != null)
                return utilisateur.NomPrenom;
            else
                return ut_init;
        }

        /// <summary>
        /// Takes the first form that fits in maxLength, in the order NomPrenom, Nom, initials, else
        /// the empty string. Example with maxLength 8: a NomPrenom of 11 characters is dropped and
        /// a Nom of 6 is returned; with maxLength 3 and a Nom of 6, initials of 2 characters are
        /// returned. Unlike the one-argument overload, empty initials or an unknown user give the
        /// empty string.
        /// </summary>
        public static string GetNomUtilisateur(string userInitials, int maxLength)
        {
            if (string.IsNullOrEmpty(userInitials))
                return string.Empty;

            // for non-empty initials
            Utilisateur user = GetUtilisateur(userInitials);

            if (user == null)
                return string.Empty;
            else
            {
                // full name: first name + surname
                string result = user.NomPrenom;

                // full name doesn't fit, resort to surname
                if (result.Length > maxLength)
                    result = user.Nom;

                // surname doesn't fit, resort to initials
                if (result.Length > maxLength)
                    result = userInitials;

                // initials don't fit, return empty result
                if (result.Length > maxLength)
                    result = string.Empty;

                return result;
            }
        }

        /// <summary>
        /// Filters on the stored UT_PRENNOM column, which the Nom and Prenom setters keep equal to
        /// BuildPrenomNom's "Prenom Nom" form; returns null when Open finds nothing.
        /// </summary>
        public static Utilisateur GetUtilisateurFromPrenomNom(string prenomNom)
        {
            Utilisateur item = new Utilisateur();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("UT_PRENNOM", prenomNom);
            if (item.Open(criteria))
                return item;
            else
                return null;
        }

        #region Attributs
		/// <summary>
		/// L'initiale de l'utilisateur
		/// </summary>
        public string Initiales
		{
			get { return _ut_init; }
			// Initials are the primary key value; IsValid compares them with _initialesOriginales
			// to decide whether a uniqueness lookup is needed.
			set
			{
                // Like every public setter of this class that raises PropertyChanged, it compares
                // first and raises only on a real change, so repeating an assignment raises no
                // event.
                if (_ut_init != value)
                {
                    _ut_init = value;
                    NotifyPropertyChanged("Initiales");
                }
			}
		}

		/// <summary>
		/// Le nom de l'utilisateur
		/// </summary>
		public string Nom
		{
			get { return _ut_nom; }
			set
			{
                if (_ut_nom != value)
                {
                    _ut_nom = value;
                    NotifyPropertyChanged("Nom");
                    // Keeps the stored UT_PRENNOM value in step with the two name parts; it is
                    // recomputed only here and in Prenom's setter, so a value loaded from the
                    // database stays as stored until a name part is set.
                    PrenomNom = BuildPrenomNom();
                }
			}
		}

        /// <summary>
        /// Le prénom de l'utilisateur
        /// </summary>
        public string Prenom
		{
			get { return _ut_pren; }
			set
            {
                if (_ut_pren != value)
                {
                    _ut_pren = value;
                    NotifyPropertyChanged("Prenom");
                    PrenomNom = BuildPrenomNom();
                }
            }
		}


        /// <summary>
        /// Le prénom et nom de l'utilisateur
        /// </summary>
        private string BuildPrenomNom()
        {
            // Puts the space only when both parts are present: with prénom "P" and an empty nom
            // the result is "P", with nom "N" it is "P N", and with neither part it is the empty
            // string.
            StringBuilder res = new StringBuilder();
            if (!string.IsNullOrEmpty(_ut_pren))
            {
                res.Append(_ut_pren);
                if (!string.IsNullOrEmpty(_ut_nom))
                    res.Append(" ");
            }
            if (!string.IsNullOrEmpty(_ut_nom))
                res.Append(_ut_nom);

            return res.ToString();
        }

        /// <summary>
        /// Le nom, prénom du notaire
        /// </summary>
        public string NomPrenom
        {
            // Computed on each read in the reverse order and not stored; same spacing rule as
            // BuildPrenomNom, so nom "N" and prénom "P" give "N P".
            get
            {
                StringBuilder res = new StringBuilder();
                if (!string.IsNullOrEmpty(_ut_nom))
                {
                    res.Append(_ut_nom);
                    if (!string.IsNullOrEmpty(_ut_pren))
                        res.Append(" ");
                }
                if (!string.IsNullOrEmpty(_ut_pren))
                    res.Append(_ut_pren);

                return res.ToString();
            }
        }

        /// <summary>
        /// Le prénom, nom du notaire
        /// </summary>
        public string PrenomNom
        {
            get { return _ut_prennom; }
            private set
            {
                if (_ut_prennom != value)
                {
                    _ut_prennom = value;
                    NotifyPropertyChanged("PrenomNom");
                }
            }
		}

        public TypeUtilisateur Categorie
        {
            // The decimal passes through int to the enum, so a fractional value is truncated, 2.7
            // reading as 2; the setter compares and stores the enum's integer value as a decimal.
            get { return (TypeUtilisateur)((int)_ut_cat); }
            set
            {
                if( _ut_cat != (decimal) (int)value)
                {
                    _ut_cat = (int)value;
                    NotifyPropertyChanged("Categorie");
                }
            }
        }

        public string LibelleCategorie
        {
            get
            {
                // Recomputed on each read from the current Categorie; it raises no change
                // notification of its own when Categorie changes.
                return ZalsaRen.Common.EnumTools.GetDescription( Categorie);
            }
        }
		
		/// <summary>
		/// Le mot de passe de l'utilisateur
		/// </summary>
        public string MotDePasse
		{
			get { return _ut_passe; }
			set
			{
                if (_ut_passe != value)
                {
                    _ut_passe = value;
                    NotifyPropertyChanged("MotDePasse");
                }
			}
		}

		/// <summary>
		/// La date du dernier acces.
		/// </summary>
        public DateTime DateDernierAccess
		{
			get { return _ut_dnacces; }
			set
			{
                if (_ut_dnacces != value)
                {
                    _ut_dnacces = value;
                    NotifyPropertyChanged("DateDernierAccess");
                }
			}
		}

        public DateTime DateCreation
        {
            get { return _dtCreation; }
            set
            {
                if (_dtCreation != value)
                {
                    _dtCreation = value;
                    NotifyPropertyChanged("DateCreation");
                }
            }
        }

        /// <summary>
        /// L'Heure du dernier acces.
        /// </summary>
        public string HeureDernierAcces
		{
			get { return _ut_dnhacce; }
			set
			{
                if (_ut_dnhacce != value)
                {
                    _ut_dnhacce = value;
                    NotifyPropertyChanged("HeureDernierAcces");
                }
			}
		}

		/// <summary>
		/// Si l'utilisateur est actuellement connecté.
		/// </summary>
        public bool IsUserConnected
		{
			get { return _ut_connect; }
			set
			{
                if (_ut_connect != value)
                {
                    _ut_connect = value;
                    NotifyPropertyChanged("IsUserConnected");
                }
			}
		}

		/// <summary>
		/// Le telephone de l'utilisateur.
		/// </summary>
        public string Telephone
		{
			get { return _ut_tel; }
			set
			{
                if (_ut_tel != value)
                {
                    _ut_tel = value;
                    NotifyPropertyChanged("Telephone");
                }
			}
		}

        /// <summary>
        /// Le TELECOPIEUR de l'utilisateur.
        /// </summary>
        public string Fax
        {
            get { return _ut_fax; }
            set
            {
                if (_ut_fax != value)
                {
                    _ut_fax = value;
                    NotifyPropertyChanged("Fax");
                }
            }
        }

        /// <summary>
        /// Le E-Mail de l'utilisateur.
        /// </summary>
        public string Email
        {
            get { return _ut_email; }
            set
            {
                if (_ut_email != value)
                {
                    _ut_email = value;
                    NotifyPropertyChanged("Email");
                }
            }
        }
        /// <summary>
        /// La civilité de l'utilisateur.
        /// </summary>
        public string Civilite
        {
            get { return _ut_qual; }
            set
            {
                if (_ut_qual != value)
                {
                    _ut_qual = value;
                    NotifyPropertyChanged("Civilite");
                }
            }
        }
        /// <summary>
        /// Si l'utilisateur est inactif.
        /// </summary>
        public bool Inactif
        {
            get { return _inactif; }
            set
            {
                if (_inactif != value)
                {
                    _inactif = value;
                    NotifyPropertyChanged("Inactif");
                }
            }
        }

        /// <summary>
        /// La version d'affichage des informations lors de la MAJ.
        /// </summary>
        public string VersionInformationsMAJ
        {
            get { return _maj_inf; }
            set
            {
                if (_maj_inf != value)
                {
                    _maj_inf = value;
                    NotifyPropertyChanged("VersionInformationsMAJ");
                }
            }
        }

        /// <summary>
        /// Le login Microsoft Exchange.
        /// </summary>
        public string CompteExchange
        {
            get { return _ut_exchang; }
            set
            {
                if (_ut_exchang != value)
                {
                    _ut_exchang = value;
                    NotifyPropertyChanged("CompteExchange");
                }
            }
        }
        /// <summary>
        /// Si l'envoi de mail direct est activé.
        /// </summary>
        public bool EnvoiDeMailDirect
        {
            get { return _ut_mailenv; }
            set
            {
                if (_ut_mailenv != value)
                {
                    _ut_mailenv = value;
                    NotifyPropertyChanged("EnvoiDeMailDirect");
                }
            }
        }

        /// <summary>
        /// Tri des mails activé.
        /// </summary>
        public bool TriDesMails
        {
            get { return _ut_mailtri; }
            set
            {
                if (_ut_mailtri != value)
                {
                    _ut_mailtri = value;
                    NotifyPropertyChanged("TriDesMails");
                }
            }
        }
        /// <summary>
        /// Si l'adresse mail du destinataire est simplifie.
        /// </summary>
        public bool AdresseMaildestinataireSimple
        {
            get { return _ut_mailadr; }
            set
            {
                if (_ut_mailadr != value)
                {
                    _ut_mailadr = value;
                    NotifyPropertyChanged("AdresseMaildestinataireSimple");
                }
            }
        }

        public string Login
        {
            get { return _ut_login; }
            set
            {
                if (_ut_login != value)
                {
                    _ut_login = value;
                    NotifyPropertyChanged("Login");
                }
            }
        }
        public string Poste
        {
            get { return _ut_poste; }
            set
            {
                if (_ut_poste != value)
                {
                    _ut_poste = value;
                    NotifyPropertyChanged("Poste");
                }
            }
        }

        /// <summary>
        /// Objet du mail.
        /// </summary>
        public string MasqueObjetEmail
        {
            get { return _ut_mailobj; }
            set
            {
                if (_ut_mailobj != value)
                {
                    _ut_mailobj = value;
                    NotifyPropertyChanged("MasqueObjetEmail");
                }
            }
        }

        /// <summary>
        /// IDSRC
        /// </summary>
        public decimal IdSrc
        {
            get { return _idSrc; }
            set
            {
                if (_idSrc != value)
                {
                    _idSrc = value;
                    // Raised with no property name argument, unlike the other public setters of
                    // this class.
                    NotifyPropertyChanged();
                }
            }
        }

        public string TypeActe
        {
            get { return _ut_typeact; }
            set
            {
                if (_ut_typeact != value)
                {
                    _ut_typeact = value;
                    NotifyPropertyChanged("TypeActe");
                }
            }
        }

        public decimal RedacRC
        {
            get { return _ut_redacrc; }
            set
            {
                if (_ut_redacrc != value)
                {
                    _ut_redacrc = value;
                    NotifyPropertyChanged("RedacRC");
                }
            }
        }

        /// <summary>
        /// Droit
        /// </summary>
        private decimal Ut_Droit
        {
            // The private wrappers in this part assign without raising PropertyChanged, so changes
            // made through them are not relayed to listeners.
            get { return _ut_droit; }
            set 
            {
                if (_ut_droit != value)
                {
                    _ut_droit = value;
                }
            }
        }

        /// <summary>
        /// Préférence des archives à utilise par défaut
        /// </summary>
        private string Ut_Rarchi //private
        {
            get { return _ut_rarchi; }
            set 
            {
                if (_ut_rarchi != value)
                {
                    _ut_rarchi = value;
                }
            }
        }

        /// <summary>
        /// Préférence des repertoires de biens a utiliser par défaut.
        /// </summary>
        private string Ut_Rbiens //private
        {
            get { return _ut_rbiens; }
            set 
            {
                if (_ut_rbiens != value)
                {
                    _ut_rbiens = value;
                }
            }
        }

        /// <summary>
        /// Préférence dans la saisie des conservations foncières
        /// </summary>
        private string Ut_Rregis //private
        {
            get { return _ut_rregis; }
            set 
            {
                if (_ut_rregis != value)
                {
                    _ut_rregis = value;
                }
            }
        }

        /// <summary>
        /// Préférence d'affichage du bilan lors de l'ouverture d'un dossier
        /// </summary>
        private bool UT_PBILAN //private
        {
            get { return _ut_pbilan; }
            set 
            {
                if( _ut_pbilan != value)
                {
                    _ut_pbilan = value;
                }
            }
        }

        /// <summary>
        /// Préférence sur la fonction sauvre-reprise.
        /// </summary>
        private bool UT_PSAUVRE //private
        {
            get { return _ut_psauvre; }
            set 
            { 
                if (_ut_psauvre != value)
                {
                    _ut_psauvre = value;
                }
            }
        }

        #endregion

        protected override void OnItemLoaded()
        {
            // After the base load, the loaded initials become the reference for IsValid's
            // duplicate check.
            base.OnItemLoaded();
            _initialesOriginales = _ut_init;
        }

        public override bool Save()
        {
            // The reference initials are updated before the base save runs, so once the key has
            // been renamed and saved, IsValid treats the new initials as the user's own.
            _initialesOriginales = _ut_init;
            bool result = base.Save();
            if (result)
                NotifyPropertyChanged("");

            return result;
        }
        /// <summary>
        /// Vérifier si les attributs de l'utilisateur sont correctes
        /// </summary>
        /// <returns>null si l'utilisateur est valide, sinon un message explicatif</returns>
        public string IsValid()
        {
            // Empty or null initials fail first, since they are the primary key value.
            if (string.IsNullOrEmpty(_ut_init))
                return "Vous devez entrer des initialies pour l'utilisateur";

            // The database lookup runs only when the initials differ, ignoring case under the
            // current culture, from the reference initials: initials loaded as "AB" and edited to
            // "ab" skip the lookup, while a new user with no reference initials always gets it.
            // Any user found by GetUtilisateur is reported as a conflict.
            if (!_ut_init.Equals(_initialesOriginales, StringComparison.CurrentCultureIgnoreCase))
            {
                Utilisateur item = GetUtilisateur(_ut_init);
                if (item != null)
                    return "Les initiales entrées sont déjà utilisées par un autre utilisateur";
            }

            return null;
        }


        /// <summary>
        /// Compares a search text with both name orders, trimming both sides and ignoring case
        /// ordinally; for example " n p " matches a user whose NomPrenom is "N P". Blank input
        /// never matches, and blank name forms are skipped.
        /// </summary>
        internal bool MatchName(string nomToFind)
        {
            if (string.IsNullOrWhiteSpace(nomToFind))
                return false;

            if (!string.IsNullOrWhiteSpace(PrenomNom))
            {
                if (nomToFind.Trim().Equals(PrenomNom.Trim(), StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            if (!string.IsNullOrWhiteSpace(NomPrenom))
            {
                if (nomToFind.Trim().Equals(NomPrenom.Trim(), StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
        
    }
}
