/*
 * Maps one row of the CLIENT table to a person, company or contact record, and turns its raw
 * columns into the names, labels and flags used by the rest of the application. DBExchange binds
 * columns to the private fields, and the fetch option decides how many columns are read; DBTable
 * picks the matching joined table for the Ados and Acte options. Save gives a new record an
 * identifier, saves the row, then saves the cached marital record and spouse; IsDirty reports
 * changes in those two as well. Marital history, calls and spouse are loaded on first read and
 * then cached. Most setters raise NotifyPropertyChanged only when the value really changes, but
 * some assign silently.
 */
using System;
using System.Linq;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using ZalsaRen.WinNotaires.Common;

using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common.Text;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Each attribute pairs a table name with the name of one of the type tests defined below; the
	/// person and contact mappings share the client table, and the company mapping uses clientpm.
	/// </summary>
	[DataMapTable("client", "IsPP")]
	[DataMapTable("clientpm", "IsPM")]
	[DataMapTable("client", "IsContact")]
	public class Client : DatabaseItemWithTransac, IPersonne, IWinnotEntity, ILibelle, IDisplayName
	{
		/// <summary>
		/// Marital record set through FicheSituationMatrimoniale's setter; while it stays null, the
		/// getter falls back to the latest history entry without storing it here, so only an
		/// explicitly set record is saved by Save.
		/// </summary>
		private EvenementEtatCivil _fichesituationConjoint;
		/// <summary>
		/// Filled once by HistoriqueMatrimonial and then reused; it is never reset in this class.
		/// </summary>
		private IList<EvenementEtatCivil> _historiqueMatrimonial;

		/// <summary>
		/// Spouse cache, filled lazily by Conjoint from the other party of the marital record; Save
		/// and IsDirty both consult it.
		/// </summary>
		private Concubin _conjoint;
		private IList<Appel> _appels = null;

		private int _clitypcap;
		private decimal _ca_numc;
		private decimal _ca_conj;
		/// <summary>
		/// Defaults to "P", so a freshly built Client reads as PersonnePhysique through Type until
		/// a row is loaded or Type is set.
		/// </summary>
		private string _clitype = "P";
		private string _cliqualite;
		private string _clinom;
		/// <summary>
		/// Shared by DureeStatutaire, Situation, SituationMatrimonialeString and
		/// DureeStatutaireEnToutesLettres, so writing any of them changes what the others read.
		/// </summary>
		private decimal _clisitua;
		private string _clipren1;
		/// <summary>
		/// Starts empty rather than null because the Prenoms2 getter and NomPrenom1Prenom2 call
		/// Split and Trim on it even on a new instance.
		/// </summary>
		private string _clipren2 = string.Empty;
		/// <summary>
		/// Selects how second first names are split; see GetSplittedPrenoms.
		/// </summary>
		private bool _cliprenct;
		private string _cliadres1;
		private string _cliadres2;
		private string _clicodepos;
		private string _cliville;
		private string _clipays;
		private DateTime _clidaten;
		private string _clicpn;
		private string _clilieun;
		private string _clinat;
		private decimal _clinbenf;
		private string _cliprof;
		private decimal _clicapital;
		private string _cliteldom;
		private string _clitelprof;
		private string _clifax;
		private string _clitelex;
		private string _email2;
		private DateTime _clidated;
		private string _clilieud;
		private string _clicpd;
		/// <summary>
		/// Stored as a number, exposed as a flag by Donation (non-zero means true).
		/// </summary>
		private decimal _clidona;
		private DateTime _cliddona;
		private decimal _clitesta;
		private DateTime _clidtesta;
		private string _clidivers;
		private string _clicompta;
		private string _clinumero;
		private string _clipref;
		private DateTime _clidpref;
		private string _clisiret;
		private decimal _clinum;
		private decimal _cliaction;
		private string _cliobjet;
		private decimal _climarital;
		private DateTime _climodif;
		private string _cliresp;
		private string _clirub1;
		private string _clirub2;
		private string _clirub3;
		private string _clirub4;
		private string _clirub5;
		private DateTime _clirub6;
		private DateTime _clirub7;
		private decimal _clirub8;
		private string _clirub9;
		private string _clirub10;
		private string _ca_teleact;
		private string _ca_cpnom;
		private string _ca_cpnai;
		private string _ca_cpreg;
		private bool _cli_euro;
		private string _cli_part;
		private bool _cli_tcon;
		private decimal _cli_vpri;
		private decimal _cli_vsec;
		private decimal _cli_vimm;
		private bool _cli_bmeu;
		private string _cli_dmeu;
		private decimal _cli_vmeu;
		private bool _cli_bass;
		private string _cli_dass;
		private decimal _cli_vass;
		private bool _cli_bliq;
		private string _cli_dliq;
		private decimal _cli_vliq;
		private bool _cli_bact;
		private string _cli_dact;
		private decimal _cli_vact;
		private bool _cli_bobl;
		private string _cli_dobl;
		private decimal _cli_vobl;
		private bool _cli_bpro;
		private string _cli_dpro;
		private decimal _cli_vpro;
		private bool _cli_baut;
		private string _cli_daut;
		private decimal _cli_vaut;
		private bool _cli_bpri;
		private bool _cli_bplo;
		private bool _cli_bsec;
		private bool _cli_bslo;
		private decimal _cli_vpat;
		private decimal _cli_usuf;
		private decimal _cli_logf;
		private decimal _clitransim;
		private string _cliport;
		private string _clipaysn;
		private string _clidptn;
		private string _clircs;
		private DateTime _clidissol;
		private decimal _cliinsee;
		private DateTime _clidstatut;
		private string _clilstatut;
		private string _clipaysd = string.Empty;
		private DateTime _dateEC;
		private decimal _idSrc;
		private decimal _id_perbanq;
		private decimal _id_percsp;

		/// <summary>
		/// The fetch option selects the column set: IdOnly binds only CLINUM; every other option
		/// adds six identity columns; All adds three CA_ columns through aliases; Acte adds the two
		/// spouse numbers; All, Ados and Acte then add every remaining column. An option outside
		/// these gets only the key and identity columns. The list must stay consistent with the
		/// table expression that DBTable returns for the same option.
		/// </summary>
		protected override void DBExchange(FieldExchange fex)
		{
			if (fex.Criteria.FetchOptions == CriteriaFetchOptions.IdOnly)
			{
				// The key is declared before the key field is bound in both branches, so the
				// identifier is handled the same way whatever the fetch option.
				DB_PrimaryKey(fex, "CLINUM");
				DB_Decimal(fex, "CLINUM", ref _clinum);
			}
			else
			{
				DB_PrimaryKey(fex, "CLINUM");
				DB_Decimal(fex, "CLINUM", ref _clinum);

				// These six columns are enough for ToString, Libelle and the display names, so
				// lighter fetches can still show the record.
				DB_String(fex, "CLITYPE", ref _clitype);
				DB_String(fex, "CLIQUALITE", ref _cliqualite);
				DB_String(fex, "CLINOM", ref _clinom);
				DB_String(fex, "CLIPREN1", ref _clipren1);
				DB_String(fex, "CLIPREN2", ref _clipren2);
				DB_String(fex, "CLIVILLE", ref _cliville);

				// The aliased CA_ columns are read only with the All option, which uses the plain
				// CLIENT table in DBTable.
				if (fex.Criteria.FetchOptions == CriteriaFetchOptions.All)
				{
					DB_String(fex, "CLIENT.CA_CPNOM AS CPNOM", ref _ca_cpnom);
					DB_String(fex, "CLIENT.CA_CPNAI AS CPNAI", ref _ca_cpnai);
					DB_String(fex, "CLIENT.CA_CPREG AS CPREF", ref _ca_cpreg);
				}

				// CA_CONJ and CA_NUMC are read only in the Acte case, which is the case where
				// DBTable joins CLIAACT; with any other option Ca_Conjoint and Ca_NumConjoint keep
				// their defaults.
				if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Acte)
				{
					// On charge le conjoint principal
					DB_Decimal(fex, "CA_CONJ", ref _ca_conj);
					DB_Decimal(fex, "CA_NUMC", ref _ca_numc);
				}

				// Example: with Ados, the fields from CLIPRENCT through ID_SRC are filled, but the
				// spouse numbers and the aliased CA_ columns are not.
				if (fex.Criteria.FetchOptions == CriteriaFetchOptions.All ||
					fex.Criteria.FetchOptions == CriteriaFetchOptions.Ados ||
					fex.Criteria.FetchOptions == CriteriaFetchOptions.Acte)
				{
					// On charge le reste
					DB_Boolean(fex, "CLIPRENCT", ref _cliprenct);
					DB_Decimal(fex, "CLISITUA", ref _clisitua);
					DB_String(fex, "CLIADRES1", ref _cliadres1);
					DB_String(fex, "CLIADRES2", ref _cliadres2);
					DB_String(fex, "CLICODEPOS", ref _clicodepos);
					DB_String(fex, "CLIPAYS", ref _clipays);
					DB_DateTime(fex, "CLIDATEN", ref _clidaten);
					DB_String(fex, "CLICPN", ref _clicpn);
					DB_String(fex, "CLILIEUN", ref _clilieun);
					DB_String(fex, "CLINAT", ref _clinat);
					DB_Decimal(fex, "CLINBENF", ref _clinbenf);
					DB_String(fex, "CLIPROF", ref _cliprof);
					DB_Decimal(fex, "CLICAPITAL", ref _clicapital);
					DB_String(fex, "CLITELDOM", ref _cliteldom);
					DB_String(fex, "CLITELPROF", ref _clitelprof);
					DB_String(fex, "CLIFAX", ref _clifax);
					DB_String(fex, "CLITELEX", ref _clitelex);
					DB_DateTime(fex, "CLIDATED", ref _clidated);
					DB_String(fex, "CLILIEUD", ref _clilieud);
					DB_String(fex, "CLICPD", ref _clicpd);
					DB_Decimal(fex, "CLIDONA", ref _clidona);
					DB_DateTime(fex, "CLIDDONA", ref _cliddona);
					DB_Decimal(fex, "CLITESTA", ref _clitesta);
					DB_DateTime(fex, "CLIDTESTA", ref _clidtesta);
					DB_String(fex, "CLIDIVERS", ref _clidivers);
					DB_String(fex, "CLICOMPTA", ref _clicompta);
					DB_String(fex, "CLINUMERO", ref _clinumero);
					DB_String(fex, "CLIPREF", ref _clipref);
					DB_DateTime(fex, "CLIDPREF", ref _clidpref);
					DB_String(fex, "CLISIRET", ref _clisiret);
					DB_Decimal(fex, "CLIACTION", ref _cliaction);
					DB_String(fex, "CLIOBJET", ref _cliobjet);
					DB_Decimal(fex, "CLIMARITAL", ref _climarital);
					DB_DateTime(fex, "CLIMODIF", ref _climodif);
					DB_String(fex, "CLIRESP", ref _cliresp);
					DB_String(fex, "CLIRUB1", ref _clirub1);
					DB_String(fex, "CLIRUB2", ref _clirub2);
					DB_String(fex, "CLIRUB3", ref _clirub3);
					DB_String(fex, "CLIRUB4", ref _clirub4);
					DB_String(fex, "CLIRUB5", ref _clirub5);
					DB_DateTime(fex, "CLIRUB6", ref _clirub6);
					DB_DateTime(fex, "CLIRUB7", ref _clirub7);
					DB_Decimal(fex, "CLIRUB8", ref _clirub8);
					DB_String(fex, "CLIRUB9", ref _clirub9);
					DB_String(fex, "CLIRUB10", ref _clirub10);
					DB_Boolean(fex, "CLI_EURO", ref _cli_euro);
					DB_String(fex, "CLI_PART", ref _cli_part);
					DB_Boolean(fex, "CLI_TCON", ref _cli_tcon);
					DB_Decimal(fex, "CLI_VPRI", ref _cli_vpri);
					DB_Decimal(fex, "CLI_VSEC", ref _cli_vsec);
					DB_Decimal(fex, "CLI_VIMM", ref _cli_vimm);
					DB_Boolean(fex, "CLI_BMEU", ref _cli_bmeu);
					DB_String(fex, "CLI_DMEU", ref _cli_dmeu);
					DB_Decimal(fex, "CLI_VMEU", ref _cli_vmeu);
					DB_Boolean(fex, "CLI_BASS", ref _cli_bass);
					DB_String(fex, "CLI_DASS", ref _cli_dass);
					DB_Decimal(fex, "CLI_VASS", ref _cli_vass);
					DB_Boolean(fex, "CLI_BLIQ", ref _cli_bliq);
					DB_String(fex, "CLI_DLIQ", ref _cli_dliq);
					DB_Decimal(fex, "CLI_VLIQ", ref _cli_vliq);
					DB_Boolean(fex, "CLI_BACT", ref _cli_bact);
					DB_String(fex, "CLI_DACT", ref _cli_dact);
					DB_Decimal(fex, "CLI_VACT", ref _cli_vact);
					DB_Boolean(fex, "CLI_BOBL", ref _cli_bobl);
					DB_String(fex, "CLI_DOBL", ref _cli_dobl);
					DB_Decimal(fex, "CLI_VOBL", ref _cli_vobl);
					DB_Boolean(fex, "CLI_BPRO", ref _cli_bpro);
					DB_String(fex, "CLI_DPRO", ref _cli_dpro);
					DB_Decimal(fex, "CLI_VPRO", ref _cli_vpro);
					DB_Boolean(fex, "CLI_BAUT", ref _cli_baut);
					DB_String(fex, "CLI_DAUT", ref _cli_daut);
					DB_Decimal(fex, "CLI_VAUT", ref _cli_vaut);
					DB_Boolean(fex, "CLI_BPRI", ref _cli_bpri);
					DB_Boolean(fex, "CLI_BPLO", ref _cli_bplo);
					DB_Boolean(fex, "CLI_BSEC", ref _cli_bsec);
					DB_Boolean(fex, "CLI_BSLO", ref _cli_bslo);
					DB_Decimal(fex, "CLI_VPAT", ref _cli_vpat);
					DB_Decimal(fex, "CLI_USUF", ref _cli_usuf);
					DB_Decimal(fex, "CLI_LOGF", ref _cli_logf);
					DB_Decimal(fex, "CLITRANSIM", ref _clitransim);
					DB_String(fex, "CLIPORT", ref _cliport);
					DB_String(fex, "CLIPAYSN", ref _clipaysn);
					DB_String(fex, "CLIDPTN", ref _clidptn);
					DB_String(fex, "CLIRCS", ref _clircs);
					DB_DateTime(fex, "CLIDISSOL", ref _clidissol);
					DB_Decimal(fex, "CLIINSEE", ref _cliinsee);
					DB_DateTime(fex, "CLIDSTATUT", ref _clidstatut);
					DB_String(fex, "CLILSTATUT", ref _clilstatut);
					DB_String(fex, "CA_TELEACT", ref _ca_teleact);
					// CLITYPCAP is the one column bound as an int; all other numeric columns are
					// bound as decimals.
					DB_Int(fex, "CLITYPCAP", ref _clitypcap);
					DB_Decimal(fex, "ID_PERBANQ", ref _id_perbanq);
					DB_Decimal(fex, "ID_PERCSP", ref _id_percsp);
					DB_String(fex, "EMAIL2", ref _email2);
					DB_String(fex, "CLIPAYSD", ref _clipaysd);
					DB_DateTime(fex, "DATEEC", ref _dateEC);
					DB_Decimal(fex, "ID_SRC", ref _idSrc);
				}

			}
		}

		/// <summary>
		/// Ados and Acte join a side table on CLIENT.CLINUM = CLI_NUM, so a client without a
		/// matching side row is not returned for those options; every other option reads CLIENT
		/// alone.
		/// </summary>
		protected override string DBTable(DatabaseCriteria criteria)
		{
			if (criteria.FetchOptions == CriteriaFetchOptions.Ados)
				return "CLIENT JOIN CLIADOS ON CLIENT.CLINUM = CLIADOS.CLI_NUM";

			if (criteria.FetchOptions == CriteriaFetchOptions.Acte)
				return "CLIENT JOIN CLIAACT ON CLIENT.CLINUM = CLIAACT.CLI_NUM";

			return "CLIENT";
		}

		/// <summary>
		/// Uses the detailed form only when type code, quality, name and first name are all
		/// non-null; for example "P", "Q", "N" and "F" give "P : Q N F " followed by the base text,
		/// otherwise only the base text is returned.
		/// </summary>
		public override string ToString()
		{
			return _clitype != null && _cliqualite != null && _clinom != null && _clipren1 != null
				? _clitype + " : " + _cliqualite + " " + _clinom + " " + _clipren1 + " " + base.ToString()
				: base.ToString();
		}

		/// <summary>
		/// The order matters: the identifier is set before the row is written so the insert has its
		/// key, and the marital record and spouse are saved only after the row save succeeds. Their
		/// own results are ignored, so true means only that the client row was saved.
		/// </summary>
		public override bool Save()
		{
			// Il faut générer un nouvel identifiant sur la nouvelle base numérique
			if (IsNew() && Num <= 0)
			{
				// A new record with no usable number gets its identifier from WinnotTools; a new
				// record that already has a positive Num keeps it. Assigning through Num raises a
				// property change.
				Num = WinnotTools.GetID(WinnotTools.NomObjet.Client);
			}

			if (base.Save())
			{
				// Only the explicitly set marital record is saved here, not the history entry the
				// getter may fall back to; the spouse is saved whenever it has been set or loaded
				// through Conjoint.
				if (_fichesituationConjoint != null) _fichesituationConjoint.Save();
				if (_conjoint != null) _conjoint.Save();

				return true;
			}
			return false;
		}

		/// <summary>
		/// The children are checked before the base state, so an unsaved change in the marital
		/// record or spouse makes the client dirty even when its own fields are unchanged.
		/// </summary>
		public override bool IsDirty()
		{
			if (_fichesituationConjoint != null && _fichesituationConjoint.IsDirty())
				return true;

			if (_conjoint != null && _conjoint.IsDirty())
				return true;

			return base.IsDirty();
		}

		/// <summary>
		/// Returns the explicitly set record if there is one; otherwise it loads the history and
		/// returns the entry with the latest DateEvenement, or null when the history is null or
		/// empty. The fallback is not cached, so each read sorts again; with equal dates the
		/// earlier list entry wins because the sort is stable.
		/// </summary>
		public EvenementEtatCivil FicheSituationMatrimoniale
		{
			get
			{
				if (_fichesituationConjoint != null)
					return _fichesituationConjoint;
				if (HistoriqueMatrimonial != null && HistoriqueMatrimonial.Any())
					return HistoriqueMatrimonial.OrderByDescending(c => c.DateEvenement).First();
				return null;
			}
			set
			{
				_fichesituationConjoint = value;
			}
		}

		/// <summary>
		/// The first read loads the history for this client and registers it as a child. The
		/// returned list must be an EvenementsEtatCivil instance, because the cast throws
		/// InvalidCastException otherwise.
		/// </summary>
		public IList<EvenementEtatCivil> HistoriqueMatrimonial
		{
			get
			{
				if (_historiqueMatrimonial == null)
				{
					_historiqueMatrimonial = EvenementsEtatCivil.GetConjointsFromClient(this);
					RegisterChild((EvenementsEtatCivil)_historiqueMatrimonial);
				}
				return _historiqueMatrimonial;
			}
		}

		/// <summary>
		/// The type is fully qualified because this property's own name hides the Appels type
		/// inside the class; as with the history, the loaded list must be an instance of that type
		/// for the cast and registration to work.
		/// </summary>
		public IList<Appel> Appels
		{
			get
			{
				if (_appels == null)
				{
					_appels = ZalsaRen.WinNotaires.Business.Appels.FromClient(this);
					RegisterChild((ZalsaRen.WinNotaires.Business.Appels)_appels);
				}
				return _appels;
			}
		}

		/// <summary>
		/// When this client's number equals the record's NumHomme, the spouse is NumFemme,
		/// otherwise NumHomme. Example: _clinum 12, NumHomme 12, NumFemme 30 gives GetConcubin(30).
		/// With no marital record the cache stays null and the lookup is tried again on the next
		/// read; setting null also brings the lookup back.
		/// </summary>
		public Concubin Conjoint
		{
			get
			{
				if (_conjoint == null)
				{
					var fiche = FicheSituationMatrimoniale;
					if (fiche != null)
					{
						if (_clinum == fiche.NumHomme)
						{
							_conjoint = Concubin.GetConcubin(fiche.NumFemme);
						}
						else
						{
							_conjoint = Concubin.GetConcubin(fiche.NumHomme);
						}
					}
				}

				return _conjoint;
			}
			set
			{
				_conjoint = value;
			}
		}
		/// <summary>
		/// Keeps the history entries whose spouse number differs from the current Conjoint's number
		/// and removes duplicate spouses. Reading it can trigger loading of both the history and
		/// the current spouse. It returns null only when the history itself is null.
		/// </summary>
		public IList<Concubin> ExConjoints
		{
			get
			{
				return HistoriqueMatrimonial != null ? HistoriqueMatrimonial.Where(e => e.ClientConjoint.Num != Conjoint.Num).Select(e => e.ClientConjoint).Distinct().ToList() : null;
			}
		}

		/// <summary>
		/// Every instance is bound to the shared WinnotDB connection.
		/// </summary>
		public Client()
			: base(WinnotDB.Connection)
		{
		}

		/// <summary>
		/// Returns null when Open fails, for example when no row has that number, so callers must
		/// check the result.
		/// </summary>
		public static Client GetClient(decimal num)
		{
			Client newItem = new Client();

			if (newItem.Open(num))
				return newItem;
			return null;
		}

		/// <summary>
		/// Selects the key column filtered by the same key, so when a row exists the result is the
		/// number itself converted to int. What comes back for a missing row depends on
		/// ExecuteScalarSQL.
		/// </summary>
		public static int Doublon(decimal cle)
		{
			String sql = "SELECT clinum FROM client WHERE clinum=" + cle.ToString();
			return (int)WinnotDB._connection.ExecuteScalarSQL(sql);
        }

		/// <summary>
		/// Type reads _clitype, so these tests reflect the stored code: "P" means physical person,
		/// "M" means legal person, and any other code means contact.
		/// </summary>
		public bool IsContact()
		{
			return (Type == TypeClientWinnot.Contact);
		}

		/// <summary>
		/// A contact is further split by Tcon: false counts as a physical-person contact, true as a
		/// legal-person contact.
		/// </summary>
		public bool IsContactPP()
		{
			return IsContact() && !Tcon;
		}

		public bool IsContactPM()
		{
			return IsContact() && Tcon;
		}
		public bool IsPP()
		{
			return Type == TypeClientWinnot.PersonnePhysique;
		}

		public bool IsPM()
		{
			return Type == TypeClientWinnot.PersonneMorale;
		}

		/// <summary>
		/// The checks run in order, so any record that is neither physical nor legal person is
		/// grouped under "Contacts".
		/// </summary>
		public string Groupe
		{
			get
			{
				if (IsPP()) return "Personnes physiques";
				if (IsPM()) return "Personnes morales";
				return "Contacts";
			}
		}
		// En fonction de la qualification de la personne morale, on adopte un comportement différent.
		[DataMapField("CLIQUALITE", CodeVariableJuridique = "*CIVILITE_OU_QUALITE")]
		public string QualiteForPmChaineLongue
		{
			get
			{
				if (IsPM())
				{
					Pm pmQualification = Pms.FindPm(Qualite);
					if (pmQualification != null)
						return pmQualification.Titre.Trim().ToLower();
				}
				return Qualite;
			}
		}

		/// <summary>
		/// Example: a physical person with quality "Q", name "N" and first name "F" gives "&lt;type
		/// description&gt; : Q N F"; empty parts leave double spaces in the text.
		/// </summary>
		public string Libelle
		{
			get
			{
				return string.Format("{0} : {1} {2} {3}", EnumTools.GetDescription(Type), Qualite, Nom, Prenom);
			}
		}

		public int TypeCapacite
		{
			get { return _clitypcap; }
			set
			{
				if (_clitypcap != value)
				{
					_clitypcap = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Only filled from the database by the Acte fetch option.
		/// </summary>
		public decimal Ca_NumConjoint
		{
			get { return _ca_numc; }
			set
			{
				if (_ca_numc != value)
				{
					_ca_numc = value;

					NotifyPropertyChanged();
				}
			}
		}

		public decimal Ca_Conjoint
		{
			get { return _ca_conj; }
			set
			{
				if (_ca_conj != value)
				{
					_ca_conj = value;

					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("CLIQUALITE", CodeVariableJuridique = "*CIVILITE_OU_QUALITE")]
		public string Qualite
		{
			get { return _cliqualite; }
			set
			{
				if (_cliqualite != value)
				{
					_cliqualite = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// A null or empty quality counts as male; otherwise the test is a case-insensitive prefix
		/// match, so "Monsieur et Madame" is true and "Madame" is false.
		/// SituationMatrimonialeString uses it to choose masculine or feminine wording.
		/// </summary>
		public bool IsHomme
		{
			get
			{
				return string.IsNullOrEmpty(_cliqualite) || _cliqualite.ToLower().StartsWith("monsieur");
			}
		}

		[DataMapField("CLINOM", CodeVariableJuridique = "*NOM")]
		public string Nom
		{
			get { return _clinom; }
			set
			{
				if (_clinom != value)
				{
					_clinom = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Returns empty when there is no name; otherwise it joins the trimmed name with whichever
		/// first names are non-blank. Example: name "N", first name "A", second "B" gives "N A B";
		/// first blank and second "B" gives "N B". _clipren1 must be non-null once a name is
		/// present, because it is trimmed before any test.
		/// </summary>
		public string NomPrenom1Prenom2
		{
			get
			{
				if (string.IsNullOrEmpty(_clinom)) return string.Empty;
				if (!string.IsNullOrEmpty(_clipren1.Trim()) && !string.IsNullOrEmpty(_clipren2.Trim()))
					return _clinom.Trim() + " " + _clipren1.Trim() + " " + _clipren2.Trim();
				if (string.IsNullOrEmpty(_clipren1.Trim()) && !string.IsNullOrEmpty(_clipren2.Trim()))
					return _clinom.Trim() + " " + _clipren2.Trim();
				if (!string.IsNullOrEmpty(_clipren1.Trim()))
					return _clinom.Trim() + " " + _clipren1.Trim();
				return _clinom.Trim();
			}
        }

		/// <summary>
		/// A space is added only when something was already appended, and the final Trim removes a
		/// trailing one. Example: no quality, name "N", first name "P" gives "N P". The name part
		/// includes the particle for physical persons.
		/// </summary>
		public string NomComplet
		{
			get
			{
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

				if (!string.IsNullOrEmpty(_cliqualite)) builder.Append(_cliqualite);
				if (builder.Length > 0) builder.Append(" ");
				if (!string.IsNullOrEmpty(NomAvecParticule)) builder.Append(NomAvecParticule);
				if (builder.Length > 0) builder.Append(" ");
				if (!string.IsNullOrEmpty(_clipren1)) builder.Append(_clipren1);

				return builder.ToString().Trim();
			}
		}

		/// <summary>
		/// Only physical persons get the particle prefix. Example: particle "de", name "N" gives
		/// "de N"; legal persons and contacts always get the bare name.
		/// </summary>
		public string NomAvecParticule
		{
			get
			{
				if (IsPP())
				{
					if (!String.IsNullOrEmpty(_cli_part))
						return _cli_part + " " + _clinom;
				}
				return _clinom;
			}
		}

		/// <summary>
		/// Shares _clisitua with Situation, so the statutory duration and the marital situation are
		/// the same stored number read two ways. Unlike most setters, this one notifies even when
		/// the value is unchanged.
		/// </summary>
		public decimal DureeStatutaire
		{
			get { return _clisitua; }
			set
			{
				_clisitua = value;
				NotifyPropertyChanged();
			}
		}

		// DEMANDE 383906 - DURÉE_STATUTAIRE_EN_TOUTES_LETTRES
		[DataMapField("UNIQUE_ID_CLIENT_1", CodeVariableJuridique = "*DUREE_STATUTAIRE_EN_TOUTES_LETTRES", Type = "MFR:*DUREE_STATUTAIRE")]
		public string DureeStatutaireEnToutesLettres
		{
			// Converts the same number to words with NombreToLettres and upper-cases the result.
			get
			{
				return NombreToLettres.Convert(_clisitua).ToUpper();
			}
		}

		/// <summary>
		/// The decimal is cast to int, so any fraction is dropped before it is mapped to the enum;
		/// a number with no matching member still yields an enum value without a name.
		/// </summary>
		public SituationMatrimonialeClient Situation
		{
			get { return (SituationMatrimonialeClient)(int)(_clisitua); }
			set
			{
				if (_clisitua != (decimal)value)
				{
					_clisitua = (decimal)(int)value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("CLISITUA", CodeVariableJuridique = "*SITUATION_MATRIMONIALE")]
		public string SituationMatrimonialeString
		{
			get
			{
				// The enum description is adapted to the person's gender. With a "/" the first
				// part is used for a male and the last part otherwise; with "(e)" the marker is
				// removed for a male and replaced by "e" otherwise. For example, a description
				// such as "Marié(e)" gives "Marié" or "Mariée"; any other description is returned
				// unchanged.
				var result = EnumTools.GetDescriptionOfEnum(typeof(SituationMatrimonialeClient), ((SituationMatrimonialeClient)(int)_clisitua));
                if (result.Contains('/'))
                {
					return IsHomme ? result.Split('/').First() : result.Split('/').Last();
                }
                else if (result.Contains("(e)"))
                {
					return IsHomme ? result.Replace("(e)", string.Empty) : result.Replace("(e)", "e");
				}
				else
                {
					return result;
                }

			}
		}

		public string TypeString
		{
			get
			{
				return EnumTools.GetDescriptionOfEnum(typeof(TypeClientWinnot), Type);
			}
		}

		/// <summary>
		/// The setter writes "A" for Contact and for any value that is neither physical nor legal
		/// person, while the getter treats every code other than "P" and "M" as Contact, so "A"
		/// reads back as Contact.
		/// </summary>
		[DataMapField("clitype")]
		public TypeClientWinnot Type
		{
			get
			{
				if (_clitype == "P") return TypeClientWinnot.PersonnePhysique;
				if (_clitype == "M") return TypeClientWinnot.PersonneMorale;
				return TypeClientWinnot.Contact;
			}
			set
			{
				string valeur = "A";
				if (value == TypeClientWinnot.PersonnePhysique) valeur = "P";
				if (value == TypeClientWinnot.PersonneMorale) valeur = "M";

				if (_clitype != valeur)
				{
					_clitype = valeur;

					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("CLIPREN1", CodeVariableJuridique = "*PRENOM1")]
		public string Prenom
		{
			get { return _clipren1; }
			set
			{
				if (_clipren1 != value)
				{
					_clipren1 = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// The value is normalized on both read and write, and the stored form is already
		/// normalized, so the comparison only reports real changes rather than differences in
		/// spacing or capitals.
		/// </summary>
		[DataMapField("CLIPREN2", CodeVariableJuridique = "*PRENOM2")]
		public string Prenoms2
		{
			get { return GetNormalizedPrenoms(_clipren2); }
			set
			{
				string result = GetNormalizedPrenoms(value);
				if (_clipren2 != result)
				{
					_clipren2 = result;

					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Joins the parts with ", ". Example, with free spacing disabled: "jean  paul" becomes
		/// "Jean, Paul".
		/// </summary>
		private string GetNormalizedPrenoms(string prenoms)
		{
			var result = "";
			foreach (var p in GetSplittedPrenoms(prenoms))
			{
				if (result.Length > 0) result += ", ";
				result += p;
			}
			return result;
		}

		/// <summary>
		/// With free spacing enabled, only commas separate names, so inner spaces stay: "jean
		/// pierre,marc" gives "Jean pierre" and "Marc". With it disabled, commas become spaces and
		/// every word is a name: "Jean", "Pierre", "Marc". Each part is trimmed, and only its first
		/// letter is upper-cased when it has more than one character; the remaining letters are
		/// kept as typed. The input must not be null, because Replace or Split would throw.
		/// </summary>
		private string[] GetSplittedPrenoms(string prenoms)
		{
			string[] result = null;

			if (PermettreSaisieEspacesPrenomsOuCapitalVariable)
				result = prenoms.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			else
			{
				string temp = prenoms.Replace(",", " ");
				result = temp.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			}

			for (int i = 0; i < result.Length; ++i)
			{
				result[i] = result[i].Trim();
				var temp = result[i].ToUpper();
				if (temp.Length > 1) result[i] = temp[0].ToString() + result[i].Trim().Substring(1);
			}

			return result;
		}

		/// <summary>
		/// Returns the split parts without joining them, so callers get one entry per second first
		/// name under the current splitting mode.
		/// </summary>
		public IEnumerable<string> AutresPrenoms
		{
			get
			{
				return GetSplittedPrenoms(_clipren2);
			}
		}

		/// <summary>
		/// The flag is changed before Prenoms2 is reassigned, so the stored second names are
		/// renormalized under the new mode. Example: "Jean pierre" kept whole under free spacing
		/// becomes "Jean, Pierre" when the flag is turned off.
		/// </summary>
		public Boolean PermettreSaisieEspacesPrenomsOuCapitalVariable
		{
			get
			{
				return _cliprenct;
			}
			set
			{
				if (_cliprenct != value)
				{
					_cliprenct = value;
					Prenoms2 = _clipren2;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("cliadres1", CodeVariableJuridique = "*ADRESSE1")]
		public string Adresse1
		{
			get { return _cliadres1; }
			set
			{
				if (_cliadres1 != value)
				{
					_cliadres1 = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("cliadres2", CodeVariableJuridique = "*ADRESSE2")]
		public string Adresse2
		{
			get { return _cliadres2; }
			set
			{
				if (_cliadres2 != value)
				{
					_cliadres2 = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clicodepos", CodeVariableJuridique = "*CODE_POSTAL")]
		public string CodePostal
		{
			get { return _clicodepos; }
			set
			{
				if (_clicodepos != value)
				{
					_clicodepos = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("cliville", CodeVariableJuridique = "*VILLE")]
		public string Ville
		{
			get { return _cliville; }
			set
			{
				if (_cliville != value)
				{
					_cliville = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clipays", CodeVariableJuridique = "*PAYS")]
		public string Pays
		{
			get { return _clipays; }
			set
			{
				if (_clipays != value)
				{
					_clipays = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clidaten", CodeVariableJuridique = "*DATE_NAISSANCE")]
		public DateTime DateNaissance
		{
			get { return _clidaten; }
			set
			{
				if (_clidaten != value)
				{
					_clidaten = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clicpn")]
		public string CodePostalNaissance
		{
			get { return _clicpn; }
			set
			{
				if (_clicpn != value)
				{
					_clicpn = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clilieun", CodeVariableJuridique = "*LIEU_NAISSANCE")]
		public string LieuNaissance
		{
			get { return _clilieun; }
			set
			{
				if (_clilieun != value)
				{
					_clilieun = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("CLINAT", CodeVariableJuridique = "*NATIONALITE_OU_NUMERO_SIREN")]
		public string NationaliteOuNumeroSIREN
		{
			get { return _clinat; }
			set
			{
				if (_clinat != value)
				{
					_clinat = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clinbenf")]
		public decimal NbEnfants
		{
			get { return _clinbenf; }
			set
			{
				if (_clinbenf != value)
				{
					_clinbenf = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("cliprof", CodeVariableJuridique = "*PROFESSION")]
		public string Profession
		{
			get { return _cliprof; }
			set
			{
				if (_cliprof != value)
				{
					_cliprof = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clicapital", CodeVariableJuridique = "*CAPITAL")]
		public decimal Capital
		{
			get { return _clicapital; }
			set
			{
				if (_clicapital != value)
				{
					_clicapital = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("cliteldom")]
		public string TelephoneDomicile
		{
			get { return _cliteldom; }
			set
			{
				if (_cliteldom != value)
				{
					_cliteldom = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clitelprof")]
		public string TelephoneProfessionnel
		{
			get { return _clitelprof; }
			set
			{
				if (_clitelprof != value)
				{
					_clitelprof = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clifax")]
		public string Fax
		{
			get { return _clifax; }
			set
			{
				if (_clifax != value)
				{
					_clifax = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clitelex")]
		public string Telex
		{
			get { return _clitelex; }
			set
			{
				if (_clitelex != value)
				{
					_clitelex = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("email2")]
		public string Email2
		{
			get { return _email2; }
			set
			{
				if (_email2 != value)
				{
					_email2 = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clidated")]
		public DateTime DateDeces
		{
			get { return _clidated; }
			set
			{
				if (_clidated != value)
				{
					_clidated = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clilieud")]
		public string LieuDeces
		{
			get { return _clilieud; }
			set
			{
				if (_clilieud != value)
				{
					_clilieud = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clicpd")]
		public string CodePostalDeces
		{
			get { return _clicpd; }
			set
			{
				if (_clicpd != value)
				{
					_clicpd = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Any non-zero stored value reads as true, and writing stores 1 or 0. The comparison goes
		/// through the getter, so setting true over a stored 2 is treated as no change and keeps
		/// the 2.
		/// </summary>
		public bool Donation
		{
			get { return _clidona != 0; }
			set
			{
				if (Donation != value)
				{
					_clidona = value ? 1 : 0;
					NotifyPropertyChanged();
				}
			}
		}

		public DateTime DateDonation
		{
			get { return _cliddona; }
			set
			{
				if (_cliddona != value)
				{
					_cliddona = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Kept as the raw stored number, unlike Donation, which is exposed as a flag.
		/// </summary>
		public decimal Testament
		{
			get { return _clitesta; }
			set
			{
				if (_clitesta != value)
				{
					_clitesta = value;
					NotifyPropertyChanged();
				}
			}
		}

		public DateTime DateTestament
		{
			get { return _clidtesta; }
			set
			{
				if (_clidtesta != value)
				{
					_clidtesta = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Divers
		{
			get { return _clidivers; }
			set
			{
				if (_clidivers != value)
				{
					_clidivers = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Compta
		{
			get { return _clicompta; }
			set
			{
				if (_clicompta != value)
				{
					_clicompta = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Numero
		{
			get { return _clinumero; }
			set
			{
				if (_clinumero != value)
				{
					_clinumero = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clipref", CodeVariableJuridique = "*LIEU_IMMATRICULATION")]
		public string Pref
		{
			get { return _clipref; }
			set
			{
				if (_clipref != value)
				{
					_clipref = value;
					NotifyPropertyChanged();
				}
			}
		}

		public DateTime Dpref
		{
			get { return _clidpref; }
			set
			{
				if (_clidpref != value)
				{
					_clidpref = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clisiret")]
		public string Siret
		{
			get { return _clisiret; }
			set
			{
				if (_clisiret != value)
				{
					_clisiret = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Primary key property; Id further down returns the same value, and Save fills it for new
		/// records.
		/// </summary>
		[DataMapNum("clinum")]
		public decimal Num
		{
			get { return _clinum; }
			set
			{
				if (_clinum != value)
				{
					_clinum = value;
					NotifyPropertyChanged();
				}
			}
		}

		public decimal Action
		{
			get { return _cliaction; }
			set
			{
				if (_cliaction != value)
				{
					_cliaction = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Objet
		{
			get { return _cliobjet; }
			set
			{
				if (_cliobjet != value)
				{
					_cliobjet = value;
					NotifyPropertyChanged();
				}
			}
		}

		public decimal Marital
		{
			get { return _climarital; }
			set
			{
				if (_climarital != value)
				{
					_climarital = value;
					NotifyPropertyChanged();
				}
			}
		}

		public DateTime DateModification
		{
			get { return _climodif; }
			set
			{
				if (_climodif != value)
				{
					_climodif = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Resp
		{
			get { return _cliresp; }
			set
			{
				if (_cliresp != value)
				{
					_cliresp = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Rubrique1
		{
			get { return _clirub1; }
			set
			{
				if (_clirub1 != value)
				{
					_clirub1 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Rubrique2
		{
			get { return _clirub2; }
			set
			{
				if (_clirub2 != value)
				{
					_clirub2 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Rubrique3
		{
			get { return _clirub3; }
			set
			{
				if (_clirub3 != value)
				{
					_clirub3 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Rubrique4
		{
			get { return _clirub4; }
			set
			{
				if (_clirub4 != value)
				{
					_clirub4 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Rubrique5
		{
			get { return _clirub5; }
			set
			{
				if (_clirub5 != value)
				{
					_clirub5 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public DateTime Rubrique6
		{
			get { return _clirub6; }
			set
			{
				if (_clirub6 != value)
				{
					_clirub6 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public DateTime Rubrique7
		{
			get { return _clirub7; }
			set
			{
				if (_clirub7 != value)
				{
					_clirub7 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public decimal Rubrique8
		{
			get { return _clirub8; }
			set
			{
				if (_clirub8 != value)
				{
					_clirub8 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Rubrique9
		{
			get { return _clirub9; }
			set
			{
				if (_clirub9 != value)
				{
					_clirub9 = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Rubrique10
		{
			get { return _clirub10; }
			set
			{
				if (_clirub10 != value)
				{
					_clirub10 = value;
					NotifyPropertyChanged();
				}
			}
		}
		/// <summary>
		/// These CA_ setters and most of the CLI_ value and flag setters below assign without
		/// raising NotifyPropertyChanged, so bound listeners are not told of those changes.
		/// </summary>
		public string CaTeleact
		{
			get { return _ca_teleact; }
			set { _ca_teleact = value; }
		}
		public string Cacpnom
		{
			get { return _ca_cpnom; }
			set { _ca_cpnom = value; }
		}
		public string Cacpnai
		{
			get { return _ca_cpnai; }
			set { _ca_cpnai = value; }
		}
		public string Cacpreg
		{
			get { return _ca_cpreg; }
			set
			{
				if (_ca_cpreg != value)
				{
					_ca_cpreg = value;
					NotifyPropertyChanged();
				}
			}
		}
		public bool Euro
		{
			get { return _cli_euro; }
			set
			{
				if (_cli_euro != value)
				{
					_cli_euro = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("cli_euro", CodeVariableJuridique = "*MONNAIE")]
		public string Monnaie
		{
			get
			{			
				// The flag picks the currency label: true gives the EUR label and false the FRF
				// label, both through GetXmlLibelle.
				return _cli_euro ? Code_Devise_FRF_EUR.EUR.GetXmlLibelle() : Code_Devise_FRF_EUR.FRF.GetXmlLibelle();
			}
		}

		[DataMapField("CLI_PART", CodeVariableJuridique = "*PARTICULE")]
		public string Particule
		{
			get { return _cli_part; }
			set
			{
				if (_cli_part != value)
				{
					_cli_part = value;
					NotifyPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Distinguishes legal-person contacts from physical-person contacts in IsContactPM and
		/// IsContactPP; it is set silently.
		/// </summary>
		public bool Tcon
		{
			get { return _cli_tcon; }
			set { _cli_tcon = value; }
		}
		public decimal Vpri
		{
			get { return _cli_vpri; }
			set { _cli_vpri = value; }
		}
		public decimal Vsec
		{
			get { return _cli_vsec; }
			set
			{
				_cli_vsec = value;
			}
		}
		public decimal Vimm
		{
			get { return _cli_vimm; }
			set
			{
				_cli_vimm = value;
			}
		}
		public bool Bmeu
		{
			get { return _cli_bmeu; }
			set
			{
				_cli_bmeu = value;
			}
		}
		public string Dmeu
		{
			get { return _cli_dmeu; }
			set
			{
				_cli_dmeu = value;
			}
		}
		public decimal Vmeu
		{
			get { return _cli_vmeu; }
			set
			{
				_cli_vmeu = value;
			}
		}
		public bool Bass
		{
			get { return _cli_bass; }
			set
			{
				_cli_bass = value;
			}
		}
		public string Dass
		{
			get { return _cli_dass; }
			set
			{
				_cli_dass = value;
			}
		}
		public decimal Vass
		{
			get { return _cli_vass; }
			set
			{
				_cli_vass = value;
			}
		}
		public bool Bliq
		{
			get { return _cli_bliq; }
			set
			{
				_cli_bliq = value;
			}
		}
		public string Dliq
		{
			get { return _cli_dliq; }
			set
			{
				_cli_dliq = value;
			}
		}
		public decimal Vliq
		{
			get { return _cli_vliq; }
			set
			{
				_cli_vliq = value;
			}
		}
		public bool Bact
		{
			get { return _cli_bact; }
			set
			{
				_cli_bact = value;
			}
		}
		public string Dact
		{
			get { return _cli_dact; }
			set
			{
				_cli_dact = value;
			}
		}
		public decimal Vact
		{
			get { return _cli_vact; }
			set
			{
				_cli_vact = value;
			}
		}
		public bool Bobl
		{
			get { return _cli_bobl; }
			set
			{
				_cli_bobl = value;
			}
		}
		public string Dobl
		{
			get { return _cli_dobl; }
			set
			{
				_cli_dobl = value;
			}
		}
		public decimal Vobl
		{
			get { return _cli_vobl; }
			set
			{
				_cli_vobl = value;
			}
		}
		public bool Bpro
		{
			get { return _cli_bpro; }
			set
			{
				_cli_bpro = value;
			}
		}
		public string Dpro
		{
			get { return _cli_dpro; }
			set { _cli_dpro = value; }
		}
		public decimal Vpro
		{
			get { return _cli_vpro; }
			set { _cli_vpro = value; }
		}
		public bool Baut
		{
			get { return _cli_baut; }
			set { _cli_baut = value; }
		}
		public string Daut
		{
			get { return _cli_daut; }
			set { _cli_daut = value; }
		}
		public decimal Vaut
		{
			get { return _cli_vaut; }
			set { _cli_vaut = value; }
		}
		public bool Bpri
		{
			get { return _cli_bpri; }
			set { _cli_bpri = value; }
		}
		public bool Bplo
		{
			get { return _cli_bplo; }
			set { _cli_bplo = value; }
		}
		public bool Bsec
		{
			get { return _cli_bsec; }
			set { _cli_bsec = value; }
		}
		public bool Bslo
		{
			get { return _cli_bslo; }
			set { _cli_bslo = value; }
		}
		public decimal Vpat
		{
			get { return _cli_vpat; }
			set { _cli_vpat = value; }
		}

		public decimal Usuf
		{
			get { return _cli_usuf; }
			set { _cli_usuf = value; }
		}

		public decimal Logf
		{
			get { return _cli_logf; }
			set { _cli_logf = value; }
		}
		public decimal Transim
		{
			get { return _clitransim; }
			set
			{
				if (_clitransim != value)
				{
					_clitransim = value;
					NotifyPropertyChanged();
				}
			}
		}
		public string Port
		{
			get { return _cliport; }
			set
			{
				if (_cliport != value)
				{
					_cliport = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clipaysn", CodeVariableJuridique = "*PAYS_NAISSANCE")]
		public string PaysNaissance
		{
			get
			{
				return _clipaysn;
			}
			set
			{
				if (_clipaysn != value)
				{
					_clipaysn = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Dptn
		{
			get { return _clidptn; }
			set
			{
				if (_clidptn != value)
				{
					_clidptn = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string Rcs
		{
			get { return _clircs; }
			set
			{
				_clircs = value;
			}
		}

		/// <summary>
		/// An empty or null code means Creation. Otherwise the text is parsed case-sensitively as a
		/// member name or a numeric string, and an unrecognized code makes Enum.Parse throw
		/// ArgumentException.
		/// </summary>
		public SituationRCS SituationRcs
		{
			get
			{
				if (string.IsNullOrEmpty(this.Rcs))
					return SituationRCS.Creation;
				return (SituationRCS)System.Enum.Parse(typeof(SituationRCS), this.Rcs);
			}
		}

		public DateTime Dissol
		{
			get { return _clidissol; }
			set
			{
				_clidissol = value;
			}
		}

		public decimal Insee
		{
			get { return _cliinsee; }
			set
			{
				if (_cliinsee != value)
				{
					_cliinsee = value;
					NotifyPropertyChanged();
				}
			}
		}

		[DataMapField("clidstatut", CodeVariableJuridique = "*DATE_STATUTS")]
		public DateTime DateStatuts
		{
			get { return _clidstatut; }
			set
			{
				_clidstatut = value;
			}
		}

		[DataMapField("clilstatut", CodeVariableJuridique = "*LIEU_STATUTS")]
		public string LieuStatuts
		{
			get { return _clilstatut; }
			set
			{
				_clilstatut = value;
			}
		}

		public string PaysDeces
		{
			get { return _clipaysd; }
			set
			{
				_clipaysd = value;
			}
		}

		public DateTime DateEC 
		{
			get { return _dateEC; }
			set
			{
				_dateEC = value;
			}
		}

		public decimal IdSrc
		{
			get
			{
				return _idSrc;
			}
			set
			{
				if (_idSrc != value)
				{
					_idSrc = value;
					NotifyPropertyChanged();
				}
			}
		}

		public decimal IdPerbanq
		{
			get
			{
				return _id_perbanq;
			}
			set
			{
				if (_id_perbanq != value)
				{
					_id_perbanq = value;
					// The property name is passed as a literal here, unlike most setters, so it
					// must be kept in step if the property is renamed.
					NotifyPropertyChanged("IdPerbanq");
				}
			}
		}

		public decimal IdPercsp
		{
			get
			{
				return _id_percsp;
			}
			set
			{
				if (_id_percsp != value)
				{
					_id_percsp = value;
					NotifyPropertyChanged("IdPercsp");
				}
			}
		}

		/// <summary>
		/// Looked up again on every read from IdPerbanq; nothing is cached.
		/// </summary>
		public PervalBanque Banque
		{
			get
			{
				return PervalBanque.Get(IdPerbanq);
			}

		}

		/// <summary>
		/// Like Banque, fetched afresh from IdPercsp each time it is read.
		/// </summary>
		public PervalCsp CategorieSocioProfesionnelle
		{
			get
			{
				return PervalCsp.Get(IdPercsp);
			}
		}

		// Gestion de l'interface IPersonne
		string IPersonne.GetQualite(string ruleset)
		{
			return this.Qualite;
		}

		String IPersonne.GetQualite()
		{
			return this.Qualite;
		}

		String IPersonne.GetNom()
		{
			return this.Nom;
		}

		String IPersonne.GetPrenom()
		{
			return this.Prenom;
		}

		bool IPersonne.IsPersonnePhysique()
		{
			return this.IsPP();
		}

		/// <summary>
		/// Each part is added only when it is non-empty. Example: "Q", "N", "P" with type text "T"
		/// gives "Q N P (T)"; when the quality is empty the result starts with a space.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return (!String.IsNullOrEmpty(Qualite) ? Qualite : String.Empty)
					+ (!String.IsNullOrEmpty(Nom) ? " " + Nom : String.Empty)
					+ (!String.IsNullOrEmpty(Prenom) ? " " + Prenom : String.Empty)
					+ (!String.IsNullOrEmpty(TypeString) ? " (" + TypeString + ")" : String.Empty);
			}
		}

		/// <summary>
		/// Same build as DisplayName, without the type suffix.
		/// </summary>
		public string DisplayNameShort
		{
			get
			{
				return (!String.IsNullOrEmpty(Qualite) ? Qualite : String.Empty)
					+ (!String.IsNullOrEmpty(Nom) ? " " + Nom : String.Empty)
					+ (!String.IsNullOrEmpty(Prenom) ? " " + Prenom : String.Empty);
			}
		}
		public Pm GetPersonneMorale()
		{
			// Only legal persons are looked up; other types return null without calling Pms.
			if (!IsPM()) return null;
			return Pms.FindPm(Qualite);
		}

		public decimal Id { get { return Num; } }

		String IWinnotEntity.DocumentDisplayName
		{
			get
			{
				return NomComplet;
			}
		}

		/// <summary>
		/// Forms a plural from the type description: each "e " becomes "es " and a final "s" is
		/// added, so a description such as "Personne physique" gives "Personnes physiques".
		/// </summary>
		string IWinnotEntity.DocumentCategory
		{
			get
			{
				return TypeString.Replace("e ", "es ") + "s";
			}
		}

	}
}
