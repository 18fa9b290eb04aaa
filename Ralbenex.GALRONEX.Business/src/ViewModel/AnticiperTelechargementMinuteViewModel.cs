/*
 * Carries the office and Micen chrono numbers, the user parameters, the environment and the
 * storage place of the minute into an operation, and takes its error message back. Success is
 * derived only from ErreurMessage, and the inputs are stored as given without any check.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class AnticiperTelechargementMinuteViewModel : ViewModelBase
    {
        public string ErreurMessage { get; set; } = null;

        public string ChronoMicen { get; private set; }
        public string ChronoOffice { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        public LieuStockage LieuStockageMinute { get; internal set; }

        /// <summary>
        /// A fresh instance reports success. Only a non-blank ErreurMessage, for example "échec",
        /// turns it false.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);

        public AnticiperTelechargementMinuteViewModel(string chronoOffice, string chronoMicen, UserParametres userParametres, Environnement environnement, LieuStockage lieuStockageMinute)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
            LieuStockageMinute = lieuStockageMinute;
        }
    }
}
