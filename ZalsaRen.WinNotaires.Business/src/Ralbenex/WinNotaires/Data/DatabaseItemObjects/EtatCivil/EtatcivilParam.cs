/*
 * Holds the parameter row of table ETATCIVP, read with empty criteria and kept in a static cache
 * that Current returns until ResetCache clears it. Fields cover reasons, delays and two consent
 * statuses with their check dates, one for civil status and one for the casier side. Each status
 * is stored as an int and also exposed as EnumStatutCgu and as its description text, all three
 * views sharing the one field. SetCguEtatCivil and SetCguCasierJudiciaire map an EtatCGUWinNot
 * value onto a status, stamp the date and save the cached instance.
 */
using System;
using System.ComponentModel;
using Ralbenex.Common.Data;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil
{
    public class EtatcivilParam : DatabaseItem, INotifyPropertyChanged
    {
        /// <summary>
        /// No primary key is declared here, unlike EtatcivilDroitBase; GetParametres opens the row
        /// with an empty DatabaseCriteria.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_String(fex, "MOTIFSCEC", ref _motifscec, 90, true);
            DB_Decimal(fex, "DELAIPURG", ref _delaipurg);
            DB_Int(fex, "STATUTCGU", ref _statutcgu);
            DB_Decimal(fex, "DURCNIL", ref _durcnil);
            DB_DateTime(fex, "DAT_CGU", ref _dat_cgu);
            DB_DateTime(fex, "DAT_COMMU", ref _dat_commune);
            DB_DateTime(fex, "DAT_CGUCAS", ref _dat_cgucas);
            DB_Int(fex, "STATCGUCAS", ref _statcgucas);
            DB_Decimal(fex, "DELAICAS", ref _delaicas);
            DB_String(fex, "MOTIFCAS", ref _motifcas, 90, true);
            DB_DateTime(fex, "DAT_REFCAS", ref _dat_referentielCasierJudiciaire);
        }
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "ETATCIVP";
        }

        public EtatcivilParam() : base(WinnotDB.Connection) { }
        /// <summary>
        /// Shared by every caller; stays null until the first Current or GetParametres call, and
        /// again after ResetCache.
        /// </summary>
        private static EtatcivilParam _cache = null;

        public static EtatcivilParam Current { get { return GetParametres(); } }
        /// <summary>
        /// Dropping the cache makes the next Current build and open a fresh instance, picking up
        /// the row as it then stands in the database.
        /// </summary>
        public static void ResetCache() { _cache = null; }
        /// <summary>
        /// Creates and opens the instance on first use only; later calls return the same object, so
        /// edits made through Current are seen by every caller.
        /// </summary>
        internal static EtatcivilParam GetParametres()
        {
            if(_cache == null)
            {
                var parametres = new EtatcivilParam();
                parametres.Open(new DatabaseCriteria());
                _cache = parametres;
            }
            return _cache;
        }
        
        public string Motifscec { get { return _motifscec; } set { if(_motifscec != value) { _motifscec = value; NotifyPropertyChanged("Motifscec"); } } }
        public decimal Delaipurg { get { return _delaipurg; } set { if(_delaipurg != value) { _delaipurg = value; NotifyPropertyChanged("Delaipurg"); } } }

        public int IntStatutCgu { get { return _statutcgu; } set { if(_statutcgu != value) { _statutcgu = value; NotifyPropertyChanged("IntStatutCgu"); } } }
        /// <summary>
        /// A stored 0 reads as 30: the getter writes 30 back into the field without raising
        /// PropertyChanged, so DURCNIL = 0 from the database gives Durcnil == 30 from then on.
        /// </summary>
        public decimal Durcnil { get { if(_durcnil == 0) { _durcnil = 30; } return _durcnil; } set { if(_durcnil != value) { _durcnil = value; NotifyPropertyChanged("Durcnil"); } } }
        /// <summary>
        /// Unlike the other setters, this one notifies through the base class's
        /// NotifyPropertyChanged rather than this class's PropertyChanged event.
        /// </summary>
        public DateTime DateStatut { get { return _dat_cgu; } set { if(_dat_cgu != value) { _dat_cgu = value; base.NotifyPropertyChanged(); } } }
        public DateTime DateServiceCommuneComedec { get { return _dat_commune; } set { if(_dat_commune != value) { _dat_commune = value; NotifyPropertyChanged("DateServiceCommuneComedec"); } } }
        public DateTime DateReferentielCasierJudiciaire { get { return _dat_referentielCasierJudiciaire; } set { if(_dat_referentielCasierJudiciaire != value) { _dat_referentielCasierJudiciaire = value; NotifyPropertyChanged("DateReferentielCasierJudiciaire"); } } }

        /// <summary>
        /// Getter returns the EnumTools description of StatutCgu; the setter converts the
        /// description back to its int and assigns through StatutCgu, so one change raises
        /// IntStatutCgu, then StatutCgu, then StrStatutCgu.
        /// </summary>
        public string StrStatutCgu { get { return EnumTools.GetDescriptionOfEnum(StatutCgu); } set { if((int)StatutCgu != EnumTools.GetEnumFromDescription(typeof(EnumStatutCgu), value)) { StatutCgu = (EnumStatutCgu)EnumTools.GetEnumFromDescription(typeof(EnumStatutCgu), value); NotifyPropertyChanged("StrStatutCgu"); } } }
        /// <summary>
        /// Casts the stored int directly, so an int with no matching EnumStatutCgu member passes
        /// through as an unnamed enum value.
        /// </summary>
        public EnumStatutCgu StatutCgu { get { return (EnumStatutCgu)IntStatutCgu; } set { if(IntStatutCgu != (int)value) { IntStatutCgu = (int)value; NotifyPropertyChanged("StatutCgu"); } } }

        public int IntStatutCguCas { get { return _statcgucas; } set { if(_statcgucas != value) { _statcgucas = value; NotifyPropertyChanged("IntStatutCguCas"); } } }
        /// <summary>
        /// Same chain as StrStatutCgu but over IntStatutCguCas, and the casier status also uses
        /// EnumStatutCgu.
        /// </summary>
        public string StrStatutCguCasier { get { return EnumTools.GetDescriptionOfEnum(StatutCguCasier); } set { if((int)StatutCguCasier != EnumTools.GetEnumFromDescription(typeof(EnumStatutCgu), value)) { StatutCguCasier = (EnumStatutCgu)EnumTools.GetEnumFromDescription(typeof(EnumStatutCgu), value); NotifyPropertyChanged("StrStatutCguCasier"); } } }
        public EnumStatutCgu StatutCguCasier { get { return (EnumStatutCgu)IntStatutCguCas; } set { if(IntStatutCguCas != (int)value) { IntStatutCguCas = (int)value; NotifyPropertyChanged("StatutCguCasier"); } } }
        public DateTime DateStatutCGUCasier { get { return _dat_cgucas; } set { if(_dat_cgucas != value) { _dat_cgucas = value; NotifyPropertyChanged("DateStatutCGUCasier"); } } }

        public decimal DelaiCas { get { return _delaicas; } set { if(_delaicas != value) { _delaicas = value; NotifyPropertyChanged("DelaiCas"); } } }
        public string MotifCasierJudiciaire { get { return _motifcas; } set { if(_motifcas != value) { _motifcas = value; NotifyPropertyChanged("MotifCasierJudiciaire"); } } }

        private string _motifscec;
        private decimal _delaipurg;
        /// <summary>
        /// The initial values 1 and 30 are what an instance holds before Open fills the fields.
        /// </summary>
        private int _statutcgu = 1;
        decimal _durcnil = 30;
        private DateTime _dat_cgu;
        private DateTime _dat_commune;
        private DateTime _dat_referentielCasierJudiciaire;

        private int _statcgucas = 1;
        private DateTime _dat_cgucas;
        private decimal _delaicas;
        private string _motifcas;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Works on the cached Current instance, not on this, then saves it. CGUEncoursActive or
        /// CGUFutureActive give AConsenti, CGUFutureAucunSignataire gives DoitRenouveler, and any
        /// other value gives DoitConsentir; the date is set in every case.
        /// </summary>
        public void SetCguEtatCivil(DateTime dateVerificationCguEtatCivil, Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot statutCguWSEtatCivil)
        {
            Current.DateStatut = dateVerificationCguEtatCivil;
            if(statutCguWSEtatCivil == Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot.CGUEncoursActive || statutCguWSEtatCivil == Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot.CGUFutureActive)
            {
                Current.StatutCgu = EnumStatutCgu.AConsenti;
            }
            else
            {
                if(statutCguWSEtatCivil == Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot.CGUFutureAucunSignataire)
                    Current.StatutCgu = EnumStatutCgu.DoitRenouveler;
                else
                    Current.StatutCgu = EnumStatutCgu.DoitConsentir;
            }
            // Save comes after both the date and the status are set, so one save carries both.
            Current.Save();
        }

        /// <summary>
        /// Same mapping as SetCguEtatCivil, applied to the casier status and its date on Current,
        /// followed by the same single save.
        /// </summary>
        public void SetCguCasierJudiciaire(DateTime dateVerificationCguCjn, Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot statutCguWSCasierJudiciaire)
        {
            Current.DateStatutCGUCasier = dateVerificationCguCjn;
            if(statutCguWSCasierJudiciaire == Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot.CGUEncoursActive || statutCguWSCasierJudiciaire == Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot.CGUFutureActive)
            {
                Current.StatutCguCasier = EnumStatutCgu.AConsenti;
            }
            else
            {
                if(statutCguWSCasierJudiciaire == Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCGUWinNot.CGUFutureAucunSignataire)
                    Current.StatutCguCasier = EnumStatutCgu.DoitRenouveler;
                else
                    Current.StatutCguCasier = EnumStatutCgu.DoitConsentir;
            }
            Current.Save();
        }
    }
}
