/*
 * Holds ChronoOffice, ChronoMicen, user parameters and environment for a deed deposit-proof
 * request, and receives the result in PreuveDepot or a failure in ErreurMessage.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetPreuveDepotActeViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        /// <summary>
        /// Private setters fix these inputs once the constructor has run.
        /// </summary>
        public UserParametres UserParametres { get; private set; }
        public Environnement Environnement { get; private set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        /// <summary>
        /// Stays null until a result is assigned.
        /// </summary>
        public string PreuveDepot { get; set; } = null;

        public GetPreuveDepotActeViewModel(string chronoOffice, string chronoMicen, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
