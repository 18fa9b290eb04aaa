// Written for 048's WinNot exchange: the publication reference of a co-ownership rule (EDD) — type 1 (year, letter and
// number of the bundle) or type 2 (date, number and volume) — and the SPF office (code SAGES) it was published at.
using System;

namespace ZalsaRen.WinNotaires.Business
{
    public partial class Edd
    {
        private string _edd_sages = string.Empty;
        private int _edd_annee;
        private string _edd_lettre = string.Empty;
        private decimal _edd_numenl;
        private DateTime _edd_date;
        private decimal _edd_numvol;
        private decimal _edd_volume;

        public string CodeSages { get { return _edd_sages ?? string.Empty; } set { _edd_sages = value; NotifyPropertyChanged("CodeSages"); } }
        public int AnneeT1 { get { return _edd_annee; } set { _edd_annee = value; NotifyPropertyChanged("AnneeT1"); } }
        public string LettreT1 { get { return _edd_lettre ?? string.Empty; } set { _edd_lettre = value; NotifyPropertyChanged("LettreT1"); } }
        public decimal NumeroEnliassementT1 { get { return _edd_numenl; } set { _edd_numenl = value; NotifyPropertyChanged("NumeroEnliassementT1"); } }
        public DateTime DateT2 { get { return _edd_date; } set { _edd_date = value; NotifyPropertyChanged("DateT2"); } }
        public decimal NumeroT2 { get { return _edd_numvol; } set { _edd_numvol = value; NotifyPropertyChanged("NumeroT2"); } }
        public decimal VolumeT2 { get { return _edd_volume; } set { _edd_volume = value; NotifyPropertyChanged("VolumeT2"); } }
    }
}
