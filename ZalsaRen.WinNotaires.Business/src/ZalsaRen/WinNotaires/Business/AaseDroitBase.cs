/*
 * Maps one AASEDROIT row, keyed by user initials, onto an object holding a DN value, a signature
 * type, an inactive flag and pairs of right flags. Each right has an ADR_ column exposed under a
 * plain name and an ADV_ column exposed under the same name with a Cave suffix. Lookup by initials
 * opens the row directly. Lookup by DN goes through AaseDroitBaseCollection, takes the first match
 * and reopens it by its initials. SetAllDroits sets every right pair at once, and TypeSignature
 * reads a stored 0 as 2.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseDroitBase : DatabaseItem
    {
        #region Constructeur
        public AaseDroitBase()
            : base(WinnotDB.Connection)
        {
        }

        /// <summary>
        /// Retourne un objet aasedroit
        /// </summary>
        /// <param name="initialesUtilisateur"></param>
        /// <returns></returns>
        public static AaseDroitBase GetAasedroit(string initialesUtilisateur)
        {
            // Blank or whitespace initials return null before any database access; otherwise Open
            // loads by the UT_INIT primary key.
            if (String.IsNullOrWhiteSpace(initialesUtilisateur))
                return null;

            AaseDroitBase aasedroit = new AaseDroitBase();
            if (aasedroit.Open(initialesUtilisateur))
                return aasedroit;

            return null;
        }
        #endregion

        #region STATIC
        /// <summary>
        /// Runs two queries: the collection filtered on ADR_DN, then a fresh open by the first
        /// row's initials. If several rows share the DN, only the first in the collection's order
        /// is used. A null or empty collection, or a first row with blank initials, gives null.
        /// </summary>
        public static AaseDroitBase GetAasedroitFromDn(string dn)
        {
            AaseDroitBaseCollection collecOrigin = AaseDroitBaseCollection.FromDn(dn);

            if (collecOrigin != null && collecOrigin.Count > 0)
            {
                return GetAasedroit(collecOrigin[0].InitialesUtilisateur);
            }

            return null;
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Sets the twelve right flags, plain and Cave alike, to the same value. Inactif and
        /// TypeSignature are left alone, and only flags whose value actually changes raise a
        /// notification.
        /// </summary>
        public void SetAllDroits(bool enable)
        {
            GetActe = enable;
            GetActeCave = enable;
            GetPreuveDepot = enable;
            GetPreuveDepotCave = enable;
            GetPreuveSignature = enable;
            GetPreuveSignatureCave = enable;
            RecueilSignatures = enable;
            RecueilSignaturesCave = enable;
            SearchActe = enable;
            SearchActeCave = enable;
            SignNote = enable;
            SignNoteCave = enable;
        }
        #endregion

        #region Base

        protected override void DBExchange(FieldExchange fex)
        {
            //
            // Dans AASEDROIT, DR_TRACE est coquille Winnot, non utilisée.
            //
            DB_PrimaryKey(fex, "UT_INIT");
            // UT_INIT is both the primary key and the source of _ut_init, which
            // InitialesUtilisateur exposes and GetAasedroit opens by.
            DB_String(fex, "UT_INIT", ref _ut_init, 5, true);
            DB_String(fex, "ADR_DN", ref _adr_dn, 15, true);
            // Lands in a field that defaults to 2; TypeSignature shows how a loaded 0 is handled.
            DB_Decimal(fex, "ADR_TYPSIG", ref _adr_typsig);
            // Columns come in ADR_/ADV_ pairs for each right: ADR_ feeds the plain property and
            // ADV_ feeds the Cave one.
            DB_Boolean(fex, "ADR_GACTE", ref _adr_gacte);
            DB_Boolean(fex, "ADV_GACTE", ref _adv_gacte);
            DB_Boolean(fex, "ADR_PDM", ref _adr_pdm);
            DB_Boolean(fex, "ADV_PDM", ref _adv_pdm);
            DB_Boolean(fex, "ADR_PS", ref _adr_ps);
            DB_Boolean(fex, "ADV_PS", ref _adv_ps);
            DB_Boolean(fex, "ADR_RECSIG", ref _adr_recsig);
            DB_Boolean(fex, "ADV_RECSIG", ref _adv_recsig);
            DB_Boolean(fex, "ADR_SACTE", ref _adr_sacte);
            DB_Boolean(fex, "ADV_SACTE", ref _adv_sacte);
            // Both trace columns exchange the same _dr_trace field, which no property exposes.
            DB_Boolean(fex, "ADR_STRACE", ref _dr_trace);
            DB_Boolean(fex, "ADV_STRACE", ref _dr_trace);
            DB_Boolean(fex, "INACTIF", ref _inactif);
            DB_Boolean(fex, "ADR_SNOTE", ref _adr_snote);
            DB_Boolean(fex, "ADV_SNOTE", ref _adv_snote);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "AASEDROIT";
        }

        private string _ut_init;
        private string _adr_dn;
        /// <summary>
        /// Starts at 2, the same value the TypeSignature getter substitutes for 0.
        /// </summary>
        private decimal _adr_typsig = 2;
        private bool _adr_gacte;
        private bool _adv_gacte;
        private bool _adr_pdm;
        private bool _adv_pdm;
        private bool _adr_ps;
        private bool _adv_ps;
        private bool _adr_recsig;
        private bool _adv_recsig;
        private bool _adr_sacte;
        private bool _adv_sacte;
        private bool _adr_snote;
        private bool _adv_snote;
        private bool _dr_trace = false;
        private bool _inactif;

        #endregion

        #region DatabaseItemMembers

        public string InitialesUtilisateur
        {
            get { return _ut_init; }
            set
            {
                if (_ut_init != value)
                {
                    _ut_init = value;
                    NotifyPropertyChanged("InitialesUtilisateur");
                }
            }
        }

        /// <summary>
        /// Holds ADR_DN, the column AaseDroitBaseCollection.FromDn filters on.
        /// </summary>
        public string DnCarteReal
        {
            get { return _adr_dn; }
            set
            {
                if (_adr_dn != value)
                {
                    _adr_dn = value;
                    NotifyPropertyChanged("DnCarteReal");
                }
            }
        }

        public decimal TypeSignature
        {
            get
            {
                // A stored 0 is replaced by 2 in the field itself, with no change notification.
                // For example, a row loaded with ADR_TYPSIG 0 reads back as 2, and the field keeps
                // 2 for any later exchange.
                if (_adr_typsig == 0)
                    _adr_typsig = 2;
                return _adr_typsig;
            }
            set
            {
                if (_adr_typsig != value)
                {
                    _adr_typsig = value;
                    NotifyPropertyChanged("TypeSignature");
                }
            }
        }

        /// <summary>
        /// Reads and writes ADR_GACTE; GetActeCave below is its ADV_GACTE counterpart, and the
        /// remaining pairs follow the same scheme.
        /// </summary>
        public bool GetActe
        {
            get { return _adr_gacte; }
            set
            {
                if (_adr_gacte != value)
                {
                    _adr_gacte = value;
                    NotifyPropertyChanged("GetActe");
                }
            }
        }

        public bool GetActeCave
        {
            get { return _adv_gacte; }
            set
            {
                if (_adv_gacte != value)
                {
                    _adv_gacte = value;
                    NotifyPropertyChanged("GetActeCave");
                }
            }
        }

        public bool GetPreuveDepot
        {
            get { return _adr_pdm; }
            set
            {
                if (_adr_pdm != value)
                {
                    _adr_pdm = value;
                    NotifyPropertyChanged("GetPreuveDepot");
                }
            }
        }

        public bool GetPreuveDepotCave
        {
            get { return _adv_pdm; }
            set
            {
                if (_adv_pdm != value)
                {
                    _adv_pdm = value;
                    NotifyPropertyChanged("GetPreuveDepotCave");
                }
            }
        }

        public bool GetPreuveSignature
        {
            get { return _adr_ps; }
            set
            {
                if (_adr_ps != value)
                {
                    _adr_ps = value;
                    NotifyPropertyChanged("GetPreuveSignature");
                }
            }
        }

        public bool GetPreuveSignatureCave
        {
            get { return _adv_ps; }
            set
            {
                if (_adv_ps != value)
                {
                    _adv_ps = value;
                    NotifyPropertyChanged("GetPreuveSignatureCave");
                }
            }
        }

        public bool RecueilSignatures
        {
            get { return _adr_recsig; }
            set
            {
                if (_adr_recsig != value)
                {
                    _adr_recsig = value;
                    NotifyPropertyChanged("RecueilSignatures");
                }
            }
        }

        public bool RecueilSignaturesCave
        {
            get { return _adv_recsig; }
            set
            {
                if (_adv_recsig != value)
                {
                    _adv_recsig = value;
                    NotifyPropertyChanged("RecueilSignaturesCave");
                }
            }
        }

        public bool SearchActe
        {
            get { return _adr_sacte; }
            set
            {
                if (_adr_sacte != value)
                {
                    _adr_sacte = value;
                    NotifyPropertyChanged("SearchActe");
                }
            }
        }

        public bool SearchActeCave
        {
            get { return _adv_sacte; }
            set
            {
                if (_adv_sacte != value)
                {
                    _adv_sacte = value;
                    NotifyPropertyChanged("SearchActeCave");
                }
            }
        }

        public bool SignNote
        {
            get { return _adr_snote; }
            set
            {
                if (_adr_snote != value)
                {
                    _adr_snote = value;
                    NotifyPropertyChanged("SignNote");
                }
            }
        }

        public bool SignNoteCave
        {
            get { return _adv_snote; }
            set
            {
                if (_adv_snote != value)
                {
                    _adv_snote = value;
                    NotifyPropertyChanged("SignNoteCave");
                }
            }
        }
        /// <summary>
        /// Maps the INACTIF column; SetAllDroits never changes it.
        /// </summary>
        public bool Inactif
        {
            get
            {
                return _inactif;
            }
            set
            {
                if (_inactif != value)
                {
                    _inactif = value;
                    NotifyPropertyChanged("Inactif");
                }
            }
        }
        #endregion // DatabaseItemMembers
    }


}
