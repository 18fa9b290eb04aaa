/*
 * Maps one row of the REQUIS table to a notifying entity, and reads related columns from SAGES,
 * SAGESINFO and ACTES when the criteria asks for them. The static finders either open a row by its
 * REQ_NUM key directly, or first query a RequisCollection by another number and then reopen the
 * first match by key. DBExchange chooses which columns fill the fields from the criteria's
 * FetchOptions, so fields outside the chosen set keep their initial values. The document-container
 * members use Version to choose a file prefix, and hand the dossier, document and acte numbers to
 * WinnotDocumentHelper to extract or save the document.
 */
using System;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;
using System.IO;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using System.ComponentModel;
using Ralbenex.WinNotaires.AAE.Collections;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AaseMicen;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Teleactes;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Classe d'accés a la table REQUIS
    /// Utilisé par les demandes de publicité uniquement 
    /// </summary>
    public class Requis : DatabaseItem, IWinnotDocumentContainer, ISuivi, IWinnotEntity, IControleSpf
    {

        #region Data members

        /// <summary>
        /// Starts empty, so a Requis that has not been loaded reports IsWinnot2005 as true and uses
        /// the "TAR" document prefix.
        /// </summary>
        private string _version = string.Empty;
        /// <summary>
        /// Filled only by the IdOnly fetch, which maps COUNT(*) and nothing else.
        /// </summary>
        private decimal _count;
        private decimal _num_action;
        /// <summary>
        /// Keeps -1 unless the full column set is read, as it is for every fetch option other than
        /// IdOnly and ShortWithJoins. A reader cannot tell a value that was never read from one
        /// stored as -1.
        /// </summary>
        private decimal _dep_num = -1;
        private decimal _ins_num = -1;
        /// <summary>
        /// Together with _sag_actif, _act_dats, _dos_nom and _dos_not, this is filled only by the
        /// FullWithComplement fetch.
        /// </summary>
        private string _sag_nom;
        private string _sag_actif;
        private DateTime _act_dats;
        private string _dos_not;
        /// <summary>
        /// No column is mapped to this field; the DAT_ACCEPT column fills _dat_accept instead.
        /// </summary>
        private DateTime _dateAccept;
        private string _dos_nom;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _doc_num;
        private decimal _req_num;
        private string _req_titre;
        private bool _req_issf;
        private string _req_flux;
        private decimal _req_etat;
        private DateTime _dat_creat;
        private DateTime _dat_env;
        private DateTime _dat_ddev;
        private DateTime _dat_aop;
        private DateTime _dat_refus;
        private DateTime _dat_int;
        private string _req_init;
        private string _req_sages;
        private string _req_ref;
        private decimal _vir_num;
        private DateTime _dat_sign;
        private decimal _req_numori;
        private decimal _req_corder;
        private decimal _req_cannee;
        private decimal _req_mernum;
        private string _req_cref;
        private decimal _req_enfnum;
        private decimal _req_cnum;
        private bool _req_actsig;
        private bool _alerte;
        private DateTime _req_datval;
        private string _req_error;
        private string _req_errorLong;
        private string _req_ckey;
        private DateTime _dat_renouv;
        private DateTime _dat_accept;
        /// <summary>
        /// Together with _ref_planet, _isEligibleANF and _dat_diff, it is initialised explicitly,
        /// but a full fetch overwrites it from its column.
        /// </summary>
        private bool _req_hide = false;
        private DateTime _datemajf;
        private string _ref_planet = string.Empty;
        private bool _isEligibleANF = false;
        private DateTime _dat_diff = DateTime.MinValue;

        #endregion Data members

        #region Constructeurs
        /// <summary>
        /// Constructeur sans argument;
        /// </summary>
        public Requis() : base(WinnotDB.Connection) { }
        #endregion Constructeurs

        /// <summary>
        /// Méthode d'accès à la table REQUIS selon primary key (lookup)
        /// </summary>
        /// <param name="num"> num requis </param>
        /// <returns> requis si found, null si not found</returns>
        public static Requis GetRequis(decimal num)
        {
            // Open with the key value reads the row by REQ_NUM, and the result is null when no row
            // has that number.
            Requis requis = new Requis();
            if (requis.Open(num))
                return requis;
            return null;
        }

        /// <summary>
        /// Only the first row of the collection is used. Its Numero is reopened through GetRequis,
        /// so the object comes from the key lookup rather than from the collection's own criteria.
        /// No match, or a null collection, gives null.
        /// </summary>
        public static Requis GetRequisFromDocNum(decimal id)
        {
            RequisCollection requisCollection = RequisCollection.FromDocNum(id);
            if (requisCollection != null && requisCollection.Count > 0)
                return Requis.GetRequis(requisCollection[0].Numero);
            return null;
        }

        /// <summary>
        /// Same pattern as GetRequisFromDocNum, keyed on the REQ_ENFNUM value through
        /// RequisCollection.FromEnfNum.
        /// </summary>
        public static Requis GetRequisFromEnfNum(decimal id)
        {
            RequisCollection requisCollection = RequisCollection.FromEnfNum(id);
            if (requisCollection != null && requisCollection.Count > 0)
                return Requis.GetRequis(requisCollection[0].Numero);
            return null;
        }

        /// <summary>
        /// Same pattern, keyed on the transfer number through RequisCollection.FromVirNum.
        /// </summary>
        public static Requis GetRequisFromVirNum(decimal id)
        {
            RequisCollection requisCollection = RequisCollection.FromVirNum(id);
            if (requisCollection != null && requisCollection.Count > 0)
                return Requis.GetRequis(requisCollection[0].Numero);
            return null;
        }

        /// <summary>
        /// Finds by document and action numbers through FromDepDocNumActionNum, then reopens the
        /// first match by key.
        /// </summary>
        public static Requis GetInscriptFromDepDocNumActionNum(decimal docNum, decimal actionNum)
        {
            RequisCollection requisCollection = RequisCollection.FromDepDocNumActionNum(docNum, actionNum);
            if (requisCollection != null && requisCollection.Count > 0)
                return Requis.GetRequis(requisCollection[0].Numero);
            return null;
        }
        /// <summary>
        /// Like GetInscriptFromDepDocNumActionNum, but the collection query is
        /// FromInsDocNumActionNum.
        /// </summary>
        public static Requis GetInscriptFromInsDocNumActionNum(decimal docNum, decimal actionNum)
        {
            RequisCollection requisCollection = RequisCollection.FromInsDocNumActionNum(docNum, actionNum);
            if (requisCollection != null && requisCollection.Count > 0)
                return Requis.GetRequis(requisCollection[0].Numero);
            return null;
        }
        /// <summary>
        /// Mapping des colonnes de la base dans les propriétés. 
        /// </summary>
        /// <param name="fex">champs courant</param>
        protected override void DBExchange(FieldExchange fex)
        {

            // A count query fills only Count. Numero, Etat and every other field keep their
            // initial values in that mode.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.IdOnly)
            {
                /*Field*/
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
            }
            else
            {
                /*table PrimaryKey*/
                DB_PrimaryKey(fex, "REQ_NUM");

                /*Field*/
                DB_Decimal(fex, "REQUIS.DOC_NUM AS DOC_NUM", ref _doc_num);
                DB_Decimal(fex, "REQ_NUM", ref _req_num);
                DB_String(fex, "REQ_TITRE", ref _req_titre, 32, true);
                DB_Decimal(fex, "REQ_ETAT", ref _req_etat);
                DB_String(fex, "REQUIS.VERSION AS VERSION", ref _version, 10, true);
                DB_Decimal(fex, "REQUIS.DOS_NUM AS DOS_NUM", ref _dos_num);
                DB_DateTime(fex, "DAT_CREAT", ref _dat_creat);
                DB_Decimal(fex, "REQUIS.ACT_NUM AS ACT_NUM", ref _act_num);
                DB_String(fex, "REQ_SAGES", ref _req_sages, 7, true);
                DB_DateTime(fex, "DAT_ENV", ref _dat_env);
                DB_DateTime(fex, "DAT_DDEV", ref _dat_ddev);
                DB_DateTime(fex, "DAT_AOP", ref _dat_aop);
                DB_DateTime(fex, "DAT_SIGN", ref _dat_sign);
                // Together with the columns before the complement block, these are read for every
                // fetch option except IdOnly.
                DB_Boolean(fex, "REQ_ISSF", ref _req_issf);
                DB_Boolean(fex, "ANF", ref _isEligibleANF);
                DB_DateTime(fex, "DATEMAJF", ref _datemajf);

                /*Complement Join*/

                if (fex.Criteria.FetchOptions == CriteriaFetchOptions.FullWithComplement)
                {
                    DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
                    DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
                    DB_String(fex, "SAGES.NOM AS NOM", ref _sag_nom, 80, true);
                    DB_String(fex, "SAGESINFO.CODEACTIV AS CODEACTIV", ref _sag_actif, 1, true);

                    DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);

                }

                // Every option except ShortWithJoins (IdOnly has already returned above) reads
                // this block. A ShortWithJoins row therefore leaves Flux, Error, Ref and the other
                // fields below empty, and DepNum and InsNum stay at -1.
                if (fex.Criteria.FetchOptions != CriteriaFetchOptions.ShortWithJoins)
                {
                    DB_String(fex, "REQ_FLUX", ref _req_flux, 250, true);
                    DB_DateTime(fex, "DAT_REFUS", ref _dat_refus);
                    DB_DateTime(fex, "DAT_INT", ref _dat_int);
                    DB_String(fex, "REQ_INIT", ref _req_init, 5, true);
                    DB_String(fex, "REQ_REF", ref _req_ref, 32, true);
                    DB_Decimal(fex, "VIR_NUM", ref _vir_num);
                    DB_Decimal(fex, "REQ_NUMORI", ref _req_numori);
                    DB_Decimal(fex, "REQ_CORDER", ref _req_corder);
                    DB_Decimal(fex, "REQ_CANNEE", ref _req_cannee);
                    DB_Decimal(fex, "REQ_MERNUM", ref _req_mernum);
                    DB_String(fex, "REQ_CREF", ref _req_cref, 3, true);
                    DB_Decimal(fex, "REQ_ENFNUM", ref _req_enfnum);
                    DB_Decimal(fex, "REQ_CNUM", ref _req_cnum);
                    DB_Boolean(fex, "REQ_ACTSIG", ref _req_actsig);
                    DB_DateTime(fex, "REQ_DATVAL", ref _req_datval);
                    DB_String(fex, "REQ_ERROR", ref _req_error, -1, true);
                    DB_String(fex, "REQ_ERRLG", ref _req_errorLong, -1, true);
                    DB_String(fex, "REQ_CKEY", ref _req_ckey, 2, true);
                    DB_DateTime(fex, "DAT_RENOUV", ref _dat_renouv);
                    DB_DateTime(fex, "DAT_ACCEPT", ref _dat_accept);
                    DB_Decimal(fex, "DEP_NUM", ref _dep_num);
                    DB_Decimal(fex, "INS_NUM", ref _ins_num);
                    DB_Decimal(fex, "NUM_ACTION", ref _num_action);
                    DB_Boolean(fex, "REQ_HIDE", ref _req_hide);
                    DB_Boolean(fex, "ALERTE", ref _alerte);
                    DB_String(fex, "REF_PLANET", ref _ref_planet, 100, true);
                    DB_DateTime(fex, "DAT_DIFF", ref _dat_diff);
                }
            }
        }

        /// <summary>
        /// Donne le nom de la table
        /// </summary>
        /// <param name="criteria"> criteria utilisé dans la requéte</param>
        /// <returns> nom de la table </returns>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // The table name is the same whatever the criteria.
            return "REQUIS";
        }

        /// <summary>
        /// Nombre de requis, utilisé dans les compteurs style CNT dans les requêtes SQL.
        /// </summary>
        public decimal Count
        {
            get { return _count; }
            // Like the other setters, it assigns and notifies only when the value actually
            // changes, so writing the same value again raises no event.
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
        /// Read only by the full fetch; a ShortWithJoins or complement-less count query leaves it
        /// at 0.
        /// </summary>
        public decimal NumAction
        {
            get { return _num_action; }
            set
            {
                if (_num_action != value)
                {
                    _num_action = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Nom du code sages de conservation du document.  
        /// Exemple (Hors Communauté)
        /// </summary>
        public string NomConservation
        {
            // Holds SAGES.NOM from the joined row, so it is null unless the object was read with
            // FullWithComplement.
            get { return _sag_nom; }
            set
            {
                if (_sag_nom != value)
                {
                    _sag_nom = value;
                    NotifyPropertyChanged("NomConservation");
                }
            }
        }

        /// <summary>
        /// code actif ou non du code sages de conservation du document.  
        /// </summary>
        public bool IsSagesActif
        {
            get
            {
                // True for any value other than exactly "I". The comparison is ordinal, so "i"
                // counts as active. A null value, which is what any fetch other than
                // FullWithComplement leaves, also reads as active.
                return _sag_actif != "I";
            }
        }

        public DateTime DateSignatureActe
        {
            // Read from ACTES.ACT_DATS, so it is DateTime.MinValue unless the complement join was
            // fetched.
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

        /// <summary>
        /// Notaire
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

        /// <summary>
        /// Date récuperation f'entête
        /// </summary>
        public DateTime DateAccept
        {
            // Returns only what code assigned in memory. Loading a row never changes it; the
            // stored acceptance date is exposed by DatAccept.
            get
            {
                return _dateAccept;
            }
            set
            {
                if (_dateAccept != value)
                {
                    _dateAccept = value;
                    NotifyPropertyChanged("DateAccept");
                }
            }
        }

        /// <summary>
        /// Nom du dossier si ou le document à été diligenté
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

        /// <summary>
        /// Numéro du dossier
        /// </summary>
        public decimal NumeroDossier
        {
            get { return _dos_num; }
            set
            {
                if (_dos_num != value)
                {
                    _dos_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro d'acte
        /// </summary>
        public decimal NumeroActe
        {
            get { return _act_num; }
            set
            {
                if (_act_num != value)
                {
                    _act_num = value;
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Numéro de document
        /// </summary>
        [DescriptionAttribute("Numéro de document")]
        public decimal NumeroDocument
        {
            get { return _doc_num; }
            set
            {
                if (_doc_num != value)
                {
                    _doc_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro du requis
        /// </summary>
        public decimal Numero
        {
            // Carries the REQ_NUM key value. The finders reopen rows with this number, and
            // IWinnotEntity.Id returns it.
            get { return _req_num; }
            set
            {
                if (_req_num != value)
                {
                    _req_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// titre du requis
        /// </summary>
        public string Titre
        {
            get { return _req_titre; }
            set
            {
                if (_req_titre != value)
                {
                    _req_titre = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// (sur formalité ou pas)
        /// </summary>
        public bool IsSurFormalite
        {
            get { return _req_issf; }
            set
            {
                if (_req_issf != value)
                {
                    _req_issf = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// code sages du programme envoyeur
        /// </summary>
        public string Flux
        {
            // Filled only by fetches that read the non-short block, so it is null after a
            // ShortWithJoins read.
            get { return _req_flux; }
            set
            {
                if (_req_flux != value)
                {
                    _req_flux = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Etat du requis sous forme d'enum
        /// </summary>
        public EtatRequis EtatRequis
        {
            // Casts the stored decimal directly to the enum. The fractional part is dropped, and a
            // value with no matching member still converts without error.
            get { return (EtatRequis)_req_etat; }
        }

        /// <summary>
        /// Retourne vrai si la reqyuisiton est dans un état correspondant à une action du service insrcipiton
        /// </summary>
        public bool IsIntegreeSIouRefusee
        {
            get
            {
                // True for exactly three states: Integree, IntegreeErreurTag and Refusee. Any
                // other value, including an unnamed one, gives false.
                return EtatRequis == EtatRequis.Integree ||
                    EtatRequis == EtatRequis.IntegreeErreurTag ||
                    EtatRequis == EtatRequis.Refusee;
            }
        }

        /// <summary>
        /// Etat du requis (voir enumération spéciale)
        /// </summary>
        public decimal Etat
        {
            // EtatRequis, IsIntegreeSIouRefusee, LibelleEtat and the interface ImageIndex all
            // derive from this raw value, so setting it changes all of them.
            get { return _req_etat; }
            set
            {
                if (_req_etat != value)
                {
                    _req_etat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de création du requis
        /// </summary>
        public DateTime DateCreation
        {
            get { return _dat_creat; }
            set
            {
                if (_dat_creat != value)
                {
                    _dat_creat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de création du output envoyé au SIA
        /// </summary>
        public DateTime DateEnvoiFlux
        {
            get { return _dat_env; }
            set
            {
                if (_dat_env != value)
                {
                    _dat_env = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de demande de virement bancaire
        /// </summary>
        public DateTime DateDemandeVirement
        {
            get { return _dat_ddev; }
            set
            {
                if (_dat_ddev != value)
                {
                    _dat_ddev = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date d'AO positif
        /// </summary>
        public DateTime DateAOPositif
        {
            get { return _dat_aop; }
            set
            {
                if (_dat_aop != value)
                {
                    _dat_aop = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de refus
        /// </summary>
        public DateTime Datrefus
        {
            get { return _dat_refus; }
            set
            {
                if (_dat_refus != value)
                {
                    _dat_refus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date d'intégration
        /// </summary>
        public DateTime Datint
        {
            get { return _dat_int; }
            set
            {
                if (_dat_int != value)
                {
                    _dat_int = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Sigle de l'application qui a initié la réquisition
        /// </summary>
        public string Init
        {
            get { return _req_init; }
            set
            {
                if (_req_init != value)
                {
                    _req_init = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Code SAGES du programme envoyeur
        /// </summary>
        public string Sages
        {
            get { return _req_sages; }
            set
            {
                if (_req_sages != value)
                {
                    _req_sages = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Référence de la réquistion
        /// </summary>
        public string Ref
        {
            get { return _req_ref; }
            set
            {
                if (_req_ref != value)
                {
                    _req_ref = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// numero de virement
        /// </summary>
        public decimal Virnum
        {
            get { return _vir_num; }
            set
            {
                if (_vir_num != value)
                {
                    _vir_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// date de signature du flux
        /// </summary>
        public DateTime DateSignatureFlux
        {
            get { return _dat_sign; }
            set
            {
                if (_dat_sign != value)
                {
                    _dat_sign = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// numero d'origine si on est sur formalité
        /// </summary>
        public decimal Numori
        {
            get { return _req_numori; }
            set
            {
                if (_req_numori != value)
                {
                    _req_numori = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// numero d'ordre dans la formalité
        /// </summary>
        public decimal Corder
        {
            get { return _req_corder; }
            set
            {
                if (_req_corder != value)
                {
                    _req_corder = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// numero de canne logique associé au requis envoyé au sia 2000
        /// </summary>
        public decimal Cannee
        {
            get { return _req_cannee; }
            set
            {
                if (_req_cannee != value)
                {
                    _req_cannee = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// nuemro de remise
        /// </summary>
        public decimal Mernum
        {
            get { return _req_mernum; }
            set
            {
                if (_req_mernum != value)
                {
                    _req_mernum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// code de rejet de la remise
        /// </summary>
        public string Cref
        {
            get { return _req_cref; }
            set
            {
                if (_req_cref != value)
                {
                    _req_cref = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// numero d'enregistrement
        /// </summary>
        public decimal Enfnum
        {
            get { return _req_enfnum; }
            set
            {
                if (_req_enfnum != value)
                {
                    _req_enfnum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// code du compte fidexa du trneafre de formalité
        /// </summary>
        public decimal Cnum
        {
            get { return _req_cnum; }
            set
            {
                if (_req_cnum != value)
                {
                    _req_cnum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Requete vient d'un AD
        /// </summary>
        public bool Actsig
        {
            get { return _req_actsig; }
            set
            {
                if (_req_actsig != value)
                {
                    _req_actsig = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public bool Alerte
        {
            get { return _alerte; }
            set
            {
                if (_alerte != value)
                {
                    _alerte = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de dernier contrôle
        /// </summary>
        public DateTime Datval
        {
            get { return _req_datval; }
            set
            {
                if (_req_datval != value)
                {
                    _req_datval = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Message d'erreur dans le requis
        /// </summary>
        public string Error
        {
            // The column is mapped with length -1, the same as ErrorLong, unlike the fixed lengths
            // of the other string columns.
            get { return _req_error; }
            set
            {
                if (_req_error != value)
                {
                    _req_error = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Message d'erreur dans le requis
        /// </summary>
        public string ErrorLong
        {
            get { return _req_errorLong; }
            set
            {
                if (_req_errorLong != value)
                {
                    _req_errorLong = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// code "clé logique" envoeyeur de l'application
        /// </summary>
        public string Ckey
        {
            get { return _req_ckey; }
            set
            {
                if (_req_ckey != value)
                {
                    _req_ckey = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// date de renouvellement de l'erreur
        /// </summary>
        public DateTime Datrenouv
        {
            get { return _dat_renouv; }
            set
            {
                if (_dat_renouv != value)
                {
                    _dat_renouv = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// date d'acceptation du visua
        /// </summary>
        public DateTime DatAccept
        {
            get { return _dat_accept; }
            set
            {
                if (_dat_accept != value)
                {
                    _dat_accept = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// version de teleactes 2013 (rien si noanrmal '2005' si 2013)
        /// </summary>
        public string Version
        {
            get { return _version; }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// renseigné si depot
        /// </summary>
        public decimal DepNum
        {
            // Starts at -1 and receives DEP_NUM only from fetches that read the full column set.
            get { return _dep_num; }
            set
            {
                if (_dep_num != value)
                {
                    _dep_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// renseigné si inscription
        /// </summary>
        public decimal InsNum
        {
            // Same rule as DepNum: -1 until INS_NUM is read by a full fetch.
            get { return _ins_num; }
            set
            {
                if (_ins_num != value)
                {
                    _ins_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Cache effectivement les requisitions de l'intégration ainsi que dans le suivi.
        /// Utilisé pour page de garde.
        /// </summary>
        public bool HideInSuivi
        {
            get
            {
                // Mapped from REQ_HIDE only by full fetches. Otherwise it keeps its false initial
                // value.
                return _req_hide;
            }
            set
            {
                if (_req_hide != value)
                {
                    _req_hide = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Datemajf
        /// </summary>
        public DateTime DateMajFichier
        {
            get { return _datemajf; }
            set
            {
                if (_datemajf != value)
                {
                    _datemajf = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool IsEligibleANF
        {
            get { return _isEligibleANF; }
            set
            {
                if (_isEligibleANF != value)
                {
                    _isEligibleANF = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Référence d'une formalité Planète
        /// </summary>
        public string ReferencePlanete
        {
            get { return _ref_planet; }
            set
            {
                if (_ref_planet != value)
                {
                    _ref_planet = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de la réponse différée
        /// </summary>
        public DateTime DateReponseDifferee
        {
            // Initialised to DateTime.MinValue and read from DAT_DIFF only in the full column set.
            get { return _dat_diff; }
            set
            {
                if (_dat_diff != value)
                {
                    _dat_diff = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive test for "2005". A version of "2013" makes both Is2005 and
        /// IsWinnot2005 false, while null or empty makes only IsWinnot2005 true.
        /// </summary>
        public bool Is2005 { get { return _version == "2005"; } }

        public bool IsWinnot2005 { get { return String.IsNullOrEmpty(_version); } }

        public string Destinataire
        {
            // Always returns the empty string, whatever the row holds.
            get { return string.Empty; }
        }




        #region IWinnotDocumentContainer

        /// <summary>
        /// These AAD properties are plain in-memory values. DBExchange maps none of them, so
        /// loading a row leaves them at their defaults.
        /// </summary>
        public string AADSeanceId { get; set; }

        public string AADObjet { get; set; }

        public string AADDateMaj { get; set; }

        public string AADCrpcenNI { get; set; }

        /// <summary>
        /// Get-only with no initializer and no assignment in the constructor, so it always returns
        /// null.
        /// </summary>
        public string AADCrpcenNPs { get; }

        public string AADDateInitialisation { get; set; }

        public string AADDateCloture { get; set; }

        public string AADDatePurge { get; set; }

        public string AADDateDemarrage { get; set; }

        public Ralbenex.WinNotaires.AAE.Enumerations.EnvironnementType AADEnvironnement { get; set; }

        public ZalsaRen.WinNotaires.Common.AaseMicen.EtatAaseDistance AADEtat { get; set; }

        /// <summary>
        /// Fixed values: every Requis reports itself as an XmlDocument in the dematerialised
        /// requisitions category.
        /// </summary>
        public WinnotDocumentType DocumentType { get { return WinnotDocumentType.XmlDocument; } }

        public string DocumentCategory { get { return "Réquisitions dématerialisées"; } }

        public string DocumentDisplayName { get { return this.Titre; } }

        /// <summary>
        /// Built by WinnotDocumentHelper from the version-dependent prefix and the document number,
        /// so changing Version changes the file name.
        /// </summary>
        public string DocumentFilename { get { return WinnotDocumentHelper.GetDocumentName(PrefixeDocName(), this.NumeroDocument); } }

        private string PrefixeDocName()
        {
            // "TAR" when Version is null or empty, and "D" for anything else. For example, "2005"
            // gives "D", and a freshly constructed object gives "TAR".
            return IsWinnot2005 ? "TAR" : "D";
        }

        public string ExtractDocument()
        {
            // The three decimal numbers are cast to long, which drops any fractional part and
            // throws OverflowException outside the long range.
            return WinnotDocumentHelper.ExtractDocument(PrefixeDocName(), (long)this.NumeroDossier, (long)this.NumeroDocument, (long)this.NumeroActe, "");
        }

        public bool SaveDocument(string filename)
        {
            // The copy happens only when a non-empty name points to an existing file. A missing
            // file skips straight to the save call below.
            if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                string DestFileName = Path.Combine(ParametresIni.RepertoireTemporaire, this.DocumentFilename);
                // Plain string comparison: the same file written with a different case or a
                // relative path counts as different and is copied.
                if (DestFileName != filename)
                {
                    // File.Copy without the overwrite flag throws IOException when the destination
                    // exists, so any earlier copy is deleted first.
                    if (File.Exists(DestFileName))
                        File.Delete(DestFileName);
                    File.Copy(filename, DestFileName);
                }
            }
            // Runs whether or not a copy took place, and its result is what the method returns.
            return WinnotDocumentHelper.SaveDocumentWinnot(PrefixeDocName(), (long)this.NumeroDossier, (long)this.NumeroDocument, (long)this.NumeroActe, "");
        }

        public string LibelleEtat
        {
            get 
            {
                // The label is the enum's description text for the current state, as resolved by
                // EnumTools.
                return EnumTools.GetDescription(this.EtatRequis);
            }
        }

        int IWinnotDocumentContainer.ImageIndex
        {
            // Explicit interface implementation, so the icon index is reachable only through an
            // IWinnotDocumentContainer reference.
            get { return EnumTools.GetIconIndex(this.EtatRequis); }
        }

        #endregion

        #region IWinnotEntity

        /// <summary>
        /// The entity id is the REQ_NUM value, the same number the static finders reopen rows with.
        /// </summary>
        decimal IWinnotEntity.Id { get { return this.Numero; } }

        #endregion

        public bool IsSPFToujoursActif()
        {
            // Validity is decided by CodeSages.CheckSagesValide on the REQ_SAGES code.
            return CodeSages.CheckSagesValide(Sages);
        }

    }
}
