/*
 * Holds the ChronoOffice, ChronoMicen and note Index for an attestation request on a single note,
 * plus user parameters and environment; Attestation and ErreurMessage receive the outcome.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetAttestationSignatureNoteViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        /// <summary>
        /// Index is kept as a string and passed on exactly as given; it is never parsed here.
        /// </summary>
        public string Index { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        /// <summary>
        /// True while ErreurMessage is blank, whether or not Attestation was filled.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public string Attestation { get; set; } = null;

        public GetAttestationSignatureNoteViewModel(string chronoOffice, string chronoMicen, string index, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Index = index;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
