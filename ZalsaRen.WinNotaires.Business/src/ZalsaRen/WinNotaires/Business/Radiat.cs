#region Usings

using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ralbenex.Common.Data;
using static Ralbenex.Common.Log;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.CaseMangement;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Data.SpecialCollections;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System;
using Ralbenex.WinNotaires.Data.Interfaces.AAE;
using Ralbenex.WinNotaires.Data.Repositories.EDocument;

#endregion

// Utilisation d'une espace de nom totalement nouveau pour rangement / contrôle
namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Classe Radiat - Class Radiat
    /// </summary>
    public class Radiat: DatabaseItem, IWinnotDocumentContainer, ISuivi, IControleSpf
    {
        #region Attributs privés - Private attributes

        private MentionsCollection _mensions;


        private DocaAct _bordereau;

        #region Attributs base de données - Database attributes

        private decimal _count;

        private decimal _bor_num;
        /// <summary>
        /// A new radiation starts in state 1 until the database value is read.
        /// </summary>
        private decimal _etat = 1;

        private DateTime _dat_clotur;

        private bool _rad_hide;

        private string _dos_not;


        private string _dos_nom;

        private string _sag_nom;

        private string _sag_actif;

        private DateTime _act_dats;

        private decimal _dos_num;

        private decimal _act_num;

        private decimal _doc_num;

        private decimal _rad_num;

        private string _rad_titre;

        private DateTime _rad_creat;

        private DateTime _rad_env;

        private DateTime _rad_ddev;

        private DateTime _rad_aop;

        private DateTime _rad_refus;

        private DateTime _rad_int;

        private string _rad_init;

        private string _rad_sages;

        private string _rad_ref;

        private decimal _rad_virnum;

        private DateTime _rad_dtsign;

        private bool _rad_actsig;

        private bool _alerte;

        private string _version;

        private DateTime _rad_accept;

        private decimal _rad_cannee;

        private string _rad_cref;

        private decimal _rad_cnum;

        private string _sagesPub;

        private string _libSagPub;

        private decimal _fornum;

        private string _rad_ckey;

        private DateTime _daterefus;

        private DateTime _daterejet;

        private string _rad_error;

        private string _rad_errorLong;

        private decimal _rad_corder;

        private bool _rad_simpl = false;

        private decimal _radmernum;


        #endregion

        #endregion

        #region Propriétés sur tables liées - Linked Tables properties

        /// <summary>
        /// Obtient la collection des mentions du acte - Obtains the mentions collection.
        /// </summary>
        public MentionsCollection Mensions
        {
            get
            {
                // The mentions are fetched lazily by the case number, and only once the radiation
                // number is positive; a record not yet saved therefore returns null here rather
                // than an empty collection.
                if (_mensions == null && _rad_num > 0)
                    _mensions = MentionsCollection.FromDosNum(this._dos_num);
                return _mensions;
            }
            set
            {
                _mensions = value;
            }
        }

        /// <summary>
        /// Bordereau associé
        /// </summary>
        public DocaAct Bordereau
        {
            get
            {
                // The slip is loaded lazily from its number and cached; while _bor_num is zero or
                // negative the getter returns null without a lookup.
                if (_bordereau == null && _bor_num > 0)
                    _bordereau = DocaAct.GetDocaAct(_bor_num);
                return _bordereau;
            }
            set
            {
                // Clearing the slip only acts when a slip number is set, and choosing a slip only
                // acts when its number differs from the current one, so assigning the same slip
                // again raises no change notification and leaves the cached instance as it is.
                if (value == null && _bor_num != 0)
                {
                    _bordereau = null;
                    // BorDocNum is set through the property so that its own change notification
                    // fires as well as the one for Bordereau.
                    BorDocNum = 0;
                    NotifyPropertyChanged("Bordereau");
                }
                else if (value != null
                         && _bor_num != value.Num)
                {
                    _bordereau = value;
                    BorDocNum = value.Num;
                    NotifyPropertyChanged("Bordereau");
                }
            }
        }

        #endregion

        #region Sauvegarde - Save

        /// <summary>
        /// Sauvegarde l'acte - Save the act.
        /// </summary>
        public override bool Save()
        {
            // The linked slip is saved only after the radiation itself saved successfully, and
            // only if it was loaded and modified; a failure saving the slip does not change the
            // returned value.
            if (base.Save())
            {
                if (_bordereau != null && _bordereau.IsDirty())
                    _bordereau.Save();
                return true;
            }
            else
                return false;
        }

        #endregion

        #region Méthodes Base de données - Database methods

        /// <summary>
        /// Gestion base de données - Database management
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // A generic-filter fetch maps only the COUNT(*) column into _count, so such a row
            // carries no key and none of the radiation fields; Count is meaningful only on rows
            // loaded this way.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.MiscellaneousGenericFilter)
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
            else
            {
                DB_PrimaryKey(fex, "RAD_NUM");


                DB_Decimal(fex, "RADIAT.DOS_NUM AS DOS_NUM", ref _dos_num);
                DB_Decimal(fex, "RADIAT.ACT_NUM AS ACT_NUM", ref _act_num);
                DB_Decimal(fex, "RADIAT.DOC_NUM AS DOC_NUM", ref _doc_num);
                DB_Decimal(fex, "BORDOCNUM", ref _bor_num);
                DB_Decimal(fex, "RAD_NUM", ref _rad_num);
                // The lengths passed to the string mappings give the size of each column, for
                // example 32 characters for the title and 5 for the user's initials.
                DB_String(fex, "RAD_TITRE", ref _rad_titre, 32);
                DB_DateTime(fex, "RAD_ACCEPT", ref _rad_accept);

                // The case name, notary code, land-registry office name, its activity code and the
                // deed signature date come from joined tables, so they are mapped only under the
                // Parser fetch option; with any other option these fields keep their previous or
                // default values.
                if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Parser)
                {
                    DB_String(fex, "DOS_NOM", ref _dos_nom, 50);
                    DB_String(fex, "DOS_NOT", ref _dos_not, 5);
                    DB_String(fex, "SAGES.NOM AS NOM", ref _sag_nom, 80);
                    DB_String(fex, "SAGESINFO.CODEACTIV AS CODEACTIV", ref _sag_actif, 1);
                    DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
                }

                DB_Decimal(fex, "RAD_ETAT", ref _etat);
                DB_DateTime(fex, "RAD_CREAT", ref _rad_creat);
                DB_DateTime(fex, "RAD_ENV", ref _rad_env);
                DB_DateTime(fex, "RAD_DDEV", ref _rad_ddev);
                DB_DateTime(fex, "RAD_AOP", ref _rad_aop);
                DB_DateTime(fex, "RAD_REFUS", ref _rad_refus);
                DB_DateTime(fex, "RAD_INT", ref _rad_int);
                DB_String(fex, "RAD_INIT", ref _rad_init, 5);
                DB_String(fex, "RAD_SAGES", ref _rad_sages, 7);
                DB_String(fex, "RAD_REF", ref _rad_ref, 32);
                DB_Decimal(fex, "RAD_VIRNUM", ref _rad_virnum);
                DB_DateTime(fex, "RAD_DTSIGN", ref _rad_dtsign);
                DB_Boolean(fex, "RAD_ACTSIG", ref _rad_actsig);
                DB_String(fex, "RADIAT.VERSION AS VERSION", ref _version, 10);
                DB_Decimal(fex, "RAD_CANNEE", ref _rad_cannee);
                DB_String(fex, "RAD_CREF", ref _rad_cref, 1);
                DB_Decimal(fex, "RAD_CNUM", ref _rad_cnum);
                DB_String(fex, "SAGESPUB", ref _sagesPub, 7);
                DB_String(fex, "LIBSAGPUB", ref _libSagPub, 80);
                DB_String(fex, "RAD_CKEY", ref _rad_ckey, 2);
                DB_DateTime(fex, "DATEREFUS", ref _daterefus);
                DB_DateTime(fex, "DATEREJET", ref _daterejet);
                DB_String(fex, "RAD_ERROR", ref _rad_error);
                DB_String(fex, "RAD_ERRLG", ref _rad_errorLong);
                DB_Decimal(fex, "RAD_CORDER", ref _rad_corder);
                DB_Boolean(fex, "RAD_SIMPL", ref _rad_simpl);
                DB_Decimal(fex, "FOR_NUM", ref _fornum);

                DB_Boolean(fex, "RAD_HIDE", ref _rad_hide);
                DB_DateTime(fex, "DAT_CLOTUR", ref _dat_clotur);

                DB_Boolean(fex, "ALERTE", ref _alerte);

                DB_Decimal(fex, "RAD_MERNUM", ref _radmernum);
            }
        }

        /// <summary>
        /// Nom de la table correspondante - Name of the corresponding table.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "RADIAT";
        }

        /// <summary>
        /// Nombre d'enregistrements - Number of records.
        /// </summary>
        public decimal Count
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

        /// <summary>
        /// Numéro bordereau - BordereauId for Radiation
        /// </summary>
        public decimal BorDocNum
        {
            get { return _bor_num; }
            set
            {
                if (_bor_num != value)
                {
                    _bor_num = value;
                    NotifyPropertyChanged("BorDocNum");
                }
            }

        }

        ///<summary>
        /// Construction de l'objet - Construction of the radiat object.
        ///</summary>
        public Radiat()
            : base(WinnotDB.Connection)
        {
        }

        #endregion

        #region Méthodes publiques - Public methods

        /// <summary>
        /// Retourne un objet Radiat à partir de son numéro - Returns a Radiat
        /// object based on its number.
        /// </summary>
        public static Radiat GetRadiat(decimal num)
        {
            var dr = new Radiat();

            // Returns null when no record with this number can be opened, so callers must check
            // the result.
            if (dr.Open(num))
                return dr;

            return null;
        }

        /// <summary>
        /// Retourne la première radiation associée au documentId
        /// </summary>
        /// <param name="id">documentId</param>
        /// <returns>radiation</returns>
        public static Radiat GetRadiatFromDocNum(decimal id)
        {
            var radiations = RadiationCollection.FromDocNum(id);
            
            // Only the first radiation returned for the document number is used; others sharing it
            // are ignored. The record is then reopened by its number so all fields are loaded.
            if (radiations != null && radiations.Count > 0)
                return GetRadiat(radiations[0].Numero);
            return null;
        }     

        /// <summary>
        /// Retourne la première radiation associée au virNum
        /// </summary>
        /// <param name="id">virNum</param>
        /// <returns>radiation</returns>
        public static Radiat GetRadiatFromVirNum(decimal id)
        {
            var radiations = RadiationCollection.FromVirNum(id);

            // Only the first radiation returned for the transfer number is used, and it is
            // reopened by number to load the full record.
            if (radiations != null && radiations.Count > 0)
                return GetRadiat(radiations[0].Numero);

            return null;
        }
        
        /// <summary>
        /// Obtient ou défini la date de cloture - Obtain or define the closure date.
        /// </summary>
        public DateTime DateCloture
        {
            get { return _dat_clotur; }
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
        /// Obtient ou défini si le dossier peut être amené à se ranger tout seul - Obtain or define if the folder can come to be arranged whole only.
        /// </summary>
        public bool HideInSuivi
        {
            get { return _rad_hide; }
            set
            {
                if (_rad_hide != value)
                {
                    _rad_hide = value;
                    NotifyPropertyChanged("HideInSuivi");
                }
            }
        }

        /// <summary>
        /// Notaire.
        /// Obtient ou défini le code notaire - Code
        /// notaire.
        /// Obtain or define the notaire code.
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
        /// Nom du dossier - Folder name.
        /// Obtient ou défini le nom du dossier - Folder name.
        /// Obtain or define the folder name.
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
        /// Identification de la conservation ou l'acte doit etre enregistré
        /// Identification of the conservation or the act must be registered
        /// </summary>
        public string NomConservation
        {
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
        /// Gets or sets a value indicating whether this instance is sages ACTIF.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is sages actif; otherwise, <c>false</c>.
        /// </value>
        public bool IsSagesActif
        {
            // True only when the activity code read with the Parser fetch equals "A"; with any
            // other fetch option the code is unset and this returns false.
            get { return _sag_actif == "A"; }
        }

        /// <summary>
        /// Date de signature de l'acte - Date signature the act.
        /// Obtient ou défini la date de signature de l'acte - Obtain or define the date signature the act.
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

        /// <summary>
        /// Numéro du dossier - Folder number.
        /// Obtient ou défini le numéro du dossier - Folder number.
        /// Obtain or define the folder number.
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

        /// <summary>
        /// Numéro d'acte - File number.
        /// Obtient ou défini le numéro d'acte - Act number.
        /// Obtain or define the act number.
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

        /// <summary>
        /// Numéro de document - Document number.
        /// Obtient ou défini le numéro de document - Document number.
        /// Obtain or define the document number.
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

        /// <summary>
        /// Numéro - Number.
        /// Obtient ou défini le numéro - Number.
        /// Obtain or define the number.
        /// </summary>
        public decimal Numero
        {
            get { return _rad_num; }
            set
            {
                if (_rad_num != value)
                {
                    _rad_num = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        /// <summary>
        /// Description - Description.
        /// Obtient ou défini la description - Description
        /// </summary>
        public string Titre
        {
            get { return _rad_titre; }
            set
            {
                if (_rad_titre != value)
                {
                    _rad_titre = value;
                    NotifyPropertyChanged("Titre");
                }
            }
        }

        /// <summary>
        /// Etat de la radiation
        /// </summary>
        public EtatRadiation EtatRadiatîon { get { return (EtatRadiation)_etat; } }

        /// <summary>
        /// Etat de la radiation
        /// </summary>
        public decimal Etat
        {
            get { return _etat; }
            set
            {
                if (_etat != value)
                {
                    _etat = value;
                    NotifyPropertyChanged("Etat");
                }
            }
        }

        /// <summary>
        /// Date de creation de la radiation
        /// </summary>
        public DateTime DateCreation
        {
            get { return _rad_creat; }
            set
            {
                if (_rad_creat != value)
                {
                    _rad_creat = value;
                    NotifyPropertyChanged("DateCreation");
                }
            }
        }

        /// <summary>
        /// Date d'envoi au flux de la radiation
        /// </summary>
        public DateTime DateEnvoiFlux
        {
            get { return _rad_env; }
            set
            {
                if (_rad_env != value)
                {
                    _rad_env = value;
                    NotifyPropertyChanged("DateEnvoiFlux");
                }
            }
        }

        /// <summary>
        /// Date de la demande de virement 
        /// </summary>
        public DateTime DateDemandeVirement
        {
            get { return _rad_ddev; }
            set
            {
                if (_rad_ddev != value)
                {
                    _rad_ddev = value;
                    NotifyPropertyChanged("DateDemandeVirement");
                }
            }
        }

        /// <summary>
        /// Date d'accusé de réception positif
        /// </summary>
        public DateTime DateAOPositif
        {
            get { return _rad_aop; }
            set
            {
                if (_rad_aop != value)
                {
                    _rad_aop = value;
                    NotifyPropertyChanged("DateAOPositif");
                }
            }
        }

        /// <summary>
        /// Date de Refus d'acceptation
        /// </summary>
        public DateTime DateRefusAop
        {
            get { return _rad_refus; }
            set
            {
                if (_rad_refus != value)
                {
                    _rad_refus = value;
                    NotifyPropertyChanged("DateRefusAop");
                }
            }
        }

        /// <summary>
        /// Date de l'intégration de la réception de l'acte dans WinNotaires
        /// </summary>
        public DateTime DateInt
        {
            get { return _rad_int; }
            set
            {
                if (_rad_int != value)
                {
                    _rad_int = value;
                    NotifyPropertyChanged("DateInt");
                }
            }
        }

        /// <summary>
        /// Initiale de l'utilisateur ayant accepté la radiation
        /// </summary>
        public string Initiales
        {
            get { return _rad_init; }
            set
            {
                if (_rad_init != value)
                {
                    _rad_init = value;
                    NotifyPropertyChanged("Initiales");
                }
            }
        }

        /// <summary>
        /// Code de la conservation
        /// </summary>
        public string Sages
        {
            get { return _rad_sages; }
            set
            {
                if (_rad_sages != value)
                {
                    _rad_sages = value;
                    NotifyPropertyChanged("Sages");
                }
            }
        }

        /// <summary>
        /// Référence interne de la radiation
        /// </summary>
        public string Reference
        {
            get { return _rad_ref; }
            set
            {
                if (_rad_ref != value)
                {
                    _rad_ref = value;
                    NotifyPropertyChanged("Reference");
                }
            }
        }

        /// <summary>
        /// Numéro de Virement
        /// </summary>
        public decimal VirNum
        {
            get { return _rad_virnum; }
            set
            {
                if (_rad_virnum != value)
                {
                    _rad_virnum = value;
                    NotifyPropertyChanged("VirNum");
                }
            }
        }

        /// <summary>
        /// Date de la signature de l'acte électronique
        /// </summary>
        public DateTime DateSignatureFlux
        {
            get { return _rad_dtsign; }
            set
            {
                if (_rad_dtsign != value)
                {
                    _rad_dtsign = value;
                    NotifyPropertyChanged("DateSignatureFlux");
                }
            }

        }

        /// <summary>
        /// Dit si l'acte de radiation est bien un acte signé
        /// </summary>
        public bool ActeSigne
        {
            get { return _rad_actsig; }
            set
            {
                if (_rad_actsig != value)
                {
                    _rad_actsig = value;
                    NotifyPropertyChanged("ActeSigne");
                }
            }
        }

        /// <summary>
        /// Sourcé ou non
        /// </summary>
        public bool Alerte
        {
            get { return _alerte; }
            set
            {
                if (_alerte != value)
                {
                    _alerte = value;
                    NotifyPropertyChanged("Alerte");

                }
            }
        }


        /// <summary>
        /// Version de l'objet radiation
        /// </summary>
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

        /// <summary>
        /// Date d'acceptation 
        /// </summary>
        public DateTime DateAccept
        {
            get { return _rad_accept; }
            set
            {
                if (_rad_accept != value)
                {
                    _rad_accept = value;
                    // This setter raises its change notification under the name "DateAcceptation",
                    // not "DateAccept".
                    NotifyPropertyChanged("DateAcceptation");
                }
            }
        }

        /// <summary>
        /// Code de l'année de référence
        /// </summary>
        public decimal IntegrationAnneeReference
        {
            get { return _rad_cannee; }
            set
            {
                if (_rad_cannee != value)
                {
                    _rad_cannee = value;
                    NotifyPropertyChanged("IntegrationAnneeReference");
                }
            }
        }

        /// <summary>
        /// Lettre de la référence création en cas de reception en attente d'intégration
        /// </summary>
        public string IntegrationReferenceCode
        {
            get { return _rad_cref; }
            set
            {
                if (_rad_cref != value)
                {
                    _rad_cref = value;
                    // This setter raises its change notification under the name "Cref".
                    NotifyPropertyChanged("Cref");
                }
            }
        }

        /// <summary>
        /// Numéro de la référence de création en cas de réception d'acte en attente d'intégration.
        /// </summary>
        public decimal IntegrationNumeroReference
        {
            get { return _rad_cnum; }
            set
            {
                if (_rad_cnum != value)
                {
                    _rad_cnum = value;
                    NotifyPropertyChanged("IntegrationNumeroReference");
                }
            }
        }

        /// <summary>
        /// Sagespub
        /// </summary>
        public string CodeSagesPublication
        {
            get { return _sagesPub; }
            set
            {
                if (_sagesPub != value)
                {
                    _sagesPub = value;
                    NotifyPropertyChanged("CodeSagesPublication");
                }
            }
        }

        /// <summary>
        /// LibSagPub
        /// </summary>
        public string LibelleSagesPublication
        {
            get { return _libSagPub; }
            set
            {
                if (_libSagPub != value)
                {
                    _libSagPub = value;
                    NotifyPropertyChanged("LibelleSagesPublication");
                }
            }
        }

        /// <summary>
        /// Numéro Fournisseur
        /// </summary>
        public decimal ForNum
        {
            get { return _fornum; }
            set
            {
                if (_fornum != value)
                {
                    _fornum = value;
                    NotifyPropertyChanged("ForNum");
                }
            }
        }

        /// <summary>
        /// Code de la radiation
        /// </summary>
        public string IntegrationReferenceKey
        {
            get { return _rad_ckey; }
            set
            {
                if (_rad_ckey != value)
                {
                    _rad_ckey = value;
                    NotifyPropertyChanged("IntegrationReferenceKey");
                }
            }
        }

        /// <summary>
        /// Date refus
        /// </summary>
        public DateTime DateRefus
        {
            get { return _daterefus; }
            set
            {
                if (_daterefus != value)
                {
                    _daterefus = value;
                    NotifyPropertyChanged("DateRefus");
                }
            }
        }

        /// <summary>
        /// Date rejet
        /// </summary>
        public DateTime DateRejet
        {
            get { return _daterejet; }
            set
            {
                if (_daterejet != value)
                {
                    _daterejet = value;
                    NotifyPropertyChanged("DateRejet");
                }
            }
        }

        /// <summary>
        /// Message d'erreur
        /// </summary>
        public string Error
        {
            get { return _rad_error; }
            set
            {
                if (_rad_error != value)
                {
                    _rad_error = value;
                    NotifyPropertyChanged("Error");
                }
            }
        }

        /// <summary>
        /// Message d'erreur long
        /// </summary>
        public string ErrorLong
        {
            get { return _rad_errorLong; }
            set
            {
                if (_rad_errorLong != value)
                {
                    _rad_errorLong = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Le tag ORDER
        /// </summary>
        public decimal NumeroOrdre
        {
            get { return _rad_corder; }
            set
            {
                if (_rad_corder != value)
                {
                    _rad_corder = value;
                    NotifyPropertyChanged("NumeroOrdre");

                }
            }
        }

        /// <summary>
        /// Dit si l'acte de radiation est Simplifie
        /// </summary>
        public bool RadiationSimplifiee
        {
            get { return _rad_simpl; }
            set
            {
                if (_rad_simpl != value)
                {
                    _rad_simpl = value;
                    // This setter raises its change notification under the name "ActeSigne", not
                    // under its own property name.
                    NotifyPropertyChanged("ActeSigne");
                }
            }
        }



        /// <summary>
        /// Numero de l'utilisateur
        /// </summary>
        public decimal Mernum
        {
            get { return _radmernum; }
            set
            {
                if (_radmernum != value)
                {
                    _radmernum = value;
                    NotifyPropertyChanged("Mernum");
                }
            }            
        }

        /// <summary>
        /// Référence PLANETE
        /// </summary>
        public string ReferencePlanete { get { return string.Empty; } }

        /// <summary>
        /// Destinataire
        /// </summary>
        public string Destinataire { get { return string.Empty; } }

        /// <summary>
        /// IsEligibleANF
        /// </summary>
        public bool IsEligibleANF { get { return false; } }

        /// <summary>
        /// These members are kept in memory only; none of them is mapped in DBExchange, so they are
        /// not loaded or saved with the record.
        /// </summary>
        public string AADSeanceId { get; set; }

        public string AADObjet { get; set; }

        public string AADDateMaj { get; set; }

        public string AADCrpcenNI { get; set; }

        /// <summary>
        /// This property has no setter and is never assigned here, so it always reads as null.
        /// </summary>
        public string AADCrpcenNPs { get; }

        public string AADDateInitialisation { get; set; }

        public string AADDateCloture { get; set; }

        public string AADDatePurge { get; set; }

        public string AADDateDemarrage { get; set; }

        public EnvironnementType AADEnvironnement { get; set; }

        public EtatAaseDistance AADEtat { get; set; }

        #endregion

        #region IWinnotDocumentContainer

        /// <summary>
        /// Type du document associé - type of the associated document
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            get { return WinnotDocumentType.XmlDocument; }
        }

        /// <summary>
        /// Catégorie du document - category of the document for grouping purposes
        /// </summary>
        public string DocumentCategory
        {
            // Extracted documents of every radiation are grouped under this fixed category label.
            get { return "Radiations dématerialisées"; }
        }

        /// <summary>
        /// Nom d'affichage du document - nicename of the document
        /// </summary>
        public string DocumentDisplayName
        {
            get { return Titre; }
        }

        /// <summary>
        /// Nom du document (utilisé pour l'extraction) - document name (used for extraction)
        /// </summary>
        public string DocumentFilename
        {
            // The archive name is built from the "D" prefix and the document number, so two
            // radiations sharing a document number share the same extracted file name.
            get { return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument); }
        }

        /// <summary>
        /// Extrait le document associé - Extract the document
        /// </summary>
        /// <returns></returns>
        public string ExtractDocument()
        {
            // The case, document and deed numbers are cast to long; the decimals hold whole
            // identifiers, and a fractional part would be dropped.
            return WinnotDocumentHelper.ExtractDocument("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
        }

        /// <summary>
        /// Sauvegarde le document associé - save the document
        /// </summary>
        public bool SaveDocument(string filename = null)
        {
            // When a source file is given and exists, it is first copied into the temporary folder
            // under the name the document helper expects, replacing any older copy there; the
            // helper then stores that temporary file in the archive.
            if(!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                string newFilename = Path.Combine(ParametresIni.RepertoireTemporaire, DocumentFilename);

                // If the file already sits at the expected temporary path, copying it onto itself
                // is skipped.
                if(newFilename != filename)
                {
                    if(File.Exists(newFilename))
                        File.Delete(newFilename);

                    File.Copy(filename,newFilename);
                }
            }
           

            // The helper is called even when no file was given or the file is missing, so it then
            // works from whatever is already in the temporary folder under the expected name.
            return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
        }

        /// <summary>
        /// Delete le document extrait
        /// Delete the extracted document if it is empty after extract.
        /// </summary>
        public void DeleteExtractedDocument()
        {
            // The extracted file is looked up in the archive of the case given by NumeroDossier.
            WinnotDocumentHelper.DeleteExtractedDocument(DocumentFilename, WinnotDocumentHelper.GetDossierZip(NumeroDossier));
        }

        public string LibelleEtat
        {
            // The state label and the icon below are both derived from the same state enumeration,
            // so they change together whenever Etat changes.
            get { return ZalsaRen.Common.EnumTools.GetDescription(EtatRadiatîon); }
        }

        int IWinnotDocumentContainer.ImageIndex
        {
            get { return ZalsaRen.Common.EnumTools.GetIconIndex(EtatRadiatîon); }
        }

        #endregion

        /// <summary>
        /// Checks the stored land-registry office code through CodeSages.CheckSagesValide, so the
        /// answer follows the current list of valid codes rather than the activity code read with
        /// the Parser fetch.
        /// </summary>
        public bool IsSPFToujoursActif()
        {
            return CodeSages.CheckSagesValide(Sages);
        }
    }
}
