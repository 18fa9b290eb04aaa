/*
 * Starts a remote signing session on the back office by its id. The request is built at
 * construction and sent by the base's ExecuteServiceAction on a worker thread.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: starts a remote signing session.</summary>
    public class DemarrerSeanceADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly DemarrerSeanceSignatureRequest _requete;

        public DemarrerSeanceADistanceRequestViewModel(int monitor, string seanceId, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // seanceId goes into the request as given, with no check of its own here.
            _requete = new DemarrerSeanceSignatureRequest { IdSeance = seanceId };
        }

        /// <summary>
        /// The typed response lets the base set Success from its errors.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new DemarrerSeanceSignatureResponse(Refs.DemarrerSeanceADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
