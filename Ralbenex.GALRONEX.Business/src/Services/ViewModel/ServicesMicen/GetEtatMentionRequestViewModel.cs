/*
 * Wraps the back-office call for a mention's state, identified by chrono-micen plus index. The
 * request is built once, then sent with the caller's context by Envoyer, which wraps the raw
 * answer.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the state of a deed's mention.</summary>
    public class GetEtatMentionRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Read-only and set only in the constructor.
        /// </summary>
        private readonly GetEtatMentionRequest _requete;

        /// <summary>
        /// The index comes last, after the environment, unlike the attestation requests where it
        /// follows the chrono-micen. Callers must match this order.
        /// </summary>
        public GetEtatMentionRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement, string index)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetEtatMentionRequest(chronoMicen, index);
        }

        /// <summary>
        /// The result stays in the wrapped response. Nothing is stored on this view model.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetEtatMentionResponse(Refs.GetEtatMention.ReponseService.Envoyer(contexte, _requete));
    }
}
