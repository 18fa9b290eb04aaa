/*
 * Holds one set of application-wide settings read from the AASEPARA table and exposes them as
 * typed properties. The first read of Current builds the object and opens it with empty criteria.
 * After that, every caller shares the same static instance until ResetCache clears it and the next
 * read reloads it. DBExchange ties each table column to a backing field. Each setter raises a
 * change notification only when the value really changes. Several getters return a built-in
 * fallback when the stored value is zero, negative, null or empty.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
	public class AaseParam : DatabaseItem
	{
		/// <summary>
		/// Shared instance returned by Current. It is null until the first GetParametres call and
		/// again after ResetCache. A change made through a setter on it is seen by every caller
		/// until the cache is cleared.
		/// </summary>
		private static AaseParam _cache = null;
		public const string TEXTE_PERSONNE_SIGNATAIRE_EN_SON_NOM = ", agissant qualité,";
		public const string TEXTE_PERSONNE_SIGNATAIRE_REPRESENTANT = ", agissant qualité et es-qualité,";
		public const string TEXTE_REPRESENTANT_SEULEMENT = "";
		public const string TEXTE_NOTAIRES_EN_CONCOURS = ", Notaire en second,";

		private bool _annbyTitre;
		private bool _apr_cpraut;
		private decimal _apr_cprtyp;
		private bool _apr_avann;
		/// <summary>
		/// The initial values of 1 here and on the other decimal fields below apply only until
		/// DBExchange fills the fields from the row.
		/// </summary>
		private decimal _apr_mod = 1;
		private string _apr_copa;
		private string _apr_copad;
		private string _apr_cope;
		private string _apr_copef;
		private string _apr_copeo;
		private string _apr_copefd;
		private string _apr_copeod;
		private string _apr_donta;
		private decimal _apr_tailpo = 1;
		private string _apr_txtpp;
		private string _apr_txpca;
		private string _apr_txpce;
		private decimal _apr_sign = 1;
		private decimal _apr_mil = 1;
		private decimal _xacte;
		private decimal _xactment1;
		private decimal _xactment2;
		private decimal _xnbment;
		private bool _aprForcomp;
		private bool _aprForspec;
		private string _aprSigesn;
		private string _aprSigrp;
		private string _aprReppers;
		private string _aprNotenco;
		/// <summary>
		/// The getters further down enforce the fallbacks of 5 notes and 20 notes on their own. A
		/// zero that comes from the database still reads back as 5 or 20.
		/// </summary>
		private decimal _poidsNoteMaxi = 5;
		private decimal _nbNotesMaxi = 20;
		private string _apr_ip = "127.0.0.1";


		private string _texteMentionLegaleEndossementCopieExecutoire;
		private string _texteMentionLegaleJugementHomologation;
		private string _texteMentionLegaleJugementSeparationBiens;
		private string _texteMentionLegaleQuittanceEnregistrement;

        /// <summary>
        /// Default legal texts that the TexteMentionLegale getters return when no text is stored.
        /// ToString builds a new string on each read, so callers never get the builder itself.
        /// </summary>
        private readonly System.Text.StringBuilder _defaultTexteMentionLegaleEndossementCopieExecutoire = new System.Text.StringBuilder("Suivant acte reçu par Me xxxxxx, notaire à xxxxxx, le xxxxxx, Mr  YYYY, a endossé à titre de transfert à l’ordre de Mr ZZZ ( nom, prénom, domicile, date et lieu de naissance, ou identité complète si société) la copie exécutoire à ordre unique ( ou n°) de l’acte ci-contre.");
        private readonly System.Text.StringBuilder _defaultTexteMentionLegaleJugementHomologation = new System.Text.StringBuilder("Aux termes d’un acte reçu par Me xxxx, notaire à xxx, le xxx, n’ayant fait l’objet d’aucune opposition pendant le délai légal, Mr et Mme xxxx ont adopté pour l’avenir le régime de xxxxxxxx .");
        /// <summary>
        /// This builder has no text, so an unset separation-of-property mention reads back as an
        /// empty string, not as null.
        /// </summary>
        private readonly System.Text.StringBuilder _defaultTexteMentionLegaleJugementSeparationBiens = new System.Text.StringBuilder();
        /// <summary>
        /// The lines are chained with AppendLine, so each one ends with the environment newline,
        /// the last line included.
        /// </summary>
        private readonly System.Text.StringBuilder _defaultTexteMentionLegaleQuittanceEnregistrement = new System.Text.StringBuilder().AppendLine("Enregistré à : SIE xxxxxxxxxxx POLE ")
                                                                                                                                      .AppendLine("ENREGISTREMENT")
                                                                                                                                      .AppendLine("Le xx/xx/xxxx Bordereau n°xxxx/xxxx Case n°x")
                                                                                                                                      .AppendLine("Enregistrement : xxx €")
                                                                                                                                      .AppendLine("Total liquidé : xxxxx euros")
                                                                                                                                      .AppendLine("Montant reçu : xxxx  euros")
                                                                                                                                      .AppendLine("Signé l’Agent administratif des finances publiques");
        /// <summary>
        /// Every instance is bound to the shared WinnotDB connection, so loading goes through that
        /// connection.
        /// </summary>
        public AaseParam()
			: base(WinnotDB.Connection)
		{
		}

		/// <summary>
		/// Always goes through GetParametres, so the first read costs a database load and later
		/// reads return the cached object.
		/// </summary>
		public static AaseParam Current
		{
			get { return AaseParam.GetParametres(); }
		}

		/// <summary>
		/// Only drops the reference. Nothing is loaded until the next Current or GetParametres
		/// call. Code that kept the old object keeps seeing its old values.
		/// </summary>
		public static void ResetCache()
		{
			_cache = null;
		}

		/// <summary>
		/// Lazily creates the shared settings object. When _cache is null, it builds a new
		/// instance, opens it, and keeps it for every later call.
		/// </summary>
		internal static AaseParam GetParametres()
		{
			if (_cache == null)
			{
				_cache = new AaseParam();

				// An empty DatabaseCriteria is passed, so the load does not pick a row by any key.
				// The table is treated as holding one settings row.
				_cache.Open(new DatabaseCriteria());
			}
			return _cache;
		}

		/// <summary>
		/// Maps each AASEPARA column to its backing field by reference, in both directions as the
		/// base class's FieldExchange drives it. Adding a setting means adding a field here, or it
		/// will never be loaded.
		/// </summary>
		protected override void DBExchange(FieldExchange fex)
		{
			DB_Decimal(fex, "APR_MOD", ref _apr_mod);
			DB_Decimal(fex, "APR_SIGN", ref _apr_sign);
			// The trailing numbers given with some string columns (20 here, 240 and 120 below) are
			// per-column sizes handed to the base helper.
			DB_String(fex, "APR_IP", ref _apr_ip, 20);
			DB_String(fex, "APR_COPA", ref _apr_copa);
			DB_String(fex, "APR_COPAD", ref _apr_copad);
			DB_String(fex, "APR_COPE", ref _apr_cope);
			DB_String(fex, "APR_COPEF", ref _apr_copef);
			DB_String(fex, "APR_COPEO", ref _apr_copeo);
			DB_String(fex, "APR_COPEFD", ref _apr_copefd);
			DB_String(fex, "APR_COPEOD", ref _apr_copeod);
			DB_String(fex, "APR_DONTA", ref _apr_donta);
			DB_Decimal(fex, "APR_MIl", ref _apr_mil);
			DB_Boolean(fex, "APR_AVANN", ref _apr_avann);
			DB_Decimal(fex, "APR_TAILPO", ref _apr_tailpo);
			DB_String(fex, "APR_TXTPP", ref _apr_txtpp, 240);
			DB_String(fex, "APR_TXPCA", ref _apr_txpca, 240);
			DB_String(fex, "APR_TXPCE", ref _apr_txpce, 240);
			DB_Boolean(fex, "APR_CPRAUT", ref _apr_cpraut);
			DB_Decimal(fex, "APR_CPRTYP", ref _apr_cprtyp);
			DB_Boolean(fex, "FORCOMP", ref _aprForcomp);
			DB_Boolean(fex, "FORSPEC", ref _aprForspec);
			DB_String(fex, "SIGESN", ref _aprSigesn, 120);
			DB_String(fex, "SIGRP", ref _aprSigrp, 120);
			DB_String(fex, "REPPERS", ref _aprReppers, 120);
			DB_String(fex, "NOTENCO", ref _aprNotenco, 120);
			DB_Decimal(fex, "XACTE", ref _xacte);
			DB_Decimal(fex, "XACTMENT1", ref _xactment1);
			DB_Decimal(fex, "XACTMENT2", ref _xactment2);
			DB_Decimal(fex, "XNBMENT", ref _xnbment);
			DB_Boolean(fex, "ANNBYTITRE", ref _annbyTitre);
			// XNBNOTES and XSIZENOTES fill the note-count and note-size limits whose fields start
			// at 20 and 5.
			DB_Decimal(fex, "XNBNOTES", ref _nbNotesMaxi);
			DB_Decimal(fex, "XSIZENOTES", ref _poidsNoteMaxi);

			// These four columns hold user-edited legal mentions. When one is empty, the matching
			// property falls back to the default builder text above.
			DB_String(fex, "ML_ENDOSCE", ref _texteMentionLegaleEndossementCopieExecutoire);
			DB_String(fex, "ML_HOMOLO", ref _texteMentionLegaleJugementHomologation);
			DB_String(fex, "ML_SEPBIEN", ref _texteMentionLegaleJugementSeparationBiens);
			DB_String(fex, "ML_QUITT", ref _texteMentionLegaleQuittanceEnregistrement);
			
		}

		/// <summary>
		/// Each property below follows the same pattern. The setter compares with the backing field
		/// and only assigns and notifies on a real change, so setting the current value raises no
		/// event.
		/// </summary>
		public bool InsertionAnnexesParTitre
		{
			get { return _annbyTitre; }
			set
			{
				if (_annbyTitre != value)
				{
					_annbyTitre = value;
					NotifyPropertyChanged("InsertionAnnexesParTitre");
				}
			}
		}

		public bool CompressionAuto
		{
			get { return _apr_cpraut; }
			set
			{
				if (_apr_cpraut != value)
				{
					_apr_cpraut = value;
					NotifyPropertyChanged("CompressionAuto");
				}
			}
		}

		public TypeCompression CompressionType
		{
			// The stored decimal is cast to the enum. A value with no matching member still
			// converts and comes back as an unnamed enum value.
			get { return (TypeCompression)_apr_cprtyp; }
			set
			{
				if (_apr_cprtyp != (decimal)value)
				{
					_apr_cprtyp = (decimal)value;
					NotifyPropertyChanged("CompressionType");
				}
			}
		}

		public bool AvantAnnexes
		{
			get { return _apr_avann; }
			set
			{
				if (_apr_avann != value)
				{
					_apr_avann = value;
					NotifyPropertyChanged("AvantAnnexes");
				}
			}
		}

		/// <summary>
		/// Evaluation ou Production (réel) ou Formation (test)
		/// </summary>
		public decimal ModeEvalProd
		{
			get { return _apr_mod; }
			set
			{
				if (_apr_mod != value)
				{
					_apr_mod = value;
					NotifyPropertyChanged("ModeEvalProd");
				}
			}
		}

		public decimal TaillePolice
		{
			get { return _apr_tailpo; }
			set
			{
				if (_apr_tailpo != value)
				{
					_apr_tailpo = value;
					NotifyPropertyChanged("TaillePolice");
				}
			}
		}
		public EnvironnementType EnvironnementGenerale
		{
			// The stored mode is truncated to an int before the check. For example, 1 or 1.5 both
			// give V3Production. Any other value, such as 2, is cast straight to the enum.
			get { return (int)ModeEvalProd == 1 ? EnvironnementType.V3Production : (EnvironnementType)ModeEvalProd; }
			set
			{
				// The setter writes through ModeEvalProd, so one change raises two notifications:
				// ModeEvalProd first, then EnvironnementGenerale.
				if (ModeEvalProd != (decimal)value)
				{
					ModeEvalProd = (decimal)value;
					NotifyPropertyChanged("EnvironnementGenerale");
				}
			}
		}

		/// <summary>
		/// Signature notaire  1 : signature électronique simple (image PNG en fond) pour clé
		/// 2 : Signature manuscrite
		/// 3 : Signature électronique sécurisée (avec nouvelle clé)
		/// </summary>
		public decimal TypeSignatureNotaire
		{
			get { return _apr_sign; }
			set
			{
				if (_apr_sign != value)
				{
					_apr_sign = value;
					NotifyPropertyChanged("TypeSignatureNotaire");
				}
			}
		}

		public SignatureNotaireType SignatureNotaire
		{
			// Typed view of TypeSignatureNotaire. The values 1, 2 and 3 are described on that
			// property. Setting this one also raises TypeSignatureNotaire's own notification
			// before its own.
			get { return (SignatureNotaireType)TypeSignatureNotaire; }
			set
			{
				if (TypeSignatureNotaire != (decimal)value)
				{
					TypeSignatureNotaire = (decimal)value;
					NotifyPropertyChanged("SignatureNotaire");
				}
			}
		}


		/// <summary>
		/// Format des nombres dans AAE :  0: SANS 1000 SEPARATEUR  1: AVEC 1000 SEPARATEUR
		/// </summary>
		public decimal AffichageMilleNumber
		{
			get { return _apr_mil; }
			set
			{
				if (_apr_mil != value)
				{
					_apr_mil = value;
					NotifyPropertyChanged("AffichageMilleNumber");
				}
			}
		}

		public FormatDate AffichageMille
		{
			// Casts the 0 or 1 separator flag to the FormatDate enum. The setter stores the enum's
			// numeric value back into AffichageMilleNumber, which raises both notifications.
			get { return (FormatDate)AffichageMilleNumber; }
			set
			{
				if (AffichageMilleNumber != (decimal)value)
				{
					AffichageMilleNumber = (decimal)value;
					NotifyPropertyChanged("AffichageMille");
				}
			}
		}

		/// <summary>
		/// IP du serveur pour l'IHM WinNot (mandataires)
		/// </summary>
		public string IpOsf
		{
			get { return _apr_ip; }
			set
			{
				if (_apr_ip != value)
				{
					_apr_ip = value;
					NotifyPropertyChanged("IpOsf");
				}
			}
		}
		#region textes 

		public string TexteCopieAuthentiquesPapier
		{
			get { return _apr_copa; }
			set
			{
				if (_apr_copa != value)
				{
					_apr_copa = value;
					NotifyPropertyChanged("TexteCopieAuthentiquesPapier");
				}
			}
		}

		public string TexteCopieAuthentiquesDemat
		{
			get { return _apr_copad; }
			set
			{
				if (_apr_copad != value)
				{
					_apr_copad = value;
					NotifyPropertyChanged("TexteCopieAuthentiquesDemat");
				}
			}
		}

		public string TexteCopieExecutoire
		{
			get { return _apr_cope; }
			set
			{
				if (_apr_cope != value)
				{
					_apr_cope = value;
					NotifyPropertyChanged("TexteCopieExecutoire");
				}
			}
		}

		public string TexteCopieExecutoireNominativePapier
		{
			get { return _apr_copef; }
			set
			{
				if (_apr_copef != value)
				{
					_apr_copef = value;
					NotifyPropertyChanged("TexteCopieExecutoireNominativePapier");
				}
			}
		}

		public string TexteCopieExecutoireOrdrePapier
		{
			get { return _apr_copeo; }
			set
			{
				if (_apr_copeo != value)
				{
					_apr_copeo = value;
					NotifyPropertyChanged("TexteCopieExecutoireOrdrePapier");
				}
			}
		}

		public string TexteCopieExecutoireNominativeDemat
		{
			get { return _apr_copefd; }
			set
			{
				if (_apr_copefd != value)
				{
					_apr_copefd = value;
					NotifyPropertyChanged("TexteCopieExecutoireNominativeDemat");
				}
			}
		}

		public string TexteCopieExecutoireOrdreDemat
		{
			get { return _apr_copeod; }
			set
			{
				if (_apr_copeod != value)
				{
					_apr_copeod = value;
					NotifyPropertyChanged("TexteCopieExecutoireOrdreDemat");
				}
			}
		}

		public string TexteDontAnnexes
		{
			get { return _apr_donta; }
			set
			{
				if (_apr_donta != value)
				{
					_apr_donta = value;
					NotifyPropertyChanged("TexteDontAnnexes");
				}
			}
		}

		public string TextePiedDePage
		{
			get { return _apr_txtpp; }
			set
			{
				if (_apr_txtpp != value)
				{
					_apr_txtpp = value;
					NotifyPropertyChanged("TextePiedDePage");
				}
			}
		}

		public string TextePiedDePageCA
		{
			get { return _apr_txpca; }
			set
			{
				if (_apr_txpca != value)
				{
					_apr_txpca = value;
					NotifyPropertyChanged("TextePiedDePageCA");
				}
			}
		}

		public string TextePiedDePageCE
		{
			get { return _apr_txpce; }
			set
			{
				if (_apr_txpce != value)
				{
					_apr_txpce = value;
					NotifyPropertyChanged("TextePiedDePageCE");
				}
			}
		}

		#endregion

		/// <summary>
		/// Poids maximum d'un acte seul
		/// </summary>
		public decimal PoidsActeSeulMaxi
		{
			// A stored value of zero or below reads back as 30. For example, 12 reads as 12, and 0
			// or -4 read as 30. The setter still stores the raw value, so writing 0 and then
			// reading gives 30.
			get { return _xacte > 0 ? _xacte : 30; }
			set
			{
				if (_xacte != value)
				{
					_xacte = value;
					NotifyPropertyChanged("PoidsActeSeulMaxi");
				}
			}
		}

		public decimal PoidsActeEtMentionsMaxi
		{
			// Same fallback rule as the single-act limit, with 35 for act plus mentions. The
			// critical limit below uses 40, and the mention count uses 20.
			get { return _xactment1 > 0 ? _xactment1 : 35; }
			set
			{
				if (_xactment1 != value)
				{
					_xactment1 = value;
					NotifyPropertyChanged("PoidsActeEtMentionsMaxi");
				}
			}
		}

		public decimal PoidsActeEtMentionsCritique
		{
			get { return _xactment2 > 0 ? _xactment2 : 40; }
			set
			{
				if (_xactment2 != value)
				{
					_xactment2 = value;
					NotifyPropertyChanged("PoidsActeEtMentionsCritique");
				}
			}
		}

		public decimal NbMentionsMaxi
		{
			get { return _xnbment > 0 ? _xnbment : 20; }
			set
			{
				if (_xnbment != value)
				{
					_xnbment = value;
					NotifyPropertyChanged("NbMentionsMaxi");
				}
			}
		}

		public decimal PoidsNoteMaxi
		{
			// Even though the field starts at 5, this check is still needed, because DBExchange
			// can overwrite it with 0 from the row.
			get { return _poidsNoteMaxi > 0 ? _poidsNoteMaxi : 5; }
			set
			{
				if (_poidsNoteMaxi != value)
				{
					_poidsNoteMaxi = value;
					NotifyPropertyChanged("PoidsNoteMaxi");
				}
			}
		}

		public decimal NbNotesMaxi
		{
			get { return _nbNotesMaxi > 0 ? _nbNotesMaxi : 20; }
			set
			{
				if (_nbNotesMaxi != value)
				{
					_nbNotesMaxi = value;
					NotifyPropertyChanged("NbNotesMaxi");
				}
			}
		}

		public bool FormulationComplementaire
		{
			get { return _aprForcomp; }
			set
			{
				if (_aprForcomp != value)
				{
					_aprForcomp = value;
					NotifyPropertyChanged("FormulationComplementaire");
				}
			}
		}

		public bool FormulationSpecifique
		{
			get { return _aprForspec; }
			set
			{
				if (_aprForspec != value)
				{
					_aprForspec = value;
					NotifyPropertyChanged("FormulationSpecifique");
				}
			}
		}

		public string TexteSignataireSignantEnSonNom
		{
			get { return _aprSigesn; }
			set
			{
				if (_aprSigesn != value)
				{
					_aprSigesn = value;
					NotifyPropertyChanged("TexteSignataireSignantEnSonNom");
				}
			}
		}

		public string TexteSignataireSignantEnSonNomEtRepresentant
		{
			get { return _aprSigrp; }
			set
			{
				if (_aprSigrp != value)
				{
					_aprSigrp = value;
					NotifyPropertyChanged("TexteSignataireSignantEnSonNomEtRepresentant");
				}
			}
		}

		public string TexteRepresentant
		{
			get { return _aprReppers; }
			set
			{
				if (_aprReppers != value)
				{
					_aprReppers = value;
					NotifyPropertyChanged("TexteRepresentant");
				}
			}
		}

		public string TexteNotaireEnConcours
		{
			get { return _aprNotenco; }
			set
			{
				if (_aprNotenco != value)
				{
					_aprNotenco = value;
					NotifyPropertyChanged("TexteNotaireEnConcours");
				}
			}
		}

		#region Mentions Legales Imposées
	

		/// <summary>
		///    Mention Légale Copie Exécutoire d'un acte  (370)
		/// </summary>
		public string TexteMentionLegaleEndossementCopieExecutoire
		{
			// Null and empty are both treated as unset and replaced by the default text. Setting
			// an empty string stores it, but every read then returns the default.
			get { return string.IsNullOrEmpty(_texteMentionLegaleEndossementCopieExecutoire) ? _defaultTexteMentionLegaleEndossementCopieExecutoire.ToString() : _texteMentionLegaleEndossementCopieExecutoire; }
			set
			{
				// The comparison is against the raw field, not the getter. Assigning the default
				// text while the field is empty stores it explicitly and raises the notification.
				if (_texteMentionLegaleEndossementCopieExecutoire != value)
				{
					_texteMentionLegaleEndossementCopieExecutoire = value;
					NotifyPropertyChanged("TexteMentionLegaleEndossementCopieExecutoire");
				}
			}
		}

		public string TexteMentionLegaleJugementHomologation
		{
			get { return string.IsNullOrEmpty(_texteMentionLegaleJugementHomologation) ? _defaultTexteMentionLegaleJugementHomologation.ToString() : _texteMentionLegaleJugementHomologation; }
			set
			{
				if (_texteMentionLegaleJugementHomologation != value)
				{
					_texteMentionLegaleJugementHomologation = value;
					NotifyPropertyChanged("TexteMentionLegaleJugementHomologation");
				}
			}
		}

		public string TexteMentionLegaleJugementSeparationBiens
		{
			// With the empty default builder, this getter returns an empty string both when
			// nothing is stored and when an empty string is stored.
			get { return string.IsNullOrEmpty(_texteMentionLegaleJugementSeparationBiens) ? _defaultTexteMentionLegaleJugementSeparationBiens.ToString() : _texteMentionLegaleJugementSeparationBiens; }
			set
			{
				if (_texteMentionLegaleJugementSeparationBiens != value)
				{
					_texteMentionLegaleJugementSeparationBiens = value;
					NotifyPropertyChanged("TexteMentionLegaleJugementSeparationBiens");
				}
			}
		}

		public string TexteMentionLegaleQuittanceEnregistrement
		{
			get { return string.IsNullOrEmpty(_texteMentionLegaleQuittanceEnregistrement) ? _defaultTexteMentionLegaleQuittanceEnregistrement.ToString() : _texteMentionLegaleQuittanceEnregistrement; }
			set
			{
				if (_texteMentionLegaleQuittanceEnregistrement != value)
				{
					_texteMentionLegaleQuittanceEnregistrement = value;
					NotifyPropertyChanged("TexteMentionLegaleQuittanceEnregistrement");
				}
			}
		}

		#endregion
		/// <summary>
		/// The table name does not depend on the criteria. Every load and save of these settings
		/// targets AASEPARA.
		/// </summary>
		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "AASEPARA";
		}
	}
}
