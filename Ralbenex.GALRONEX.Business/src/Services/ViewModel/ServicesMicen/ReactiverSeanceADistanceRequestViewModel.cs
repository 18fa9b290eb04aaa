/*
 * Wraps the back-office call that resumes a suspended remote signing session. The request carries
 * only the session id, and Envoyer sends it with the caller's context through the remote-deed
 * reference.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: resumes a suspended remote signing session.</summary>
    public class ReactiverSeanceADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once from the session id.
        /// </summary>
        private readonly ReactiverSeanceSignatureRequest _requete;

        public ReactiverSeanceADistanceRequestViewModel(int monitor, string seanceId, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The id is set through the request's property.
            _requete = new ReactiverSeanceSignatureRequest { IdSeance = seanceId };
        }

        /// <summary>
        /// Whether the session resumed is known only from the wrapped response. No state is kept
        /// here.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new ReactiverSeanceSignatureResponse(Refs.ReactiverSeanceSignatureActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
