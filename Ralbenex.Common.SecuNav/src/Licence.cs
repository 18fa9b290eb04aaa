/*
 * Models a software licence that is stored in the database or, when a plugin is installed, handed
 * to that plugin. A licence is built from a signed text string split on '§' into identity, client,
 * module and level, rights, expiry, sub-modules, credits and contract dates, with an RSA signature
 * at the end. Assigning the string parses it, works out the expiry and its check hash, and aligns
 * the stored sub-module and credit rows with it. Verifier runs ordered checks (state, personnel
 * code, expiry hash, module, right, client code, signature) and caches results per licence Id in a
 * static table. The static MettreAJourLesLicences overloads sync with the licence web service and
 * apply the creations, changes and deletions it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Globalization;
using Ralbenex.Common.Data;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Text;


using Ralbenex.Common.Web;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;

namespace Ralbenex.Common.SecuNav
{
	/// <summary>
	/// Cette classe a été générée automatiquement (DataVue3DataBuilder).
	/// </summary>
	[Serializable]
	[StorageInfo("secunav.LICENCE", "ID_LICENCE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
	public class Licence : StoredObject<Licence, Guid>
	{
		/// <summary>
		/// Largest value a short can hold (32767), so it fits the NbrePostes column.
		/// </summary>
		public const short NbrePostesIllimite = short.MaxValue;
		/// <summary>
		/// Symmetric key given to CryptoUtil.CrypteSymetrique when the site id and client code are
		/// encrypted before being sent to the licence service.
		/// </summary>
		internal static readonly byte[] CleCryptageValeur = new byte[32];

		/// <summary>
		/// Static cache of VerificationLicence results keyed by licence Id, shared by every
		/// instance. Save, EffectuerMiseAJour, ClearCacheLicences and a sync that returns updates
		/// all empty or replace it, so a verification never outlives a change written through this
		/// class.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		private static Hashtable _cacheVerificationsLicences = new Hashtable();
		/// <summary>
		/// Counts automatic client-code changes within one chain of recursive
		/// MettreAJourLesLicences calls. It caps the chain at two changes and is reset to 0 when
		/// the call returns normally.
		/// </summary>
		private static int _loopChangeCodeClient = 0;
		/// <summary>
		/// Value of the expiry field that marks a demo licence. DefinirExpiration sets Demo when it
		/// sees it, and GenererChaineLicence writes it back when there is no duration or date.
		/// </summary>
		public static string CodeDemo = "DEMO";

		/// <summary>
		/// Signed text without the trailing "§signature" and without the chevrons. These are the
		/// exact bytes the RSA signature is checked against in Verifier.
		/// </summary>
		private string _chaineLicenceSansSignature;
		/// <summary>
		/// Signature bytes decoded from the Base64 last field, or produced by GenererChaineLicence.
		/// </summary>
		private byte[] _signature;
		private string _chaineLicenceSignee;
		private string _codeClient;
		private string _codePersonnel;
		private DateTime? _dateActivation;
		private DateTime? _dateDerniereRecup;
		private DateTime? _dateDerniereModifIdEtatLicence;
		/// <summary>
		/// DateTime.MinValue means "no expiry date"; VerifierExpiration and GenererChaineLicence
		/// both test for it.
		/// </summary>
		private DateTime _dateExpiration = DateTime.MinValue;
		private bool? _demo;
		private short _nbrePoste ;
		private int? _duree ;
		private bool _expiree;
		/// <summary>
		/// Check value from CrypterExpiration, stored with the row. VerifierExpiration recomputes
		/// it and reports Alteree when the stored Expiree or DateExpiration no longer match it.
		/// </summary>
		private byte[] _expirationVerif;
		/// <summary>
		/// Appended to the hashed text in CrypterExpiration, so the check value depends on more
		/// than the stored columns.
		/// </summary>
		private string _ExpirationHashingKey = "EXPIRATION_HASHING_KEY";
		private string _idSite;
		private DateTime? _dateDemarrageContrat = null;
		private DateTime? _dateResiliation = null;
		private Guid _idCreateur = Guid.Empty;
		private Utilisateur _createur;
		private Guid _idDroitStocke = Guid.Empty;
		private Droit _droit;
		/// <summary>
		/// New licences start in the Valide state. Verifier reports Invalide for any other state.
		/// </summary>
		private byte? _idEtatLicence = (byte)EtatLicenceEnum.Valide;
		private EtatLicence _etatLicence;
		private string _idModuleStocke;
		private Module _module;
		private bool _autoGeneree;
		private Guid? _idNiveau = null;
		private Niveau _niveau;
		/// <summary>
		/// Sub-modules read from the string: module code mapped to level code, with null meaning no
		/// level. SynchroniserSousModules copies them into SousModulesLicences.
		/// </summary>
		public Dictionary<string, string> SousModulesParses = new Dictionary<string, string>();
		private StoredObjectList<SousModuleLicence> _sousModulesLicences;
		private StoredObjectList<Credit> _credits;
		/// <summary>
		/// Credits rebuilt from the string on every parse. SynchroniserCredits merges them into the
		/// stored Credits.
		/// </summary>
		public List<Credit> CreditsParses = new List<Credit>();
		/// <summary>
		/// Groups Credits by IdModule into a new dictionary on each read, keeping the order of
		/// Credits within each module. Changes made to the result do not reach the licence.
		/// </summary>
		public Dictionary<string, List<Credit>> CreditsParModule
		{
			get
			{
				Dictionary<string, List<Credit>> creditsParModule = new Dictionary<string, List<Credit>>();
				foreach (Credit credit in Credits)
				{
					if (!creditsParModule.ContainsKey(credit.IdModule))
					{
						List<Credit> lCredits = new List<Credit>();
						lCredits.Add(credit);
						creditsParModule.Add(credit.IdModule, lCredits);
					}
					else
					{
						creditsParModule[credit.IdModule].Add(credit);
					}
				}

				return creditsParModule;

			}
		}

		/// <summary>
		/// Personnel code given to the three-argument constructor. When set, Verifier requires
		/// CodePersonnel to equal it without regard to case.
		/// </summary>
		private string _codePersonnelEtalon;
		private bool _estValide;

		/// <summary>
		/// The public fields below hold the parsed string fields. They are not stored columns;
		/// IdModuleStocke and Droit are derived from them at save or verification.
		/// </summary>
		public string CodeModuleLicence;
		public string CodeNiveauModuleLicence;
		public string Version;
		public string CodeFonctionLicence;
		public string Expiration;
		public bool LicenceUtilisateur;
		public bool LicencePosteTravail;

		/// <summary>
		/// Sub-modules whose module does not manage credits, taken from the stored
		/// SousModulesLicences.
		/// </summary>
		public RalbenexList<SousModuleLicence> SousModulesSansCredit
		{
			get { return SousModulesLicences.FindAll(sm => sm.Module.GestionCredits == false); }
		}

		/// <summary>
		/// Only a true result is kept. A false result runs Verifier again on the next read, which
		/// may hit the static cache.
		/// </summary>
		public bool EstValide
		{
			get
			{
				if (!_estValide)
					_estValide = Verifier().Code == CodeVerificationLicence.Valide;
				return _estValide;
			}
		}

		#region Constructeurs
		public Licence()
		{
		}

		/// <summary>
		/// Optionally trims the raw text to the chevron-delimited part, then the
		/// ChaineLicenceSignee setter parses it. Any failure is rethrown as a SecuNavException that
		/// quotes the string.
		/// </summary>
		public Licence(string chaineLicenceSignee, bool prepareChaineLicence)
		{
			try
			{
				if (prepareChaineLicence)
					chaineLicenceSignee = this.PreparerChaineLicence(chaineLicenceSignee);
				this.ChaineLicenceSignee = chaineLicenceSignee;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur dans le constructeur de Licence avec la chaine de licence \"" + chaineLicenceSignee + "\"", ex);
			}
		}
		/// <summary>
		/// Same as the two-argument constructor, and also records the personnel code Verifier will
		/// demand.
		/// </summary>
		public Licence(string chaineLicenceSignee, bool prepareChaineLicence, string codePersonnel)
		{
			try
			{
				if (prepareChaineLicence)
					chaineLicenceSignee = this.PreparerChaineLicence(chaineLicenceSignee);
				this.ChaineLicenceSignee = chaineLicenceSignee;
				this._codePersonnelEtalon = codePersonnel;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur dans le constructeur de Licence avec la chaine de licence \"" + chaineLicenceSignee + "\" et le codePersonnel \"" + codePersonnel + "\"", ex);
			}
		}

		/// <summary>
		/// Fills the licence fields directly without any signed string or parsing, so Id, expiry
		/// and signature stay unset until GenererChaineLicence or other setters run.
		/// </summary>
		public Licence(string codeClient, string codeModule, string version, string codeFonction, string expiration, bool licenceUtilisateur, bool licencePosteTravail, string codePersonnel)
		{
			try
			{
				this.CodeClient = codeClient;
				this.CodeModuleLicence = codeModule;
				this.Version = version;
				this.CodeFonctionLicence = codeFonction;
				this.Expiration = expiration;
				this.LicenceUtilisateur = licenceUtilisateur;
				this.LicencePosteTravail = licencePosteTravail;
				this.CodePersonnel = codePersonnel;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur dans le constructeur de licence avec les informations de licence.", ex);
			}
		}
		#endregion

		#region Propriétés
		[StorageInfo("CHAINE_LICENCE_SIGNEE")]
		public string ChaineLicenceSignee
		{
			get { return _chaineLicenceSignee; }
			// Assigning a non-null string runs the full parse, including the expiry computation
			// and the sub-module and credit sync. Assigning null only clears the string; the
			// parsed fields keep their values.
			set
			{
				try
				{
					_chaineLicenceSignee = value;
					if (value != null)
						this.ParserChaineLicenceSignee();
					NotifyChange("ChaineLicenceSignee");
				}
				catch (Exception ex)
				{
					throw new SecuNavException("Erreur dans l'affectation de la chaine de licence signée \"" + _chaineLicenceSignee + "\"", ex);
				}
			}
		}

		[StorageInfo("CODE_CLIENT")]
		public string CodeClient
		{
			get { return _codeClient; }
			set
			{
				try
				{
					_codeClient = value;
					NotifyChange("CodeClient");
				}
				catch (Exception ex)
				{
					throw new SecuNavException("Erreur dans l'affectation du code client \"" + value + "\"", ex);
				}
			}
		}

		[StorageInfo("CODE_PERSONNEL")]
		public string CodePersonnel
		{
			get { return _codePersonnel; }
			set
			{
				if (value != _codePersonnel)
				{
					_codePersonnel = value;
					NotifyChange("CodePersonnel");
				}
			}
		}

		[StorageInfo("DATE_ACTIVATION")]
		public DateTime? DateActivation
		{
			get { return _dateActivation; }
			set
			{
				if (value != _dateActivation)
				{
					_dateActivation = value;
					NotifyChange("DateActivation");
				}
			}
		}

		[StorageInfo("DATE_DERNIERE_RECUP")]
		public DateTime? DateDerniereRecup
		{
			get { return _dateDerniereRecup; }
			set
			{
				if (value != _dateDerniereRecup)
				{
					_dateDerniereRecup = value;
					NotifyChange("DateDerniereRecup");
				}
			}
		}

		[StorageInfo("DATE_DERNIERE_MODIF_ID_ETAT_LICENCE")]
		public DateTime? DateDerniereModifIdEtatLicence
		{
			get { return _dateDerniereModifIdEtatLicence; }
			set
			{
				if (value != _dateDerniereModifIdEtatLicence)
				{
					_dateDerniereModifIdEtatLicence = value;
					NotifyChange("DateDerniereModifIdEtatLicence");
				}
			}
		}


		[StorageInfo("DATE_EXPIRATION")]
		public DateTime DateExpiration
		{
			// DateTime.MinValue stands for no expiry date.
			get { return _dateExpiration; }
			set
			{
				_dateExpiration = value;
				NotifyChange("DateExpiration");
			}
		}

		[StorageInfo("DEMO")]
		public bool? Demo
		{
			get { return _demo; }
			set
			{
				if (value != _demo)
				{
					_demo = value;
					NotifyChange("Demo");
				}
			}
		}

		[StorageInfo("NBRE_POSTES")]
		public short NbrePostes
		{
			get { return _nbrePoste; }
			set
			{
				if (value != _nbrePoste)
				{
					_nbrePoste = value;
					NotifyChange("NbrePostes");
				}
			}
		}

		[StorageInfo("DUREE")]
		public int? Duree
		{
			get { return _duree; }
			set
			{
				if (value != _duree)
				{
					_duree = value;
					NotifyChange("Duree");
				}
			}
		}

		[StorageInfo("EXPIREE")]
		public bool Expiree
		{
			get { return _expiree; }
			set
			{
				_expiree = value;
				NotifyChange("Expiree");
			}
		}

		[StorageInfo("EXPIRATION_VERIF")]
		public byte[] ExpirationVerif
		{
			get { return _expirationVerif; }
			set
			{
				_expirationVerif = value;
				NotifyChange("ExpirationVerif");
			}
		}

		[StorageInfo("ID_SITE")]
		public string IdSite
		{
			get { return _idSite; }
			set
			{
				if (value != _idSite)
				{
					_idSite = value;
					NotifyChange("IdSite");
				}
			}
		}
		[StorageInfo("DATE_DEMARRAGE_CONTRAT")]
		public DateTime? DateDemarrageContrat
		{
			get { return _dateDemarrageContrat; }
			set
			{
				if (value != _dateDemarrageContrat)
				{
					_dateDemarrageContrat = value;
					NotifyChange("DateDemarrageContrat");
				}
			}
		}

		[StorageInfo("DATE_RESILIATION")]
		public DateTime? DateResiliation
		{
			get { return _dateResiliation; }
			set
			{
				if (value != _dateResiliation)
				{
					_dateResiliation = value;
					NotifyChange("DateResiliation");
				}
			}
		}
		#endregion

		#region Relationnels

		#region Createur
		[StorageInfo("ID_CREATEUR")]
		public Guid IdCreateur
		{
			get { return _idCreateur; }
			set
			{
				// Changing the id drops the cached Utilisateur, so the next read of Createur loads
				// the new one.
				if (value != _idCreateur)
				{
					_idCreateur = value;
					_createur = null;
					NotifyChange("IdCreateur");
				}
			}
		}
		[PropertyStorageInfo(true, "IdCreateur")]
		public Utilisateur Createur
		{
			get
			{
				// Loaded lazily from the stored id the first time it is read.
				if (_createur == null)
				{
					_createur = base.LoadLinkedInstanceFromId<Utilisateur, Guid>(_idCreateur);
				}
				return _createur;
			}
			set
			{
				_createur = value;
				if (_createur != null)
				{
					_idCreateur = value.Id;
				}
				else
				{
					_idCreateur = Guid.Empty;
				}
				NotifyChange("IdCreateur");
			}
		}

		#endregion Createur

		#region Droit

		[StorageInfo("ID_DROIT")]
		public Guid IdDroitStocke
		{
			get { return _idDroitStocke; }
			set
			{
				if (value != _idDroitStocke)
				{
					_idDroitStocke = value;
					_droit = null;
					NotifyChange("IdDroit");
				}
			}
		}
		[PropertyStorageInfo(true, "IdDroitStocke")]
		public Droit Droit
		{
			get
			{
				if (_droit == null)
				{
					_droit = base.LoadLinkedInstanceFromId<Droit, Guid>(_idDroitStocke);
				}
				return _droit;
			}
			set
			{
				_droit = value;
				if (_droit != null)
				{
					_idDroitStocke = value.Id;
				}
				else
				{
					_idDroitStocke = Guid.Empty;
				}
				NotifyChange("IdDroit");
			}
		}

		#endregion Droit

		#region EtatLicence

		[StorageInfo("ID_ETAT_LICENCE")]
		public byte? IdEtatLicence
		{
			get { return _idEtatLicence; }
			set
			{
				// Each real change of state also stamps DateDerniereModifIdEtatLicence with the
				// local clock.
				if (value != _idEtatLicence)
				{
					_idEtatLicence = value;
					_etatLicence = null;
					NotifyChange("IdEtatLicence");
					DateDerniereModifIdEtatLicence = DateTime.Now;
				}
			}
		}
		[PropertyStorageInfo(true, "IdEtatLicence")]
		public EtatLicence EtatLicence
		{
			get
			{
				if (_etatLicence == null && _idEtatLicence != null)
				{
					_etatLicence = base.LoadLinkedInstanceFromId<EtatLicence, byte>((byte)_idEtatLicence);
				}
				return _etatLicence;
			}
			set
			{
				if (value != _etatLicence)
				{
					_etatLicence = value;
					// Clearing the state object falls back to the Valide id rather than null, and
					// unlike IdEtatLicence it does not touch the modification date.
					if (_etatLicence != null)
					{
						_idEtatLicence = _etatLicence.Id;
					}
					else
					{
						_idEtatLicence = (byte)EtatLicenceEnum.Valide;
					}

					NotifyChange("IdEtatLicence");
				}
			}
		}

		#endregion EtatLicence

		#region Module

		[StorageInfo("ID_MODULE")]
		public string IdModuleStocke
		{
			get { return _idModuleStocke; }
			set
			{
				if (value != _idModuleStocke)
				{
					_idModuleStocke = value;
					_module = null;
					NotifyChange("IdModuleStocke");
				}
			}
		}
		[PropertyStorageInfo(true, "IdModuleStocke")]
		public Module Module
		{
			get
			{
				// With a plugin, no database read happens: a bare Module is made with only the
				// stored id and a per-module licence type. Without a plugin, the module is loaded
				// by id. Nothing is loaded when DontLazyLoad is set.
				if (_module == null && this.DontLazyLoad == false)
				{
					if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
					{
						this._module = new Module();
						this._module.Id = this._idModuleStocke;
						this._module.TypeLicence = TypeLicenceEnum.ParModule;
					}
					else
						this._module = Module.LoadInstanceFromId(this._idModuleStocke);
				}
				return _module;
			}
			set
			{
				_module = value;
				if (_module != null)
				{
					_idModuleStocke = value.Id;
				}
				else
				{
					_idModuleStocke = null;
				}
				NotifyChange("IdModuleStocke");
			}
		}
		#endregion Module

		[StorageInfo("AUTO_GENEREE")]
		public bool AutoGeneree
		{
			get
			{
				return this._autoGeneree;
			}
			set
			{
				if (value != this._autoGeneree)
				{
					this._autoGeneree = value;
					NotifyChange("AutoGeneree");
				}
			}
		}

		#region Niveau

		[StorageInfo("ID_NIVEAU")]
		public Guid? IdNiveau
		{
			get { return _idNiveau; }
			set
			{
				if (value != _idNiveau)
				{
					_idNiveau = value;
					_niveau = null;
					NotifyChange("IdNiveau");
				}
			}
		}
		[PropertyStorageInfo(true, "IdNiveau")]
		public Niveau Niveau
		{
			get
			{
				if (_niveau == null && DontLazyLoad == false)
				{
					// Uses the stored id when it is set and not empty. Otherwise it looks the
					// level up by the parsed level and module codes, assigning through the setter
					// so that IdNiveau is filled as well.
					if (_idNiveau != null && _idNiveau != Guid.Empty)
						_niveau = base.LoadLinkedInstanceFromId<Niveau, Guid>((Guid)_idNiveau);
					else if (!String.IsNullOrEmpty(CodeNiveauModuleLicence) && !String.IsNullOrEmpty(CodeModuleLicence))
						Niveau = Niveau.LoadInstanceFromCode(CodeNiveauModuleLicence, CodeModuleLicence);
				}
				return _niveau;
			}
			set
			{
				if (value != _niveau)
				{
					_niveau = value;
					if (_niveau != null)
					{
						_idNiveau = _niveau.Id;
					}
					else
					{
						_idNiveau = null;
					}

					NotifyChange("IdNiveau");
				}
			}
		}

		#endregion Niveau
		#endregion

		#region Collections
		[PropertyStorageInfo(true)]
		public StoredObjectList<SousModuleLicence> SousModulesLicences
		{
			get
			{
				// Loaded lazily through the storage framework on the first read.
				if (_sousModulesLicences == null)
					_sousModulesLicences = this.LoadCollection<SousModuleLicence>();
				return _sousModulesLicences;
			}
			set
			{
				if (value != _sousModulesLicences)
				{
					_sousModulesLicences = value;
					NotifyChange();
				}
			}
		}
		[PropertyStorageInfo(true)]
		public StoredObjectList<Credit> Credits
		{
			get
			{
				if (_credits == null)
					_credits = this.LoadCollection<Credit>();
				return _credits;
			}
			set
			{
				if (value != _credits)
				{
					_credits = value;
					NotifyChange();
				}
			}
		}

		#endregion Collections
		#region Méthodes privées

		/// <summary>
		/// Aligns the stored sub-module rows with SousModulesParses. A matching row gets the parsed
		/// level, or none when the level code is empty; an unknown level code leaves its level
		/// unchanged. A missing row is added, unless its level code is not found. Rows absent from
		/// the parsed set are then removed.
		/// </summary>
		private void SynchroniserSousModules()
		{
			if (SousModulesLicences != null)
			{
				SousModuleLicence sousModule;
				Niveau niveau, niveauSansModule;
				foreach (string codeSousModule in SousModulesParses.Keys)
				{
					// Matches stored rows on IdModule, which holds the sub-module code.
					sousModule = SousModulesLicences.Find(sm => sm.IdModule == codeSousModule);
					if (sousModule != null)
					{
						if (String.IsNullOrEmpty(SousModulesParses[codeSousModule]))
							sousModule.Niveau = null;
						else
						{
							niveau = Niveau.LoadInstanceFromCode(SousModulesParses[codeSousModule], codeSousModule);
							if (niveau != null)
								sousModule.Niveau = niveau;
						}
					}
					else
					{
						if (String.IsNullOrEmpty(SousModulesParses[codeSousModule]))
							SousModulesLicences.Add(new SousModuleLicence(this.Id, codeSousModule));
						else
						{
							niveauSansModule = Niveau.LoadInstanceFromCode(SousModulesParses[codeSousModule], codeSousModule);
							if (niveauSansModule != null)
								SousModulesLicences.Add(new SousModuleLicence(this.Id, codeSousModule, niveauSansModule.Id));
						}
					}
				}

				// Walks backwards so removing row i does not shift the rows still to be checked.
				for (int i = SousModulesLicences.Count - 1; i >= 0; i--)
				{
					if (SousModulesParses.ContainsKey(SousModulesLicences[i].IdModule) == false)
						SousModulesLicences.Remove(SousModulesLicences[i]);
				}
			}
		}

		/// <summary>
		/// Merges CreditsParses into the stored Credits by credit Id. Credits present in both take
		/// the parsed expiry date. If they were Expire or Supprime, they come back as Actif when
		/// nothing was consumed, or Epuise otherwise. New credits are appended. Stored credits
		/// missing from the string are not deleted but set to Expire. Every changed credit gets a
		/// fresh CreditVerif.
		/// </summary>
		private void SynchroniserCredits()
		{
			if (this.Credits != null)
			{
				Credit credit;
				foreach (Credit creditParse in CreditsParses)
				{
					credit = Credits.Find(c => c.Id == creditParse.Id);

					if (credit != null)
					{
						credit.DateExpiration = creditParse.DateExpiration;
						if (credit.IdEtatCredit == (byte)EtatCreditEnum.Expire || credit.IdEtatCredit == (byte)EtatCreditEnum.Supprime)
						{
							if (credit.Consomme == 0)
								credit.IdEtatCredit = (byte)EtatCreditEnum.Actif;
							else
								credit.IdEtatCredit = (byte)EtatCreditEnum.Epuise;
						}

						// CreditVerif is recomputed after the state and date change so that it
						// matches the new values.
						credit.CreditVerif = credit.CrypterVerifCredit();
					}
					else
					{
						Credits.Add(creditParse);
					}
				}

				// Backwards loop over Credits; nothing is removed here, only states change.
				for (int i = Credits.Count - 1; i >= 0; i--)
				{
					if (CreditsParses.Find(c => c.Id == Credits[i].Id) == null)
					{
						Credits[i].IdEtatCredit = (byte)EtatCreditEnum.Expire;
						Credits[i].CreditVerif = Credits[i].CrypterVerifCredit();
					}
				}
			}
		}

		/// <summary>
		/// Cleans pasted licence text. Whitespace is removed first, then everything before the
		/// first '&lt;' and after the first '&gt;'. For example "Licence : &lt;1§a§b&gt;  ok"
		/// becomes "&lt;1§a§b&gt;". Text with no chevrons comes back with only the whitespace
		/// removed.
		/// </summary>
		private string PreparerChaineLicence(string chaineLicenceBrute)
		{
			try
			{
				// Supprimer les espaces, les tabulations et les retours à la ligne en trop
				chaineLicenceBrute = chaineLicenceBrute.Replace(" ", string.Empty)
					.Replace("\t", string.Empty)
					.Replace("\r", string.Empty)
					.Replace("\n", string.Empty);

				// Supprimer le texte déclaratif si besoin
				if (chaineLicenceBrute.IndexOf('<') != -1)
					chaineLicenceBrute = chaineLicenceBrute.Substring(chaineLicenceBrute.IndexOf('<'));
				// Supprimer le texte complémentaire si besoin
				if (chaineLicenceBrute.IndexOf('>') != -1)
					chaineLicenceBrute = chaineLicenceBrute.Substring(0, chaineLicenceBrute.IndexOf('>') + 1);

				return chaineLicenceBrute;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de la préparation de la chaine de licence \"" + chaineLicenceBrute + "\"", ex);
			}
		}

		/// <summary>
		/// Fills the licence from the signed string, then derives expiry, sub-modules, credits and
		/// level. Field 0 is read by nothing here. Because the signature is always the last field,
		/// an optional field at index n is read only when the array has at least n + 2 entries. For
		/// example, with 11 entries, index 9 is the personnel code and index 10 is the signature. A
		/// string written by GenererChaineLicence has 16 entries.
		/// </summary>
		private void ParserChaineLicenceSignee()
		{
			try
			{
				if (ChaineLicenceSignee != null)
				{
					// Suppression des chevrons au début et à la fin de la chaine
					string chaine_licence_sans_chevron = ChaineLicenceSignee.TrimStart('<');
					string chaine_licence = chaine_licence_sans_chevron.TrimEnd('>');

					// Split de la licence pour obtenir les infos qu'elle contient
					string[] infoLicence = chaine_licence.Split('§');
					// Ten entries means fields 0 to 8 plus the signature, which is the minimum
					// this parser reads without going out of range.
					if (infoLicence.Length < 10)
						throw new SecuNavException(String.Format("Le format de la licence {0} n'est pas valide. La licence doit être composée de 10 parties au moins.", chaine_licence));

					// Info 1 : Identifiant unique de la licence
					this.Id = new Guid(infoLicence[1]);

					// Info 2 : Code du client
					if (infoLicence[2] != string.Empty)
						this.CodeClient = infoLicence[2];
					else
						this.CodeClient = null;

					// Info 3 : Module [+ niveau]
					if (infoLicence[3] != string.Empty)
					{
						// "MODULE" gives only the module code and "MODULE%LEVEL" gives both. With
						// more '%' parts, neither field is changed.
						string[] infosModule = infoLicence[3].Split('%');

						if (infosModule.Length == 1)
							this.CodeModuleLicence = infosModule[0];
						else if (infosModule.Length == 2)
						{
							this.CodeModuleLicence = infosModule[0];
							this.CodeNiveauModuleLicence = infosModule[1];
						}
					}
					else
					{
						this.CodeModuleLicence = null;
						this.CodeNiveauModuleLicence = null;
					}

					// Info 4 : Version du module
					if (infoLicence[4] != string.Empty)
						this.Version = infoLicence[4];
					else
						this.Version = null;

					// Info 5 : Fonction du module (droit)
					if (infoLicence[5] != string.Empty)
						this.CodeFonctionLicence = infoLicence[5];
					else
						this.CodeFonctionLicence = null;

					// Info 6 : Date ou durée d'expiration
					if (infoLicence[6] != string.Empty)
						this.Expiration = infoLicence[6];
					else
						this.Expiration = null;

					// Info 7 : Licence utilisateur
					this.LicenceUtilisateur = infoLicence[7] == "1";

					// Info 8 : Licence poste travail
					this.LicencePosteTravail = infoLicence[8] == "1";

					// Info 9 : Code du personnel
					if (infoLicence.Length >= 11 && infoLicence[9] != string.Empty)
						this.CodePersonnel = infoLicence[9];

					// Info 10 : Sous-modules
					if (infoLicence.Length >= 12 && infoLicence[10] != string.Empty)
					{
						// The previous sub-modules are only cleared when the field is present. A
						// duplicate code makes Add throw, and the whole parse then fails with a
						// SecuNavException.
						this.SousModulesParses.Clear();
						foreach (string sousModule in infoLicence[10].Split('#'))
						{
							string[] infosSousModule = sousModule.Split('%');
							if (infosSousModule.Length == 1)
								this.SousModulesParses.Add(infosSousModule[0], null);
							else if (infosSousModule.Length == 2)
								this.SousModulesParses.Add(infosSousModule[0], infosSousModule[1]);
						}
					}

					// Info 11 : Nombre de postes
					if (infoLicence.Length >= 13 && infoLicence[11] != string.Empty)
						this.NbrePostes = short.Parse(infoLicence[11]);

					// Info 12 : Credit
					CreditsParses.Clear();
					if (infoLicence.Length >= 14 && infoLicence[12] != string.Empty)
					{
						// Format is "module|id=count|id=count$dd/MM/yyyy#module2|...". For
						// "M1|C1=10|C2=5#M2|C3=1" this creates C1 and C2 for M1 and C3 for M2. The
						// part before the first '|' is always taken as the module code.
						foreach (string infoCredit in infoLicence[12].Split('#'))
						{
							string[] infosCreditParModule = infoCredit.Split('|');
							string module = infosCreditParModule[0];

							for (int i = 1; i < infosCreditParModule.Length; i++)
							{
								string[] crS = infosCreditParModule[i].Split('=');
								String crIdCredit = crS[0];
								String crNbre = crS[1];
								DateTime? crDateExpire = null;
								if (crS[1].Contains("$"))
								{
									var crls = crS[1].Split('$');
									crNbre = crls[0];
									// The date after '$' must match dd/MM/yyyy exactly. The
									// current culture only affects how the digits and separator
									// are read.
									crDateExpire = DateTime.ParseExact(crls[1], "dd/MM/yyyy", Thread.CurrentThread.CurrentCulture);
								}

								Credit credit = new Credit();
								credit.Id = crIdCredit;
								credit.IdLicence = this.Id;

								credit.IdModule = module;
								// Each parsed credit is stamped with the connected user as
								// creator, and its check value is computed immediately.
								credit.Createur = Ralbenex.Common.SecuNav.Utilisateur.ObtenirUtilisateurConnecte();
								credit.NbreCredits = Int32.Parse(crNbre);
								credit.DateExpiration = crDateExpire;
								credit.CreditVerif = credit.CrypterVerifCredit();

								CreditsParses.Add(credit);
							}
						}
					}


					// Info 13 : DateDemarrageContrat
					if (infoLicence.Length >= 15 && infoLicence[13] != string.Empty)
						this.DateDemarrageContrat = DateTime.Parse(infoLicence[13]);

					// Info 14 : DateResiliation
					if (infoLicence.Length >= 16 && infoLicence[14] != string.Empty)
						this.DateResiliation = DateTime.Parse(infoLicence[14]);

					// Info xx : Signature
					string signature = infoLicence[infoLicence.Length - 1];
					// The Base64 signature is split off so that _chaineLicenceSansSignature is
					// exactly the text that was signed: the string minus "§" and the signature.
					_signature = Convert.FromBase64String(signature);
					_chaineLicenceSansSignature = chaine_licence.Substring(0, chaine_licence.Length - signature.Length - 1);

					// Détermination de l'expiration
					this.DefinirExpiration();

					// Synchroniser les sous modules
					this.SynchroniserSousModules();

					// Synchroniser les crédits de la licence
					this.SynchroniserCredits();

					// Synchronisé les objets chargés (eg: Niveau)
					if (this.Niveau != null && this.Niveau.Code != this.CodeNiveauModuleLicence)
					{
						if (!String.IsNullOrEmpty(this.CodeNiveauModuleLicence))
							this.Niveau = Niveau.LoadInstanceFromCode(this.CodeNiveauModuleLicence, this.CodeModuleLicence);
						else
							this.Niveau = null;
					}
				}
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors du parsing de la chaine de licence \"" + ChaineLicenceSignee + "\"", ex);
			}
		}
		#endregion

		#region Méthodes semi-privées

		/// <summary>
		/// Works out the expiry verdict. An already expired licence gives Demo when Demo is true,
		/// and Expiree otherwise. With an expiry date, the current time comes from the plugin or
		/// from the database server, and a past date marks the licence expired and saved. Otherwise
		/// the stored ExpirationVerif must equal a fresh CrypterExpiration, or the result is
		/// Alteree. A licence with no date skips the clock and only compares the hash.
		/// </summary>
		private VerificationLicence VerifierExpiration()
		{
			VerificationLicence verificationExpiration;

			try
			{
				// cas: licence déjà expiré.
				if (this.Expiree)
				{
					// si c'est une licence demo, retourner le code associé
					if (this.Demo != null && (bool)this.Demo)
						verificationExpiration = new VerificationLicence(CodeVerificationLicence.Demo, this.Module, this.Niveau);
					else
						verificationExpiration = new VerificationLicence(CodeVerificationLicence.Expiree, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes); //retourner le code associé au licence normal
				} //sinon ...
				else if (this.DateExpiration != DateTime.MinValue)
				{
					// Si c'est une date d'exiration..
					DateTime now = DateTime.Now;
					// The clock comes from the plugin or from the database server rather than the
					// local machine.
					if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
						now = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
					else
						now = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
					// soit on la passe en licence expiré, avec la verif adequot
					if (this.DateExpiration < now)
					{
						// ExpirerLicence rehashes and saves, so later checks follow the Expiree
						// branch instead of comparing the hash again.
						this.ExpirerLicence();
						verificationExpiration = new VerificationLicence(CodeVerificationLicence.Expiree, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes);
					}
					else // soit nous verifions si le hashcod correspond trutilisateur
					{
						if (Ralbenex.Common.Collections.CollectionUtil.ArrayEquals(this.ExpirationVerif, this.CrypterExpiration()))
							verificationExpiration = new VerificationLicence(CodeVerificationLicence.Valide, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes);
						else
							verificationExpiration = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module, this.Niveau);
					}
				}
				else
				{
					if (Ralbenex.Common.Collections.CollectionUtil.ArrayEquals(this.ExpirationVerif, this.CrypterExpiration()))
						verificationExpiration = new VerificationLicence(CodeVerificationLicence.Valide, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes);
					else
						verificationExpiration = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module, this.Niveau);
				}
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de la vérification d'expiration de la licence \"" + this.ChaineLicenceSignee + "\"", ex);
			}

			return verificationExpiration;
		}

		/// <summary>
		/// Builds the expiry check value by hashing, with SHA-384, the UTF-8 text of Id, the binary
		/// form of DateExpiration, Expiree and the hashing key. The result is one format byte (1)
		/// followed by the 48-byte hash, 49 bytes in all. Changing any of these inputs without
		/// recomputing makes VerifierExpiration report Alteree.
		/// </summary>
		private byte[] CrypterExpiration()
		{
			try
			{
				// préparation des moutons
				SHA384Managed sha384 = new SHA384Managed();
				UTF8Encoding utf8 = new UTF8Encoding();

				// clean ce qu'on doit hasher + le hash
				byte[] bytes = utf8.GetBytes(this.Id.ToString() + this.DateExpiration.ToBinary().ToString() + this.Expiree.ToString() + this._ExpirationHashingKey);
				byte[] hash = sha384.ComputeHash(bytes);

				// on vide le pack
				sha384.Clear();

				// on renvoi le header (1 pour la version actuel de la technique de verification d'expiration) + le hash
				byte[] result = new byte[hash.Length + 1];
				result[0] = 1;
				hash.CopyTo(result, 1);
				return result;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors du cryptage de l'expiration pour la licence \"" + this.ChaineLicenceSignee + "\"", ex);
			}
		}

		/// <summary>
		/// Turns the Expiration text into DateExpiration and Expiree, then stores the matching
		/// ExpirationVerif. Empty text means never expired, with DateExpiration at MinValue. "DEMO"
		/// sets Demo, is never Expiree and keeps the current date. A whole number is a duration in
		/// days from now, rounded to 23:59:59: at 14:00 on day D, "30" gives day D+30 at 23:59:59.
		/// Any other text must be a dd/MM/yyyy date, taken at 23:59:59 of that day.
		/// </summary>
		private void DefinirExpiration()
		{
			try
			{
				if (String.IsNullOrEmpty(this.Expiration))
				{
					this.Expiree = false;
					this.DateExpiration = DateTime.MinValue;
				}
				else
				{
					int dureeEnJours = int.MinValue;
					DateTime now = DateTime.Now;
					if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
						now = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
					else
						now = DatabaseUtil.GetServerDate(this.ConnectionString);
					if (this.Expiration == CodeDemo)
						this.Demo = true;
					else if (int.TryParse(this.Expiration, out dureeEnJours))
					{
						this.Duree = dureeEnJours;
						this.DateExpiration = now.AddDays(dureeEnJours);
						this.DateExpiration = new DateTime(this.DateExpiration.Year, this.DateExpiration.Month, this.DateExpiration.Day, 23, 59, 59);
					}
					else
					{
						this.DateExpiration = DateTime.ParseExact(this.Expiration, "dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo).AddHours(23).AddMinutes(59).AddSeconds(59);
					}

					if (this.Expiration != CodeDemo)
						this.Expiree = now > this.DateExpiration;
					else
						this.Expiree = false;
				}
				// Computed last, so the hash covers the final DateExpiration and Expiree values.
				this.ExpirationVerif = this.CrypterExpiration();
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de la définition de l'expiration pour la licence \"" + this.ChaineLicenceSignee + "\"", ex);
			}
		}
		#endregion

		#region Méthodes statiques privées

		private static Licence LoadFromChaine(string chaineLicenceSignee)
		{
			try
			{
				// Finds the stored row whose signed string equals this text exactly, quoted for
				// SQL by SQLUtil.ToSql.
				return LoadInstanceFromCustomFilter("CHAINE_LICENCE_SIGNEE = " + SQLUtil.ToSql(chaineLicenceSignee));
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors du chargement de la licence \"" + chaineLicenceSignee + "\"", ex);
			}
		}

		private static Guid[] GetIdLicencesConnues()
		{
			StoredObjectList<Licence> licences = LoadAll();
			Guid[] idLicencesConnues = new Guid[licences.Count];
			for (int i = 0; i < licences.Count; i++)
				idLicencesConnues[i] = licences[i].Id;
			return idLicencesConnues;
		}

		/// <summary>
		/// Collects the ids and signed strings of the licences already held, to report them to the
		/// licence service. With a plugin, every string it holds is parsed and the client filter is
		/// ignored. If the plugin returns null, the ref arrays are left as passed in. Without a
		/// plugin, either all rows or only rows whose CODE_CLIENT is in the list are loaded,
		/// ordered by client code.
		/// </summary>
		private static void GetInfosLicencesConnues(ref Guid[] idLicencesConnues, ref String[] chainesLicencesConnues, String[] codesClient = null)
		{
			if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
			{
				string[] chainesLicences = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirChainesLicence();
				if (chainesLicences != null)
				{
					idLicencesConnues = new Guid[chainesLicences.Length];
					chainesLicencesConnues = new string[chainesLicences.Length];
					for (int i = 0; i < chainesLicences.Length; i++)
					{
						Licence licence = new Licence(chainesLicences[i], false);
						idLicencesConnues[i] = licence.Id;
						chainesLicencesConnues[i] = licence.ChaineLicenceSignee;
					}
				}
			}
			else
			{
				StoredObjectList<Licence> licences = null;
				if (codesClient == null)
					licences = LoadAll();
				else
				{
					// Builds "CODE_CLIENT IN (a,b)", with each code rendered by SQLUtil.ToSql and
					// commas only between entries.
					string filtre = "CODE_CLIENT IN (";
					for (int i = 0; i < codesClient.Length; i++)
					{
						if (i > 0)
							filtre += ",";
						filtre += SQLUtil.ToSql(codesClient[i]);
					}
					filtre += ")";
					licences = LoadCollection(filtre, "CODE_CLIENT");
				}
				idLicencesConnues = new Guid[licences.Count];
				chainesLicencesConnues = new string[licences.Count];
				for (int i = 0; i < licences.Count; i++)
				{
					idLicencesConnues[i] = licences[i].Id;
					chainesLicencesConnues[i] = licences[i].ChaineLicenceSignee;
				}
			}
		}


		public RalbenexList<Credit> GetCreditsByModule(String idModule)
		{
			return Credits.FindAll(c => c.IdModule == idModule);
		}

		#endregion

		#region Méthodes publiques

		/// <summary>
		/// A null Demo is stored as false before saving.
		/// </summary>
		public override void Save(DataTransaction transaction)
		{
			if (Demo == null)
				Demo = false;

			base.Save(transaction);
		}

		/// <summary>
		/// Writes the licence out as a signed string in the format ParserChaineLicenceSignee reads,
		/// and returns it. The key comes as RSA XML and must include the private part for SignData.
		/// The signature is SHA-1 RSA over the UTF-8 text without chevrons. The result is put
		/// straight into the backing field, so the setter's parse and change notification do not
		/// run.
		/// </summary>
		public string GenererChaineLicence(string xmlStringForRSAParameters)
		{
			try
			{
				RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
				rsaProvider.FromXmlString(xmlStringForRSAParameters);

				UTF8Encoding utf8 = new UTF8Encoding();

				// Obtenir le mode d'expiration (durée ou date) sous forme de chaine
				int? duree = this.Duree;
				// A set duration takes priority over a date. A null Duree gives an empty ToString,
				// so the date is used next, then DEMO when Demo is true, else no expiry.
				if (!String.IsNullOrEmpty(duree.ToString()))
					this.Expiration = this.Duree.ToString();
				else if (DateTime.MinValue != this.DateExpiration)
					this.Expiration = this.DateExpiration.ToString("dd/MM/yyyy");
				else
				{
					if (Demo != null && (bool)Demo == true)
						Expiration = CodeDemo;
					else
						Expiration = null;
				}

				// Génération de la chaine brute
				string niveauCode = String.Empty;
				if (this.Niveau != null && !String.IsNullOrEmpty(this.Niveau.Code))
					niveauCode = "%" + this.Niveau.Code;

				// Field 0 is written as "1" and the version field as the literal "3"; the Version
				// field is not used.
				string chaineBrute = "1§" +
					this.Id.ToString() +
					"§" + this.CodeClient +
					"§" + this.CodeModuleLicence + niveauCode +
					"§3§" +
					this.CodeFonctionLicence +
					"§" +
					this.Expiration +
					"§";

				if (this.LicenceUtilisateur)
					chaineBrute += "1";
				else
					chaineBrute += "0";

				chaineBrute += "§";

				if (this.LicencePosteTravail)
					chaineBrute += "1";
				else
					chaineBrute += "0";

				// CodePersonnel
				chaineBrute += "§" + this.CodePersonnel;

				// Sous modules
				string chaineSousModules = String.Empty;
				bool premierSousModule = true;
				// Sub-modules are written as "CODE" or "CODE%LEVEL", joined by '#', in the order
				// of SousModulesLicences.
				if (this.SousModulesLicences != null)
				{
					foreach (SousModuleLicence sousModule in this.SousModulesLicences)
					{
						if (!premierSousModule)
							chaineSousModules += "#";
						else
							premierSousModule = false;

						chaineSousModules += sousModule.IdModule;

						if (sousModule.Niveau != null && !String.IsNullOrEmpty(sousModule.Niveau.Code))
							chaineSousModules += "%" + sousModule.Niveau.Code;
					}
				}
				chaineBrute += "§" + chaineSousModules;

				// Nombre poste
				chaineBrute += "§" + this.NbrePostes;

				// Crédits par module
				string chaineCrediCreditsParModule = string.Empty;

				// Modules whose credits are all Expire or Supprime are left out entirely. Other
				// modules list only their live credits as "|id=count", with "$dd/MM/yyyy" added
				// when an expiry date is set.
				if (Credits.Count > 0)
				{
					bool premierModule = true;
					Dictionary<string, List<Credit>> creditsParModule = this.CreditsParModule;
					foreach (string idModule in creditsParModule.Keys)
					{
						//pas de licence crediter pour ce module
						if (creditsParModule[idModule].Find(c => c.IdEtatCredit != (byte)EtatCreditEnum.Expire && c.IdEtatCredit != (byte)EtatCreditEnum.Supprime) == null)
							continue;
						if (!premierModule)
							chaineCrediCreditsParModule += "#";
						else
							premierModule = false;

						chaineCrediCreditsParModule += idModule;
						//exportation du module + ses credits
						foreach (var credit in creditsParModule[idModule])
						{
							if (credit.IdEtatCredit != (byte)EtatCreditEnum.Expire && credit.IdEtatCredit != (byte)EtatCreditEnum.Supprime)
							{
								chaineCrediCreditsParModule += String.Format("|{0}={1}", credit.Id, credit.NbreCredits);
								if (credit.DateExpiration != null)
									chaineCrediCreditsParModule += "$" + ((DateTime)credit.DateExpiration).ToString("dd/MM/yyyy");
							}


						}


					}
				}

				chaineBrute += "§" + chaineCrediCreditsParModule;

				// Dates contrat
				string dateDemarrageContratStr = string.Empty;
				if (DateDemarrageContrat != null)
					dateDemarrageContratStr = ((DateTime)DateDemarrageContrat).ToString("dd/MM/yyyy");

				chaineBrute += "§" + dateDemarrageContratStr;
				string dateResiliationStr = string.Empty;
				if (DateResiliation != null)
					dateResiliationStr = ((DateTime)DateResiliation).ToString("dd/MM/yyyy");
				chaineBrute += "§" + dateResiliationStr;


				// Génération de la signature de la chaine
				byte[] messageBytes = utf8.GetBytes(chaineBrute);
				// The signature is appended after a final '§' and the whole string is wrapped in
				// chevrons. Parsing strips exactly these back off to recover the signed text.
				_signature = rsaProvider.SignData(messageBytes, SHA1.Create());
				_chaineLicenceSignee = "<" + chaineBrute + "§" + Convert.ToBase64String(_signature) + ">";

				return ChaineLicenceSignee;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de la génération de la chaine de licence.", ex);
			}
		}

		/// <summary>
		/// Runs the checks in order and stops at the first failure. The order is the cache, a
		/// duplicate already in the database, the licence state, the personnel code, expiry, the
		/// module, right and client code, and finally the RSA signature. Some module or right
		/// mismatches on stored licences are repaired and saved, but that call still reports
		/// Alteree. Per-sub-module results are then added that copy the main code. Any exception
		/// gives VerifEchouee instead of being thrown.
		/// </summary>
		public VerificationLicence Verifier(bool viderCache, bool useCache, String codeClient = null)
		{
			try
			{
				VerificationLicence verif = null;
				// viderCache only clears the shared cache when useCache is also true.
				if (viderCache)
				{
					if (useCache)
						_cacheVerificationsLicences.Clear();
				}

				// Voir si on possède une verif en cache
				if (useCache)
					verif = (VerificationLicence)_cacheVerificationsLicences[Id];

				// Verif déjà faite il y a moins d'un jour
				if (verif != null && verif._dateCreation.AddDays(1) > DateTime.Now)
					return verif;

				// For an instance not yet saved, and without a plugin, a stored row with the same
				// string decides the result. If that row is not valid, the result is DejaUtilisee.
				// If no row has the string but one has this Id, the instance is treated as stored
				// for the checks below.
				if (!CreatedInDb && Plugins.SecuNavPluginHelper.SecuNavPlugin == null)
				{
					Licence instanceDb = LoadFromChaine(ChaineLicenceSignee);
					if (instanceDb != null)
					{
						if(instanceDb.Verifier().Code != CodeVerificationLicence.Valide)
							verif = new VerificationLicence(CodeVerificationLicence.DejaUtilisee, this.Module);
						else
							verif = new VerificationLicence(CodeVerificationLicence.Valide, this);

					}
					else if (StoredObject<Licence>.Count("ID_LICENCE = " + SQLUtil.ObjectValueToSqlString(Id)) > 0)
					{
						CreatedInDb = true;
					}
				}

				// Vérification de l'état de la licence
				if (verif == null)
				{
					// nous vérifions si l'etat licence de la licence
					if (IdEtatLicence != (byte)EtatLicenceEnum.Valide)
						verif = new VerificationLicence(CodeVerificationLicence.Invalide, this.Module);
				}

				// Vérification du code personnel
				if (verif == null && this._codePersonnelEtalon != null)
				{
					// The personnel code comparison ignores case. A null CodePersonnel fails
					// whenever a reference code was given.
					if (this.CodePersonnel == null || this.CodePersonnel.ToUpper() != this._codePersonnelEtalon.ToUpper())
						verif = new VerificationLicence(CodeVerificationLicence.Invalide, this.Module);
				}

				// Vérification de la chaine de licence
				if (verif == null)
				{
					VerificationLicence verifierExpiration = VerifierExpiration();
					if (verifierExpiration.Code != CodeVerificationLicence.Valide)
						verif = verifierExpiration;
					else if (IdModuleStocke != CodeModuleLicence)
					{
						if (CreatedInDb && CodeModuleLicence != null)
						{
							IdModuleStocke = CodeModuleLicence;
							Save();
							verif = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module);
						}
						else
							verif = new VerificationLicence(CodeVerificationLicence.Invalide, this.Module);
					}
					else if (IdDroitStocke == Guid.Empty && CodeFonctionLicence != null)
					{
						if (CreatedInDb)
						{
							Droit = Droit.LoadFromCode(IdModuleStocke, CodeFonctionLicence);
							Save();
							verif = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module);
						}
						else
							verif = new VerificationLicence(CodeVerificationLicence.Invalide, this.Module);
					}
					else if (IdDroitStocke != Guid.Empty && Droit.Code != CodeFonctionLicence)
					{
						if (CreatedInDb)
						{
							if (CodeFonctionLicence == null)
								Droit = null;
							else
								Droit = Droit.LoadFromCode(IdModuleStocke, CodeFonctionLicence);
							Save();
							verif = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module);
						}
						else
							verif = new VerificationLicence(CodeVerificationLicence.Invalide, this.Module);
					}
					else if (codeClient == null && !String.IsNullOrEmpty(CodeClient))
					{
						CodeClient codeClientObj = Ralbenex.Common.SecuNav.CodeClient.LoadFromCode(CodeClient);
						if (codeClientObj == null)
							verif = new VerificationLicence(CodeVerificationLicence.Invalide, this.Module);
						else if (codeClientObj.Verifier() == false)
							verif = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module);
					}
				}

				// Vérification de la signature de la chaine de licence
				if (verif == null)
				{
					UTF8Encoding uTf8Enc = new UTF8Encoding();
					byte[] text = uTf8Enc.GetBytes(_chaineLicenceSansSignature);

					RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

					// The signature is checked with the embedded public key, so only strings
					// signed with the matching private key in GenererChaineLicence pass.
					rsa.FromXmlString("<RSAKeyValue><Modulus>lj4cyNqm8qs2CdUSGZBkh5ew2pGRNCa1ZH2CcZQKbtOnH5iz6U/JCVrp872Qw/7njOoYsw8Euyhu8twuD8qaSlZZ57z20Eoj1Y0xQAkwcS4p52oTVJzDxgkd68MVIkJOBgRiIBVdE3N5TrlXcoe4ys2nckrFSqnpWKGErF0yjkE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");

					if(rsa.VerifyData(text, SHA1.Create(), _signature))
						verif = new VerificationLicence(CodeVerificationLicence.Valide, this);
					else
						verif = new VerificationLicence(CodeVerificationLicence.Alteree, this.Module);
				}

				// Mettre en cache
				if (useCache)
					_cacheVerificationsLicences[Id] = verif;

				if (verif.Code != CodeVerificationLicence.Valide)
				{
					Log.Write("SecuNav : Module sécurité", String.Format("La licence suivante a été estimée invalide avec le message : {0}\n{1}", verif.ToString(), this.ChaineLicenceSignee), LogType.Error);
				}

				// Vérification des sous-modules
				foreach (KeyValuePair<string, string> sousModuleParse in this.SousModulesParses)
					if (!verif.VerifSousModules.ContainsKey(sousModuleParse.Key))
						verif.AddVerifSousModule(sousModuleParse.Key, new VerificationLicence(verif.Code, DateExpiration, Module.LoadInstance(sousModuleParse.Key), Niveau.LoadInstanceFromCode(sousModuleParse.Value, sousModuleParse.Key), NbrePostes));

				return verif;
			}
			catch
			{
				return new VerificationLicence(CodeVerificationLicence.VerifEchouee, this.Module, this.Niveau);
			}
		}

		/// <summary>
		/// Uses the cache without clearing it.
		/// </summary>
		public VerificationLicence Verifier()
		{
			return Verifier(false);
		}

		public VerificationLicence Verifier(bool viderCache)
		{
			return Verifier(viderCache, true);
		}

		/// <summary>
		/// True only for an instance not yet stored when another row already holds the same signed
		/// string. A stored instance always gives false, which lets Save tell duplicates apart from
		/// updates.
		/// </summary>
		public bool VerifierExistence()
		{
			try
			{
				if (CreatedInDb == false)
					return StoredObject<Licence>.Count("CHAINE_LICENCE_SIGNEE = " + SQLUtil.ToSql(ChaineLicenceSignee)) != 0;
				else
					return false;
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de la vérification de l'existence de la licence \"" + ChaineLicenceSignee + "\"", ex);
			}
		}

		/// <summary>
		/// Expiry check based only on the Expiration text. Empty text means valid. A duration given
		/// as a number is not handled and gives VerifEchouee. A date is converted when
		/// DateExpiration is still MinValue, and a past date expires the licence. Unlike
		/// VerifierExpiration, it never compares the hash.
		/// </summary>
		public VerificationLicence VerifierExpirationLicencesClient() //pour le moment LE ONLINE ne fournis pas les dates.
		{
			try
			{
				// cas: pas de date d'expiration. donc valide .
				if (String.IsNullOrEmpty(this.Expiration))
					return new VerificationLicence(CodeVerificationLicence.Valide, this.Module, this.Niveau);
				long temp;
				if (long.TryParse(this.Expiration, out temp))
					return new VerificationLicence(CodeVerificationLicence.VerifEchouee, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes); //non supporter.
				DateTime now = DateTime.Now;
				if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
					now = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
				else
					now = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
				// si nous arrivons ici, ca devrait avoir une date.
				if (this.DateExpiration == DateTime.MinValue)
					this.DateExpiration = Convert.ToDateTime(this.Expiration);
				//si nous dépassons.
				if (this.DateExpiration < now)
				{
					this.ExpirerLicence();
					return new VerificationLicence(CodeVerificationLicence.Expiree, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes);
				}
				// toujours là. alors nous sommes OK !
				return new VerificationLicence(CodeVerificationLicence.Valide, this.DateExpiration, this.Module, this.Niveau, this.NbrePostes);
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de la vérification d'expiration de la licence \"" + this.ChaineLicenceSignee + "\"", ex);
			}
		}

		/// <summary>
		/// Marks the licence expired and rehashes, so the stored check value stays consistent with
		/// the new Expiree value. It is saved only if it is already in the database; a licence that
		/// is not stored is changed in memory only.
		/// </summary>
		public void ExpirerLicence()
		{
			try
			{
				this.Expiree = true;
				this.ExpirationVerif = CrypterExpiration();
				if (this.CreatedInDb)
					this.Save();
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de l'expiration de la licence \"" + this.ChaineLicenceSignee + "\"", ex);
			}
		}

		public override string ToString()
		{
			return this.ChaineLicenceSignee;
		}

		/// <summary>
		/// Clears both verification caches first, so no stale result survives the write. With a
		/// plugin, the string and every credit go to the plugin and nothing reaches the database. A
		/// new licence whose string already exists is not saved again. Otherwise the module id and
		/// right are derived from the parsed codes before the first insert, and the insert is
		/// logged.
		/// </summary>
		public override void Save()
		{
			try
			{
				_cacheVerificationsLicences.Clear();
				Module._cacheVerificationsLicences.Clear();

				if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
				{
					Plugins.SecuNavPluginHelper.SecuNavPlugin.EnregistrerChaineLicence(this.Id.ToString(), this.ChaineLicenceSignee);
					if (this.Credits != null)
					{
						foreach (Credit credit in this.Credits)
							Plugins.SecuNavPluginHelper.SecuNavPlugin.EnregistrerCredit(credit);
					}
				}
				else if (!this.CreatedInDb)
				{
					// Licence déjà enregistrée
					if (this.ChaineLicenceSignee != null && this.VerifierExistence())
						return;

					this.IdModuleStocke = this.CodeModuleLicence;
					if (this.CodeFonctionLicence == null)
						this.Droit = null;
					else
						this.Droit = Droit.LoadFromCode(this.IdModuleStocke, this.CodeFonctionLicence);

					base.Save();
					Log.Write("SecuNav : Module sécurité", String.Format("Enregistrement d'une nouvelle licence : {0}", this.ChaineLicenceSignee), LogType.Information);
				}
				else
					base.Save();
			}
			catch (Exception ex)
			{
				throw new SecuNavException("Erreur lors de l'enregistrement de la licence \"" + this.ChaineLicenceSignee + "\"", ex);
			}
		}

		#endregion

		#region Méthodes publiques statiques

		/// <summary>
		/// With a plugin, every stored string is parsed until one with the requested Id turns up,
		/// giving null when none matches. Without a plugin, the licence is loaded by id from the
		/// database.
		/// </summary>
		public static Licence LoadInstance(Guid idLicence)
		{
			if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
			{
				string[] chainesLicences = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirChainesLicence();
				if (chainesLicences != null)
				{
					foreach (string chaineLicence in chainesLicences)
					{
						Licence licence = new Licence(chaineLicence, false);
						if (licence.Id == idLicence)
							return licence;
					}
				}
				return null;
			}
			return Licence.LoadInstanceFromId(idLicence);
		}

		/// <summary>
		/// With a plugin, the licence's credits are marked Supprime, rehashed and written back,
		/// then the string is removed. Without a plugin, a licence with credits is kept as a
		/// record: credits are Supprime, its state is Supprimee, its sub-modules are deleted and
		/// its string is cleared. Only a licence with no credits is deleted outright.
		/// </summary>
		public static void DeleteLicence(Guid idLicence)
		{
			if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
			{
				//supprime les crédits
				Credit[] credits = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirCreditsParLicence(idLicence.ToString());
				if (credits != null)
				{
					foreach (Credit credit in credits)
					{
						credit.IdEtatCredit = (byte)EtatCreditEnum.Supprime;
						credit.CreditVerif = credit.CrypterVerifCredit();
						Ralbenex.Common.SecuNav.Plugins.SecuNavPluginHelper.SecuNavPlugin.EnregistrerCredit(credit);
					}
				}
					//supprime la chaine
				Plugins.SecuNavPluginHelper.SecuNavPlugin.SupprimerChaineLicence(idLicence.ToString());
			}
			else
			{
				Licence currentLicence = StoredObject<Licence, Guid>.LoadInstanceFromId(idLicence);
				if (currentLicence.Credits.Count > 0)
				{
					currentLicence.Credits.ForEach(c => c.IdEtatCredit = (byte)EtatCreditEnum.Supprime);
					currentLicence.Credits.ForEach(c => c.CreditVerif = c.CrypterVerifCredit());
					currentLicence.IdEtatLicence = (byte)EtatLicenceEnum.Supprimee;
					currentLicence.SousModulesLicences.DeleteAll();
					// Assigning null skips parsing, so the parsed fields keep their last values
					// while the stored string is emptied.
					currentLicence.ChaineLicenceSignee = null;
					currentLicence.Save();
				}
				else

					StoredObject<Licence, Guid>.Delete(idLicence);
			}
		}

		/// <summary>
		/// With a plugin, counts the strings it holds, and a null list counts as 0. Otherwise
		/// counts all database rows.
		/// </summary>
		public static int CountAllLicences()
		{
			if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
			{
				string[] chainesLicences = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirChainesLicence();
				if (chainesLicences != null)
					return chainesLicences.Length;
				else
					return 0;
			}
			return StoredObject<Licence>.CountAll();
		}

		/// <summary>
		/// Runs MettreAJourLesLicences on a thread-pool thread. The delegate is passed as the state
		/// object so the callback can call EndInvoke on it to get the result and the final acces
		/// value.
		/// </summary>
		public static void MettreAJourLesLicencesAsync(String codeModule, ref AccesWebService acces, AsyncCallback callbackMethod)
		{
			MettreAjourLesLicencesDelegate caller = new MettreAjourLesLicencesDelegate(MettreAJourLesLicences);
			caller.BeginInvoke(codeModule, ref acces, callbackMethod, caller);
		}

		/// <summary>
		/// Mettre à jours les licences à partir de la synchronisation avec le serveur des licences
		/// </summary>
		/// <param name="codeModule">Code module</param>
		/// <returns>Structure de mise à jour des licences</returns>
		private delegate MiseAJourLicences MettreAjourLesLicencesDelegate(String codeModule, ref AccesWebService acces);

		/// <summary>
		/// Uses the principal client code, the shared personnel code and the current site. It
		/// passes null as the proxy address, where the other overloads pass an empty string.
		/// </summary>
		public static MiseAJourLicences MettreAJourLesLicences(String codeModule, ref AccesWebService acces)
		{
			// Code client obligatoire
			if (Ralbenex.Common.SecuNav.CodeClient.CodePrincipal == null)
				throw new Exception("Un code client est nécessaire pour synchroniser les licences");

			String codeClient = Ralbenex.Common.SecuNav.CodeClient.CodePrincipal.Code;
			String codePersonnel = Ralbenex.Common.SecuNav.CodePersonnel.ObtenirCodePersonnelCommun();
			String idSite = Ralbenex.Common.SecuNav.SiteClient.CurrentIdSite;
			return MettreAJourLesLicences(codeClient, idSite, codePersonnel, codeModule, ref acces, null, null, null);
		}

		/// <summary>
		/// Passes null as the site, so no encrypted site id is sent.
		/// </summary>
		public static MiseAJourLicences MettreAJourLesLicences(String codeClient, String codePersonnel, String codeModule, ref AccesWebService acces)
		{
			String idSite = Ralbenex.Common.SecuNav.SiteClient.CurrentIdSite;
			return MettreAJourLesLicences(codeClient, null, codePersonnel, codeModule, ref acces, String.Empty, null, null);
		}

		public static MiseAJourLicences MettreAJourLesLicences(String codeClient, String idSite, String codePersonnel, String codeModule, ref AccesWebService acces)
		{
			return MettreAJourLesLicences(codeClient, idSite, codePersonnel, codeModule, ref acces, String.Empty, null, null);
		}

		public static MiseAJourLicences MettreAJourLesLicences(String codeClient, String codePersonnel, String codeModule, ref AccesWebService acces, String loginProxy, String pwdProxy)
		{
			return MettreAJourLesLicences(codeClient, null, codePersonnel, codeModule, ref acces, String.Empty, loginProxy, pwdProxy);
		}

		/// <summary>
		/// Main sync with the licence service. The licences known for this client are sent along
		/// with the encrypted client code and site id. The returned creations, changes and
		/// deletions are applied, and the sync date is recorded. acces is set to say how the call
		/// ended. Errors are not thrown but mapped to an acces value. The result can be null, or
		/// the server's answer even when a later step failed.
		/// </summary>
		public static MiseAJourLicences MettreAJourLesLicences(String codeClient, String idSite, String codePersonnel, String codeModule, ref AccesWebService acces, String adresseProxy, String loginProxy, String pwdProxy)
		{
			if (String.IsNullOrEmpty(codeModule))
				throw new ArgumentException("codeModule");

			MiseAJourLicences miseAJourLicences = null;
			Service serv = ServiceLicence.Service;

			// Without a proxy login, only the proxy address is configured. With a login, the login
			// and password are passed along too.
			if (String.IsNullOrEmpty(loginProxy))
				ServiceLicence.ParametrerConnexionProxy(serv, adresseProxy);
			else
				ServiceLicence.ParametrerConnexionProxy(serv, adresseProxy, loginProxy, pwdProxy);

			// Service licence
			try
			{
				System.Guid[] idLicencesConnues = null;
				String[] chainesLicencesConnues = null;
				// Only licences for this client code are reported to the service.
				GetInfosLicencesConnues(ref idLicencesConnues, ref chainesLicencesConnues, new String[] { codeClient });

				ClientInfo info = ServiceLicence.GetClientInfo();

				String idSiteCrypte = null;
				if (!String.IsNullOrEmpty(idSite))
					idSiteCrypte = CryptoUtil.CrypteSymetrique(idSite, CleCryptageValeur);

				String codeCrypte = CryptoUtil.CrypteSymetrique(codeClient, CleCryptageValeur);
				Guid idBaseSecunav = Donnee.ObtenirIdentifiantBaseSecunav();
				miseAJourLicences = serv.SynchroniserLicences(idBaseSecunav, codeModule, idLicencesConnues, chainesLicencesConnues, idSiteCrypte, codeCrypte, codePersonnel, info);

				EffectuerMiseAJour(miseAJourLicences);

				// The proxy credentials are remembered only after the sync and update have worked.
				if (!String.IsNullOrEmpty(loginProxy))
					ServiceLicence.EnregistrerAuthentificationProxy(loginProxy, pwdProxy);

				// Caches are emptied only when the server actually changed something.
				if (miseAJourLicences.NombreMisesAJours > 0)
				{
					_cacheVerificationsLicences.Clear();
					Module._cacheVerificationsLicences.Clear();
				}
				acces = AccesWebService.AccesValide;
				MettreAJourDateDerniereSynchroLicences(codeClient, codeModule);

				// Mettre à jour le code client.
				bool changeCodeClientAuto = true;
				// Automatic client-code change defaults to on. A setting that bool.TryParse cannot
				// read turns it off, because TryParse writes false when it fails.
				string configChangeCodeClientAuto = RalbenexConfManager.GetAppSetting("Secunav:ChangeCodeClientAuto");
				if (!String.IsNullOrEmpty(configChangeCodeClientAuto))
					bool.TryParse(configChangeCodeClientAuto, out changeCodeClientAuto);

				// When the server returns a different client code, it becomes the principal code,
				// the site is switched and the sync starts again for the new code. The static
				// counter stops the recursion after two changes in one chain.
				if (changeCodeClientAuto
					&& _loopChangeCodeClient < 2
					&& !String.IsNullOrEmpty(miseAJourLicences.NouveauCodeClient)
					&& codeClient != miseAJourLicences.NouveauCodeClient)
				{
					_loopChangeCodeClient++;
					Ralbenex.Common.SecuNav.CodeClient.ChangerCodeClientPrincipal(miseAJourLicences.NouveauCodeClient, true);
					Ralbenex.Common.SecuNav.SiteClient.ChangerSite(miseAJourLicences.NouveauSite);
					String newIdSite = null;
					if (miseAJourLicences.NouveauSite != null)
						newIdSite = miseAJourLicences.NouveauSite.IdSite;
					return MettreAJourLesLicences(miseAJourLicences.NouveauCodeClient, newIdSite, codePersonnel, codeModule, ref acces, adresseProxy, loginProxy, pwdProxy);
				}
			}
			catch (Exception ex)
			{
				// An HTTP 407 answer means the proxy refused the credentials, so the caller can
				// ask for them again. Every other error is logged and reported as AutreErreur.
				if (ex != null && ex is System.Net.WebException && (ex as System.Net.WebException).Response != null && (ex as System.Net.WebException).Response is System.Net.HttpWebResponse && ((System.Net.HttpWebResponse)((ex as System.Net.WebException).Response)).StatusCode == System.Net.HttpStatusCode.ProxyAuthenticationRequired)
				{
					acces = AccesWebService.ErreurAuthentificationProxy;
				}
				else
				{
					acces = AccesWebService.AutreErreur;
					Log.Write("SecuNav : Module sécurité", ex);
				}
			}
			_loopChangeCodeClient = 0;
			return miseAJourLicences;
		}

		/// <summary>
		/// Runs one sync per client code, without a site, and concatenates the three lists of later
		/// results onto the first non-null result. acces ends up holding the last call's outcome.
		/// </summary>
		[Obsolete("La maj de licence multi code client n'est plus valide. Utiliser la maj mono code client")]
		public static MiseAJourLicences MettreAJourLesLicences(string[] codesClient, String codePersonnel, String codeModule, ref AccesWebService acces, String adresseProxy, String loginProxy, String pwdProxy)
		{
			MiseAJourLicences miseAJourLicences = null;

			if (codesClient != null)
			{
				foreach (string codeClient in codesClient)
				{
					// Mettre à jours les licences
					MiseAJourLicences miseAJourLicencesTmp = MettreAJourLesLicences(codeClient, null, codePersonnel, codeModule, ref acces, adresseProxy, loginProxy, pwdProxy);

					// Revoir les fichiers à envoyer si pas la première requête
					if (miseAJourLicences == null)
						miseAJourLicences = miseAJourLicencesTmp;
					else if (miseAJourLicencesTmp != null)
					{
						List<String> tmp = new List<String>(miseAJourLicences.LicencesACreer);
						tmp.AddRange(miseAJourLicencesTmp.LicencesACreer);
						miseAJourLicences.LicencesACreer = tmp.ToArray();

						List<String> tmp2 = new List<String>(miseAJourLicences.LicencesAModifier);
						tmp2.AddRange(miseAJourLicencesTmp.LicencesAModifier);
						miseAJourLicences.LicencesAModifier = tmp2.ToArray();

						List<System.Guid> tmp3 = new List<System.Guid>(miseAJourLicences.LicencesASupprimer);
						tmp3.AddRange(miseAJourLicencesTmp.LicencesASupprimer);
						miseAJourLicences.LicencesASupprimer = tmp3.ToArray();
					}
				}
			}

			return miseAJourLicences;
		}

		/// <summary>
		/// Applies a server answer in a set order: deletions, then changes, then creations. A
		/// changed licence is loaded by the Id found in the new string, set back to Valide, and
		/// given the new string, which reparses and resyncs it; its module id is realigned and it
		/// is saved. New licences go through Save, which skips strings already stored. Finally the
		/// verification cache is replaced; the Module cache is not touched here.
		/// </summary>
		public static void EffectuerMiseAJour(MiseAJourLicences update)
		{
			foreach (System.Guid idLicence in update.LicencesASupprimer)
				Licence.DeleteLicence(idLicence);

			foreach (String chaineLicence in update.LicencesAModifier)
			{
				Licence licence = new Licence(chaineLicence, false);
				if (licence != null)
				{
					Licence licenceStock = Licence.LoadInstance(licence.Id);
					licenceStock.IdEtatLicence = (byte)EtatLicenceEnum.Valide;
					licenceStock.ChaineLicenceSignee = chaineLicence;
					licenceStock.IdModuleStocke = licenceStock.CodeModuleLicence;
					licenceStock.Save();
				}
			}

			foreach (String chaineLicence in update.LicencesACreer)
			{
				Licence licence = new Licence(chaineLicence, false);
				licence.Save();
			}
			_cacheVerificationsLicences = new Hashtable();
		}

		/// <summary>
		/// Empties both verification caches and the Module cache, forcing the next checks and
		/// module lookups to start fresh.
		/// </summary>
		public static void ClearCacheLicences()
		{
			_cacheVerificationsLicences.Clear();

			Module._cacheVerificationsLicences.Clear();
			Module.ClearCacheModules();
		}
		#endregion

		#region Méthodes internes statiques
		/// <summary>
		/// Obtenir la date de dernière synchronisation des licences
		/// </summary>
		/// <returns>date de dernière synchronisation des licences</returns>
		internal static DateTime? GetDateDerniereSynchroLicences(string codeClient, string codeModule)
		{

			// A null client code always gives null. Without a plugin, the date is read from the
			// module-"SN" data entry with key DATE_SYNCHRO_LICENCES_{client}_{module}, for example
			// DATE_SYNCHRO_LICENCES_C1_M1. A missing entry or unreadable text gives null.
			if (codeClient != null)
			{
				if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
					return Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirDateSynchroLicence(codeClient, codeModule);
				else
				{
					StoredObjectList<Donnee> donnees = Donnee.LoadDonneesModuleFromCle(String.Format("DATE_SYNCHRO_LICENCES_{0}_{1}", codeClient, codeModule), "SN");
					if (donnees != null && donnees.Count > 0)
					{
						DateTime dateDerniereMAJ;
						if (DateTime.TryParse(donnees[0].Valeur, out dateDerniereMAJ))
							return dateDerniereMAJ;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Mettre à jour la date de dernière synchronisation des licences
		/// </summary>
		internal static void MettreAJourDateDerniereSynchroLicences(string codeClient, string codeModule)
		{
			// The time comes from the plugin or from the database server, matching the clock used
			// for expiry checks.
			DateTime now;
			if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
				now = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
			else
				now = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
			if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
				Plugins.SecuNavPluginHelper.SecuNavPlugin.EnregistrerDateSynchroLicence(codeClient, codeModule, now);
			else
			{
				String cleValeur = String.Format("DATE_SYNCHRO_LICENCES_{0}_{1}", codeClient, codeModule);
				StoredObjectList<Donnee> dataParametreSynchronisation = Donnee.LoadDonneesModuleFromCle(cleValeur, "SN");
				if (dataParametreSynchronisation != null && dataParametreSynchronisation.Count > 0)
				{
					// Only the short date text is kept, so reading it back gives midnight of the
					// sync day. The first entry found is updated, or a new "SN" entry is created
					// when there is none.
					dataParametreSynchronisation[0].Valeur = now.ToShortDateString();
					dataParametreSynchronisation[0].Save();
				}
				else
				{
					Donnee donnee = new Donnee(true);
					donnee.IdModule = "SN";
					donnee.Cle = cleValeur;
					donnee.Valeur = now.ToShortDateString();
					donnee.Save();
				}
			}
		}

		#endregion
	}
}
