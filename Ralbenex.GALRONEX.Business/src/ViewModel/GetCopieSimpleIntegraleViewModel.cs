/*
 * Bundles DossierMicenParametres, UserParametres and CustomDataLRA for a copy request, exposing
 * the chrono numbers read through from the folder parameters.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetCopieSimpleIntegraleViewModel : ViewModelBase
    {
        public DossierMicenParametres DossierMicenParametres { get; private set; }
        public UserParametres UserParametres { get; private set; }
        public CustomDataLRACollection CustomDataLRA { get; private set; }
        /// <summary>
        /// Both chrono properties read through DossierMicenParametres on each access with a
        /// null-conditional, so they are null whenever that object is null.
        /// </summary>
        public string ChronoOffice => DossierMicenParametres?.ChronoOffice;
        public string ChronoMicen => DossierMicenParametres?.ChronoMicen;
        /// <summary>
        /// No result property exists besides ErreurMessage, so Success is the only outcome this
        /// object reports.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        public string ErreurMessage { get; set; } = null;
        public GetCopieSimpleIntegraleViewModel(DossierMicenParametres dossierMicenParametres, UserParametres userParametres, CustomDataLRACollection customDataLRA)
        {
            DossierMicenParametres = dossierMicenParametres;
            UserParametres = userParametres;
            CustomDataLRA = customDataLRA;
        }
    }
}
