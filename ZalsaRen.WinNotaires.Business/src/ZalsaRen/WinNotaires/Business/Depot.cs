/*
 * Maps one row of the DEPOT table to an object that the data layer fills through DBExchange. The
 * criteria's FetchOptions pick what is exchanged: only a count, only DEP_NUM, a base column set,
 * base plus joined display columns, or base plus every remaining DEPOT column. Static factory
 * methods open a row by key, by deposit number or by transfer number. Each successful load records
 * the document-number to deposit-number pair in a shared static cache that GetDepNum reads first.
 * Properties wrap the fields and raise change notifications only on a real change, while the
 * container members serve the row as a stored document of type code "D" with state labels, icons,
 * cloning and an SPF code check.
 */
using System;
using System.IO;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.NCP.Contracts.Messages;
using Ralbenex.WinNotaires.NCP.ServiceContractsHelper;
using ZalsaRen.Common;
using ZalsaRen.Common.Client;
using ZalsaRen.WinNotaires.AAD.Business.Tools;
using ZalsaRen.WinNotaires.AAD.Comminuting;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Business.Tools;
using ZalsaRen.WinNotaires.Business.Tools.ApplicationTools;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.CFonctions.SuiviTeleacte;
using ZalsaRen.WinNotaires.Common.DocumentClasses;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.FCF.Business.Tools;
using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using static Ralbenex.Common.Log;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Base class for the 'DEPOT' table in database.
	/// </summary>
	public class Depot : DatabaseItem, IWinnotDocumentContainer, ISuivi, IWinnotEntity, IControleSpf
	{
        #region Fields

        #region Variables concernant le type d'affichage dans le suivi

        /// <summary>
        /// nom du notaire du dossier dont il s'agit
        /// </summary>
        private string _sag_nom;

        /// <summary>
        /// L'indicateur d'actif est A pour les personnes actifs, [blanc] ou
        /// D ou R pour les personnes désactivées ou radiées (cf CinBoWin.SagesExtraCheck).
        /// </summary>
        private string _sag_actif;

        /// <summary>
        /// date de signature de l'acte
        /// </summary>
        private DateTime _act_dats;

        /// <summary>
        /// No.int. notaire du dossier dont il s'agit
        /// </summary>
        private string _dos_not;

        /// <summary>
        /// nom du dossier dont il s'agit
        /// </summary>
        private string _dos_nom;
        #endregion

        #region Champs de la base

        /// <summary>
        /// nombre d'érementes
        /// </summary>
        private decimal _count;
        /// <summary>
        /// Raw deposit type code as stored. DepotType exposes it as a plain number and TypeDeDepot
        /// as the TypeDepot enum, so both setters write this one field.
        /// </summary>
        private decimal _dep_type;
        /// <summary>
        /// Flag read from DEP_HIDE, exchanged only with the AllInformations option and surfaced as
        /// HideInSuivi.
        /// </summary>
        private bool _dep_hide;

        // @numérique(Numérique)
        /// <summary>
        /// numero de depot
        /// </summary>
        private decimal _dep_numori;

        // @numérique(Numérique)
        /// <summary>
        /// numero de depot 
        /// </summary>
        private decimal _dep_mernum;

        // @numérique(Numérique)
        /// <summary>
        /// numero de depot 
        /// </summary>
        private decimal _dep_enfnum;

        // @Numérique(Numérique)
        /// <summary>
        /// numero de dossier
        /// </summary>
        private decimal _dos_num;

        // @Numérique(Numérique)
        /// <summary>
        /// numerod'acte
        /// </summary>
        private decimal _act_num;

        // @Numérique(Numérique)
        /// <summary>
        /// numero de document
        /// </summary>
        private decimal _doc_num;

        // @Numérique(Numérique)
        /// <summary>
        /// numero de depot
        /// </summary>
        private decimal _dep_num;

        // @Numérique(Numérique)
        /// <summary>
        /// etat du depot
        /// </summary>
        private decimal _dep_etat;

        // @date(87-92, date)
        /// <summary>
        /// date decreation du depot
        /// </summary>
        private DateTime _dep_dcre;

        // @date(87-92, date)
        /// <summary>
        /// date de validation
        /// </summary>
        private DateTime _dep_dval;

        // @date(87-92, date)
        /// <summary>
        /// date de signature du flux
        /// </summary>
        private DateTime _dep_dsig;

        // @date(87-92, date)
        /// <summary>
        /// date du premier envoi
        /// </summary>
        private DateTime _dep_denv;

        // @Numérique(Numérique)
        /// <summary>
        /// numero de virement
        /// </summary>
        private decimal _vir_num;

        // @date(87-92, date)
        /// <summary>
        /// date de la demande de virement
        /// </summary>
        private DateTime _dep_dvir;

        // @date(87-92, date)
        /// <summary>
        /// date de l'AopPositive
        /// </summary>
        private DateTime _dep_daop;

        // @Numérique(Numérique)
        /// <summary>
        /// numero transaction origine
        /// </summary>
        private decimal _for_num;

        // @Texte(Texte)
        /// <summary>
        /// Code sages du notaire concerné
        /// </summary>
        private string _dep_sages;

        // @Bool(Logique oui/non)
        /// <summary>
        /// drapeau pour indiquer si l'acte doit être 
        /// signifié par le système pour le notaire 
        /// concerné (info non persistante)
        /// </summary>
        private bool _bsigncop;

        // @Bool(Logique oui/non)
        /// <summary>
        /// drapeau d'alerte en cas d'une deadline
        /// </summary>
        private bool _alerte;

        // @Numérique(Numérique)
        /// <summary>
        /// transaction ref
        /// </summary>
        private decimal _for_numr;

        // @Texte(Texte)
        /// <summary>
        /// confor en cours
        /// </summary>
        private string _dep_confor;

        // @Bool(Logique oui/non)
        /// <summary>
        /// flag refus aq
        /// </summary>
        private bool _dep_aoref;

        // @date(87-92, date)
        /// <summary>
        /// date refus aq
        /// </summary>
        private DateTime _dep_dref;

        // @date(87-92, date)
        /// <summary>
        /// date de rejet du depot
        /// </summary>
        private DateTime _dep_drej;

        // @date(87-92, date)
        /// <summary>
        /// date d'initialisation
        /// </summary>
        private DateTime _dep_dint;

        // @date(87-92, date)
        /// <summary>
        /// date de reception
        /// </summary>
        private DateTime _dep_dren;

        // @date(87-92, date)
        /// <summary>
        /// date de menuvau
        /// </summary>
        private DateTime _dep_dmen;

        // @Numérique(Numérique)
        /// <summary>
        /// référence virement en cas d'intervetion
        /// </summary>
        private decimal _dep_virmon;

        // @Bool(Logique oui/non)
        /// <summary>
        /// Flag A/R OK (A/R=Accusé de Réception)
        /// </summary>
        private bool _ar_ok;

        // @Texte(Texte)
        /// <summary>
        /// Id de l'Erreur (A/R)
        /// </summary>
        private string _ar_ano;

        // @Texte(Texte)
        /// <summary>
        /// Libellé long d'erreur
        /// </summary>
        private string _dep_errorLong;

        // @Texte(Texte)
        /// <summary>
        /// clé de référence
        /// </summary>
        private string _dep_ckey;

        // @Numérique(Numérique)
        /// <summary>
        /// référence acte: année
        /// </summary>
        private decimal _dep_cannee;

        // @Texte(Texte)
        /// <summary>
        /// référence acte: code
        /// </summary>
        private string _dep_cref;

        // @Numérique(Numérique)
        /// <summary>
        /// référence acte: numéro
        /// </summary>
        private decimal _dep_cnum;

        // @Texte(Texte)
        /// <summary>
        /// code sages
        /// de publication
        /// </summary>
        private string _sagesPub;

        // @Texte(Texte)
        /// <summary>
        /// libellé notaire
        /// de publication
        /// </summary>
        private string _libSagPub;

        // @Numérique(Numérique)
        /// <summary>
        /// numero de prorogation
        /// </summary>
        private decimal _proro_cle;

        // @Numérique(Numérique)
        /// <summary>
        /// frais de formalité
        /// </summary>
        private decimal _vir_fu;

        // @Numérique(Numérique)
        /// <summary>
        /// Indemnité de formalité
        /// </summary>
        private decimal _vir_i;

        // @Numérique(Numérique)
        /// <summary>
        /// Débours forfaitaire
        /// </summary>
        private decimal _vir_ef;

        // @Numérique(Numérique)
        /// <summary>
        /// frais  de publication Berger  Levrault
        /// </summary>
        private decimal _vir_af1;

        // @Numérique(Numérique)
        /// <summary>
        /// frais  de publication Europrinter
        /// </summary>
        private decimal _vir_af2;

        // @Numérique(Numérique)
        /// <summary>
        /// frais  de publication Ishemia
        /// </summary>
        private decimal _vir_af3;

        // @Numérique(Numérique)
        /// <summary>
        /// Total
        /// </summary>
        private decimal _vir_tot;

        // @Texte(Texte)
        /// <summary>
        /// Libellé  de publication Berger  Levrault
        /// </summary>
        private string _vir_lblaf1;

        // @Texte(Texte)
        /// <summary>
        /// Libellé  de publication  Europrinter
        /// </summary>
        private string _vir_lblaf2;

        // @Texte(Texte)
        /// <summary>
        /// Libellé de publication Ishemia
        /// </summary>
        private string _vir_lblaf3;

        // @Texte(Texte)
        /// <summary>
        /// titre du depot
        /// </summary>
        private string _dep_titre;

        // @Texte(Texte)
        /// <summary>
        /// version du flux
        /// </summary>
        private string _version;

        // @Texte(Texte)
        /// <summary>
        /// initiales du teleclerc
        /// </summary>
        private string _dep_init;

        // @date(87-92, date)
        /// <summary>
        /// date d'acceptation du depot
        /// </summary>
        private DateTime _dat_accept;

        // @Numérique(Numérique)
        /// <summary>
        /// Numero d'ordre dans la base PLANETE
        /// </summary>
        private decimal _dep_corder;

        // @date(87-92, date)
        /// <summary>
        /// date cloture du depot
        /// </summary>
        private DateTime _dat_clotur;
        #endregion

        #endregion Fields

        #region Base members
        /// <summary>
        /// Builds the database exchange.
        /// </summary>
        /// <param name="fex">Field exchange object.</param>
        protected override void DBExchange(FieldExchange fex)
		{
            // The branches are exclusive. A count request exchanges nothing but the aggregate, so
            // no row field is touched and only Count carries a result.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.GetCount)
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
            else if (fex.Criteria.FetchOptions == CriteriaFetchOptions.GetDepNum)
            {
                // GetDepNum relies on this option so its lookup reads a single column instead of
                // the full row. Every other field of the loaded object stays at its default.
                DB_Decimal(fex, "DEP_NUM", ref _dep_num);
            }
            else
            {
                // Declares DOC_NUM as the row key for every fetch that is neither a count nor a
                // DepNum lookup. It is the same column read into _doc_num on the next line, so the
                // document number, not DEP_NUM, is what the base class uses to identify a Depot
                // row.
                DB_PrimaryKey(fex,  "DEPOT.DOC_NUM AS DOC_NUM");
                DB_Decimal(fex,     "DEPOT.DOC_NUM AS DOC_NUM",  ref _doc_num);      
                DB_Decimal(fex,     "DEPOT.DOS_NUM AS DOS_NUM",  ref _dos_num);      
                // The columns from here to the end of this group are read for every row fetch,
                // whatever extra option is set. Titre, Version, Etat, Numero, Sages and the main
                // dates are therefore present on any Depot loaded with neither GetCount nor
                // GetDepNum.
                DB_String(fex,      "DEP_TITRE",            ref _dep_titre, 32, true);      
                DB_String(fex,      "DEPOT.VERSION AS VERSION",          ref _version, 10, true);      
                DB_Decimal(fex,     "DEP_ETAT",             ref _dep_etat);       
                DB_Decimal(fex,     "DEP_NUM",              ref _dep_num);
                DB_String(fex,      "DEP_SAGES",            ref _dep_sages, 7, true);
                DB_DateTime(fex,    "DEP_DCRE",             ref _dep_dcre);       
                DB_DateTime(fex,    "DEP_DENV",             ref _dep_denv);       
                DB_DateTime(fex,    "DEP_DVIR",             ref _dep_dvir);      
                DB_DateTime(fex,    "DEP_DAOP",             ref _dep_daop);      
                DB_DateTime(fex,    "DEP_DSIG",             ref _dep_dsig);      
                DB_DateTime(fex,    "DEP_DREN",             ref _dat_accept);      

                // BasicInformations adds columns qualified by SAGES, SAGESINFO and ACTES as well
                // as dossier columns, so the query behind this option has to reach those tables.
                // They fill the display-only fields, which have no DEPOT column of their own.
                if (fex.Criteria.FetchOptions == CriteriaFetchOptions.BasicInformations)
                {
                    DB_String(fex,  "DOS_NOM",               ref _dos_nom, 50, true);      
                    DB_String(fex,  "DOS_NOT",               ref _dos_not, 5, true);      
                    
                    DB_String(fex,  "SAGES.NOM AS NOM",  ref _sag_nom, 80, true);                                        
                    // CODEACTIV is a one-character code, and IsSagesActif compares it with "A".
                    // Rows fetched without BasicInformations leave it null, so they report the
                    // notary as not active.
                    DB_String(fex,  "SAGESINFO.CODEACTIV AS CODEACTIV", ref _sag_actif, 1, true);
                    DB_DateTime(fex,"ACTES.ACT_DATS AS ACT_DATS",  ref _act_dats);                    
                }
                // This is a separate test rather than an else-if. Both tests are equality checks
                // on the same FetchOptions value, so at most one of the two extra column groups
                // can be exchanged per fetch.
                if (fex.Criteria.FetchOptions == CriteriaFetchOptions.AllInformations)
                {
                    // Everything in this group is loaded only with AllInformations: the act
                    // number, transfer amounts, publication labels, integration reference, parent
                    // and child deposit numbers, and the hide and alert flags. With any other
                    // option, a freshly built Depot keeps zero, false, null or DateTime.MinValue
                    // in these fields.
                    DB_Decimal(fex,  "DEPOT.ACT_NUM AS ACT_NUM",    ref _act_num);      
                    DB_DateTime(fex, "DEP_DVAL",          ref _dep_dval);      
                    DB_Decimal(fex,  "VIR_NUM",           ref _vir_num);      
                    DB_Decimal(fex,  "FOR_NUM",           ref _for_num);      
                    DB_Boolean(fex,  "BSIGNCOP",          ref _bsigncop);      
                    DB_Decimal(fex,  "FOR_NUMR",          ref _for_numr);      
                    DB_String(fex,   "DEP_CONFOR",        ref _dep_confor);      
                    DB_Boolean(fex,  "DEP_AOREF",         ref _dep_aoref);      
                    DB_DateTime(fex, "DEP_DREF",          ref _dep_dref);      
                    DB_DateTime(fex, "DEP_DREJ",          ref _dep_drej);      
                    DB_DateTime(fex, "DEP_DINT",          ref _dep_dint);      
                    DB_DateTime(fex, "DEP_DMEN",          ref _dep_dmen);      
                    DB_Decimal(fex,  "DEP_VIRMON",        ref _dep_virmon);      
                    DB_Boolean(fex,  "AR_OK",             ref _ar_ok);      
                    DB_String(fex,   "AR_ANO",            ref _ar_ano);      
                    DB_String(fex,   "DEP_ERRLG",         ref _dep_errorLong);      
                    // DEP_CKEY, DEP_CREF, DEP_CANNEE and DEP_CNUM together make up the integration
                    // reference exposed by the four Integration properties.
                    DB_String(fex,   "DEP_CKEY",          ref _dep_ckey, 2, true);      
                    DB_Decimal(fex,  "PRORO_CLE",         ref _proro_cle);      
                    // The transfer amounts VIR_FU to VIR_TOT are read exactly as stored. Nothing
                    // in this class computes VIR_TOT from the other amounts.
                    DB_Decimal(fex,  "VIR_FU",            ref _vir_fu);      
                    DB_Decimal(fex,  "VIR_I",             ref _vir_i);      
                    DB_Decimal(fex,  "VIR_EF",            ref _vir_ef);      
                    DB_Decimal(fex,  "VIR_AF1",           ref _vir_af1);      
                    DB_Decimal(fex,  "VIR_AF2",           ref _vir_af2);      
                    DB_Decimal(fex,  "VIR_AF3",           ref _vir_af3);      
                    DB_Decimal(fex,  "VIR_TOT",           ref _vir_tot);      
                    DB_String(fex,   "VIR_LBLAF1",        ref _vir_lblaf1, 30, true);      
                    DB_String(fex,   "VIR_LBLAF2",        ref _vir_lblaf2, 30, true);      
                    DB_String(fex,   "VIR_LBLAF3",        ref _vir_lblaf3, 30, true);      
                    DB_String(fex,   "DEP_INIT",          ref _dep_init, 5, true);      
                    DB_Decimal(fex,  "DEP_CNUM",          ref _dep_cnum);      
                    DB_String(fex,   "SAGESPUB",          ref _sagesPub, 7, true);      
                    DB_String(fex,   "LIBSAGPUB",         ref _libSagPub, 80, true);      
                    DB_String(fex,   "DEP_CREF",          ref _dep_cref, 1, true);      
                    DB_Decimal(fex,  "DEP_CANNEE",        ref _dep_cannee);      
                    DB_DateTime(fex, "DEP_ACCEPT",        ref _dep_dren);      
                    DB_Decimal(fex,  "DEP_CORDER",        ref _dep_corder);
                    DB_Decimal(fex, "DEP_NUMORI", ref _dep_numori);
                    DB_Decimal(fex, "DEP_ENFNUM", ref _dep_enfnum);
                    DB_Decimal(fex, "DEP_MERNUM", ref _dep_mernum);
                    DB_DateTime(fex, "DAT_CLOTUR", ref _dat_clotur);
                    DB_Boolean(fex, "DEP_HIDE", ref _dep_hide);
                    DB_Decimal(fex, "DEP_TYPE", ref _dep_type);
                    DB_Boolean(fex, "ALERTE", ref _alerte);
				}
			}
		}

        /// <summary>
        /// Gets the DEPOT table name.
        /// </summary>
        /// <param name="criteria">Database criteria.</param>
        /// <returns>The table name.</returns>
        protected override string DBTable(DatabaseCriteria criteria)
		{
			// The table name ignores the criteria, so every fetch option, the count included,
			// targets DEPOT.
			return "DEPOT";
		}  
		#endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Depot"/> class.
        /// </summary>
        public Depot() :
			base(WinnotDB.Connection)
		{
        }

        /// <summary>
        /// Process-wide map from document number (DOC_NUM) to deposit number (DEP_NUM), shared by
        /// all instances and filled by every successful static lookup below. Nothing in this class
        /// removes entries, so a pair stays cached once it has been seen.
        /// </summary>
        private static Dictionary<decimal, decimal> idCache = new Dictionary<decimal, decimal>();

        /// <summary>
        /// Resolves a document number to its deposit number and returns -1 when no row matches.
        /// </summary>
        public static decimal GetDepNum(decimal docNum)
        {
            // A cache hit returns without touching the database. For example, once
            // GetDepotFromDocNum(42) has loaded a row whose DEP_NUM is 7, GetDepNum(42) returns 7
            // straight from the cache.
            if (idCache.ContainsKey(docNum))
                return idCache[docNum];

            // Read-only criteria with the GetDepNum option make DBExchange read DEP_NUM alone,
            // which is all this lookup needs.
            DatabaseCriteria criteria = DatabaseCriteria.ReadOnly;
            criteria.FetchOptions = CriteriaFetchOptions.GetDepNum;
            criteria.AddFilter("DOC_NUM", docNum);
            Depot depot = new Depot();
            if (depot.Open(criteria))
            {
                // Numero holds DEP_NUM here, the only column this fetch reads, and it is cached
                // before being returned.
                idCache[docNum] = depot.Numero;
                return depot.Numero;
            }

            // A miss is not cached, so each later call for an unknown document number queries the
            // table again.
            return -1;
        }

		/// <summary>
		/// Loads the deposit whose DEP_NUM equals id, or returns null when none matches.
		/// </summary>
		public static Depot GetDepotFromDepNum(decimal id)
		{
			// A fresh criteria object is used here rather than DatabaseCriteria.ReadOnly, and its
			// fetch option is left as constructed. Which column groups DBExchange reads therefore
			// depends on that default.
			var filter = new DatabaseCriteria();
			filter.AddFilter("DEP_NUM", id);			
			var depot = new Depot();
			if (depot.Open(filter))
			{
                // The cache is keyed by the loaded row's document number, so later GetDepNum calls
                // for that document skip the query.
                idCache[depot.NumeroDocument] = depot.Numero;
                return depot;
			}
			
			return null;
		}

		/// <summary>
		/// Same steps as GetDepot: open by the single key value, record the pair in the cache, or
		/// return null when the open fails.
		/// </summary>
		public static Depot GetDepotFromDocNum( decimal num )
		{
			var depot = new Depot();
			if( depot.Open( num ) )
			{
                idCache[depot.NumeroDocument] = depot.Numero;
                return depot;
			}
			
			return null;
		}

		/// <summary>
		/// Finds deposits by transfer number through DepotsCollection and keeps only the first.
		/// When several deposits share the transfer, the others are ignored, and a null or empty
		/// collection yields null.
		/// </summary>
		public static Depot GetDepotFromVirNum(decimal id)
		{
			DepotsCollection cln = DepotsCollection.FromVirNum(id);
			if(cln != null && cln.Count > 0)
            {
                // Only the returned first element is added to the cache.
                idCache[cln[0].NumeroDocument] = cln[0].Numero;
                return cln[0];
            }
							
			return null;
		}

		/// <summary>
		/// Does exactly what GetDepotFromDocNum does: open by key, cache the pair, and return null
		/// on failure.
		/// </summary>
		public static Depot GetDepot(decimal num)
		{
			var depot = new Depot();
			if(depot.Open(num))
            {
                idCache[depot.NumeroDocument] = depot.Numero;
                return depot;
            }

			return null;
		}
        #endregion

        #region Properties

        #region Variables concernant le type d'affichage dans le suivi
        /// <summary>
        /// Propriété Nom Notaire
        /// </summary>
        /// <value>The notaire name.</value>
        public string NomConservation
        {
            // Filled from SAGES.NOM only under BasicInformations. It is not a DEPOT column, and
            // CopyFrom leaves it untouched.
            get
            {
                return _sag_nom;
            }

            set
            {
                // Setters throughout this class compare before assigning, so NotifyPropertyChanged
                // fires only on a real change. Setting the same value twice raises a single
                // notification.
                if (_sag_nom != value)
                {
                    _sag_nom = value;
                    NotifyPropertyChanged( "NomConservation" );
                }
            }
        }

        /// <summary>
        /// Derived from the CODEACTIV column read with BasicInformations. It has no setter and
        /// raises no notification.
        /// </summary>
        public bool IsSagesActif
        {
            get
            {
                // Exact, case-sensitive match: "A" gives true, while blank, "D", "R", lowercase
                // "a" or null all give false.
                return ( _sag_actif == "A" );
            }
        }


        /// <summary>
        /// Propriété 
        /// </summary>
        public DateTime DateSignatureActe
        {
            // Comes from ACTES.ACT_DATS under BasicInformations only. Otherwise a new object holds
            // DateTime.MinValue here.
            get
            {
                return _act_dats;
            }

            set
            {
                if (_act_dats != value)
                {
                    _act_dats = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Référence notaire.
        /// </summary>
        public string Notaire
        {
            // Comes from DOS_NOT under BasicInformations only, like the dossier name below.
            get
            {
                return _dos_not;
            }

            set
            {
                if (_dos_not != value)
                {
                    _dos_not = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Libellé du dossier.
        /// </summary>
        public string NomDossier
        {
            get
            {
                return _dos_nom;
            }

            set
            {
                if (_dos_nom != value)
                {
                    _dos_nom = value;
                    NotifyPropertyChanged("NomDossier");
                }
            }
        }
        #endregion

        #region Propriétés réelles dans la table DEPOT

        /// <summary>
		/// Gets or sets the database count of items.
		/// </summary>
		public decimal Count
		{
			// Holds a result only after a GetCount fetch, where the aggregate is aliased CNT.
			// Other fetches do not write it.
			get
			{
				return _count;
			}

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
        /// Numeric view of the deposit type. It shares _dep_type with TypeDeDepot, but each raises
        /// only its own property name, so a binding on one is not told about changes made through
        /// the other.
        /// </summary>
        public decimal DepotType
        {
            get { return _dep_type; }
            set 
            {
                if (_dep_type != value)
                {
                    _dep_type = value;
                    NotifyPropertyChanged("DepotType");
                }
            }
        }

        public TypeDepot TypeDeDepot
        {
            get
            {
                // The decimal is cast to int before the enum, which truncates any fraction toward
                // zero (2.9 becomes 2) and throws OverflowException outside the int range. A value
                // with no matching TypeDepot member still casts and yields an unnamed enum value.
                return (TypeDepot)(int)_dep_type;
            }
            set
            {
                // The enum is stored back as its integer value, so a member whose value is 3 sets
                // _dep_type to 3.
                if (_dep_type != (int)value)
                {
                    _dep_type = (int)value;
                    NotifyPropertyChanged("TypeDeDepot");
                }
            }
        }

        /// <summary>
        /// Backed by DEP_HIDE, which only the AllInformations option exchanges.
        /// </summary>
        public bool HideInSuivi
        {
            get { return _dep_hide; }
            set 
            {
                if (_dep_hide != value)
                {
                    _dep_hide = value;
                    NotifyPropertyChanged("HideInSuivi");
                }
            }
        }

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal NumeroDemandeInitiale
		{
			get
			{
				return _dep_numori;
			}

			set
			{
				if (_dep_numori != value)
				{
					_dep_numori = value;
					NotifyPropertyChanged("NumeroDemandeInitiale");
				}
			}
        }

        // @decimal(Numérique)
        /// <summary>
        /// Propriété 
        /// </summary>
        public decimal Mernum
        {
            get
            {
                return _dep_mernum;
            }

            set
            {
                if (_dep_mernum != value)
                {
                    _dep_mernum = value;
                    NotifyPropertyChanged("Mernum");
                }
            }
        }


        // @decimal(Numérique)
        /// <summary>
        /// Propriété 
        /// </summary>
        public decimal Enfnum
        {
            get
            {
                return _dep_enfnum;
            }

            set
            {
                if (_dep_enfnum != value)
                {
                    _dep_enfnum = value;
                    NotifyPropertyChanged("Enfnum");
                }
            }
        }


        // @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal NumeroDossier
		{
			get
			{
				return _dos_num;
			}

			set
			{
				if (_dos_num != value)
				{
					_dos_num = value;
					NotifyPropertyChanged("NumeroDossier");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal NumeroActe
		{
			get
			{
				return _act_num;
			}

			set
			{
				if (_act_num != value)
				{
					_act_num = value;
					NotifyPropertyChanged("NumeroActe");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal NumeroDocument
		{
			get
			{
				return _doc_num;
			}

			set
			{
				if (_doc_num != value)
				{
					_doc_num = value;
					NotifyPropertyChanged("NumeroDocument");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Numero
		{
			// Numero is DEP_NUM, the deposit number returned by GetDepNum and exposed as
			// IWinnotEntity.Id. It is distinct from NumeroDocument, which is the row key.
			get
			{
				return _dep_num;
			}

			set
			{
				if (_dep_num != value)
				{
					_dep_num = value;
					NotifyPropertyChanged("Numero");
				}
			}
		}

        /// <summary>
        /// Typed, read-only view of Etat that goes through an int cast, like TypeDeDepot. To change
        /// the state, set Etat with the numeric code. LibelleEtat and the container ImageIndex both
        /// derive from this value.
        /// </summary>
        public EtatDepot EtatDepot
        {
            get
            {
                return (EtatDepot)(int)_dep_etat;
            }
        }
        
		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Etat
		{
			// Raw state code from DEP_ETAT, read on every row fetch. EtatDepot, LibelleEtat and
			// the container icon are all computed from it.
			get
			{
				return _dep_etat;
			}

			set
			{
				if (_dep_etat != value)
				{
					_dep_etat = value;
					NotifyPropertyChanged("Etat");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateCreation
		{
			get
			{
				return _dep_dcre;
			}

			set
			{
				if (_dep_dcre != value)
				{
					_dep_dcre = value;
					NotifyPropertyChanged("DateCreation");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime Dval
		{
			get
			{
				return _dep_dval;
			}

			set
			{
				if (_dep_dval != value)
				{
					_dep_dval = value;
					NotifyPropertyChanged("Dval");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateSignatureFlux
		{
			get
			{
				return _dep_dsig;
			}

			set
			{
				if (_dep_dsig != value)
				{
					_dep_dsig = value;
					NotifyPropertyChanged("DateSignatureFlux");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateEnvoiFlux
		{
			get
			{
				return _dep_denv;
			}

			set
			{
				if (_dep_denv != value)
				{
					_dep_denv = value;
					NotifyPropertyChanged("DateEnvoiFlux");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal NumeroVirement
		{
			get
			{
				return _vir_num;
			}

			set
			{
				if (_vir_num != value)
				{
					_vir_num = value;
					NotifyPropertyChanged("NumeroVirement");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateDemandeVirement
		{
			get
			{
				return _dep_dvir;
			}

			set
			{
				if (_dep_dvir != value)
				{
					_dep_dvir = value;
					NotifyPropertyChanged("DateDemandeVirement");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateAOPositif
		{
			get
			{
				return _dep_daop;
			}

			set
			{
				if (_dep_daop != value)
				{
					_dep_daop = value;
					NotifyPropertyChanged("DateAOPositif");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal ForNum
		{
			get
			{
				return _for_num;
			}

			set
			{
				if (_for_num != value)
				{
					_for_num = value;
					NotifyPropertyChanged("ForNum");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Sages
		{
			get
			{
				return _dep_sages;
			}

			set
			{
				if (_dep_sages != value)
				{
					_dep_sages = value;
					NotifyPropertyChanged("Sages");
				}
			}
		}

		// @Bool(Logique oui/non)
		/// <summary>
		/// Propriété 
		/// </summary>
		public bool Bsigncop
		{
			get
			{
				return _bsigncop;
			}

			set
			{
				if (_bsigncop != value)
				{
					_bsigncop = value;
					NotifyPropertyChanged("Bsigncop");
				}
			}
		}

        // @Bool(Logique oui/non)
        /// <summary>
        /// Propriété 
        /// </summary>
        public bool Alerte
        {
            get
            {
                return _alerte;
            }

            set
            {
                if (_alerte != value)
                {
                    _alerte = value;
                    NotifyPropertyChanged("Alerte");
                }
            }
        }

        // @Numérique(Numérique)
        /// <summary>
        /// Propriété 
        /// </summary>
        public decimal Fornumr
		{
			get
			{
				return _for_numr;
			}

			set
			{
				if (_for_numr != value)
				{
					_for_numr = value;
					NotifyPropertyChanged("Fornumr");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Confor
		{
			get
			{
				return _dep_confor;
			}

			set
			{
				if (_dep_confor != value)
				{
					_dep_confor = value;
					NotifyPropertyChanged("Confor");
				}
			}
		}

		// @Bool(Logique oui/non)
		/// <summary>
		/// Propriété 
		/// </summary>
		public bool Aoref
		{
			get
			{
				return _dep_aoref;
			}

			set
			{
				if (_dep_aoref != value)
				{
					_dep_aoref = value;
					NotifyPropertyChanged("Aoref");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateRefus
		{
			get
			{
				return _dep_dref;
			}

			set
			{
				if (_dep_dref != value)
				{
					_dep_dref = value;
					NotifyPropertyChanged("DateRefusAop");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime Drej
		{
			get
			{
				return _dep_drej;
			}

			set
			{
				if (_dep_drej != value)
				{
					_dep_drej = value;
					NotifyPropertyChanged("Drej");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateInt
		{
			get
			{
				return _dep_dint;
			}

			set
			{
				if (_dep_dint != value)
				{
					_dep_dint = value;
					NotifyPropertyChanged("DateInt");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateRenouv
		{
			get
			{
				return _dep_dren;
			}

			set
			{
				if (_dep_dren != value)
				{
					_dep_dren = value;
					NotifyPropertyChanged("DateRenouv");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime Dmen
		{
			get
			{
				return _dep_dmen;
			}

			set
			{
				if (_dep_dmen != value)
				{
					_dep_dmen = value;
					NotifyPropertyChanged("Dmen");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Virmon
		{
			get
			{
				return _dep_virmon;
			}

			set
			{
				if (_dep_virmon != value)
				{
					_dep_virmon = value;
					NotifyPropertyChanged("Virmon");
				}
			}
		}

		// @Bool(Logique oui/non)
		/// <summary>
		/// Propriété 
		/// </summary>
		public bool Arok
		{
			get
			{
				return _ar_ok;
			}

			set
			{
				if (_ar_ok != value)
				{
					_ar_ok = value;
					NotifyPropertyChanged("Arok");
				}
			}
		}


		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Error
		{
			get
			{
				return _ar_ano;
			}

			set
			{
				if (_ar_ano != value)
				{
					_ar_ano = value;
					NotifyPropertyChanged("Error");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string ErrorLong
		{
			get
			{
                return _dep_errorLong;
			}

			set
			{
				if (_dep_errorLong != value)
				{
                    _dep_errorLong = value;
					NotifyPropertyChanged();
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string IntegrationReferenceKey
		{
			get
			{
				return _dep_ckey;
			}

			set
			{
				if (_dep_ckey != value)
				{
					_dep_ckey = value;
					NotifyPropertyChanged("IntegrationReferenceKey");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal IntegrationAnneeReference
		{
			get
			{
				return _dep_cannee;
			}

			set
			{
				if (_dep_cannee != value)
				{
					_dep_cannee = value;
					NotifyPropertyChanged("IntegrationAnneeReference");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string IntegrationReferenceCode
		{
			get
			{
				return _dep_cref;
			}

			set
			{
				if (_dep_cref != value)
				{
					_dep_cref = value;
					NotifyPropertyChanged("IntegrationReferenceCode");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal IntegrationNumeroReference
		{
			get
			{
				return _dep_cnum;
			}

			set
			{
				if (_dep_cnum != value)
				{
					_dep_cnum = value;
					NotifyPropertyChanged("IntegrationNumeroReference");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string CodeSagesPublication
		{
			get
			{
				return _sagesPub;
			}

			set
			{
				if (_sagesPub != value)
				{
					_sagesPub = value;
					NotifyPropertyChanged("CodeSagesPublication");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string LibelleSagesPublication
		{
			get
			{
				return _libSagPub;
			}

			set
			{
				if (_libSagPub != value)
				{
					_libSagPub = value;
					NotifyPropertyChanged("LibelleSagesPublication");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Prorocle
		{
			get
			{
				return _proro_cle;
			}

			set
			{
				if (_proro_cle != value)
				{
					_proro_cle = value;
					NotifyPropertyChanged("Prorocle");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Virfu
		{
			get
			{
				return _vir_fu;
			}

			set
			{
				if (_vir_fu != value)
				{
					_vir_fu = value;
					NotifyPropertyChanged("Virfu");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Viri
		{
			get
			{
				return _vir_i;
			}

			set
			{
				if (_vir_i != value)
				{
					_vir_i = value;
					NotifyPropertyChanged("Viri");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Viref
		{
			get
			{
				return _vir_ef;
			}

			set
			{
				if (_vir_ef != value)
				{
					_vir_ef = value;
					NotifyPropertyChanged("Viref");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Viraf1
		{
			get
			{
				return _vir_af1;
			}

			set
			{
				if (_vir_af1 != value)
				{
					_vir_af1 = value;
					NotifyPropertyChanged("Viraf1");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Viraf2
		{
			get
			{
				return _vir_af2;
			}

			set
			{
				if (_vir_af2 != value)
				{
					_vir_af2 = value;
					NotifyPropertyChanged("Viraf2");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Viraf3
		{
			get
			{
				return _vir_af3;
			}

			set
			{
				if (_vir_af3 != value)
				{
					_vir_af3 = value;
					NotifyPropertyChanged("Viraf3");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal Virtot
		{
			get
			{
				return _vir_tot;
			}

			set
			{
				if (_vir_tot != value)
				{
					_vir_tot = value;
					NotifyPropertyChanged("Virtot");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Virlblaf1
		{
			get
			{
				return _vir_lblaf1;
			}

			set
			{
				if (_vir_lblaf1 != value)
				{
					_vir_lblaf1 = value;
					NotifyPropertyChanged("Virlblaf1");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Virlblaf2
		{
			get
			{
				return _vir_lblaf2;
			}

			set
			{
				if (_vir_lblaf2 != value)
				{
					_vir_lblaf2 = value;
					NotifyPropertyChanged("Virlblaf2");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Virlblaf3
		{
			get
			{
				return _vir_lblaf3;
			}

			set
			{
				if (_vir_lblaf3 != value)
				{
					_vir_lblaf3 = value;
					NotifyPropertyChanged("Virlblaf3");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Titre
		{
			get
			{
				return _dep_titre;
			}

			set
			{
				if (_dep_titre != value)
				{
					_dep_titre = value;
					NotifyPropertyChanged("Titre");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Version
		{
			get
			{
				return _version;
			}

			set
			{
				if (_version != value)
				{
					_version = value;
					NotifyPropertyChanged("Version");
				}
			}
		}

		// @Texte(Texte)
		/// <summary>
		/// Propriété 
		/// </summary>
		public string Initiales
		{
			get
			{
				return _dep_init;
			}

			set
			{
				if (_dep_init != value)
				{
					_dep_init = value;
					NotifyPropertyChanged("Initiales");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateAccept
		{
			get
			{
				return _dat_accept;
			}

			set
			{
				if (_dat_accept != value)
				{
					_dat_accept = value;
					NotifyPropertyChanged("DateAccept");
				}
			}
		}

		// @Numérique(Numérique)
		/// <summary>
		/// Propriété 
		/// </summary>
		public decimal NumeroOrdre
		{
			get
			{
				return _dep_corder;
			}

			set
			{
				if (_dep_corder != value)
				{
					_dep_corder = value;
					NotifyPropertyChanged("NumeroOrdre");
				}
			}
		}

		// @date(87-92, date)
		/// <summary>
		/// Propriété 
		/// </summary>
		public DateTime DateCloture
		{
			get
			{
				return _dat_clotur;
			}

			set
			{
				if (_dat_clotur != value)
				{
					_dat_clotur = value;
					NotifyPropertyChanged("DateCloture");
				}
			}
        }

        /// <summary>
        /// Returns a constant empty string, and no column backs it.
        /// </summary>
        public string ReferencePlanete
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Constant empty string as well, independent of the loaded row.
        /// </summary>
        public string Destinataire
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Constant false for every deposit, whatever its state or type.
        /// </summary>
        public bool IsEligibleANF
        {
            get { return false; }
        }

        #endregion

        #region Amélioration du suivi

        /// <summary>
        /// The AAD properties below are plain auto-properties with no column in DBExchange. A
        /// database load leaves them at their defaults, so callers must set them, and CopyFrom does
        /// not carry them over.
        /// </summary>
        public string AADSeanceId { get; set; }

        public string AADObjet { get; set; }

        public string AADDateMaj { get; set; }

        public string AADCrpcenNI { get; set; }

        public string AADCrpcenNPs { get;  }

        public string AADDateInitialisation { get; set; }

        public string AADDateCloture { get; set; }

        public string AADDatePurge { get; set; }

        public string AADDateDemarrage { get; set; }

        public EnvironnementType AADEnvironnement { get; set; }

        public EtatAaseDistance AADEtat { get; set; }

        #endregion
        #endregion

        #region IWinnotDocumentContainer

        /// <summary>
        /// A deposit is always presented to the document container as an XML document.
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            get
            {
                return WinnotDocumentType.XmlDocument;
            }
        }

        /// <summary>
        /// Constant label, the same for every deposit.
        /// </summary>
        public string DocumentCategory
        {
            get
            {
                return "Dépôts dématerialisés";
            }
        }

        /// <summary>
        /// Shows Titre, which is null on a Depot that was never loaded or given a title.
        /// </summary>
        public string DocumentDisplayName
        {
            get
            {
                return this.Titre;
            }
        }

        /// <summary>
        /// The name is built by WinnotDocumentHelper from the type code "D" and the document
        /// number. Two Depot objects with the same NumeroDocument therefore map to the same file
        /// name.
        /// </summary>
        public string DocumentFilename
        {
            get
            {
                return WinnotDocumentHelper.GetDocumentName( "D", this.NumeroDocument );
            }
        }

        /// <summary>
        /// The decimal numbers are cast to long for the helper, which drops any fractional part,
        /// and the trailing empty string is passed unchanged.
        /// </summary>
        public string ExtractDocument()
        {
            return WinnotDocumentHelper.ExtractDocument("D", (long)this.NumeroDossier, (long)this.NumeroDocument, (long)this.NumeroActe, "");
        }

        /// <summary>
        /// Optionally stages an external file in the temporary directory, then hands the save to
        /// WinnotDocumentHelper using this deposit's dossier, document and act numbers.
        /// </summary>
        public bool SaveDocument(string filename = null)
        {
            // With no filename, or a filename that does not exist on disk, the staging step is
            // skipped and only the helper call below runs.
            if( !String.IsNullOrEmpty( filename ) && File.Exists( filename ) )
            {
                // The staging path is the temporary directory joined with DocumentFilename, so the
                // staged copy always carries the name derived from NumeroDocument, whatever the
                // caller's file was called.
                string tmpname = Path.Combine(ParametresIni.RepertoireTemporaire, this.DocumentFilename);
                // When the caller already passed the staged path, staging is skipped; without this
                // check the delete below would remove the caller's own file before copying it. The
                // comparison is a plain string match, so a path differing only in case or
                // separators counts as different.
                if (tmpname != filename)
                {
                    // File.Copy without an overwrite flag throws IOException when the destination
                    // exists, so any earlier staged copy is removed first.
                    if( File.Exists( tmpname ) )
    				    File.Delete( tmpname );
                    File.Copy( filename, tmpname );
                }
            }
            // Runs whether or not a file was staged, and its boolean result is returned as is.
            return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)this.NumeroDossier, (long)this.NumeroDocument, (long)this.NumeroActe, "");
        }

        public void DeleteExtractedDocument()
        {
            // The helper receives whatever GetDossierZip returns for NumeroDossier, together with
            // the derived file name. Both NumeroDossier and NumeroDocument must be set before
            // calling.
            var reps = WinnotDocumentHelper.GetDossierZip(this.NumeroDossier);
            WinnotDocumentHelper.DeleteExtractedDocument(this.DocumentFilename, reps);
        }
        #endregion

        #region IWinnotContainerList

        public string LibelleEtat
        {
            // The text comes from the GetDescription extension on the EtatDepot value, so it
            // follows whatever numeric Etat holds.
            get { return this.EtatDepot.GetDescription(); }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IWinnotDocumentContainer
        /// reference and not on Depot itself. The index comes from GetIconIndex on the typed state.
        /// </summary>
        int IWinnotDocumentContainer.ImageIndex
        {
            get { return this.EtatDepot.GetIconIndex(); }
        }

        #endregion

        /// <summary>
        /// Copy constructor: chains to the default constructor for the default connection, then
        /// copies the source's properties.
        /// </summary>
        public Depot( Depot src )
            : this()
        {
            this.CopyFrom( src );
        }

        /// <summary>
        /// Copies through the public setters, so each property that differs from this object's
        /// current value raises its own change notification. Numero, Count, Alerte, Prorocle,
        /// LibelleSagesPublication, the joined display fields and the AAD properties are not
        /// assigned here and keep this object's values.
        /// </summary>
        public void CopyFrom( Depot src )
        {
            this.NumeroActe = src.NumeroActe;
            this.Aoref = src.Aoref;
            this.Arok = src.Arok;
            this.Bsigncop = src.Bsigncop;
            this.Confor = src.Confor;
            this.DateAccept = src.DateAccept;
            this.DateCloture = src.DateCloture;
            this.DateCreation = src.DateCreation;
            this.DateDemandeVirement = src.DateDemandeVirement;
            this.DateEnvoiFlux = src.DateEnvoiFlux;
            this.DateInt = src.DateInt;
            this.DateAOPositif = src.DateAOPositif;
            this.DateRefus = src.DateRefus;
            this.DateRenouv = src.DateRenouv;
            this.DateSignatureFlux = src.DateSignatureFlux;
            this.Dmen = src.Dmen;
            this.NumeroDocument = src.NumeroDocument;
            this.NumeroDossier = src.NumeroDossier;
            this.Drej = src.Drej;
            this.Dval = src.Dval;
            this.Enfnum = src.Enfnum;
            this.Error = src.Error;
            this.ErrorLong = src.ErrorLong;
            this.Etat = src.Etat;
            this.ForNum = src.ForNum;
            this.Fornumr = src.Fornumr;
            this.HideInSuivi = src.HideInSuivi;
            this.Initiales = src.Initiales;
            this.IntegrationAnneeReference = src.IntegrationAnneeReference;
            this.IntegrationNumeroReference = src.IntegrationNumeroReference;
            this.IntegrationReferenceCode = src.IntegrationReferenceCode;
            this.CodeSagesPublication = src.CodeSagesPublication;
            this.IntegrationReferenceKey = src.IntegrationReferenceKey;
            this.Mernum = src.Mernum;
            this.NumeroDemandeInitiale = src.NumeroDemandeInitiale;
            this.NumeroOrdre = src.NumeroOrdre;
            this.NumeroVirement = src.NumeroVirement;
            this.Sages = src.Sages;
            this.Titre = src.Titre;
            this.Version = src.Version;
            this.Viraf1 = src.Viraf1;
            this.Viraf2 = src.Viraf2;
            this.Viraf3 = src.Viraf3;
            this.Viref = src.Viref;
            this.Virfu = src.Virfu;
            this.Viri = src.Viri;
            this.Virlblaf1 = src.Virlblaf1;
            this.Virlblaf2 = src.Virlblaf2;
            this.Virlblaf3 = src.Virlblaf3;
            this.Virmon = src.Virmon;
            this.Virtot = src.Virtot;
            // Goes through the enum property, so the int truncation of TypeDeDepot applies and a
            // fractional type code loses its fraction in the copy.
            this.TypeDeDepot = src.TypeDeDepot;
        }

        /// <summary>
        /// Returns a new Depot built by the copy constructor, typed as object, so callers must cast
        /// back. Every copied member is a string, number, date, flag or enum, so the copy holds no
        /// reference to a mutable object of the source.
        /// </summary>
        public object Clone()
        {
            return new Depot( this );
        }

        /// <summary>
        /// Entity identity is the deposit number DEP_NUM, not the document number declared as the
        /// table key. Code comparing entities by Id and code opening rows by key therefore work
        /// with different numbers.
        /// </summary>
        decimal IWinnotEntity.Id
        {
            get
            {
                return this.Numero;
            }
        }

        /// <summary>
        /// Delegates to CodeSages.CheckSagesValide with this deposit's DEP_SAGES code. The result
        /// depends on that code alone, not on CODEACTIV or IsSagesActif.
        /// </summary>
        public bool IsSPFToujoursActif()
        {
            return CodeSages.CheckSagesValide( Sages );
        }
    }
}
