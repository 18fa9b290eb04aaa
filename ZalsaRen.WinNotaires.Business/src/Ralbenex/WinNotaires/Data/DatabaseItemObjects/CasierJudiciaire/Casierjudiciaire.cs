/*
 * Maps one criminal-record request row of CASIERJ. DBExchange exchanges one of three column sets:
 * only a count for count queries, or every column, plus the file's name and notary when the
 * criteria carry an inner join. The static getters open a request by number, by document number or
 * by conversation id, and return null when nothing is found. The document members pass the kind
 * "D" and the file, document and deed numbers to WinnotDocumentHelper. The ISuivi members are
 * plain memory values that are not stored in the row.
 */
using System;
using System.IO;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.AAE.Enumerations;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.CasierJudiciaire
{
    /// <summary>
    /// A criminal-record request of a file (CASIERJ): its deed, client and document, its state in
    /// the sending circuit, the answer returned, and the date its licence was counted (DATE_LIC).
    /// </summary>
    public class Casierjudiciaire : DatabaseItem, ISuivi, ILicence
    {
        private decimal _cas_num;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _doc_num;
        private decimal _cli_num;
        /// <summary>
        /// The strings start empty rather than null, so a new request has no null text.
        /// </summary>
        private string _cas_titre = "";
        private string _version = "";
        /// <summary>
        /// A new request starts in the preparation state, stored as a decimal like the column.
        /// </summary>
        private decimal _cas_etat = (decimal)EtatCasierJudiciaire.EnCoursDePreparation;
        private DateTime _cas_creat;
        private DateTime _cas_env;
        private DateTime _cas_dtsign;
        private DateTime _cas_retdt;
        private DateTime _cas_purge;
        private bool _cas_hide;
        private bool _cas_auto;
        private string _convers_id = "";
        private string _ref_planet = "";
        private string _ref_repon = "";
        private string _coderet = "";
        private string _cas_motif = "";
        private DateTime _date_lic;
        private string _dos_nom = "";
        private string _dos_not = "";
        /// <summary>Filled by a count query (CountTable) only.</summary>
        private decimal _count;

        public Casierjudiciaire() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            // A count query returns before the key is declared, so only Count is filled and the
            // other fields keep their defaults.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.CountTable)
            {
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
                return;
            }
            // Declared before the columns so that Open by number has a key.
            DB_PrimaryKey(fex, "CAS_NUM");
            DB_Decimal(fex, "CAS_NUM", ref _cas_num);
            // Named with the table, as the follow-up joins DOSSIERS, which has a DOS_NUM too.
            DB_Decimal(fex, "CASIERJ.DOS_NUM AS DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "CLI_NUM", ref _cli_num);
            // The lengths match the CASIERJ columns, for example 5 characters for CODERET and 254
            // for the rejection reason.
            DB_String(fex, "CAS_TITRE", ref _cas_titre, 32, true);
            DB_String(fex, "VERSION", ref _version, 10, true);
            DB_Decimal(fex, "CAS_ETAT", ref _cas_etat);
            DB_DateTime(fex, "CAS_CREAT", ref _cas_creat);
            DB_DateTime(fex, "CAS_ENV", ref _cas_env);
            DB_DateTime(fex, "CAS_DTSIGN", ref _cas_dtsign);
            DB_DateTime(fex, "CAS_RETDT", ref _cas_retdt);
            DB_DateTime(fex, "CAS_PURGE", ref _cas_purge);
            DB_Boolean(fex, "CAS_HIDE", ref _cas_hide);
            DB_Boolean(fex, "CAS_AUTO", ref _cas_auto);
            DB_String(fex, "CONVERS_ID", ref _convers_id, 100, true);
            DB_String(fex, "REF_PLANET", ref _ref_planet, 100, true);
            DB_String(fex, "REF_REPON", ref _ref_repon, 80, true);
            DB_String(fex, "CODERET", ref _coderet, 5, true);
            DB_String(fex, "CAS_MOTIF", ref _cas_motif, 254, true);
            // DATE_LIC is exchanged like the other dates and exposed as DateRalbenexLicence.
            DB_DateTime(fex, "DATE_LIC", ref _date_lic);
            // The file's name and notary come with the follow-up's join on DOSSIERS.
            if (!string.IsNullOrEmpty(fex.Criteria.InnerJoin))
            {
                // These columns are added for any non-empty InnerJoin, so any join used with this
                // class must bring in DOSSIERS.
                DB_String(fex, "DOSSIERS.DOS_NOM AS DOS_NOM", ref _dos_nom, 50, true);
                DB_String(fex, "DOSSIERS.DOS_NOT AS DOS_NOT", ref _dos_not, 5, true);
            }
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "CASIERJ";
        }

        #region Lecture
        /// <summary>The request of this number, null when there is none.</summary>
        public static Casierjudiciaire GetCasierjudiciaire(decimal numero)
        {
            var obj = new Casierjudiciaire();
            // Opens by the CAS_NUM key.
            return obj.Open(numero) ? obj : null;
        }

        public static Casierjudiciaire GetCasierJudiciaireByDocNum(decimal numeroDocument)
        {
            var criteria = new DatabaseCriteria();
            criteria.AddFilter("DOC_NUM", numeroDocument);
            var obj = new Casierjudiciaire();
            // Only one object is filled, even if several requests share the document number.
            return obj.Open(criteria) ? obj : null;
        }

        public static Casierjudiciaire GetCasierJudiciaireByConvers_id(string conversationId)
        {
            var criteria = new DatabaseCriteria();
            criteria.AddFilter("CONVERS_ID", conversationId);
            var obj = new Casierjudiciaire();
            // Looks the request up by the conversation id stored in CONVERS_ID.
            return obj.Open(criteria) ? obj : null;
        }
        #endregion

        #region Propriétés
        public decimal Numero { get { return _cas_num; } set { _cas_num = value; NotifyPropertyChanged("Numero"); } }
        public decimal NumeroDossier { get { return _dos_num; } set { _dos_num = value; NotifyPropertyChanged("NumeroDossier"); } }
        public decimal NumeroActe { get { return _act_num; } set { _act_num = value; NotifyPropertyChanged("NumeroActe"); } }
        public decimal NumeroDocument { get { return _doc_num; } set { _doc_num = value; NotifyPropertyChanged("NumeroDocument"); } }
        public decimal NumeroClient { get { return _cli_num; } set { _cli_num = value; NotifyPropertyChanged("NumeroClient"); } }
        public string Titre { get { return _cas_titre; } set { _cas_titre = value; NotifyPropertyChanged("Titre"); } }
        public string Version { get { return _version; } set { _version = value; NotifyPropertyChanged("Version"); } }
        /// <summary>
        /// Setting Etat raises no notification for EtatCasierJudiciaire, although that value is
        /// read from the same field.
        /// </summary>
        public decimal Etat { get { return _cas_etat; } set { _cas_etat = value; NotifyPropertyChanged("Etat"); } }
        /// <summary>
        /// The decimal is cast to the enum, so a stored value with no enum name comes back as a
        /// bare number.
        /// </summary>
        public EtatCasierJudiciaire EtatCasierJudiciaire { get { return (EtatCasierJudiciaire)_cas_etat; } }
        public DateTime DateCreation { get { return _cas_creat; } set { _cas_creat = value; NotifyPropertyChanged("DateCreation"); } }
        public DateTime DateEnvoiFlux { get { return _cas_env; } set { _cas_env = value; NotifyPropertyChanged("DateEnvoiFlux"); } }
        public DateTime DateSignatureFlux { get { return _cas_dtsign; } set { _cas_dtsign = value; NotifyPropertyChanged("DateSignatureFlux"); } }
        public DateTime DateRetourFlux { get { return _cas_retdt; } set { _cas_retdt = value; NotifyPropertyChanged("DateRetourFlux"); } }
        public DateTime DatePurge { get { return _cas_purge; } set { _cas_purge = value; NotifyPropertyChanged("DatePurge"); } }
        public bool HideInSuivi { get { return _cas_hide; } set { _cas_hide = value; NotifyPropertyChanged("HideInSuivi"); } }
        /// <summary>Billing notices are sent by the automatic processing (CAS_AUTO).</summary>
        public bool TraitementAutomatiqueSendNotificationEtatDemandeAF { get { return _cas_auto; } set { _cas_auto = value; NotifyPropertyChanged("TraitementAutomatiqueSendNotificationEtatDemandeAF"); } }
        public string Conversid { get { return _convers_id; } set { _convers_id = value; NotifyPropertyChanged("Conversid"); } }
        public string ReferencePlanete { get { return _ref_planet; } set { _ref_planet = value; NotifyPropertyChanged("ReferencePlanete"); } }
        public string ReferenceReponse { get { return _ref_repon; } set { _ref_repon = value; NotifyPropertyChanged("ReferenceReponse"); } }
        public string CodeRetour { get { return _coderet; } set { _coderet = value; NotifyPropertyChanged("CodeRetour"); } }
        public string MotifRejet { get { return _cas_motif; } set { _cas_motif = value; NotifyPropertyChanged("MotifRejet"); } }
        public DateTime DateRalbenexLicence { get { return _date_lic; } set { _date_lic = value; NotifyPropertyChanged("DateRalbenexLicence"); } }
        public string NomDossier { get { return _dos_nom; } set { _dos_nom = value; NotifyPropertyChanged("NomDossier"); } }
        public string Notaire { get { return _dos_not; } set { _dos_not = value; NotifyPropertyChanged("Notaire"); } }
        /// <summary>
        /// Has no notification, because it is only a query result.
        /// </summary>
        public decimal Count { get { return _count; } set { _count = value; } }
        #endregion

        #region Document
        public string DocumentFilename
        {
            // Built by the helper from the kind "D" and the document number.
            get { return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument); }
        }

        public string ExtractDocument()
        {
            // The numbers are cast to long, which drops any fraction, and an empty string is
            // passed as the last argument.
            return WinnotDocumentHelper.ExtractDocument("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
        }

        /// <summary>Stores the file (renamed to DocumentFilename in the temporary folder) in the file's archive.</summary>
        public bool SaveDocument(string filename)
        {
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                // Copied into ParametresIni's temporary folder under DocumentFilename; the helper
                // call below receives only numbers, not this path.
                string newname = Path.Combine(ParametresIni.RepertoireTemporaire, DocumentFilename);
                // A plain string comparison, so the file is copied only when its path differs from
                // the target.
                if (newname != filename)
                    File.Copy(filename, newname, true);
            }
            // Called even when filename is empty or missing, so whatever is already in the
            // temporary folder under that name is stored.
            return WinnotDocumentHelper.SaveDocumentWinnot("D", (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
        }

        public void DeleteExtractedDocument()
        {
            // The archive is found from the file number and the extracted copy by
            // DocumentFilename.
            WinnotDocumentHelper.DeleteExtractedDocument(DocumentFilename, WinnotDocumentHelper.GetDossierZip(NumeroDossier));
        }
        #endregion

        #region ISuivi
        /// <summary>
        /// No ISuivi property is exchanged in DBExchange, so the settable ones keep their values
        /// only in memory.
        /// </summary>
        public string Sages { get; set; }
        public string NomConservation { get; set; }
        /// <summary>
        /// Fixed answers: Sages is always active, there is never a recipient, and the request is
        /// never eligible for ANF.
        /// </summary>
        public bool IsSagesActif { get { return true; } }
        public DateTime DateSignatureActe { get; set; }
        public DateTime DateDemandeVirement { get; set; }
        public DateTime DateAOPositif { get; set; }
        public DateTime DateAccept { get; set; }
        public string Destinataire { get { return string.Empty; } }
        public bool IsEligibleANF { get { return false; } }
        public string AADSeanceId { get; set; }
        public string AADObjet { get; set; }
        public string AADDateMaj { get; set; }
        public string AADCrpcenNI { get; set; }
        public string AADCrpcenNPs { get { return string.Empty; } }
        public string AADDateInitialisation { get; set; }
        public string AADDateCloture { get; set; }
        public string AADDatePurge { get; set; }
        public string AADDateDemarrage { get; set; }
        public EnvironnementType AADEnvironnement { get; set; }
        public EtatAaseDistance AADEtat { get; set; }
        #endregion
    }
}
