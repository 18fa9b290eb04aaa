// Written for 048's WinNot exchange: the reference of the previous publication that a title deed (DESEFR) holds —
// of type 1 (year, letter and number of the bundle) or of type 2 (date, volume and number) — and its SPF office.
using System;

namespace ZalsaRen.WinNotaires.Business
{
    public partial class EffetRelatif
    {
        /// <summary>The title-deed reference of that number (EFR_NUM), null when there is none.</summary>
        public static EffetRelatif GetEffetRelatif(decimal num)
        {
            if (num <= 0)
                return null;
            var effet = new EffetRelatif();
            return effet.Open(num) ? effet : null;
        }

        private int _efr_annee;
        private string _efr_lettre = string.Empty;
        private decimal _efr_numenl;
        private DateTime _efr_date;
        private decimal _efr_volume;
        private decimal _efr_numvol;
        private string _efr_sages = string.Empty;

        public int Annee { get { return _efr_annee; } set { _efr_annee = value; NotifyPropertyChanged("Annee"); } }
        public string Lettre { get { return _efr_lettre ?? string.Empty; } set { _efr_lettre = value; NotifyPropertyChanged("Lettre"); } }
        public decimal NumeroEnliassement { get { return _efr_numenl; } set { _efr_numenl = value; NotifyPropertyChanged("NumeroEnliassement"); } }
        public DateTime Date { get { return _efr_date; } set { _efr_date = value; NotifyPropertyChanged("Date"); } }
        public decimal Volume { get { return _efr_volume; } set { _efr_volume = value; NotifyPropertyChanged("Volume"); } }
        public decimal NumeroVolume { get { return _efr_numvol; } set { _efr_numvol = value; NotifyPropertyChanged("NumeroVolume"); } }
        public string CodeSages { get { return _efr_sages ?? string.Empty; } set { _efr_sages = value; NotifyPropertyChanged("CodeSages"); } }
    }
}
