/*
 * Builds the back-office request that suspends a remote signing session. It works like the delete
 * request: the constructor stores the session id in a SuspendreSeanceSignatureRequest. Envoyer
 * sends it with the caller's MinutierContext to SuspendreSeanceSignatureActeADistance's reference
 * service and wraps the reply in a SuspendreSeanceSignatureResponse.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: suspends a remote signing session.</summary>
    public class SuspendreSeanceADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly SuspendreSeanceSignatureRequest _requete;

        public SuspendreSeanceADistanceRequestViewModel(int monitor, string seanceId, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The request object is built here once, and each call of Envoyer sends this same
            // instance.
            _requete = new SuspendreSeanceSignatureRequest { IdSeance = seanceId };
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new SuspendreSeanceSignatureResponse(Refs.SuspendreSeanceSignatureActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
