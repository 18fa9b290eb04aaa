using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Business.SecuNav;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using static ZalsaRen.WinNotaires.Common.Constantes;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Config;
using Ralbenex.WinNotaires.AAE.Enumerations;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil
{
    /// <summary>
    /// Représente un etat civil dématerialisé dans la base de donnée.
    /// </summary>
    public class EtatCivil : DatabaseItem, IWinnotDocumentContainer, IWinnotEntity, ISuivi, ILicence
    {
        /// <summary>
        /// Ouvre l'objet passé en paramètre
        /// </summary>
        /// <param name="num">numéro de l'état civil à ouvrir</param>
        /// <returns>L'état civil ouvert, ou null si l'ouverture a échoué</returns>
        public static EtatCivil GetEtatCivil(decimal num)
        {
            // Each call builds a fresh instance, so a failed open returns null and never a
            // half-filled object; callers must check for null.
            var obj = new EtatCivil();
            if (obj.Open(num))
            {
                return obj;
            }
            return null;
        }

        #region public static EtatCivil GetEtatCivilByDocNum(decimal num);
        /// <summary>
        /// Static and shared by every instance: it maps a document number to the request number.
        /// Entries are only written, never removed, and the dictionary has no locking, so
        /// concurrent lookups from several threads are not guarded.
        /// </summary>
        private static Dictionary<decimal, decimal> idCache = new Dictionary<decimal, decimal>();
        public static EtatCivil GetEtatCivilByDocNum(decimal num)
        {
            // Construction des critères
            var criteria = new DatabaseCriteria();
            // DOC_NUM is not the primary key, so if several rows share one document number,
            // Open(criteria) loads whichever row the base class takes.
            criteria.AddFilter("DOC_NUM", num);
            var obj = new EtatCivil();

            if (obj.Open(criteria))

            {
                // The cache is filled only after a successful open, so a document number that
                // matches no row never gets an entry.
                idCache[obj.NumeroDocument] = obj.Numero;
                return obj;

            }
            return null;
        }
        #endregion
        #region Object properties
        public string Sages { get; set; }
        public string NomConservation { get; set; }
        public bool IsSagesActif
        {
            get
            {
                // Always true whatever the record holds; nothing in this class reads the Sages
                // field to decide it.
                return true;
            }
        }

        public DateTime DateSignatureActe { get; set; }
        public DateTime DateDemandeVirement { get; set; }
        public DateTime DateAOPositif { get; set; }
        public DateTime DateAccept { get; set; }
        public bool IsEligibleANF
        {
            get
            {
                // Always false for a civil-status request, whatever its data.
                return false;
            }
        }
        /// <summary>
        /// Filled only when the criteria ask for a record count; DBExchange then maps COUNT(*) into
        /// this field instead of the columns.
        /// </summary>
        private decimal _count;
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
        /// The default of 1 is the type a new request gets before any value is read from the
        /// database. DemandeType and TypeDemande share this one field.
        /// </summary>
        private decimal _etc_type = 1;
        public decimal DemandeType
        {
            get
            {
                return _etc_type;
            }
            set
            {
                if (_etc_type != value)
                {
                    _etc_type = value;
                    // Only the DemandeType name is raised here. A listener bound to TypeDemande is
                    // not told when the type changes through this property, and the reverse holds
                    // for the TypeDemande setter.
                    NotifyPropertyChanged("DemandeType");
                }
            }
        }

        private string _etc_titre = "";
        public string Titre
        {
            get
            {
                return _etc_titre;
            }
            set
            {
                if (_etc_titre != value)
                {
                    _etc_titre = value;
                    NotifyPropertyChanged();
                }
            }
        }



        /// <summary>
        /// Type de la demande de l'état civil
        /// </summary>
        public TypeEtatCivil TypeDemande
        {
            // This is a plain cast with no range check: a stored ETC_TYPE value with no matching
            // enum member still comes back as an unnamed TypeEtatCivil value.
            get { return (TypeEtatCivil)_etc_type; }
            set
            {
                if (_etc_type != (decimal)value)
                {
                    _etc_type = (decimal)value;
                    NotifyPropertyChanged("TypeDemande");
                }
            }

        }
        private bool _etc_hide = false;
        public bool HideInSuivi
        {
            get
            {
                return _etc_hide;
            }
            set
            {
                if (_etc_hide != value)
                {
                    _etc_hide = value;
                    NotifyPropertyChanged("HideInSuivi");
                }
            }
        }

        private string _dos_not;
        /// <summary>
        /// Notaire du dossier
        /// </summary>
        public string Notaire
        {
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
        private string _dos_nom = "";
        /// <summary>
        /// Nom du dossier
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
        private decimal _dos_num;

        /// <summary>
        /// Numéro du dossier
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
        private decimal _act_num;

        /// <summary>
        /// Numéro acte de l'état civil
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
        private decimal _cli_num;

        /// <summary>
        /// Numéro client de l'état civil
        /// </summary>
        public decimal NumeroClient
        {
            get
            {
                return _cli_num;
            }
            set
            {
                if (_cli_num != value)
                {
                    _cli_num = value;
                    NotifyPropertyChanged("NumeroClient");
                }
            }
        }
        private decimal _doc_num;
        /// <summary>
        /// Numéro de document de l'état civil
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

        private decimal _etc_num;
        /// <summary>
        /// Numéro de l'état civil
        /// </summary>
        public decimal Numero
        {
            get
            {
                return _etc_num;
            }
            set
            {
                if (_etc_num != value)
                {
                    _etc_num = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }




        /// <summary>
        /// Etat dans le processus Etat civil
        /// </summary>
        public EtatEtatCivil EtatEtatCivil
        {
            // This property is read-only and is derived from Etat. Because it has no setter, no
            // change notification is raised under this name when Etat changes.
            get { return (EtatEtatCivil)_etc_etat; }
        }
        /// <summary>
        /// A new request starts in state 1 until it is loaded or set. LibelleEtat and the list icon
        /// are both derived from this value.
        /// </summary>
        private decimal _etc_etat = 1;

        /// <summary>
        /// Etat dans le processus Etat civil
        /// </summary>
        public decimal Etat
        {
            get
            {
                return _etc_etat;
            }
            set
            {
                if (_etc_etat != value)
                {
                    _etc_etat = value;
                    NotifyPropertyChanged("Etat");
                }
            }
        }


        private DateTime _etc_creat;

        /// <summary>
        /// Date de création de l'état civil
        /// </summary>
        public DateTime DateCreation
        {
            get
            {
                return _etc_creat;
            }
            set
            {
                if (_etc_creat != value)
                {
                    _etc_creat = value;
                    NotifyPropertyChanged("DateCreation");
                }
            }
        }
        private DateTime _etc_env;

        /// <summary>
        /// Date d'envoie sur le flux
        /// </summary>
        public DateTime DateEnvoiFlux
        {
            get
            {
                return _etc_env;
            }
            set
            {
                if (_etc_env != value)
                {
                    _etc_env = value;
                    NotifyPropertyChanged("DateEnvoiFlux");
                }
            }
        }
        private DateTime _etc_ref;

        /// <summary>
        /// Date de refus
        /// </summary>
        public DateTime DateRefus
        {
            get
            {
                return _etc_ref;
            }
            set
            {
                if (_etc_ref != value)
                {
                    _etc_ref = value;
                    NotifyPropertyChanged("DateRefus");
                }
            }
        }


        private DateTime _etc_dtretour;

        /// <summary>
        /// Date de dernier de réception sur le flux
        /// </summary>
        public DateTime DateRetourFlux
        {
            get
            {
                return _etc_dtretour;
            }
            set
            {
                if (_etc_dtretour != value)
                {
                    _etc_dtretour = value;
                    NotifyPropertyChanged("DateRetourFlux");
                }
            }
        }
        private DateTime _etc_dtsign;

        /// <summary>
        /// Date de signature des actes
        /// </summary>
        public DateTime DateSignatureFlux
        {
            get
            {
                return _etc_dtsign;
            }
            set
            {
                if (_etc_dtsign != value)
                {
                    _etc_dtsign = value;
                    NotifyPropertyChanged("DateSignatureFlux");
                }
            }
        }
        private string _version = "";

        /// <summary>
        /// Version de l'état civil demandé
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
        private string _etc_contex = "";

        /// <summary>
        /// Contexte de l'état civil
        /// </summary>
        public string Contexte
        {
            get { return _etc_contex; }
            set
            {
                if (_etc_contex != value)
                {
                    _etc_contex = value;
                    NotifyPropertyChanged("Contexte");
                }
            }
        }
        private string _convers_id = "";

        /// <summary>
        /// Référence à la conversation avec le flux
        /// </summary>
        public string Convers_id
        {
            get
            {
                return _convers_id;
            }
            set
            {
                if (_convers_id != value)
                {
                    _convers_id = value;
                    NotifyPropertyChanged("Convers_id");
                }
            }
        }

        /// <summary>
        /// A new request starts with recipient 1 (the central service). The value is stored as a
        /// decimal in the DEST column and cast to the enum on read.
        /// </summary>
        private decimal _dest = 1;

        /// <summary>
        /// Destinataire de l'état civil
        /// 1 - Central
        /// 2 - Autre Service
        /// </summary>
        public EnumDestinataireEtatCivil DestinataireEtatCivil
        {
            get
            {
                return (EnumDestinataireEtatCivil)_dest;
            }
            set
            {
                if (_dest != (decimal)value)
                {
                    _dest = (decimal)value;
                    NotifyPropertyChanged("DestinataireEtatCivil");
                }
            }
        }

        /// <summary>
        /// The commune is filled only for a request sent to a service other than the central one.
        /// Destinataire returns it unchanged.
        /// </summary>
        private string _commune = "";

        /// <summary>
        /// Données de commune dans le cas d'une demande etatcivil hors central
        /// </summary>
        public string Commune
        {
            get
            {
                return _commune;
            }
            set
            {
                if (_commune != value)
                {
                    _commune = value;
                    NotifyPropertyChanged("Commune");
                }
            }
        }
        private string _code_com = "";

        public string Code_com
        {
            get
            {
                return _code_com;
            }
            set
            {
                if (_code_com != value)
                {
                    _code_com = value;
                    NotifyPropertyChanged("Code_com");
                }
            }
        }

        /// <summary>
        /// Référence interne du notaire
        /// </summary>
        private string _referenceplanete = "";
        public string ReferencePlanete
        {
            get
            {
                return _referenceplanete;
            }
            set
            {
                if (_referenceplanete != value)
                {
                    _referenceplanete = value;
                    NotifyPropertyChanged("ReferencePlanete");
                }
            }
        }

        private string _ref_repon = "";
        /// <summary>
        /// Référence du service local pour la réponse
        /// </summary>
        public string ReferenceReponse
        {
            get
            {
                return _ref_repon;
            }
            set
            {
                if (_ref_repon != value)
                {
                    _ref_repon = value;
                    NotifyPropertyChanged("ReferenceReponse");
                }
            }
        }
        private string _complement = "";
        /// <summary>
        /// Complément du statut de la réponse
        /// </summary>
        public string ComplementStatutReponse
        {
            get
            {
                return _complement;
            }
            set
            {
                if (_complement != value)
                {
                    _complement = value;
                    NotifyPropertyChanged("ComplementStatutReponse");
                }
            }
        }
        private string _coderetour = "";
        /// <summary>
        /// Code retour de la réponse
        /// </summary>
        public string CodeRetour
        {
            get
            {
                return _coderetour;
            }
            set
            {
                if (_coderetour != value)
                {
                    _coderetour = value;
                    NotifyPropertyChanged("CodeRetour");
                }
            }
        }

        public string Destinataire
        {
            get
            {
                try
                {
                    // Returning a field cannot throw, so the catch branch is never reached; the
                    // result can be null only if null was assigned to Commune.
                    return _commune;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }


        #endregion
        #region Constructor(s) (EtatCivil)
        /// <summary>
        /// Constructeur standard
        /// </summary>
        public EtatCivil()
            : base(WinnotDB.Connection)
        {

        }
        #endregion

        #region public string AADSeanceId { get; set; }
        /// <summary>
        ///  La valeur de la colonne AADSeanceId donne la référence de la séance en cours dans le CRME. La valeur est NULL dans les autres cas.
        /// </summary>
        public string AADSeanceId { get; set; }
        #endregion

        #region public string AADObjet { get; set; }
        /// <summary>
        /// La valeur de la colonne AADObject indique le type de notification. Les valeurs possibles sont AVAL, VISD, VISO ou VISU, comme dans le protocole Planète Acte.
        /// </summary>
        public string AADObjet { get; set; }
        #endregion
        #region public string AADDateMaj { get; set; }
        /// <summary>
        /// La valeur de la colonne AADDateMaj donne la date de mise à jour contenue dans la notification dématérialisée ou la date de notification en cas d'échec d'interprétation de la notification
        /// </summary>
        public string AADDateMaj { get; set; }
        #endregion
        #region public string AADCrpcenNI { get; set; }
        /// <summary>
        /// La valeur de la colonne AADCrpcenNI contient la partie « NI » de l'adresse de l'office. Elle est renseignée dans les notifications relatives à des actes, pour les autres elle est NULLE. 
        /// </summary>
        public string AADCrpcenNI { get; set; }
        #endregion
        #region public string AADCrpcenNPs { get; }
        /// <summary>
        /// This property has only a getter and no initializer, so outside a constructor it stays
        /// null.
        /// </summary>
        public string AADCrpcenNPs { get; }
        #endregion
        #region public string AADDateInitialisation { get; set; }
        /// <summary>
        /// La valeur de la colonne AADDateInitialisation contient la date portée dans la balise session/dateInitialisation des notifications relatives à un acte correspondant à AAF_SessionInitialisation, NULL dans les autres cas.
        /// </summary>
        public string AADDateInitialisation { get; set; }
        #endregion
        #region public string AADDateCloture { get; set; }
        /// <summary>
        /// La valeur de la colonne AADDateCloture contient la date de cloture de la séance portée dans la balise session/dateCloture des notifications relatives à un acte correspondant à AAF_SessionInitialisation, NULL dans les autres cas. 
        /// </summary>
        public string AADDateCloture { get; set; }
        #endregion
        #region public string AADDatePurge { get; set; }
        /// <summary>
        /// La valeur de la colonne AADDatePurge contient la date de purge de la séance portée dans la balise session/datePurge des notifications relatives à un acte correspondant à AAF_SessionInitialisation, NULL dans les autres cas.
        /// </summary>
        public string AADDatePurge { get; set; }
        #endregion
        #region public string AADDateDemarrage { get; set; }
        /// <summary>
        /// La valeur de la colonne AADDateDemarrage contient la date de démarrage de la séance portée dans la balise session/dateDemarrage des notifications relatives à un acte correspondant à AAF_SessionInitialisation, NULL dans les autres cas. 
        /// </summary>
        public string AADDateDemarrage { get; set; }
        #endregion
        #region public EnvironnementType AADEnvironnement { get; set; }
        /// <summary>
        /// La valeur de la colonne AADEnvironnement contient la balise session/environnement des notifications au format AAE. 
        /// </summary>
        public EnvironnementType AADEnvironnement { get; set; }
        #endregion
        #region public EtatAaseDistance AADEtat { get; set; }
        /// <summary>
        /// La valeur de la colonne AADEtat suit le cycle de vie de la dématerialisation.
        /// </summary>
        public EtatAaseDistance AADEtat { get; set; }
        #endregion
        #region public WinnotDocumentType DocumentType { get; }
        /// <summary>
        /// Type de documents (XML)
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            get { return WinnotDocumentType.XmlDocument; }
        }
        #endregion
        #region public string DocumentCategory { get; }
        /// <summary>
        /// Catégorie de document pour les documents dématérialisés.
        /// </summary>
        public string DocumentCategory
        {
            get { return "Etat civil dématerialisé"; }
        }
        #endregion
        #region public string DocumentDisplayName { get; }
        /// <summary>
        /// Nom affiché pour le document (le titre de l'état civil)
        /// </summary>
        public string DocumentDisplayName
        {
            get { return Titre;}
        }
        #endregion
        #region public string DocumentFilename { get; }
        /// <summary>
        /// Retourne le nom du document tel que renommé par les conventions Winnot
        /// </summary>
        public string DocumentFilename
        {
            // The name depends only on NumeroDocument. It must be set before the document is
            // extracted, saved or deleted, or the file name will not match the stored row.
            get { return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument); }
        }
        #endregion
        #region public string ExtractDocument();
        /// <summary>
        /// Extrait physiquement le contenu du document vers le répertoire temporaire. Retourne le nom du fichier créée.
        /// </summary>
        public string ExtractDocument()
        {
            // The decimal keys are cast to long, so any fractional part is dropped before the
            // helper uses them.
            return WinnotDocumentHelper.ExtractDocument("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
        }
        #endregion
        #region public bool SaveDocument(string filename);
        /// <summary>
        /// Sauvegarde le document dans la base de l'application. Le contenu peut être donné par le 
        /// fichier (filename), renommé selon les conventions Winnot puis copié dans le répertoire 
        /// temporaire (s'il n'y est pas déjà). Si le contenu n'est pas donné, le fichier existant 
        /// dans le répertoire temporaire est utilisé. 
        /// </summary>
        public bool SaveDocument(string filename = null)
        {
            // When no readable file is given, the rename step is skipped and the helper saves
            // whatever file already sits under DocumentFilename in the temporary folder.
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                // Le renommer
                string newname = Path.Combine(ParametresIni.RepertoireTemporaire, DocumentFilename);
                // When the caller already points at the renamed file, copying it onto itself is
                // skipped; otherwise a file left over at the target is deleted first, because
                // File.Copy without overwrite throws if the target exists.
                if (newname != filename)
                {
                    if (File.Exists(newname)){ File.Delete(newname);}
                    File.Copy(filename, newname);
                }
            }

            return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
        }
        #endregion
        #region public void DeleteExtractedDocument();
        /// <summary>
        /// Supprime le fichier physique qui correspond au document de l'acte.
        /// </summary>
        public void DeleteExtractedDocument()
        {
            // Removes the extracted copy. The zip for the file is found from NumeroDossier, so
            // that number must match the one used at extraction.
            WinnotDocumentHelper.DeleteExtractedDocument(DocumentFilename, WinnotDocumentHelper.GetDossierZip(NumeroDossier));
        }
        #endregion
        #region public string LibelleEtat
        /// <summary>
        /// Retourne le libelle de l'état.
        /// </summary>
        public string LibelleEtat
        {
            get
            {
                return ZalsaRen.Common.EnumTools.GetDescription(this.EtatEtatCivil);
            }
        }
        #endregion
        #region IWinnotDocumentContainer Members

        int IWinnotDocumentContainer.ImageIndex
        {
            get { return ZalsaRen.Common.EnumTools.GetIconIndex(this.EtatEtatCivil); }
        }

        #endregion

        #region IWinnotEntity Members

        decimal IWinnotEntity.Id
        {
            get { return Numero; }
        }

        #endregion

        #region ISuivi Members

        public string Info1
        {
            // A date that was never set, such as DateTime.MinValue, is still formatted and shown
            // as a date rather than as an empty value.
            get { return DateEnvoiFlux.ToShortDateString(); }
        }

        public string Info2
        {
            get { return NomDossier; }
        }

        public string Info3
        {
            // Example result: "Titre : 12/03/2020 libellé", formatted with the current culture's
            // short date.
            get { return string.Format("{0} : {1} {2}", Titre, DateSignatureFlux.ToShortDateString(), this.LibelleEtat); }
        }

        public string Info4
        {
            get { return string.Empty; }
        }

        public string Commentaire
        {
            get { return string.Format("{0} : {1}", ReferencePlanete, DateEnvoiFlux.ToShortDateString()); }
        }

        #endregion

        /// <summary>
        /// Procède aux opérations de lecture/écriture dans la base de donnée sous-jacente
        /// </summary>
        /// <param name="fex">Échange de champs avec la base</param>
        protected override void DBExchange(FieldExchange fex)
        {
            // A count query reads only the COUNT(*) column, so every other field keeps its
            // previous value in that mode.
            if(fex.Criteria.FetchOptions == CriteriaFetchOptions.RecordCount)
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
            else
            {
                // ETC_NUM is declared as the primary key before it is mapped as a value, so the
                // base class can find the row to update.
                DB_PrimaryKey(fex, "ETC_NUM");
                DB_Decimal(fex, "ETC_NUM", ref _etc_num);
                // Columns that may share a name with joined tables are written with an ETATCIVIL
                // prefix and an alias, so the names stay unambiguous while the field still reads
                // under its plain name.
                DB_Decimal(fex, "ETATCIVIL.DOS_NUM AS DOS_NUM", ref _dos_num);
                DB_Decimal(fex, "ETATCIVIL.ACT_NUM AS ACT_NUM", ref _act_num);
                DB_Decimal(fex, "ETATCIVIL.DOC_NUM AS DOC_NUM", ref _doc_num);
                DB_Decimal(fex, "ETATCIVIL.CLI_NUM AS CLI_NUM", ref _cli_num);
                // The numbers are the column lengths passed to the base class, for example 32 for
                // the title and 5 for the notary code. How longer values are handled is up to
                // DB_String.
                DB_String(fex, "ETC_TITRE", ref _etc_titre, 32, true);
                DB_String(fex, "ETATCIVIL.VERSION AS VERSION", ref _version, 10, true);
                DB_Decimal(fex, "ETC_ETAT", ref _etc_etat);
                DB_DateTime(fex, "ETC_CREAT", ref _etc_creat);
                DB_DateTime(fex, "ETC_ENV", ref _etc_env);
                DB_DateTime(fex, "ETC_DTSIGN", ref _etc_dtsign);
                DB_String(fex, "ETATCIVIL.DOS_NOM AS DOS_NOM", ref _dos_nom, 50, true);
                DB_String(fex, "ETATCIVIL.DOS_NOT AS DOS_NOT", ref _dos_not, 5, true);
                DB_DateTime(fex, "DATEREFUS", ref _etc_ref);
                DB_Boolean(fex, "ETC_HIDE", ref _etc_hide);
                DB_Decimal(fex, "ETC_TYPE", ref _etc_type);
                DB_String(fex, "ETC_CONTEX", ref _etc_contex, 80, true);
                DB_String(fex, "CONVERS_ID", ref _convers_id, 100, true);
                DB_Decimal(fex, "DEST", ref _dest);
                DB_String(fex, "REF_PLANET", ref _referenceplanete, 100, true);
                // DATE_LIC is stored in the same row but is exposed only through
                // DateRalbenexLicence, which is declared at the end of the class.
                DB_DateTime(fex, "DATE_LIC", ref _date_lic); // Pour ralbenexité de la licence
                DB_String(fex, "COMMUNE", ref _commune, 90, true);
                DB_String(fex, "CODE_COM", ref _code_com, 5, true);
                DB_DateTime(fex, "ETC_RETDT", ref _etc_dtretour);
                DB_String(fex, "Ref_repon", ref _ref_repon, 80, true);
                DB_String(fex, "Complement", ref _complement, 200, true);
                DB_String(fex, "Coderet", ref _coderetour, 5, true);

            }
        }
        /// <summary>
        /// Retourne l'objet concerné dans la base de donnée.
        /// </summary>
        /// <param name="criteria">Critères de requête permettant de sélectionner le bon objet</param>
        /// <returns>Le nom de la table sur laquelle portent les opérations.</returns>
        protected override String DBTable(DatabaseCriteria criteria)
        {
            // Every read and write of this class targets this one table, whatever the criteria.
            return "ETATCIVIL";
        }

        /// <summary>
        /// date de licence du mois en cours pour l'acte concerné (ralbenexité)
        /// </summary>
        private DateTime _date_lic;

        public DateTime DateRalbenexLicence
        {
            get
            {
                return _date_lic;
            }
            set
            {
                if (_date_lic != value)
                {
                    _date_lic = value;
                    NotifyPropertyChanged("DateRalbenexLicence");
                }
            }
        }

    }
}
