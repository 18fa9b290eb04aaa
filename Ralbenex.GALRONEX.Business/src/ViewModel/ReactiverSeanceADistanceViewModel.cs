/*
 * Input and result holder for ReactiverSeanceSignatureADistance: session id, chrono and the
 * instrumenting notary's CRPCEN go in, and ErreurMessage comes back null on success.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class ReactiverSeanceADistanceViewModel : ViewModelBase
    {
        public UserParametres UserParametres { get; set; }
        public Environnement Environnement { get; set; }
        public string SeanceId { get; set; }
        public string ChronoOffice { get; set; }
        /// <summary>
        /// Passed to the key check that must pass before any reactivation request is sent.
        /// </summary>
        public string CrpcenNotaireInstrumentaire { get; set; }
        /// <summary>
        /// Derived from ErreurMessage on every read, so clearing the message is what marks the
        /// reactivation as successful.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;

        public ReactiverSeanceADistanceViewModel(UserParametres userParametres, Environnement environnement, string seanceId, string chronoOffice, string crpcenNotaireInstrumentaire)
        {
            this.SeanceId = seanceId;
            this.UserParametres = userParametres;
            this.Environnement = environnement;
            this.ChronoOffice = chronoOffice;
            this.CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
        }
    }
}
