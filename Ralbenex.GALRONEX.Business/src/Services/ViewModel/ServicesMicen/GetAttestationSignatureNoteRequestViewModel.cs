/*
 * Wraps the back-office call for a note's signing attestation. The request is built once from the
 * chrono-micen and index, then sent with the caller's context when Envoyer runs, and the answer is
 * wrapped in the note-attestation response type.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the signing attestation of a note.</summary>
    public class GetAttestationSignatureNoteRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Read-only, so repeated sends reuse the same identifiers.
        /// </summary>
        private readonly GetAttestationSignatureNoteRequest _requete;

        public GetAttestationSignatureNoteRequestViewModel(int monitor, string chronoMicen, string index, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetAttestationSignatureNoteRequest(chronoMicen, index);
        }

        /// <summary>
        /// Nothing here checks the answer. The caller reads errors from the wrapped response.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetAttestationSignatureNoteResponse(Refs.GetAttestationSignatureNote.ReponseService.Envoyer(contexte, _requete));
    }
}
