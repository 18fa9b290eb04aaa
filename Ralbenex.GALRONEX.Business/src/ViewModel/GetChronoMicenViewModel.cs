/*
 * Takes a ChronoOffice, user parameters and environment, and exposes ChronoMicen and DateSignature
 * as public output slots, with ErreurMessage carrying any failure.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetChronoMicenViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public string ChronoMicen { get; set; } = null;
        /// <summary>
        /// Nullable, and null until something assigns it, so readers must check HasValue even when
        /// Success is true.
        /// </summary>
        public DateTime? DateSignature { get; set; } = null;

        public GetChronoMicenViewModel(string chronoOffice, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
