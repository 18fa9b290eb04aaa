/*
 * Carries a Micen file and user parameters into the validation of a note before signing, and takes
 * back a chrono number, an error text with details, and a warning flag.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class ValiderNoteASignerViewModel : ViewModelBase
    {
        /// <summary>
        /// Ignores IsWarning. A warning with a blank ErreurMessage still counts as success, so
        /// callers must check the flag on its own.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public string ErreurDetails { get; set; } = null;
        public string ChronoMicen { get; set; } = null;
        public DossierMicenParametres DossierMicenParametres { get; private set; }
        public UserParametres UserParametres { get; internal set; }
        public bool IsWarning { get; set; } = false;

        public ValiderNoteASignerViewModel(DossierMicenParametres dossierMicenParametres, UserParametres userParametres)
        {
            DossierMicenParametres = dossierMicenParametres;
            UserParametres = userParametres;
        }
    }
}
