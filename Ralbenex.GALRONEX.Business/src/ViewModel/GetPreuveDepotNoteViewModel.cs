/*
 * Holds ChronoOffice, ChronoMicen and a note Index, with user parameters and environment, for a
 * note deposit-proof request; the result is placed in Attestation and failures in ErreurMessage.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetPreuveDepotNoteViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        public string Index { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        /// <summary>
        /// The deposit proof is returned through a property named Attestation, not through
        /// PreuveDepot as in the deed variant.
        /// </summary>
        public string Attestation { get; set; } = null;

        public GetPreuveDepotNoteViewModel(string chronoOffice, string chronoMicen, string index, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Index = index;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
