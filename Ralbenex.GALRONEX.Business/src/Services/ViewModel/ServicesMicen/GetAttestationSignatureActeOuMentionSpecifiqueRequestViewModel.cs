/*
 * Wraps the back-office call for a signing attestation of a deed or of one of its mentions. Either
 * constructor fills the request once. Envoyer later sends it with the caller's context and wraps
 * the raw answer in the matching response type.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the signing attestation of a deed (no index) or of one of its mentions.</summary>
    public class GetAttestationSignatureActeOuMentionSpecifiqueRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Filled once through its settable properties and never changed afterwards.
        /// </summary>
        private readonly GetAttestationSignatureActeOuMentionSpecifiqueRequest _requete;

        public GetAttestationSignatureActeOuMentionSpecifiqueRequestViewModel(int monitor, string chronoMicen, string index, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // Uses an object initializer rather than a constructor, so whatever index is given,
            // null included, is stored unchanged.
            _requete = new GetAttestationSignatureActeOuMentionSpecifiqueRequest { ChronoMicen = chronoMicen, Index = index };
        }

        /// <summary>
        /// Delegates to the main constructor with a null index. Calling that constructor with null
        /// directly gives the same request.
        /// </summary>
        public GetAttestationSignatureActeOuMentionSpecifiqueRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement)
            : this(monitor, chronoMicen, null, logiciel, environnement)
        {
        }

        /// <summary>
        /// Reuses the single stored request on each call and adds nothing to the raw answer beyond
        /// wrapping it.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetAttestationSignatureActeOuMentionSpecifiqueResponse(Refs.GetAttestationSignatureActeOuMentionSpecifique.ReponseService.Envoyer(contexte, _requete));
    }
}
