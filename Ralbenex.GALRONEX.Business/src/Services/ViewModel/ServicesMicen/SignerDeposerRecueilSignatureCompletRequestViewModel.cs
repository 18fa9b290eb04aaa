/*
 * Wraps the back-office call that sends a remote session's last signature collection, completing
 * and depositing the deed. The request pairs the unzipped base64 flux with the session id. Envoyer
 * sends it with the caller's context through the remote-deed reference.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the last signature collection of a remote session, which completes and deposits the deed.</summary>
    public class SignerDeposerRecueilSignatureCompletRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once and reused by every send.
        /// </summary>
        private readonly SignerDeposerRecueilSignatureCompletRequest _requete;

        /// <summary>
        /// Unlike sealing and prevalidation, the flux is not combined with annexes here. It goes
        /// into the request as given.
        /// </summary>
        public SignerDeposerRecueilSignatureCompletRequestViewModel(int monitor, string fluxBase64NonZippe, string idSeance, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The flux and session id are set through the request's properties.
            _requete = new SignerDeposerRecueilSignatureCompletRequest { FluxBaseNonZippe = fluxBase64NonZippe, IdSeance = idSeance };
        }

        /// <summary>
        /// The outcome of the deposit is known only from the wrapped response. No state is kept
        /// here.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new SignerDeposerRecueilSignatureCompletResponse(Refs.SignerDeposerRecueilSignatureCompletActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
