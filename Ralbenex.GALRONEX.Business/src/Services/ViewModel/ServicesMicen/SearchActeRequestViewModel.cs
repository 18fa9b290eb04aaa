/*
 * Wraps the back-office search for deeds by chrono-office. The request is built once, and Envoyer
 * sends it with the caller's context. It builds the same request and response types as
 * RechercherActeChronoMicenRequestViewModel.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: finds the deeds of a chrono-office.</summary>
    public class SearchActeRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Holds only the chrono-office and is fixed at construction.
        /// </summary>
        private readonly RechercherActeRequest _requete;

        public SearchActeRequestViewModel(int monitor, string chronoOffice, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // Only ChronoOffice is set. Any other search criteria the request type offers stay at
            // their defaults.
            _requete = new RechercherActeRequest { ChronoOffice = chronoOffice };
        }

        /// <summary>
        /// The deeds found are read from the wrapped response.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new RechercherActeResponse(Refs.RechercherActe.ReponseService.Envoyer(contexte, _requete));
    }
}
