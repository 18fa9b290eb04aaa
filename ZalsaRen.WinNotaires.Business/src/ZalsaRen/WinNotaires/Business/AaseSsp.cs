/**
 * @file AaseSsp.cs
 * 
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.AAE.Enumerations;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;

namespace ZalsaRen.WinNotaires.Business
{
	/// @brief AaseSsp représente l'enregistrement d'un complément d'un sous-produit AASE/MICEN, Soumission de la sécurité sociale.
	public class AaseSsp : DatabaseItem, ISuivi
	{
		/// <summary>
		/// Holds the row count filled only when the criteria ask for GetCount; stays zero on normal
		/// fetches.
		/// </summary>
		private Decimal _count;
		/// @brief Getteur accédant à la propriété Count.
		public Decimal Count
		{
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
		protected override void DBExchange(FieldExchange fex)
		{
			// A count query maps only the aggregate column and returns early, so no key or other
			// field is bound for that fetch.
			if (fex.Criteria.FetchOptions == CriteriaFetchOptions.GetCount)
			{
				DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
				return;
			}
			// The key is declared before the fields; Open(num) looks records up by ASP_NUM through
			// this binding.
			DB_PrimaryKey(fex, "ASP_NUM");
			DB_Decimal(fex, "ASP_NUM", ref _asp_num);
			// The table prefix and alias keep these columns unambiguous when denormalized fetches
			// join other tables that carry ACT_NUM, DOS_NUM or DOC_NUM.
			DB_Decimal(fex, "AASESSP.ACT_NUM AS ACT_NUM", ref _act_num);
			DB_Decimal(fex, "AASESSP.DOS_NUM AS DOS_NUM", ref _dos_num);
			DB_Decimal(fex, "AASESSP.DOC_NUM AS DOC_NUM", ref _doc_num);
			DB_Decimal(fex, "AAS_NUM", ref _aas_num);
			DB_Decimal(fex, "ASP_ETAT", ref _asp_etat);
			// Folder name, notary and deed signing date are read only with
			// FetchDenormalizedFields; on other fetches Notaire, NomDossier and DateSignatureActe
			// keep their previous values.
			if (fex.Criteria.FetchOptions == CriteriaFetchOptions.FetchDenormalizedFields)
			{
				DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
				DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
				DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
			}
			DB_DateTime(fex, "ASP_DPREP", ref _asp_dprep);
			DB_DateTime(fex, "ASP_DENV", ref _asp_denv);
			DB_DateTime(fex, "ASP_DSIG", ref _asp_dsig);
			DB_DateTime(fex, "ASP_DAR", ref _asp_dar);
			// The lengths passed here bound the stored strings, e.g. initials at 5 characters and
			// the MICEN chrono at 25.
			DB_String( fex, "ASP_INIT", ref _asp_init, 5, true );
			DB_String(fex, "ASP_TITRE", ref _asp_titre, 32, true);
			DB_String(fex, "VERSION", ref _version, 10, true);
			DB_Decimal(fex, "ASP_TYPE", ref _asp_type );
			DB_Decimal(fex, "ASP_ENV", ref _asp_env);
			DB_Decimal(fex, "ASP_LIEU", ref _asp_lieu);
			DB_String(fex, "ASP_CHRONO", ref _asp_chrono, 25, true);
			DB_Decimal(fex, "ASP_INDEX", ref _asp_index);
			// DPREP_HORO holds the creation timestamp as 14 characters, yyyyMMddHHmmss, and takes
			// precedence over ASP_DPREP in DateCreation.
			DB_String(fex, "DPREP_HORO", ref _dprep_horo, 14, true);
		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "AASESSP";
		}

		/// @brief Constructeur.
		public AaseSsp()
			: base(WinnotDB.Connection)
		{
		}

		/*****************************************************************/
		/// @brief GetAaseSsp extrait un enregistrement d'un sous-produit AASE/MICEN.
		///
		/// @param num Numéro unique de l'enregistrement.
		///
		/// @return AaseSsp Sous-produit AASE/MICEN ou null si non trouvé.
		/*****************************************************************/
		public static AaseSsp GetAaseSsp(decimal num)
		{
			// Returns null rather than a half-filled object when no row has this number.
			AaseSsp aaseSsp = new AaseSsp();
			if( aaseSsp.Open(num) == true)
				return aaseSsp;
			return null;
		}

		/*****************************************************************/
		/// @brief GetAaseSspFromDocNum extrait un enregistrement 
		/// d'un sous-produit AASE/MICEN ayant un numéro de document donné.
		///
		/// @param num Numéro de l'enregistrement unique.
		///
		/// @return AaseSsp Sous-produit AASE/MICEN ou null si non trouvé.
		/***************************************************************/
		public static AaseSsp GetAaseSspFromDocNum(decimal num)
		{			
			DatabaseCriteria criteria = new DatabaseCriteria();
			// Only the first matching record is kept if several share the document number.
			criteria.AddFilter( "DOC_NUM", num );

			AaseSsp aaseSsp = new AaseSsp();
			if( aaseSsp.Open(criteria) == true)
				return aaseSsp;
			return null;
		}

		/*****************************************************************/
		/// @brief GetAaseSspFromChronoIndex extrait un enregistrement 
		/// d'un sous-produit AASE/MICEN ayant un chrono, un index et un type donnés.
		///
		/// @param chrono Chrono MICEN.
		/// @param index Index MICEN.
		/// @param type Type du sous-produit.
		///
		/// @return AaseSsp Sous-produit AASE/MICEN ou null si non trouvé.
		/***************************************************************/
		public static AaseSsp GetAaseSspFromChronoIndex(string chrono, decimal index, decimal type)
		{
			// All three filters must match; chrono, index and type together identify the record.
			DatabaseCriteria criteria = new DatabaseCriteria();
			criteria.AddFilter("ASP_CHRONO", chrono);
			criteria.AddFilter("ASP_INDEX", index );
			criteria.AddFilter("ASP_TYPE", type);

			AaseSsp aaseSsp = new AaseSsp();
			if (aaseSsp.Open(criteria) == true)
				return aaseSsp;
			return null;
		}

		private string _asp_chrono;
		/// <summary>
		/// Getteur accédant à la propriété ChronoMicen.
		/// </summary>
		public string ChronoMicen
		{
			get { return _asp_chrono; }
			set
			{
				if (_asp_chrono != value)
				{
					_asp_chrono = value;
					NotifyPropertyChanged("ChronoMicen" );
				}
			}
		}

		/// <summary>
		/// Always false for this record type.
		/// </summary>
		public bool IsEligibleANF
		{
			get { return false; }
		}

		public DateTime DateAOPositif { get; set; }

		public DateTime DateDemandeVirement { get; set; }

        private string _sages = string.Empty;
		/// <summary>
		/// Getteur accédant à la propriété Sages.
		/// </summary>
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

		/// <summary>
		/// Index, storage place, environment and type default to 1 for a new record until set or
		/// loaded.
		/// </summary>
		private decimal _asp_index = 1;
		/// <summary>
		/// Getteur accédant à la propriété Index.
		/// </summary>
		public decimal Index
		{
			get { return _asp_index; }
			set
			{
				if (_asp_index != value)
				{
					_asp_index = value;
					NotifyPropertyChanged("Index" );
				}
			}
		}

		private decimal _asp_lieu = 1;
		/// <summary>
		/// Getteur accédant à la propriété LieuStockage.
		/// </summary>
		public decimal LieuStockage
		{
			get { return _asp_lieu; }
			set
			{
				if (_asp_lieu != value)
				{
					_asp_lieu = value;
					NotifyPropertyChanged("LieuStockage" );
				}
			}
		}

		private decimal _asp_env = 1;
		/// <summary>
		/// Getteur accédant à la propriété Environnement.
		/// </summary>
		public decimal Environnement
		{
			get { return _asp_env; }
			set
			{
				if (_asp_env != value)
				{
					_asp_env = value;
					NotifyPropertyChanged("Environnement" );
				}
			}
		}
        
        private decimal _aas_num;
		/// <summary>
		/// Getteur accédant à la propriété NumeroAase.
		/// </summary>
		public decimal NumeroAase
		{
			get { return _aas_num; }
			set
			{
				if (_aas_num != value)
				{
					_aas_num = value;
					NotifyPropertyChanged("NumeroAase");
				}
			}
		}
        private decimal _doc_num;
		/// <summary>
		/// Getteur accédant à la propriété NumeroDocument.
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
        private decimal _asp_num;
		/// <summary>
		/// Getteur accédant à la propriété Num.
		/// </summary>
		public decimal Numero
		{
			get { return _asp_num; }
			set
			{
				if (_asp_num != value)
				{
					_asp_num = value;
					// The change notification is raised under the name "Num", not "Numero", so
					// bindings on Numero are not notified by this setter.
					NotifyPropertyChanged("Num");
				}
			}
		}
        private decimal _act_num;
		/// <summary>
		/// Getteur accédant à la propriété NumeroActe.
		/// </summary>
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

		private string _sag_nom;
		/// <summary>
		/// Getteur accédant à la propriété NomConservation.
		/// </summary>
		public string NomConservation
		{
			// The getter always returns an empty string; values set here are stored but never read
			// back.
			get { return string.Empty; }
			set
			{
				if (_sag_nom != value)
				{
					_sag_nom = value;
					NotifyPropertyChanged("NomConservation" );
				}
			}
		}

		/// <summary>
		/// Getteur accédant à la propriété IsSagesActif.
		/// </summary>
		public bool IsSagesActif
		{
			// Always true for this record type.
			get { return true; }
		}

		private string _dos_not;
		/// <summary>
		/// Getteur accédant à la propriété Notaire.
		/// </summary>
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

		private DateTime _dateAccept;
		/// <summary>
		/// Getteur accédant à la propriété DateAccept.
		/// </summary>
		public DateTime DateAccept
		{
			// The getter always returns DateTime.MinValue whatever was set.
			get {return new DateTime();}
			set
			{
				if (_dateAccept != value)
				{
					_dateAccept = value;
					NotifyPropertyChanged("DateAccept");
				}
			}
		}
		private string _dos_nom;
		/// <summary>
		/// Getteur accédant à la propriété NomDossier.
		/// </summary>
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
        private DateTime _act_dats;
		/// <summary>
		/// Getteur accédant à la propriété DateSignatureActe.
		/// </summary>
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
        private decimal _dos_num;
		/// <summary>
		/// Getteur accédant à la propriété NumDossier.
		/// </summary>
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
        private decimal _asp_etat;
		/// <summary>
		/// Getteur accédant à la propriété Etat.
		/// </summary>
		public decimal Etat
		{
			get { return _asp_etat; }
			set
			{
				if (_asp_etat != value)
				{
					_asp_etat = value;
					NotifyPropertyChanged("Etat");
				}
			}
		}

		/// <summary>
		/// Getteur accédant à la propriété EtatSspAase.
		/// </summary>
		public EtatSspAase EtatSspAase
		{
			// Direct cast of the stored decimal; a value with no matching enum member still
			// converts without error.
			get { return (EtatSspAase)_asp_etat; }
		}

		private decimal _asp_type = 1;
		/// <summary>
		/// Getteur accédant à la propriété Type.
		/// </summary>
		public decimal Type
		{
			get { return _asp_type; }
			set
			{
				if (_asp_type != value)
				{
					_asp_type = value;
					NotifyPropertyChanged("Type" );
				}
			}
		}
		private DateTime _asp_dprep;
		/// <summary>
		/// Getteur accédant à la propriété DateCreation.
		/// </summary>
		public DateTime DateCreation
		{
			
			get {
                // The compact timestamp is used only when it has exactly 14 characters; otherwise
                // the ASP_DPREP column value is returned.
                if (string.IsNullOrEmpty(Dprep_horo) || Dprep_horo.Length != 14)
                        return _asp_dprep;
                DateTime dateTime;
                // A general parse is tried first; a 14-digit string such as "20240131093000"
                // usually fails it and is then read as yyyyMMddHHmmss, 31 Jan 2024 09:30:00.
                // ParseExact throws if the string does not fit that pattern either.
                if (!DateTime.TryParse(Dprep_horo, out dateTime))                    
                    dateTime = DateTime.ParseExact(Dprep_horo, "yyyyMMddHHmmss", null);
                    
                return dateTime;}
			set
			{
				if (_asp_dprep != value)
				{
                    _asp_dprep = value;					
					// Keeps the compact timestamp in step with the date so the getter returns what
					// was set, e.g. 31 Jan 2024 09:30:00 is stored as "20240131093000".
					_dprep_horo = _asp_dprep.ToString("yyyyMMddHHmmss");
					NotifyPropertyChanged("DateCreation");
				}
			}
		}
        private DateTime _asp_denv;
		/// <summary>
		/// Getteur accédant à la propriété DateEnvoiFlux.
		/// </summary>
		public DateTime DateEnvoiFlux
		{
			get { return _asp_denv; }
			set
			{
				if (_asp_denv != value)
				{
					_asp_denv = value;
					NotifyPropertyChanged("DateEnvoiFlux" );
				}
			}
		}
        private DateTime _asp_dsig;
		/// <summary>
		/// Getteur accédant à la propriété DateSignatureFlux.
		/// </summary>
		public DateTime DateSignatureFlux
		{
			get { return _asp_dsig; }
			set
			{
				if (_asp_dsig != value)
				{
					_asp_dsig = value;
					NotifyPropertyChanged("DateSignatureFlux");
				}
			}
		}
        private DateTime _asp_dar;
		/// <summary>
		/// Getteur accédant à la propriété DateReceptionAR.
		/// </summary>
		public DateTime DateReceptionAR
		{
			get { return _asp_dar; }
			set
			{
				if (_asp_dar != value)
				{
					_asp_dar = value;
					NotifyPropertyChanged("DateReceptionAR");
				}
			}
		}
        private string _asp_init;
		/// <summary>
		/// Getteur accédant à la propriété Initiales.
		/// </summary>
		public string Initiales
		{
			get { return _asp_init; }
			set
			{
				if (_asp_init != value)
				{
					_asp_init = value;
					// Notification uses "Initiale", which differs from the property name
					// Initiales.
					NotifyPropertyChanged("Initiale" );
				}
			}
		}
        private string _asp_titre;
		/// <summary>
		/// Getteur accédant à la propriété Titre.
		/// </summary>
		public string Titre
		{
			get { return _asp_titre; }
			set
			{
				if (_asp_titre != value)
				{
					_asp_titre = value;
					NotifyPropertyChanged("Titre" );
				}
			}
		}
        private string _version;
		/// <summary>
		/// Getteur accédant à la propriété Version.
		/// </summary>
		public string Version
		{
			get { return _version; }
			set
			{
				if (_version != value)
				{
					_version = value;
					NotifyPropertyChanged("Version" );
				}
			}
		}

        private string _dprep_horo;
        /// <summary>
		/// Getteur accédant à la propriété Dprep_horo.
		/// </summary>
		public string Dprep_horo
		{
			get { return _dprep_horo; }
			set
			{
				// No change notification is raised here, and setting this directly changes what
				// DateCreation returns.
				_dprep_horo = value;
			}
		}
        
		/// <summary>
		/// Getteur accédant à la propriété ReferencePlanete.
		/// </summary>
		public string ReferencePlanete
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Getteur accédant à la propriété Destinataire.
		/// </summary>
		public string Destinataire
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Getteur accédant à la propriété AADSeanceId.
		/// </summary>
		public string AADSeanceId { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADObjet.
		/// </summary>
		public string AADObjet { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADDateMaj.
		/// </summary>
		public string AADDateMaj { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADCrpcenNI.
		/// </summary>
		public string AADCrpcenNI { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADCrpcenNPs.
		/// </summary>
		public string AADCrpcenNPs { get; }
		/// <summary>
		/// Getteur accédant à la propriété AADDateInitialisation.
		/// </summary>
		public string AADDateInitialisation { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADDateCloture.
		/// </summary>
		public string AADDateCloture { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADDatePurge.
		/// </summary>
		public string AADDatePurge { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADDateDemarrage.
		/// </summary>
		public string AADDateDemarrage { get; set; }
		/// <summary>
		/// Getteur accédant à la propriété AADEnvironnement.
		/// </summary>
		public EnvironnementType AADEnvironnement { get; set; }

		/// <summary>
		/// Getteur accédant à la propriété AADEtat.
		/// </summary>
		public EtatAaseDistance AADEtat { get; set; }

		/// <summary>
		/// The attached document is always handled as XML.
		/// </summary>
		public WinnotDocumentType DocumentType
		{
			get { return WinnotDocumentType.XmlDocument; }
		}

		public string DocumentCategory
		{
			get { return "Sous-produit AASE-MICEN"; }
		}

		public string DocumentDisplayName
		{
			get { return Titre; }
		}

		public string DocumentFilename 
		{
			get
			{
				// The file name is derived from the document number with the "D" prefix; the same
				// name is used to delete the extracted copy.
				return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument);
			}
		}

		/// <summary>
		/// Shared across all instances so that extraction, saving and deletion of documents are
		/// never run concurrently by this class.
		/// </summary>
		private static readonly object _object = new object();
	
		public string ExtractDocument()
		{
			lock (_object)
			{
                // Each document operation waits half a second while holding the lock, so several
                // calls in a row are spaced at least 500 ms apart.
                System.Threading.Thread.Sleep(500);
                
				// Numbers are truncated to long for the helper; fractional parts are dropped.
				return WinnotDocumentHelper.ExtractDocument("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
			}
		}

		public bool SaveDocument()
		{
			lock (_object)
			{
				System.Threading.Thread.Sleep(500);
				return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
			}
		}

		public void DeleteExtractedDocument()
		{
			lock (_object)
			{
				System.Threading.Thread.Sleep(500);
				// Deletes by the computed file name inside the folder's zip archive located from
				// the folder number.
				WinnotDocumentHelper.DeleteExtractedDocument(DocumentFilename, WinnotDocumentHelper.GetDossierZip(NumeroDossier));
			}
		}
	} // class AaseSsp
} // namespace ZalsaRen.WinNotaires.Business
