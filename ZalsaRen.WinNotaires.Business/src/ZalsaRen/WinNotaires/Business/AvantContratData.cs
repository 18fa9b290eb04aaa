/*
 * Maps a row of the TAC table onto a DatabaseItem in one of two shapes, picked by the criteria it
 * is opened with: a bare COUNT(*) into Count, or the agreement's own columns plus, when the
 * criteria carry an inner join, the title, file name, notary and deed signature date from the
 * joined tables. The properties wrap the exchanged fields and raise change notifications, except
 * Count. The ISuivi members are not read from the database. They are either plain properties left
 * for the caller to fill or fixed values, so an agreement can sit in the same follow-up lists as
 * the items that carry them.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.AvantContrat;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A preliminary agreement of a file (TAC) as the follow-up and the Perval deposit read it: its
    /// document, deed, property or lot, state and creation date. Its content (TAC_XML) is read by
    /// the agreement's own controller.
    /// </summary>
    public class AvantContratData : DatabaseItem, ISuivi
    {
        private decimal _pk_tac;
        private decimal _pk_tacinit;
        private decimal _doc_num;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _da_num;
        private decimal _lot_id;
        private decimal _etat;
        private bool _tac_hide;
        private DateTime _date_crea;
        private string _doc_titre = "";
        private string _dos_nom = "";
        private string _dos_not = "";
        private DateTime _act_dats;
        /// <summary>Filled by the follow-up's count query only.</summary>
        private decimal _count;

        public AvantContratData() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            // The option AvantContratDataCollection.FromEtat gives when it only counts.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.RowsetSerialisationWithoutMemo)
            {
                // In counting mode this is the only column exchanged, and the early return also
                // skips the primary key, so every other field keeps its initial value ("" or 0).
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
                return;
            }
            // PK_TAC is declared as the key and is then exchanged again below as a plain value, so
            // Numero reflects the key that was read.
            DB_PrimaryKey(fex, "PK_TAC");
            DB_Decimal(fex, "PK_TAC", ref _pk_tac);
            DB_Decimal(fex, "PK_TACINIT", ref _pk_tacinit);
            // Named with the table, as the follow-up joins DOSSIERS, DOCAACT and ACTES.
            DB_Decimal(fex, "TAC.DOC_NUM AS DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "TAC.DOS_NUM AS DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "TAC.ACT_NUM AS ACT_NUM", ref _act_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Decimal(fex, "LOT_ID", ref _lot_id);
            DB_Decimal(fex, "ETAT", ref _etat);
            DB_Boolean(fex, "TAC_HIDE", ref _tac_hide);
            // Without an inner join, the method stops after this column, and Titre, NomDossier and
            // Notaire stay "" while DateSignatureActe stays at its default.
            DB_DateTime(fex, "DATE_CREA", ref _date_crea);
            // The joins of the integrated-agreement lists name DOSSIERS and ACTES only.
            if (!string.IsNullOrEmpty(fex.Criteria.InnerJoin))
            {
                // This is an ordinal, case-sensitive search of the join text, so a join written
                // "docaact" leaves Titre empty.
                if (fex.Criteria.InnerJoin.Contains("DOCAACT"))
                    DB_String(fex, "DOCAACT.DOC_TITRE AS DOC_TITRE", ref _doc_titre, 80, true);
                // These columns are requested whenever any join is set, so every join passed in
                // has to bring in both DOSSIERS and ACTES for them to resolve.
                DB_String(fex, "DOSSIERS.DOS_NOM AS DOS_NOM", ref _dos_nom, 50, true);
                DB_String(fex, "DOSSIERS.DOS_NOT AS DOS_NOT", ref _dos_not, 5, true);
                DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
            }
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "TAC";
        }

        public decimal Numero { get { return _pk_tac; } set { _pk_tac = value; NotifyPropertyChanged("Numero"); } }
        public decimal NumeroInitial { get { return _pk_tacinit; } set { _pk_tacinit = value; NotifyPropertyChanged("NumeroInitial"); } }
        public decimal NumeroDocument { get { return _doc_num; } set { _doc_num = value; NotifyPropertyChanged("NumeroDocument"); } }
        public decimal NumeroDossier { get { return _dos_num; } set { _dos_num = value; NotifyPropertyChanged("NumeroDossier"); } }
        public decimal NumeroActe { get { return _act_num; } set { _act_num = value; NotifyPropertyChanged("NumeroActe"); } }
        public decimal NumeroBien { get { return _da_num; } set { _da_num = value; NotifyPropertyChanged("NumeroBien"); } }
        public decimal NumeroLot { get { return _lot_id; } set { _lot_id = value; NotifyPropertyChanged("NumeroLot"); } }
        /// <summary>
        /// The stored decimal is cast to the enum and back, so ETAT 2 reads as the member whose
        /// value is 2. A stored number that matches no member still casts, as an unnamed value.
        /// </summary>
        public AvantContratEtat Etat { get { return (AvantContratEtat)_etat; } set { _etat = (decimal)value; NotifyPropertyChanged("Etat"); } }
        public bool HideInSuivi { get { return _tac_hide; } set { _tac_hide = value; NotifyPropertyChanged("HideInSuivi"); } }
        public DateTime DateCreation { get { return _date_crea; } set { _date_crea = value; NotifyPropertyChanged("DateCreation"); } }
        public string Titre { get { return _doc_titre; } set { _doc_titre = value; NotifyPropertyChanged("Titre"); } }
        public string NomDossier { get { return _dos_nom; } set { _dos_nom = value; NotifyPropertyChanged("NomDossier"); } }
        public string Notaire { get { return _dos_not; } set { _dos_not = value; NotifyPropertyChanged("Notaire"); } }
        public DateTime DateSignatureActe { get { return _act_dats; } set { _act_dats = value; NotifyPropertyChanged("DateSignatureActe"); } }
        /// <summary>
        /// There is no change notification here, unlike the other properties.
        /// </summary>
        public decimal Count { get { return _count; } set { _count = value; } }

        #region ISuivi
        /// <summary>
        /// These ISuivi values are never exchanged with TAC, so they stay null or at their defaults
        /// until a caller assigns them.
        /// </summary>
        public string Sages { get; set; }
        public string NomConservation { get; set; }
        /// <summary>
        /// This is fixed at true for every agreement.
        /// </summary>
        public bool IsSagesActif { get { return true; } }
        public DateTime DateSignatureFlux { get; set; }
        public DateTime DateEnvoiFlux { get; set; }
        public DateTime DateDemandeVirement { get; set; }
        public DateTime DateAOPositif { get; set; }
        public DateTime DateAccept { get; set; }
        /// <summary>
        /// ReferencePlanete, Destinataire, IsEligibleANF and AADCrpcenNPs are constants with no
        /// setter, so the follow-up always sees them empty or false for an agreement.
        /// </summary>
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
