/*
 * Maps one PERVAL row to a database item and also serves as a follow-up (ISuivi) and licence
 * entry. DBExchange chooses the columns from the criteria it is given. When the fetch options are
 * exactly IgnoreWhereClause plus LazyLoadEnabled, it reads a single COUNT(*). Otherwise it reads
 * the PERVAL columns, and it adds the joined document, file and deed columns only when the
 * criteria carry an inner join. Each property stores its field and raises a notification. The
 * ISuivi members that have no PERVAL column are either plain settable values or fixed answers.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.Perval;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A Perval deposit of a file (PERVAL): its deed and document, the deposit it derives from
    /// (PK_DEPINIT, 0 for an initial one), its state, the Perval version, and the date its licence
    /// was counted (DATE_LIC).
    /// </summary>
    public class PervalInfo : DatabaseItem, ISuivi, ILicence
    {
        private decimal _pk_perval;
        private decimal _pk_depinit;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _doc_num;
        /// <summary>
        /// Kept as a decimal, as the column is read; Etat casts it to EtatDepotPerval and back.
        /// </summary>
        private decimal _etat;
        private bool _per_hide;
        private DateTime _date_crea;
        private string _version = "";
        private DateTime _date_lic;
        /// <summary>
        /// Start empty so these properties are never null when the criteria have no join and the
        /// exchange skips their columns.
        /// </summary>
        private string _doc_titre = "";
        private string _dos_nom = "";
        private string _dos_not = "";
        private DateTime _act_dats;
        /// <summary>Filled by the follow-up's count query only.</summary>
        private decimal _count;

        /// <summary>
        /// Every instance reads and writes through WinnotDB.Connection.
        /// </summary>
        public PervalInfo() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            // The options PervalInfoCollection.FromEtat gives when it only counts.
            if (fex.Criteria.FetchOptions == (CriteriaFetchOptions.IgnoreWhereClause | CriteriaFetchOptions.LazyLoadEnabled))
            {
                // The comparison is exact, so IgnoreWhereClause alone, or any extra flag, falls
                // through to the full column list. A count row fills only _count and leaves the
                // key and every other field at its default.
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
                return;
            }
            // Declares PK_PERVAL as the key, then reads the same column into _pk_perval so that
            // Numero holds it.
            DB_PrimaryKey(fex, "PK_PERVAL");
            DB_Decimal(fex, "PK_PERVAL", ref _pk_perval);
            DB_Decimal(fex, "PK_DEPINIT", ref _pk_depinit);
            // Named with the table, as the follow-up joins DOSSIERS, DOCAACT and ACTES.
            DB_Decimal(fex, "PERVAL.DOS_NUM AS DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "PERVAL.ACT_NUM AS ACT_NUM", ref _act_num);
            DB_Decimal(fex, "PERVAL.DOC_NUM AS DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "ETAT", ref _etat);
            DB_Boolean(fex, "PER_HIDE", ref _per_hide);
            DB_DateTime(fex, "DATE_CREA", ref _date_crea);
            // VERSION is exchanged with a width of 10.
            DB_String(fex, "VERSION", ref _version, 10, true);
            DB_DateTime(fex, "DATE_LIC", ref _date_lic);
            // The document's title, the file's name and notary and the deed's signature date come
            // with the follow-up's joins.
            if (!string.IsNullOrEmpty(fex.Criteria.InnerJoin))
            {
                // The widths passed here are 80 for the title, 50 for the file's name and 5 for
                // the notary.
                DB_String(fex, "DOCAACT.DOC_TITRE AS DOC_TITRE", ref _doc_titre, 80, true);
                DB_String(fex, "DOSSIERS.DOS_NOM AS DOS_NOM", ref _dos_nom, 50, true);
                DB_String(fex, "DOSSIERS.DOS_NOT AS DOS_NOT", ref _dos_not, 5, true);
                // Without a join, these four fields keep their start values: "" for the three
                // strings and DateTime.MinValue for the date.
                DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
            }
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            // The table is always PERVAL, whatever the criteria; other tables only come in through
            // the criteria's InnerJoin.
            return "PERVAL";
        }

        public decimal Numero { get { return _pk_perval; } set { _pk_perval = value; NotifyPropertyChanged("Numero"); } }
        public decimal NumeroDepotInitial { get { return _pk_depinit; } set { _pk_depinit = value; NotifyPropertyChanged("NumeroDepotInitial"); } }
        public decimal NumeroDossier { get { return _dos_num; } set { _dos_num = value; NotifyPropertyChanged("NumeroDossier"); } }
        public decimal NumeroActe { get { return _act_num; } set { _act_num = value; NotifyPropertyChanged("NumeroActe"); } }
        public decimal NumeroDocument { get { return _doc_num; } set { _doc_num = value; NotifyPropertyChanged("NumeroDocument"); } }
        /// <summary>
        /// An ETAT value with no named member in EtatDepotPerval is still cast and kept as that
        /// number.
        /// </summary>
        public EtatDepotPerval Etat { get { return (EtatDepotPerval)_etat; } set { _etat = (decimal)value; NotifyPropertyChanged("Etat"); } }
        public bool HideInSuivi { get { return _per_hide; } set { _per_hide = value; NotifyPropertyChanged("HideInSuivi"); } }
        public DateTime DateCreation { get { return _date_crea; } set { _date_crea = value; NotifyPropertyChanged("DateCreation"); } }
        public string Version { get { return _version; } set { _version = value; NotifyPropertyChanged("Version"); } }
        public DateTime DateRalbenexLicence { get { return _date_lic; } set { _date_lic = value; NotifyPropertyChanged("DateRalbenexLicence"); } }
        public string Titre { get { return _doc_titre; } set { _doc_titre = value; NotifyPropertyChanged("Titre"); } }
        public string NomDossier { get { return _dos_nom; } set { _dos_nom = value; NotifyPropertyChanged("NomDossier"); } }
        public string Notaire { get { return _dos_not; } set { _dos_not = value; NotifyPropertyChanged("Notaire"); } }
        public DateTime DateSignatureActe { get { return _act_dats; } set { _act_dats = value; NotifyPropertyChanged("DateSignatureActe"); } }
        /// <summary>
        /// Unlike the other properties, Count raises no notification; it only carries the count
        /// query's result.
        /// </summary>
        public decimal Count { get { return _count; } set { _count = value; } }

        #region ISuivi
        /// <summary>
        /// None of the ISuivi members are exchanged by DBExchange; the settable ones hold only what
        /// callers assign.
        /// </summary>
        public string Sages { get; set; }
        public string NomConservation { get; set; }
        /// <summary>
        /// Fixed answers for Perval: IsSagesActif is always true, IsEligibleANF is always false,
        /// and ReferencePlanete, Destinataire and AADCrpcenNPs are always empty.
        /// </summary>
        public bool IsSagesActif { get { return true; } }
        public DateTime DateSignatureFlux { get; set; }
        public DateTime DateEnvoiFlux { get; set; }
        public DateTime DateDemandeVirement { get; set; }
        public DateTime DateAOPositif { get; set; }
        public DateTime DateAccept { get; set; }
        public string ReferencePlanete { get { return string.Empty; } }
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
