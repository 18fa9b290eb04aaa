/*
 * Maps one row of the INSCRIPT table onto an object and exposes each stored column as a property
 * that raises a change notification when its value really changes. DBExchange binds columns to
 * fields according to the criteria's fetch option: a count only, a core set of INSCRIPT columns,
 * extra columns from other tables for the standard fetch, and an extended INSCRIPT block for every
 * fetch except primary-key-only. The static Get helpers find a row through an InscriptCollection
 * lookup, then reload it by number through Open. The Bordereau property lazily loads a DocaAct
 * from BorDocNum, and Save writes that bordereau after the inscription row. The document members
 * hand the inscription's XML document to WinnotDocumentHelper with the "D" prefix and the dossier,
 * document and act numbers.
 */
using System;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System.IO;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.Constants;
using ZalsaRen.WinNotaires.Common.Documents.Navigation;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.Data.Interfaces;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Classe représentant l'enregistrement de la table INSCRIPT.
    /// Inscription dématérialisée.
    /// </summary>
    public class Inscript : DatabaseItem, IWinnotDocumentContainer, ISuivi, IWinnotEntity, IControleSpf
    {
        #region Attributs privés

        /// <summary>
        /// Bordereau de l'inscriptions en base de données DOCACT.
        /// </summary>
        private DocaAct _bordereau;

        /// <summary>
        /// Contient le résultat d'un comptage du nombre d'inscription (par exemple lors du filtrage de recherche)
        /// </summary>
        private decimal _count;
        /// <summary>
        /// Backs both InscriptType and TypeInscription, so a change through either property changes
        /// the other. Each setter raises only its own property name.
        /// </summary>
        private decimal _ins_type;
        /// <summary>
        /// Starts at 1 rather than 0, so an instance that was never loaded already has that state
        /// for Etat and EtatInscription. Loading a row through DBExchange overwrites it.
        /// </summary>
        private decimal _ins_etat = 1;
        private DateTime _dat_clotur;
        private bool _ins_hide;
        /// <summary>
        /// _dos_not, _dos_nom, _sag_nom, _sag_actif and _act_dats are filled only by the
        /// GetStandard fetch, from columns outside INSCRIPT. Under any other fetch option they keep
        /// their defaults: null for the strings and DateTime.MinValue for the date.
        /// </summary>
        private string _dos_not;
        private string _dos_nom;
        private string _sag_nom;
        private string _sag_actif;
        private DateTime _act_dats;
        private decimal _dos_num;
        private decimal _act_num;
        /// <summary>
        /// Key of the linked DOCACT row. Zero or less means no link, and the Bordereau getter
        /// queries only when this is above zero.
        /// </summary>
        private decimal _bor_num;
        private decimal _doc_num;
        /// <summary>
        /// Primary key INS_NUM. Every Get helper finishes by reopening the row through this value,
        /// and IWinnotEntity.Id returns it.
        /// </summary>
        private decimal _ins_num;
        private decimal _num_action;
        private decimal _ins_numori;
        private string _ins_titre;
        private DateTime _ins_creat;
        private DateTime _ins_env;
        private DateTime _ins_ddev;
        private DateTime _ins_aop;
        private DateTime _ins_refus;
        private DateTime _ins_int;
        private string _ins_init;
        private string _ins_sages;
        private string _ins_ref;
        private decimal _ins_virnum;
        private DateTime _ins_dtsign;
        private bool _ins_actsig;
        private bool _alerte;
        private string _version;
        private DateTime _ins_accept;
        private decimal _ins_cannee;
        private decimal _ins_mernum;
        private decimal _ins_enfnum;
        private string _ins_cref;
        private string _ins_ckey;
        private decimal _ins_cnum;
        private string _sagesPub;
        private string _libSagPub;
        private DateTime _dat_refus;
        private DateTime _dat_renouv;
        /// <summary>
        /// Both error fields are exchanged with -1 as the length argument, where every other string
        /// column passes a fixed size such as 5, 32 or 80.
        /// </summary>
        private string _ins_error;
        private string _ins_errorLong;
        private decimal _ins_corder;
        private decimal _dep_num;
        private decimal _for_num;
        private decimal _necheance;
        private decimal _gar_num;

        #endregion Attributs privés

        #region Propriétés

        /// <summary>
        /// Accès au bordereau lié à cette inscription
        /// </summary>
        public DocaAct Bordereau
        {
            // Loads the DocaAct on the first read when nothing is cached and the number is
            // positive, then keeps it in _bordereau. Once an object is cached, later reads return
            // it without checking BorDocNum again. With no cached object and a number of zero or
            // less, the getter returns null without any query.
            get
            {
                if (_bordereau == null && _bor_num > 0)
                    _bordereau = DocaAct.GetDocaAct(_bor_num);
                return _bordereau;
            }
            // Assigning null when a number is set writes 0 through BorDocNum, which raises
            // BorDocNum's notification before the Bordereau one. Assigning null when the number is
            // already 0 does nothing.
            set
            {
                // On doit mettre à jour le numéro du bordereau à 0 pour supprimer le lien.
                if (value == null && _bor_num != 0)
                {
                    BorDocNum = 0;
                    NotifyPropertyChanged("Bordereau");
                }

                // Class d'affectation.
                if (value != null)
                {
                    // The comparison is on Num, not on the object itself. Assigning a different
                    // DocaAct that has the same Num as the current link leaves the cached object
                    // in place and raises nothing.
                    if (_bor_num != value.Num)
                    {
                        _bordereau = value;
                        // Going through the BorDocNum setter rather than the field also raises the
                        // BorDocNum notification. For example, changing from bordereau 12 to 15
                        // raises BorDocNum first, then Bordereau.
                        BorDocNum = value.Num;
                        NotifyPropertyChanged("Bordereau");
                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarde l'enregistrement en base de données
        /// Ajout de l'enregistrement DOCACT si il a été modifié
        /// </summary>
        /// <returns>true si la sauvegarde s'est bien effectuée</returns>
        public override bool Save()
        {
            // The inscription row is written first, and the bordereau is touched only if that
            // succeeds. If the base save fails, the method returns false and a dirty bordereau
            // stays unsaved.
            if (base.Save())
            {
                // Saves the bordereau only when it has been loaded or assigned and reports itself
                // dirty. A bordereau that was never read is not loaded just to be saved.
                if (_bordereau != null && _bordereau.IsDirty())
                    _bordereau.Save();

                // The result of the bordereau save is not checked, so true reflects only the
                // inscription row.
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Fonction retournant la table sous-jacente
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // Returns the same table name whatever the criteria holds.
            return "INSCRIPT";
        }

        /// <summary>
        /// Fonction d'échange des membres de l'enregistrement.
        /// </summary>
        /// <param name="fex"></param>
        protected override void DBExchange(Ralbenex.Common.Data.FieldExchange fex)
        {
            // A count fetch binds only COUNT(*) into _count and returns at once. No primary key
            // and no other column is bound, so the Count property is the only value that call
            // fills.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.GetCount)
            {
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
                return;
            }

            // Declares INS_NUM as the key before any column is bound. This happens for every fetch
            // option except the count.
            DB_PrimaryKey(fex, "INS_NUM");

            // This core block, down to INS_ACCEPT, is exchanged for every non-count fetch,
            // including JustPrimaryKey.
            DB_Decimal(fex, "INS_NUM", ref _ins_num);
            // DOS_NUM, ACT_NUM, DOC_NUM and VERSION are qualified with INSCRIPT and aliased back
            // to their bare names. The names stay the same whether or not other tables appear in
            // the query.
            DB_Decimal(fex, "INSCRIPT.DOS_NUM AS DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "INSCRIPT.ACT_NUM As ACT_NUM", ref _act_num);
            DB_Decimal(fex, "INSCRIPT.DOC_NUM AS DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "BORDOCNUM", ref _bor_num);
            DB_String(fex, "INS_TITRE", ref _ins_titre, 32, true);
            DB_String(fex, "INSCRIPT.VERSION AS VERSION", ref _version, 10, true);
            DB_Decimal(fex, "INS_ETAT", ref _ins_etat);
            DB_String(fex, "INS_SAGES", ref _ins_sages, 7, true);
            DB_DateTime(fex, "INS_CREAT", ref _ins_creat);
            DB_DateTime(fex, "INS_ENV", ref _ins_env);
            DB_DateTime(fex, "INS_DDEV", ref _ins_ddev);
            DB_DateTime(fex, "INS_AOP", ref _ins_aop);
            DB_DateTime(fex, "INS_DTSIGN", ref _ins_dtsign);
            DB_DateTime(fex, "INS_ACCEPT", ref _ins_accept);

            // The standard fetch adds display columns that do not belong to INSCRIPT, with SAGES,
            // SAGESINFO and ACTES named explicitly. With these, a list can show the dossier name,
            // the notary and the publication service alongside each inscription.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.GetStandard)
            {
                DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
                DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
                DB_String(fex, "SAGES.NOM AS NOM", ref _sag_nom, 80, true);
                // This one-character code feeds IsSagesActif, which is true only when it equals
                // "A".
                DB_String(fex, "SAGESINFO.CODEACTIV AS CODEACTIV", ref _sag_actif, 1, true);
                // ACT_DATS is the act's signature date from ACTES, kept apart from INS_DTSIGN,
                // which is bound above into _ins_dtsign.
                DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
            }

            // Ne lire les champs suivant que si le critère n'est pas de lire uniquement la clé primaire
            if (fex.Criteria.FetchOptions != CriteriaFetchOptions.JustPrimaryKey)
            {
                // The extended block runs for GetStandard as well as for other full fetches. Under
                // GetStandard, both the joined columns and these are exchanged.
                DB_DateTime(fex, "INS_REFUS", ref _ins_refus);
                DB_DateTime(fex, "INS_INT", ref _ins_int);
                DB_String(fex, "INS_INIT", ref _ins_init, 5, true);
                DB_String(fex, "INS_REF", ref _ins_ref, 32, true);
                DB_Decimal(fex, "INS_VIRNUM", ref _ins_virnum);
                DB_Boolean(fex, "INS_ACTSIG", ref _ins_actsig);
                DB_Decimal(fex, "INS_CNUM", ref _ins_cnum);
                DB_String(fex, "SAGESPUB", ref _sagesPub, 7, true);
                DB_String(fex, "LIBSAGPUB", ref _libSagPub, 80, true);
                DB_String(fex, "INS_CREF", ref _ins_cref, 1, true);
                DB_Decimal(fex, "INS_CANNEE", ref _ins_cannee);
                DB_String(fex, "INS_CKEY", ref _ins_ckey, 2, true);
                DB_Decimal(fex, "INS_MERNUM", ref _ins_mernum);
                DB_DateTime(fex, "DATERENOUV", ref _dat_renouv);
                DB_DateTime(fex, "DATEREFUS", ref _dat_refus);
                DB_String(fex, "INS_ERROR", ref _ins_error, -1, true);
                DB_String(fex, "INS_ERRLG", ref _ins_errorLong, -1, true);
                DB_Decimal(fex, "INS_CORDER", ref _ins_corder);
                DB_Decimal(fex, "INS_NUMORI", ref _ins_numori);
                DB_Decimal(fex, "INS_ENFNUM", ref _ins_enfnum);
                DB_Decimal(fex, "DEP_NUM", ref _dep_num);
                DB_Decimal(fex, "FOR_NUM", ref _for_num);
                DB_Decimal(fex, "NUM_ACTION", ref _num_action);
                DB_Boolean(fex, "INS_HIDE", ref _ins_hide);
                // The closing date, the hide flag and the type are bound only here, so a
                // JustPrimaryKey load leaves TypeInscription at the default value 0.
                DB_DateTime(fex, "DAT_CLOTUR", ref _dat_clotur);
                DB_Decimal(fex, "NECHEANCE", ref _necheance);
                DB_Decimal(fex, "INS_TYPE", ref _ins_type);
                DB_Boolean(fex, "ALERTE", ref _alerte);
                DB_Decimal(fex, "GAR_NUM", ref _gar_num);
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public Inscript()
            : base(WinnotDB.Connection)
        {
        }

        /// <summary>
        /// Méthode static pour charger une inscription depuis son numéro.
        /// </summary>
        /// <param name="num">Numéro de l'inscripton à charger</param>
        /// <returns>Inscription chargée, si trouvée, null sinon</returns>
        public static Inscript GetInscript(decimal num)
        {
            // Open is called on a fresh instance with the key. When Open returns false, the caller
            // gets null rather than a partly filled object.
            Inscript i = new Inscript();
            if (i.Open(num))
                return i;

            return null;
        }

        /// <summary>
        /// Méthode static pour charger une inscription depuis sin numéro
        /// </summary>
        /// <param name="id">Numéro inscription</param>
        /// <returns>Inscription chargée, si trouvée, null sinon</returns>
        public static Inscript GetInscriptFromInsNum(decimal id)
        {
            // The collection only locates matching rows. The first item's Numero is reopened
            // through GetInscript, so the caller receives a fully loaded instance, not the
            // collection item. When several rows match, only the first is used.
            InscriptCollection coll = InscriptCollection.FromInsNum(id);
            if ((coll != null) && (coll.Count > 0))
                return GetInscript(coll[0].Numero);
            return null;
        }

        /// <summary>
        /// Méthode static pour charger une inscription depuis le numéro de son document
        /// </summary>
        /// <param name="id">Numéro du document</param>
        /// <returns>Inscription chargée, si trouvée, null sinon</returns>
        public static Inscript GetInscriptFromDocNum(decimal id)
        {
            // Same pattern as the lookup by INS_NUM, but filtered by document number. A null or
            // empty collection gives null.
            InscriptCollection coll = InscriptCollection.FromDocNum(id);
            if ((coll != null) && (coll.Count > 0))
                return GetInscript(coll[0].Numero);
            return null;
        }

        /// <summary>
        /// Méthode statie pour charger une Inscription depuis son numéro d'avertissement
        /// </summary>
        public static Inscript GetInscriptFromVirNum(decimal id)
        {
            // Filters on INS_VIRNUM, the value exposed by VirNum, then reopens the first match by
            // its own key.
            InscriptCollection coll = InscriptCollection.FromVirNum(id);
            if ((coll != null) && (coll.Count > 0))
                return GetInscript(coll[0].Numero);
            return null;
        }

        /// <summary>
        /// Méthode statique pour charger une Inscription depuis le numéro de document, le numéro d'action et le type d'inscription
        /// </summary>
        public static Inscript GetInscriptFromDepDocNumActionNum(decimal docNum, decimal actionNum, TypeInscript typeInscript = TypeInscript.Inscription)
        {
            // typeInscript defaults to TypeInscript.Inscription and goes to the collection filter
            // together with the document and action numbers. A caller that wants another type must
            // pass it explicitly.
            InscriptCollection coll = InscriptCollection.FromDepDocNumActionNum(docNum, actionNum,typeInscript);
            if ((coll != null) && (coll.Count > 0))
                return GetInscript(coll[0].Numero);
            return null;
        }

        /// <summary>
        /// Méthode permettant de copier une Inscription
        /// </summary>
        /// <param name="srcInscript"></param>
        /// <returns></returns>
        public static Inscript CopyFrom(Inscript srcInscript)
        {
            // Builds a new instance and assigns the source's fields directly, bypassing the
            // setters, so no change notification is raised. Not carried over: _bordereau, _count,
            // _ins_hide, _num_action, _alerte, _ins_errorLong, _dep_num, the joined display fields
            // and the AAD properties, so the copy keeps their defaults. A null source throws
            // NullReferenceException on the first field read.
            Inscript inscriptionCopiee = new Inscript();

            // The primary key is copied too, so the copy reports the same Numero as its source.
            inscriptionCopiee._ins_num = srcInscript._ins_num;
            inscriptionCopiee._dos_num = srcInscript._dos_num;
            inscriptionCopiee._act_num = srcInscript._act_num;
            inscriptionCopiee._doc_num = srcInscript._doc_num;
            // Only the number is copied, not the cached DocaAct. The copy's Bordereau getter loads
            // its own instance on first read.
            inscriptionCopiee._bor_num = srcInscript._bor_num;
            inscriptionCopiee._ins_titre = srcInscript._ins_titre;
            inscriptionCopiee._version = srcInscript._version;
            inscriptionCopiee._ins_etat = srcInscript._ins_etat;
            inscriptionCopiee._ins_creat = srcInscript._ins_creat;
            inscriptionCopiee._ins_env = srcInscript._ins_env;
            inscriptionCopiee._ins_ddev = srcInscript._ins_ddev;
            inscriptionCopiee._ins_aop = srcInscript._ins_aop;
            inscriptionCopiee._ins_refus = srcInscript._ins_refus;
            inscriptionCopiee._ins_int = srcInscript._ins_int;
            inscriptionCopiee._ins_init = srcInscript._ins_init;
            inscriptionCopiee._ins_sages = srcInscript._ins_sages;
            inscriptionCopiee._ins_ref = srcInscript._ins_ref;
            inscriptionCopiee._ins_virnum = srcInscript._ins_virnum;
            inscriptionCopiee._ins_dtsign = srcInscript._ins_dtsign;
            inscriptionCopiee._ins_actsig = srcInscript._ins_actsig;
            inscriptionCopiee._ins_accept = srcInscript._ins_accept;
            inscriptionCopiee._ins_cnum = srcInscript._ins_cnum;
            inscriptionCopiee._sagesPub = srcInscript._sagesPub;
            inscriptionCopiee._libSagPub = srcInscript._libSagPub;
            inscriptionCopiee._ins_cref = srcInscript._ins_cref;
            inscriptionCopiee._ins_cannee = srcInscript._ins_cannee;
            inscriptionCopiee._ins_ckey = srcInscript._ins_ckey;
            inscriptionCopiee._ins_mernum = srcInscript._ins_mernum;
            inscriptionCopiee._dat_renouv = srcInscript._dat_renouv;
            inscriptionCopiee._dat_refus = srcInscript._dat_refus;
            inscriptionCopiee._ins_error = srcInscript._ins_error;
            inscriptionCopiee._ins_corder = srcInscript._ins_corder;
            inscriptionCopiee._ins_numori = srcInscript._ins_numori;
            inscriptionCopiee._ins_enfnum = srcInscript._ins_enfnum;
            inscriptionCopiee._for_num = srcInscript._for_num;
            inscriptionCopiee._dat_clotur = srcInscript._dat_clotur;
            inscriptionCopiee._necheance = srcInscript._necheance;
            // The type is copied as the raw decimal, so both InscriptType and TypeInscription
            // match the source.
            inscriptionCopiee._ins_type = srcInscript._ins_type;
            inscriptionCopiee._gar_num = srcInscript._gar_num;

            return inscriptionCopiee;
        }
        #region Implémentation du comptage
        /// <summary>
        /// Holds a value only after a GetCount fetch has run DBExchange. For any other load it
        /// stays 0 unless set.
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
        #endregion

        #region Implementation de ISuivi
        /// <summary>
        /// Type d'inscription
        /// </summary>
        public decimal InscriptType
        {
            get { return _ins_type; }
            set
            {
                if (_ins_type != value)
                {
                    _ins_type = value;
                    NotifyPropertyChanged("InscriptType");
                }
            }
        }

        /// <summary>
        /// Type d'inscription
        /// </summary>
        public TypeInscript TypeInscription
        {
            // The decimal is converted to int before the enum cast, so a fractional stored value
            // is truncated. A number with no matching TypeInscript member still comes back as that
            // numeric enum value.
            get { return (TypeInscript)(int)_ins_type; }
            set
            {
                // Compares through the same decimal-to-int conversion that the getter uses, so
                // setting the value already held raises nothing.
                if (_ins_type != (decimal)(int)value)
                {
                    _ins_type = (decimal)(int)value;
                    NotifyPropertyChanged("TypeInscription");
                }
            }
        }

        /// <summary>
        /// Date de cloture de l'inscription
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
        /// Masquer cette inscription dans le suivi
        /// </summary>
        public bool HideInSuivi
        {
            // Read from INS_HIDE only in the extended block, and CopyFrom does not copy it.
            get { return _ins_hide; }
            set
            {
                if (_ins_hide != value)
                {
                    _ins_hide = value;
                    NotifyPropertyChanged("HideInSuivi");
                }
            }
        }

        /// <summary>
        /// Notaire qui fait l'inscription
        /// </summary>
        public string Notaire
        {
            // Filled from DOS_NOT only by the standard fetch. After any other load it is null
            // unless set here.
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
        /// Nom du dossier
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
        /// Nom du Service Publicitaire Foncier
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
        /// Service Publicitaire Foncier est toujours actif
        /// </summary>
        public bool IsSagesActif
        {
            // True only when the code is exactly "A". A null code, which happens when the row was
            // not loaded with GetStandard, gives false, and so does a lowercase "a".
            get { return _sag_actif == "A"; }
        }

        /// <summary>
        /// Date de signature de l'acte
        /// </summary>
        public DateTime DateSignatureActe
        {
            // Comes from ACTES.ACT_DATS and only under the standard fetch. The date carried with
            // the flux is DateSignatureFlux.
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
        /// Numéro du dossier notaires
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
        /// Numéro de l'acte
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
        /// Numéro du bordereau dans la table DOCACT
        /// </summary>
        public decimal BorDocNum
        {
            get { return _bor_num; }
            // Changing the number here does not reload or clear the cached object that Bordereau
            // returns.
            set
            {
                if (_bor_num != value)
                {
                    _bor_num = value;
                    NotifyPropertyChanged("BorDocNum");
                }
            }
        }

        /// <summary>
        /// Numéro du document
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
        /// Numéro dans la table INSCRIPT
        /// </summary>
        public decimal Numero
        {
            // Writing here changes the key that DBExchange binds as the primary key. CopyFrom
            // relies on the same field to give the copy its source's identity.
            get { return _ins_num; }
            set
            {
                if (_ins_num != value)
                {
                    _ins_num = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        /// <summary>
        /// Numéro dans la table Action.
        /// </summary>
        public decimal NumeroAction
        {
            // Loaded from NUM_ACTION in the extended block. GetInscriptFromDepDocNumActionNum
            // filters on an action number, and CopyFrom does not carry this one.
            get { return _num_action; }
            set
            {
                if (_num_action != value)
                {
                    _num_action = value;
                    NotifyPropertyChanged("NumeroAction");
                }
            }
        }

        /// <summary>
        /// Numéro de l'inscription d'origine.
        /// </summary>
        public decimal NumeroDemandeInitiale
        {
            get { return _ins_numori; }
            set
            {
                if (_ins_numori != value)
                {
                    _ins_numori = value;
                    NotifyPropertyChanged("NumeroDemandeInitiale");
                }
            }
        }

        /// <summary>
        /// Titre de l'inscription
        /// </summary>
        public string Titre
        {
            get { return _ins_titre; }
            set
            {
                if (_ins_titre != value)
                {
                    _ins_titre = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro fonctionnel de l'etat de l'inscription
        /// </summary>
        public EtatInscription EtatInscription
        {
            get
            {
                // Read-only view of _ins_etat, converted through int like TypeInscription. It has
                // no setter, so the state changes only through Etat.
                return (EtatInscription)(int)_ins_etat;
            }
        }

        /// <summary>
        /// Etat de l'inscription
        /// </summary>
        public decimal Etat
        {
            // The raw stored state. LibelleEtat and the container's ImageIndex both derive from it
            // through EtatInscription.
            get { return _ins_etat; }
            set
            {
                if (_ins_etat != value)
                {
                    _ins_etat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de création de l'inscription
        /// </summary>
        public DateTime DateCreation
        {
            get { return _ins_creat; }
            set
            {
                if (_ins_creat != value)
                {
                    _ins_creat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date d'envoi du flux
        /// </summary>
        public DateTime DateEnvoiFlux
        {
            get { return _ins_env; }
            set
            {
                if (_ins_env != value)
                {
                    _ins_env = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de la demande d'avertissement (virement)
        /// </summary>
        public DateTime DateDemandeVirement
        {
            get { return _ins_ddev; }
            set
            {
                if (_ins_ddev != value)
                {
                    _ins_ddev = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date d'acceptation (AOP positif)
        /// </summary>
        public DateTime DateAOPositif
        {
            get { return _ins_aop; }
            set
            {
                if (_ins_aop != value)
                {
                    _ins_aop = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de refus d'acceptation (AOP négatif)
        /// </summary>
        public DateTime DateRefusAop
        {
            get { return _ins_refus; }
            set
            {
                if (_ins_refus != value)
                {
                    _ins_refus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de l'avertissement
        /// </summary>
        public DateTime DateInt
        {
            get { return _ins_int; }
            set
            {
                if (_ins_int != value)
                {
                    _ins_int = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Initiales saisie par le notaire
        /// </summary>
        public string Initiales
        {
            get { return _ins_init; }
            set
            {
                if (_ins_init != value)
                {
                    _ins_init = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Code Sàges
        /// </summary>
        public string Sages
        {
            get { return _ins_sages; }
            set
            {
                if (_ins_sages != value)
                {
                    _ins_sages = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Référence DPF (volume/numéros
        /// </summary>
        public string Reference
        {
            get { return _ins_ref; }
            set
            {
                if (_ins_ref != value)
                {
                    _ins_ref = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro Virdem
        /// </summary>
        public decimal VirNum
        {
            // GetInscriptFromVirNum searches on this value.
            get { return _ins_virnum; }
            set
            {
                if (_ins_virnum != value)
                {
                    _ins_virnum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de la signature de l'acte
        /// </summary>
        public DateTime DateSignatureFlux
        {
            get { return _ins_dtsign; }
            set
            {
                if (_ins_dtsign != value)
                {
                    _ins_dtsign = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Acte signé
        /// </summary>
        public bool ActeSigne
        {
            // Bound to INS_ACTSIG as a boolean in the extended block. A JustPrimaryKey load leaves
            // it false.
            get { return _ins_actsig; }
            set
            {
                if (_ins_actsig != value)
                {
                    _ins_actsig = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Bound to the ALERTE column in the extended block and not copied by CopyFrom.
        /// </summary>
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
        /// Version du protocole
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
        /// Date d'acceptation de l'inscription
        /// </summary>
        public DateTime DateAccept
        {
            get { return _ins_accept; }
            set
            {
                if (_ins_accept != value)
                {
                    _ins_accept = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Année de référence de l'intégration
        /// </summary>
        public decimal IntegrationAnneeReference
        {
            get { return _ins_cannee; }
            set
            {
                if (_ins_cannee != value)
                {
                    _ins_cannee = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro de la mention dans le bordereau
        /// </summary>
        public decimal Mernum
        {
            // Exchanged from INS_MERNUM in the extended block and copied by CopyFrom.
            get
            {
                return _ins_mernum;
            }
            set
            {
                if (_ins_mernum != value)
                {
                    _ins_mernum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro Enfnum de la formalité associé à  la demande de l'inscription
        /// </summary>
        public decimal Enfnum
        {
            get
            {
                return _ins_enfnum;
            }

            set
            {
                if (_ins_enfnum != value)
                {
                    _ins_enfnum = value;
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Code tables de référence
        /// </summary>
        public string IntegrationReferenceCode
        {
            get { return _ins_cref; }
            set
            {
                if (_ins_cref != value)
                {
                    _ins_cref = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by INS_CKEY, exchanged with a length of 2.
        /// </summary>
        public string IntegrationReferenceKey
        {
            get { return _ins_ckey; }
            set
            {
                if (_ins_ckey != value)
                {
                    _ins_ckey = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro de référence
        /// </summary>
        public decimal IntegrationNumeroReference
        {
            get { return _ins_cnum; }
            set
            {
                if (_ins_cnum != value)
                {
                    _ins_cnum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Code SPF de publication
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
        /// Libelle SPF de publication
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
        /// Date de refus
        /// </summary>
        public DateTime DateRefus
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
        /// Date de renouvellement
        /// </summary>
        public DateTime DateRenouv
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
        /// Erreur courte de l'inscription
        /// </summary>
        public string Error
        {
            // The short error text. CopyFrom copies it but not ErrorLong.
            get { return _ins_error; }
            set
            {
                if (_ins_error != value)
                {
                    _ins_error = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Erreur longue de l'inscription
        /// </summary>
        public string ErrorLong
        {
            get { return _ins_errorLong; }
            set
            {
                if (_ins_errorLong != value)
                {
                    _ins_errorLong = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by INS_CORDER in the extended block.
        /// </summary>
        public decimal NumeroOrdre
        {
            get { return _ins_corder; }
            set
            {
                if (_ins_corder != value)
                {
                    _ins_corder = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numéro Dépot
        /// </summary>
        public decimal DepNum
        {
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
        /// Numéro Formalité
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
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Champs nécessaire pour le calcul de la prochaine échéance
        /// </summary>
        public decimal Necheance
        {
            // Backed by NECHEANCE, a plain number. No calculation uses it inside this class.
            get { return _necheance; }
            set
            {
                if (_necheance != value)
                {
                    _necheance = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Numero de la garantie
        /// </summary>
        public decimal NumeroGarantie
        {
            get { return _gar_num; }
            set
            {
                if (_gar_num != value)
                {
                    _gar_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// ReferencePlanete, Destinataire and IsEligibleANF return fixed values and have no backing
        /// field or column, so nothing loaded or assigned changes them.
        /// </summary>
        public string ReferencePlanete
        {
            get { return string.Empty; }
        }

        public string Destinataire
        {
            get { return string.Empty; }
        }

        public bool IsEligibleANF
        {
            get { return false; }
        }

        #endregion

        #region Propriétés et méthodes AAE

        /// <summary>
        /// These AAD values are plain auto-properties with no binding in DBExchange. They are
        /// neither loaded nor saved with the row, and CopyFrom does not carry them.
        /// </summary>
        public string AADSeanceId { get; set; }
        public string AADObjet { get; set; }
        public string AADDateMaj { get; set; }
        public string AADCrpcenNI  { get; set; }
        /// <summary>
        /// A get-only auto-property with no initializer. Nothing in this class assigns it,
        /// including the empty constructor, so it always reads null.
        /// </summary>
        public string AADCrpcenNPs {
            get; }
        public string AADDateInitialisation { get; set; }
        public string AADDateCloture { get; set; }
        public string AADDatePurge { get; set; }
        public string AADDateDemarrage {
            get; set;
        }
        /// <summary>
        /// Like AADEtat below, an enum auto-property that starts at its type's default value.
        /// </summary>
        public EnvironnementType AADEnvironnement { get; set; }
        public EtatAaseDistance AADEtat { get; set; }

        #endregion Propriétés et méthodes AAE

        #region IWinnotDocumentContainer, implementation

        /// <summary>
        /// Type du document AR
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            // Always reports an XML document, whatever the inscription holds.
            get { return WinnotDocumentType.XmlDocument; }
        }

        /// <summary>
        /// Nom logique de la catégorie
        /// </summary>
        public string DocumentCategory
        {
            get { return "Inscriptions dématerialisées"; }
        }

        /// <summary>
        /// Nom visuel du document
        /// </summary>
        public string DocumentDisplayName
        {
            get
            {
                // Returns Titre, which is null until set or loaded from INS_TITRE.
                return this.Titre;
            }
        }

        /// <summary>
        /// Nom du document
        /// </summary>
        public string DocumentFilename
        {
            get
            {
                // Built from the "D" prefix and NumeroDocument alone. Changing NumeroDocument
                // changes the name used by SaveDocument and DeleteExtractedDocument.
                return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument);
            }
        }

        /// <summary>
        /// Extrait le document dématérialisé dans le sous répertoire temporaire
        /// </summary>
        /// <returns>Chemin du fichier extrait ou chaîne vide si erreur</returns>
        public string ExtractDocument()
        {
            // The dossier, document and act numbers are decimals cast to long, so any fractional
            // part is dropped before the helper sees them.
            return WinnotDocumentHelper.ExtractDocument("D", (long)this.NumeroDossier, (long)this.NumeroDocument, (long)this.NumeroActe, "");
        }

        /// <summary>
        /// Sauvegarde le document dans la base Winnot (dans un zip)
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool SaveDocument(string filename = null)
        {
            // With an existing file, the file is first copied into the temporary directory under
            // DocumentFilename. With a null or empty name, or a path that does not exist, that
            // step is skipped. The helper is then called with the same arguments in every case.
            if (!string.IsNullOrEmpty(filename))
            {
                // Copier le fichier dans le bon répertoire
                if (File.Exists(filename))
                {
                    // The destination depends on ParametresIni.RepertoireTemporaire and on the
                    // current NumeroDocument through DocumentFilename.
                    string destFilename = Path.Combine(ParametresIni.RepertoireTemporaire, DocumentFilename);

                    // Copying is skipped when the source already is the destination, so the delete
                    // below cannot remove the only copy. The test compares strings exactly, so a
                    // different spelling of the same path is not caught.
                    if (destFilename != filename)
                    {
                        // File.Copy without its overwrite flag throws IOException when the
                        // destination exists, so an earlier copy is deleted first.
                        if (File.Exists(destFilename))
                            File.Delete(destFilename);
                        File.Copy(filename, destFilename);
                    }
                }
            }
            return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)this.NumeroDossier, (long)this.NumeroDocument, (long)this.NumeroActe, "");
        }

        /// <summary>
        /// Supprime un document extrait
        /// </summary>
        public void DeleteExtractedDocument()
        {
            // Removes the extracted file by its computed name, using the zip that GetDossierZip
            // gives for NumeroDossier.
            WinnotDocumentHelper.DeleteExtractedDocument(this.DocumentFilename, WinnotDocumentHelper.GetDossierZip(this.NumeroDossier));
        }

        #endregion

        #region IWinnotEntity, implementation
        public string LibelleEtat
        {
            // Returns the description attached to the EtatInscription value. That value comes from
            // Etat, which starts at 1 on a new instance.
            get { return ZalsaRen.Common.EnumTools.GetDescription(EtatInscription); }
        }

        /// <summary>
        /// An explicit implementation, so ImageIndex is visible only through an
        /// IWinnotDocumentContainer reference. The icon index follows EtatInscription.
        /// </summary>
        int IWinnotDocumentContainer.ImageIndex
        {
            get { return ZalsaRen.Common.EnumTools.GetIconIndex(EtatInscription); }
        }

        /// <summary>
        /// An explicit implementation that exposes Numero as the entity Id through IWinnotEntity.
        /// </summary>
        decimal IWinnotEntity.Id
        {
            get { return Numero; }
        }

        #endregion

        /// <summary>
        /// Vérifie si le service sages actif à toujours un service actif
        /// </summary>
        /// <returns>Vrai si tout est OK sinon faux</returns>
        public System.Boolean IsSPFToujoursActif()
        {
            // Delegates to CodeSages.CheckSagesValide with Sages, the INS_SAGES code. This differs
            // from IsSagesActif, which reads CODEACTIV loaded only by the standard fetch, so the
            // two checks can disagree.
            return CodeSages.CheckSagesValide(this.Sages);
        }
    }
}
