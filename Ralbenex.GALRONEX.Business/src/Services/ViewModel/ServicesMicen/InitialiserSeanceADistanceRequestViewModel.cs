/*
 * Wraps the back-office call that opens a remote signing session. The caller's initialisation data
 * goes straight into the request at construction. Envoyer sends it with the caller's context
 * through the remote-deed reference and wraps the answer.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: initialises a remote signing session.</summary>
    public class InitialiserSeanceADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once from the initialisation data, so a second send reuses the same data.
        /// </summary>
        private readonly InitialiserSeanceSignatureRequest _requete;

        /// <summary>
        /// The initialisation object is handed to the request as given. This class neither checks
        /// nor changes it.
        /// </summary>
        public InitialiserSeanceADistanceRequestViewModel(int monitor, Logiciel logiciel, Environnement environnement, InitialisationSeance initialisationSeance)
            : base(monitor, logiciel, environnement)
        {
            _requete = new InitialiserSeanceSignatureRequest(initialisationSeance);
        }

        /// <summary>
        /// Whatever the back office returns about the new session stays in the wrapped response.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new InitialiserSeanceSignatureResponse(Refs.InitialiserSeanceSignatureActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
