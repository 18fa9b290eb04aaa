/*
 * Holds the deed's office and Micen chronos and an index, used to request a signature-mention
 * attestation. The caller receives the text in Attestation or the failure in ErreurMessage.
 */
using System;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetAttestationSignatureMentionViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        public string Index { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        /// <summary>
        /// True whenever ErreurMessage is null or whitespace, so it says nothing about whether
        /// Attestation was actually filled.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        /// <summary>
        /// Stays null until the operation stores the attestation text; a caller should test it as
        /// well as Success.
        /// </summary>
        public string Attestation { get; set; } = null;

        public GetAttestationSignatureMentionViewModel(string chronoOffice, string chronoMicen, string index, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Index = index;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
