/*
 * Carries the office and Micen chrono numbers, the user parameters and the environment into a
 * query for a deed's state, and takes back the EtatMicen found with any error. Success is true
 * while ErreurMessage is blank.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetEtatActeViewModel : ViewModelBase
    {
        public string ErreurMessage { get; set; } = null;

        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);

        /// <summary>
        /// Starts as InconnuNonFinalise, so a caller that reads it before any result is written
        /// sees this default rather than a real state.
        /// </summary>
        public EtatMicen EtatMicen { get; set; } = EtatMicen.InconnuNonFinalise;

        public string ChronoMicen { get; private set; }
        public string ChronoOffice { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }

        public GetEtatActeViewModel(string chronoOffice, string chronoMicen, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
