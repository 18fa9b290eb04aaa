/*
 * Wraps the back-office call listing the office's remote signing sessions, optionally by state.
 * The request is built once from that state, and Envoyer sends it with the caller's context and
 * wraps the answer.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the office's remote signing sessions, by state.</summary>
    public class ListeSeancesSignatureADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Holds only the state filter and is fixed at construction.
        /// </summary>
        private readonly ListeSeancesSignatureADistanceRequest _requete;

        /// <summary>
        /// No software identifier is taken, and null is passed to the base instead.
        /// </summary>
        public ListeSeancesSignatureADistanceRequestViewModel(int monitor, Environnement environnement, EtatSeanceSignatureADistance? etat)
            : base(monitor, null, environnement)
        {
            // A null state is handed to the request unchanged. The request type decides what that
            // means.
            _requete = new ListeSeancesSignatureADistanceRequest(etat);
        }

        /// <summary>
        /// The session list stays in the wrapped response.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new ListeSeancesSignatureADistanceResponse(Refs.ListeSeancesSignatureADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
