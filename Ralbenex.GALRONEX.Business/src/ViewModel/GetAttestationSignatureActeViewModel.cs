/*
 * Carries the ChronoOffice and ChronoMicen that identify a deed, along with the user parameters
 * and environment, for an attestation request; Attestation and ErreurMessage are the publicly
 * settable output slots.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetAttestationSignatureActeViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        /// <summary>
        /// Derived only from ErreurMessage, so Success reads true while Attestation is still null
        /// if neither output has been set.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public string Attestation { get; set; } = null;

        public GetAttestationSignatureActeViewModel(string chronoOffice, string chronoMicen, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
