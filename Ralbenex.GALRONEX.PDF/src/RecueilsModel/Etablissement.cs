/*
 * Holds the company name of the establishment tied to a collection and raises PropertyChanged on
 * each assignment so bound views refresh.
 */
using System;
using System.ComponentModel;

namespace Ralbenex.GALRONEX.PDF.RecueilsModel
{
    /// <summary>
    /// Détermine les informations de l'établissement associé à un recueil
    /// </summary>
    public class Etablissement : INotifyPropertyChanged
    {
        private string _raisonSociale;

        public string RaisonSociale
        {
            get {
                return _raisonSociale;
            }
            set
            {
                // Notifies even when the new value equals the old one.
                _raisonSociale = value;
                NotifyPropertyChanged("RaisonSociale");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

    }
}
