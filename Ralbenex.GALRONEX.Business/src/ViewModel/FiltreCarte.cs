/*
 * Holds the criteria typed to narrow the notary-directory list. The constructor writes every
 * backing field directly, so it raises no notification. Each property setter stores its value and
 * raises PropertyChanged under that property's name. The three Searchable properties recompute a
 * lower-case, accent-free copy of Nom, RaisonSociale or Commune on each read.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    /// <summary>
    /// The filter of the notary-directory picker (SelectMembreOfficeViewModel): each criterion left blank does not
    /// narrow the list. The "Searchable" forms are lower case without accents, like the directory's own.
    /// </summary>
    public class FiltreCarte : ViewModelBase
    {
        private MembreOfficeType? _membreOfficeType;
        private string _crpcen, _raisonSociale, _commune, _nom;
        private bool _numeroSacreConnu;

        /// <summary>
        /// Values given here raise no PropertyChanged, so this suits building a filter before a
        /// view binds to it.
        /// </summary>
        public FiltreCarte(MembreOfficeType? membreOfficeType, string crpcen, string raisonSociale, string commune, string nom, bool numeroSacreConnu)
        {
            _membreOfficeType = membreOfficeType;
            _crpcen = crpcen;
            _raisonSociale = raisonSociale;
            _commune = commune;
            _nom = nom;
            _numeroSacreConnu = numeroSacreConnu;
        }

        /// <summary>
        /// Every setter notifies, even when the new value equals the old one.
        /// </summary>
        public MembreOfficeType? MembreOfficeType { get => _membreOfficeType; set { _membreOfficeType = value; NotifyPropertyChanged(nameof(MembreOfficeType)); } }
        public string Crpcen { get => _crpcen; set { _crpcen = value; NotifyPropertyChanged(nameof(Crpcen)); } }
        public string RaisonSociale { get => _raisonSociale; set { _raisonSociale = value; NotifyPropertyChanged(nameof(RaisonSociale)); } }
        public string Commune { get => _commune; set { _commune = value; NotifyPropertyChanged(nameof(Commune)); } }
        public string Nom { get => _nom; set { _nom = value; NotifyPropertyChanged(nameof(Nom)); } }
        public bool NumeroSacreConnu { get => _numeroSacreConnu; set { _numeroSacreConnu = value; NotifyPropertyChanged(nameof(NumeroSacreConnu)); } }

        /// <summary>
        /// The Nom setter raises a change only for Nom, so a binding on NomSearchable is not told
        /// when Nom changes; the same holds for the other two.
        /// </summary>
        public string NomSearchable => Nom.ToLowerAndSansAccent();
        public string RaisonSocialeSearchable => RaisonSociale.ToLowerAndSansAccent();
        public string CommuneSearchable => Commune.ToLowerAndSansAccent();
    }
}
