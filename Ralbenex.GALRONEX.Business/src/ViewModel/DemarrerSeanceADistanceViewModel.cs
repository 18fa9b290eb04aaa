/*
 * Bundles what is needed to start a remote session: user parameters, environment, session id,
 * office chrono and the CRPCEN of the instrumenting notary. It reports the result through
 * ErreurMessage, and Success is true while that text is blank.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.Models;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class DemarrerSeanceADistanceViewModel : ViewModelBase
    {
        public string ErreurMessage { get; set; } = null;

        public UserParametres UserParametres { get; set; }
        public Environnement Environnement { get; set; }
        public string SeanceId { get; set; }
        public string ChronoOffice { get; set; }
        public string CrpcenNotaireInstrumentaire { get; set; }

        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);

        /// <summary>
        /// All strings are stored exactly as passed. Null or empty values are accepted without
        /// checks, and the order of the assignments has no effect.
        /// </summary>
        public DemarrerSeanceADistanceViewModel(UserParametres userParametres, Environnement environnement, string seanceId, string chronoOffice, string crpcenNotaireInstrumentaire)
        {
            SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
        }
    }
}
