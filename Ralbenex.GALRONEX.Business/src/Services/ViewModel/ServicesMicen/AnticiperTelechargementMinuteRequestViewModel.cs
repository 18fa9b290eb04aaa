/*
 * Asks the back office to prepare a minute's download ahead of time, through the common send path
 * of ServiceRequestViewModelBase.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: has the back office prepare a minute's download ahead of time.</summary>
    public class AnticiperTelechargementMinuteRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly AnticiperTelechargementMinuteRequest _requete;

        public AnticiperTelechargementMinuteRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // Only the chrono-micen goes in the request, wrapped in a PostTelechargementDTO. The
            // request is built once here and sent unchanged by each ExecuteServiceAction.
            _requete = new AnticiperTelechargementMinuteRequest { PostTelechargement = new PostTelechargementDTO { ChronoMicen = chronoMicen } };
        }

        /// <summary>
        /// The answer is wrapped in its typed response so the base can read its errors.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new AnticiperTelechargementMinuteResponse(Refs.AnticiperTelechargementMinute.ReponseService.Envoyer(contexte, _requete));
    }
}
