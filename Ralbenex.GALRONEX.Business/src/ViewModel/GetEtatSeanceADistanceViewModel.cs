/*
 * Carries UserParametres, Environnement, SeanceId and ChronoOffice to query the state of one
 * session, and returns it in Etat together with ErreurMessage.
 */
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class GetEtatSeanceADistanceViewModel : ViewModelBase
    {
        /// <summary>
        /// These inputs have public setters, so they can be changed after construction.
        /// </summary>
        public UserParametres UserParametres { get; set; }
        public Environnement Environnement { get; set; }
        public string SeanceId { get; set; }
        public string ChronoOffice { get; set; }
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);
        /// <summary>
        /// Only code in the same assembly can assign Etat; until then it keeps its default value.
        /// </summary>
        public EtatSeanceSignatureADistance Etat { get; internal set; }
        public string ErreurMessage { get; set; } = null;

        public GetEtatSeanceADistanceViewModel(UserParametres userParametres, Environnement environnement, string seanceId, string chronoOffice)
        {
            SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
        }
    }
}
