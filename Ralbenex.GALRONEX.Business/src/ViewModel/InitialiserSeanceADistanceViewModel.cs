/*
 * Carries CrpcenNotaireInstrumentaire, ChronoOffice, UserParametres, Environnement and an
 * InitialisationSeance for starting a session, and receives the new IdSeance or an ErreurMessage.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class InitialiserSeanceADistanceViewModel : ViewModelBase
    {
        public UserParametres UserParametres { get; set; }
        public Environnement Environnement { get; set; }
        public InitialisationSeance InitialisationSeance { get; set; }
        public string ChronoOffice { get; set; }
        /// <summary>
        /// Inputs have public setters and can be replaced after construction.
        /// </summary>
        public string CrpcenNotaireInstrumentaire { get; set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        /// <summary>
        /// Only code within the assembly can set IdSeance; it is null until then.
        /// </summary>
        public string IdSeance { get; internal set; }
        public string ErreurMessage { get; set; } = null;

        /// <summary>
        /// The constructor takes its arguments in an order different from the property
        /// declarations, so positional callers must follow this signature:
        /// crpcenNotaireInstrumentaire first, initialisationSeance last.
        /// </summary>
        public InitialiserSeanceADistanceViewModel(string crpcenNotaireInstrumentaire, string chronoOffice, UserParametres userParametres, Environnement environnement, InitialisationSeance initialisationSeance)
        {
            InitialisationSeance = initialisationSeance;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
        }
    }
}
