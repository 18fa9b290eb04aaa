/*
 * Maps one row of table ETATCIVD, keyed by UT_INIT, to a bindable object with two strings and two
 * flags, and offers static lookups by key or by ADR_DN. The DN helpers go through
 * EtatcivilDroitBaseCollection.FromDn and read only the first row it returns, so any later rows
 * sharing that DN are ignored.
 */
using System;
using System.ComponentModel;
using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil
{
    public class EtatcivilDroitBase : DatabaseItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Declares UT_INIT as the primary key, then binds each column to its backing field by
        /// column name.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "UT_INIT");
            DB_String(fex, "UT_INIT", ref _ut_init, 5, true);
            DB_String(fex, "ADR_DN", ref _adr_dn, 15, true);
            DB_Boolean(fex, "INACTIF", ref _inactif);
            DB_Boolean(fex, "CASINACT", ref _casinact);
        }
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "ETATCIVD";
        }

        public EtatcivilDroitBase() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Returns null rather than an empty object when Open finds no row for these initials.
        /// </summary>
        public static EtatcivilDroitBase GetEtatcivildroit(string init)
        {
            var droit = new EtatcivilDroitBase();
            if(droit.Open(init))
                return droit;
            return null;
        }

        /// <summary>
        /// Resolves the DN to a row, then reopens that row by its initials, so a match costs two
        /// reads; a null or empty lookup gives null.
        /// </summary>
        public static EtatcivilDroitBase GetEtatcivilDroitFromDn(string dn)
        {
            var droits = EtatcivilDroitBaseCollection.FromDn(dn);
            if(droits != null && droits.Count > 0)
                return GetEtatcivildroit(droits[0].InitialesUtilisateur);

            return null;
        }

        /// <summary>
        /// A DN with no row counts as not authorised; otherwise the answer is the negation of the
        /// INACTIF flag of the first match.
        /// </summary>
        public static bool IsDnUserautorisedForEtatCivil(string dn)
        {
            var droits = EtatcivilDroitBaseCollection.FromDn(dn);
            if(droits != null && droits.Count > 0)
                return !droits[0]._inactif;

            return false;
        }

        /// <summary>
        /// Same rule as the civil-status check, but on the CASINACT flag through CasierInactif.
        /// </summary>
        public static bool IsDnUserautorisedForCasierJudiciaire(string dn)
        {
            var droits = EtatcivilDroitBaseCollection.FromDn(dn);
            if(droits != null && droits.Count > 0)
                return !droits[0].CasierInactif;

            return false;
        }

        /// <summary>
        /// Setters raise PropertyChanged only when the value differs, so assigning the current
        /// value again is silent.
        /// </summary>
        public string InitialesUtilisateur { get { return _ut_init; } set { if(_ut_init != value) { _ut_init = value; NotifyPropertyChanged("InitialesUtilisateur"); } } }
        public string DnCarteReal { get { return _adr_dn; } set { if(_adr_dn != value) { _adr_dn = value; NotifyPropertyChanged("DnCarteReal"); } } }

        public bool Inactif { get { return _inactif; } set { if(_inactif != value) { _inactif = value; NotifyPropertyChanged("Inactif"); } } }
        public bool CasierInactif { get { return _casinact; } set { if(_casinact != value) { _casinact = value; NotifyPropertyChanged("CasierInactif"); } } }

        private string _ut_init;
        private string _adr_dn;
        private bool _inactif;
        private bool _casinact;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
