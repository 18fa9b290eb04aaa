/*
 * Wraps the back-office call for the signature-collection states of a remote session. The request
 * is keyed by session id rather than by a deed's chrono-micen, and is sent with the caller's
 * context when Envoyer runs.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the state of the signature collections of a remote session.</summary>
    public class GetEtatRecueilActeADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Holds only the session id and is fixed at construction.
        /// </summary>
        private readonly GetEtatRecueilActeADistanceRequest _requete;

        public GetEtatRecueilActeADistanceRequestViewModel(int monitor, string seanceId, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The session id is set through the request's property.
            _requete = new GetEtatRecueilActeADistanceRequest { IdSeance = seanceId };
        }

        /// <summary>
        /// The collection states stay inside the wrapped response and are not copied onto this view
        /// model.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetEtatRecueilActeADistanceResponse(Refs.GetEtatRecueilActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
