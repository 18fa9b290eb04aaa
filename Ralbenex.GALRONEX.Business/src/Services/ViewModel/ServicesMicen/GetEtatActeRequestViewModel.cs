/*
 * Wraps the back-office call for a deed's registry state. The request needs only the chrono-micen,
 * with no index, and is sent with the caller's context when Envoyer runs.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the registry state of a deed.</summary>
    public class GetEtatActeRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Holds only the chrono-micen and is fixed at construction.
        /// </summary>
        private readonly GetEtatActeRequest _requete;

        /// <summary>
        /// Takes no index, unlike the note and mention requests, because the state asked for is the
        /// deed's own.
        /// </summary>
        public GetEtatActeRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetEtatActeRequest(chronoMicen);
        }

        /// <summary>
        /// The state comes back inside the wrapped response and is not copied onto this view model.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetEtatActeResponse(Refs.GetEtatActe.ReponseService.Envoyer(contexte, _requete));
    }
}
