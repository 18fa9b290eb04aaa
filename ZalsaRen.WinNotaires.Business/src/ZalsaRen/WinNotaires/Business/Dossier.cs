/*
 * Maps one row of the DOSSIERS table to an object, reading a different set of columns depending on
 * the fetch option carried by the criteria, and exposes each column as a property that mostly
 * raises change notifications. Acts, clients and goods are loaded lazily on first access through
 * their own static loaders keyed by the dossier number, then cached on the instance. Save
 * allocates a number for a new dossier, delegates the row write to the base class, and saves the
 * acts only if they were loaded and the row write succeeded. Static helpers open a dossier by
 * number, fetch only its name, or run a scalar query on a number.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	///  Un dossier normal
	/// </summary>
	public class Dossier : DatabaseItem, IWinnotEntity
	{
		#region Variables
		/// <summary>
		/// Stays null until the Actes getter is first read or the setter is called; Save treats
		/// null as "no acts to save", so acts that were never touched are never written.
		/// </summary>
		private Actes _actes = null;

		/// <summary>
		/// Each _dos_ field holds the DOSSIERS column of the same upper-cased name, bound in
		/// DBExchange; fields not bound by the chosen fetch option keep their C# defaults (null, 0,
		/// false, or default(DateTime)).
		/// </summary>
		private string _dos_nom;
		private decimal _dos_num;
		private string _dos_ref;
		private string _dos_not;
		private string _dos_cle;
		private string _dos_sec;
		private DateTime _dos_ouv;
		private DateTime _dos_fer;
		private DateTime _dos_douv;
		private string _dos_temp;
		private string _dos_note;
		private decimal _dos_charge;
		private bool _dos_suc;
		private string _dos_devolu;
		private string _dos_refc;
		private decimal _dos_type;
		private bool _dos_archiv;
		private bool _dos_arch;
		private string _dos_passe;
		private bool _dos_acces;
		private bool _dos_sup;
		private bool _dos_prot;
		private DateTime _dos_ferp;
		private string _dos_rub1;
		private string _dos_rub2;
		private string _dos_rub3;
		private string _dos_rub4;
		private string _dos_rub5;
		private DateTime _dos_rub6;
		private DateTime _dos_rub7;
		private decimal _dos_rub8;
		private string _dos_rub9;
		private string _dos_rub10;

		/// <summary>
		/// Filled from ID_SRC only by the full-column branch of DBExchange; it stays 0 for the
		/// narrower fetch options.
		/// </summary>
		private decimal _idSrc;

        /// <summary>
        /// Both caches are filled on first access using the dossier number at that moment and are
        /// never refreshed afterwards, even if Num changes later.
        /// </summary>
        private ClientsDossier _clientsDossier;
        private BiensActe _biensDossier;
		#endregion

        #region Proprietes
        /// <summary>
        /// Retourne les actes du dossier. Si ceux-ci ne sont pas encore chargés, ils sont chargés a ce moment
        /// </summary>
        public Actes Actes
        {
            get
            {
                // The first read runs a database query; later reads return the same cached
                // instance, and assigning null through the setter makes the next read reload from
                // the database.
                if (_actes == null)
                    _actes = ZalsaRen.WinNotaires.Business.Actes.FromDossier(this, false);
                return _actes;
            }

            set
            {
                this._actes = value;
            }
        }
        #endregion

		/// <summary>
		/// Sauve les actes quand le dossier est en sauvé.
		/// </summary>
		public override bool Save()
		{
            // A number is allocated only for a dossier the base class reports as new whose Num is
            // not positive; for example, a new dossier with Num 0 gets a fresh ID, while one given
            // Num 125 by the caller keeps 125.
            if (this.IsNew() && Num <= 0)
            {
                Num = WinnotTools.GetID(WinnotTools.NomObjet.Dossier);
            }

            // Acts are written only after the dossier row has been saved; if the base save fails,
            // the acts are left untouched and false is returned, and the true result does not
            // depend on what the acts save returns.
            if ( base.Save() )
            {
                if (_actes != null)
                    _actes.Save();

                return true;
            }
            else
                return false;
		}

		#region Acces bases
		/// <summary>
		/// Echange les donnees avec la base. Les champs retenus dependant de la demande d'ouverture.
		/// </summary>
		/// <param name="fex">L'echange a effectuer</param>
		protected override void DBExchange(FieldExchange fex)
		{
			// Binds only the number, under the DOSSIERID alias, and the name; NomDossier opens
			// with this option so that only these two columns are read.
			if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Dossiers) //6
			{
				DB_Decimal(fex, "DOSSIERS.DOS_NUM AS DOSSIERID", ref _dos_num);
				DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
			}
			else if (fex.Criteria.FetchOptions == CriteriaFetchOptions.DossierListCommun) //1
			{
				// Binds four columns and declares no primary key, unlike the full branch; DOS_NUM
				// is unqualified here.
				DB_Decimal(fex, "DOS_NUM", ref _dos_num);
				DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
				DB_Boolean(fex, "DOS_SUC", ref _dos_suc);
				DB_String(fex, "DOS_REF", ref _dos_ref, 25, true);
			}
			else if (fex.Criteria.FetchOptions == CriteriaFetchOptions.DossierListCommunAvecRef) //2
			{
				// Same four columns as the previous branch, plus notary, clerk and opening date.
				DB_Decimal(fex, "DOS_NUM", ref _dos_num);
				DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
				DB_Boolean(fex, "DOS_SUC", ref _dos_suc);
				DB_String(fex, "DOS_REF", ref _dos_ref, 25, true);
				DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
				DB_String(fex, "DOS_CLE", ref _dos_cle, 5, true);
				DB_DateTime(fex, "DOS_OUV", ref _dos_ouv);

			}
			else
			{
				// Every other fetch option, DossierDeCeClient included, lands here; it is the only
				// branch that declares the primary key, and DOS_NUM is qualified with DOSSIERS so
				// that it stays unambiguous when DBTable joins CLIADOS, which also has a DOS_NUM
				// column.
				DB_PrimaryKey(fex, "DOSSIERS.DOS_NUM AS DOSSIERID");
				DB_Decimal(fex, "DOSSIERS.DOS_NUM AS DOSSIERID", ref _dos_num);
				DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
				DB_Boolean(fex, "DOS_SUC", ref _dos_suc);
				DB_String(fex, "DOS_REF", ref _dos_ref, 25, true);
				DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
				DB_String(fex, "DOS_CLE", ref _dos_cle, 5, true);
				DB_String(fex, "DOS_SEC", ref _dos_sec, 5, true);
				DB_DateTime(fex, "DOS_OUV", ref _dos_ouv);
				DB_DateTime(fex, "DOS_FER", ref _dos_fer);
				DB_DateTime(fex, "DOS_DOUV", ref _dos_douv);
				DB_String(fex, "DOS_TEMP", ref _dos_temp, 10, true);
				// Int32.MaxValue is passed as the length for text columns whose size is not
				// bounded, such as notes, devolution and the free rubrics 9 and 10.
				DB_String(fex, "DOS_NOTE", ref _dos_note, Int32.MaxValue, true);
				DB_Decimal(fex, "DOS_CHARGE", ref _dos_charge);
				DB_String(fex, "DOS_DEVOLU", ref _dos_devolu, Int32.MaxValue, true);
				DB_String(fex, "DOS_REFC", ref _dos_refc, Int32.MaxValue, true);
				DB_Decimal(fex, "DOS_TYPE", ref _dos_type);
				DB_Boolean(fex, "DOS_ARCHIV", ref _dos_archiv);
				DB_Boolean(fex, "DOS_ARCH", ref _dos_arch);
				DB_String(fex, "DOS_PASSE", ref _dos_passe, 9, true);
				DB_Boolean(fex, "DOS_ACCES", ref _dos_acces);
				DB_Boolean(fex, "DOS_SUP", ref _dos_sup);
				DB_Boolean(fex, "DOS_PROT", ref _dos_prot);
				DB_DateTime(fex, "DOS_FERP", ref _dos_ferp);
				DB_String(fex, "DOS_RUB1", ref _dos_rub1, 40, true);
				DB_String(fex, "DOS_RUB2", ref _dos_rub2, 40, true);
				DB_String(fex, "DOS_RUB3", ref _dos_rub3, 40, true);
				DB_String(fex, "DOS_RUB4", ref _dos_rub4, 40, true);
				DB_String(fex, "DOS_RUB5", ref _dos_rub5, 40, true);
				DB_DateTime(fex, "DOS_RUB6", ref _dos_rub6);
				DB_DateTime(fex, "DOS_RUB7", ref _dos_rub7);
				DB_Decimal(fex, "DOS_RUB8", ref _dos_rub8);
				DB_String(fex, "DOS_RUB9", ref _dos_rub9, Int32.MaxValue, true);
				DB_String(fex, "DOS_RUB10", ref _dos_rub10, Int32.MaxValue, true);

                // ID_SRC is read only in this full branch, so IdSrc is reliable only for dossiers
                // opened with an option that reaches it.
                DB_Decimal(fex, "ID_SRC", ref _idSrc);
			}
		}

		/// <summary>
		/// Retourne le table ou lire le dossier en fonction des criteres d'ouverture demandes.
		/// </summary>
		/// <param name="criteria"></param>
		/// <returns></returns>
		protected override string DBTable(DatabaseCriteria criteria)
		{
			// Only DossierDeCeClient reads from the join with CLIADOS, matching on DOS_NUM;
			// because that option falls into the full branch of DBExchange, all of its DOS_NUM
			// references are table-qualified.
			if (criteria.FetchOptions == CriteriaFetchOptions.DossierDeCeClient) //11
			{
				return "DOSSIERS JOIN CLIADOS ON DOSSIERS.DOS_NUM = CLIADOS.DOS_NUM";
			}
			else
				return "DOSSIERS";
		}
		#endregion

		#region Objet Winnot
		// ======================================================================================================
		// Objet Winnot
		// ======================================================================================================

		// Constructeur
		public Dossier() : base(WinnotDB.Connection)
		{
		}

        /// <summary>
        /// Returns null when Open fails, for instance when no dossier carries that number, so
        /// callers must check for null before use.
        /// </summary>
        public static Dossier GetDossier(decimal num)
        {
            Dossier dossier = new Dossier();

            if (dossier.Open(num))
                return dossier;
            else
                return null;
        }

        /// <summary>
        /// Opens with the Dossiers option and a DOS_NUM filter, so only number and name are read;
        /// it returns string.Empty when nothing is found, which looks the same to the caller as a
        /// dossier stored with an empty name.
        /// </summary>
        public static string NomDossier(decimal num)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForRead,
                                                             CriteriaFetchOptions.Dossiers);
            criteria.AddFilter("DOS_NUM", num);
            Dossier dos = new Dossier();

            if (dos.Open(criteria))
                return dos.Nom; 
            else
                return string.Empty;
        }

        public static int Doublon(decimal cle)
        {
            // The SQL text is built from the decimal's string form, and the scalar that comes
            // back, the matching dos_num itself, is cast to int, so for an existing dossier the
            // result equals cle.
            string sql = "SELECT dos_num FROM dossiers WHERE dos_num=" + cle.ToString();
            return (int)WinnotDB._connection.ExecuteScalarSQL(sql);
        }

        #region Proprietes
        // Accesseurs en lecture et/ou modification...
        public string Nom
        {
            get { return _dos_nom; }
            // Compare-first setter: assigning the value already held raises no change
            // notification, and this pattern is repeated by most properties below.
            set
            {
                if (_dos_nom != value)
                {
                    this._dos_nom = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public decimal Num
        {
            get { return _dos_num; }
            set
            {
                if (_dos_num != value)
                {
                    this._dos_num = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Reference
        {
            get { return _dos_ref; }
            set
            {
                if (_dos_ref != value)
                {
                    this._dos_ref = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Notaire
        {
            get { return _dos_not; }
            set
            {
                if (_dos_not != value)
                {
                    this._dos_not = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Clerc
        {
            get { return _dos_cle; }
            // Clerc, Sec, Ouv and Fer notify on every assignment, even when the value is
            // unchanged, unlike the compare-first setters around them.
            set { _dos_cle = value; this.NotifyPropertyChanged(); }
        }
        public string Sec
        {
            get { return _dos_sec; }
            set { _dos_sec = value; this.NotifyPropertyChanged(); }
        }
        public DateTime Ouv
        {
            get { return _dos_ouv; }
            set { _dos_ouv = value; this.NotifyPropertyChanged(); }
        }
        public DateTime Fer
        {
            get { return _dos_fer; }
            set { _dos_fer = value; this.NotifyPropertyChanged(); }
        }
        public DateTime Douv
        {
            get { return _dos_douv; }
            set
            {
                if (_dos_douv != value)
                {
                    this._dos_douv = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Temp
        {
            get { return _dos_temp; }
            set
            {
                if (_dos_temp != value)
                {
                    this._dos_temp = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Notes
        {
            get { return _dos_note; }
            set
            {
                if (_dos_note != value)
                {
                    this._dos_note = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public decimal Charges
        {
            get { return _dos_charge; }
            set
            {
                if (_dos_charge != value)
                {
                    this._dos_charge = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public bool IsSuccession
        {
            get { return _dos_suc; }
            set
            {
                if (_dos_suc != value)
                {
                    this._dos_suc = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Devolution
        {
            get { return _dos_devolu; }
            set
            {
                if (_dos_devolu != value)
                {
                    _dos_devolu = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Dos_refc
        {
            get { return _dos_refc; }
            set
            {
                if (_dos_refc != value)
                {
                    _dos_refc = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public decimal Type
        {
            get { return _dos_type; }
            // Type raises no change notification, so listeners are not told when it changes.
            set { _dos_type = value; }
        }
        public bool IsArchive
        {
            get { return _dos_archiv; }
            set
            {
                if (_dos_archiv != value)
                {
                    _dos_archiv = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public bool Arch
        {
            get { return _dos_arch; }
            set
            {
                if (_dos_arch != value)
                {
                    _dos_arch = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string MotDePasse
        {
            get { return _dos_passe; }
            set
            {
                if (_dos_passe != value)
                {
                    _dos_passe = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public bool Acces
        {
            get { return _dos_acces; }
            set
            {
                if (_dos_acces != value)
                {
                    _dos_acces = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public bool Sup
        {
            get { return _dos_sup; }
            set
            {
                if (_dos_sup != value)
                {
                    _dos_sup = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public bool Prot
        {
            get { return _dos_prot; }
            set
            {
                if (_dos_prot != value)
                {
                    _dos_prot = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public DateTime Ferp
        {
            get { return _dos_ferp; }
            set
            {
                if (_dos_ferp != value)
                {
                    _dos_ferp = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Rubrique1
        {
            get { return _dos_rub1; }
            set
            {
                if (_dos_rub1 != value)
                {
                    _dos_rub1 = value;
                    this.NotifyPropertyChanged();
                }
            }
        }
        public string Rub2
        {
            get { return _dos_rub2; }
            // Rub2 to Rub10 also assign without notifying, unlike Rubrique1, which compares and
            // notifies.
            set { _dos_rub2 = value; }
        }
        public string Rub3
        {
            get { return _dos_rub3; }
            set { _dos_rub3 = value; }
        }
        public string Rub4
        {
            get { return _dos_rub4; }
            set { _dos_rub4 = value; }
        }
        public string Rub5
        {
            get { return _dos_rub5; }
            set { _dos_rub5 = value; }
        }
        public DateTime Rub6
        {
            get { return _dos_rub6; }
            set { _dos_rub6 = value; }
        }
        public DateTime Rub7
        {
            get { return _dos_rub7; }
            set { _dos_rub7 = value; }
        }
        public decimal Rub8
        {
            get { return _dos_rub8; }
            set { _dos_rub8 = value; }
        }
        public string Rub9
        {
            get { return _dos_rub9; }
            set { _dos_rub9 = value; }
        }
        public string Rub10
        {
            get { return _dos_rub10; }
            set { _dos_rub10 = value; }
        }

        /// <summary>
        /// Notifies only on a real change, like the other compare-first setters; the value is
        /// persisted only through the full-column branch of DBExchange.
        /// </summary>
        public decimal IdSrc
        {
            get { return _idSrc; }
            set
            {
                if (_idSrc != value)
                {
                    this._idSrc = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// These members are visible only through IWinnotEntity: the display name is the dossier
        /// name, the category is the fixed text "Dossiers", and the id is the dossier number.
        /// </summary>
        string IWinnotEntity.DocumentDisplayName
        {
            get { return this.Nom; }
        }

        string IWinnotEntity.DocumentCategory
        {
            get { return "Dossiers"; }
        }

        decimal IWinnotEntity.Id
        {
            get { return this.Num; }
        }
	    #endregion Proprietes

        #region Clients & biens


        /// <summary>
        /// The lookup uses _dos_num at first access; on a new dossier read before Save has assigned
        /// its number, the lookup uses 0 and that result stays cached.
        /// </summary>
        public ClientsDossier Clients
        {
            get
            {
                if (_clientsDossier == null)
                    _clientsDossier = ClientsDossier.GetClientsDossier(_dos_num);

                return _clientsDossier;
            }
        }

        /// <summary>
        /// Loaded through BiensActe.GetBiensDossier with the dossier number and cached the same way
        /// as Clients, so a later change of Num does not reload it.
        /// </summary>
        public BiensActe Biens
        {
            get
            {
                if (_biensDossier == null)
                    _biensDossier = BiensActe.GetBiensDossier(_dos_num);

                return _biensDossier;
            }
        }

        #endregion
		#endregion
	}
}
