/*
 * Holds the identifiers of one note, ChronoOffice, ChronoMicen and Index, with user parameters and
 * environment, for a request whose result is a note copy stored in NoteBase64.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetCopieNoteViewModel : ViewModelBase
    {
        public string ChronoOffice { get; private set; }
        public string ChronoMicen { get; private set; }
        public string Index { get; private set; }
        /// <summary>
        /// Unlike several sibling view models, all inputs here have private setters, so they are
        /// fixed once the constructor has run.
        /// </summary>
        public UserParametres UserParametres { get; private set; }
        public Environnement Environnement { get; private set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        /// <summary>
        /// Null until a result is assigned; a null value together with Success true means nothing
        /// was returned.
        /// </summary>
        public string NoteBase64 { get; set; } = null;

        public GetCopieNoteViewModel(string chronoOffice, string chronoMicen, string index, UserParametres userParametres, Environnement environnement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Index = index;
            UserParametres = userParametres;
            Environnement = environnement;
        }
    }
}
