/*
 * Builds the back-office request that deletes a remote signing session. The constructor puts the
 * session id into a SupprimerSeanceSignatureRequest. Envoyer passes that request, with the
 * caller's MinutierContext, to the reference service SupprimerSeanceSignatureActeADistance and
 * wraps its reply in a SupprimerSeanceSignatureResponse.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: deletes a remote signing session.</summary>
    public class SupprimerSeanceADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly SupprimerSeanceSignatureRequest _requete;

        public SupprimerSeanceADistanceRequestViewModel(int monitor, string seanceId, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The request is built once and reused by every call of Envoyer; seanceId is passed on
            // unchecked, so null or empty reaches the service as given.
            _requete = new SupprimerSeanceSignatureRequest { IdSeance = seanceId };
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new SupprimerSeanceSignatureResponse(Refs.SupprimerSeanceSignatureActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
