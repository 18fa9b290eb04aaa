/*
 * Carries the identifiers of a note into a state query: office and Micen chrono numbers, an Index,
 * user parameters and environment. It takes back the EtatMicen and any error, and Success depends
 * only on ErreurMessage.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.Models;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetEtatNoteViewModel : ViewModelBase
    {
        public string ErreurMessage { get; set; } = null;

        /// <summary>
        /// Defaults to InconnuNonFinalise until a result is written.
        /// </summary>
        public EtatMicen EtatMicen { get; set; } = EtatMicen.InconnuNonFinalise;

        public string ChronoMicen { get; private set; }
        public string ChronoOffice { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        public string Index { get; internal set; }

        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);

        /// <summary>
        /// The parameter shadows the Index property, hence the "this.Index" assignment below.
        /// </summary>
        public GetEtatNoteViewModel(string chronoOffice, string chronoMicen, UserParametres userParametres, Environnement environnement, string Index)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
            this.Index = Index;
        }
    }
}
