/*
 * Holds ChronoOffice, ChronoMicen, user parameters and environment for a notes-list request, and
 * returns the list in Liste with ErreurMessage for failures.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetListeNotesViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public Environnement Environnement { get; internal set; }
        /// <summary>
        /// Depends only on ErreurMessage, so it says nothing about whether Liste was filled.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        /// <summary>
        /// Null until assigned, so a caller should check it even when Success is true.
        /// </summary>
        public ListeNotes Liste { get; set; } = null;

        public GetListeNotesViewModel(string chronoOffice, string chronoMicen, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
