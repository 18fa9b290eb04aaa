/*
 * Wraps one back-office call for a note's proof of deposit. The constructor builds the request
 * once from the chrono-micen and index. When the base type's Envoyer hook runs with a context, it
 * sends that request through the reference service and wraps the raw answer in a typed response.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the proof of deposit of a note.</summary>
    public class GetAttestationDepotNoteRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once and read-only, so every Envoyer call sends the same chrono-micen and index.
        /// </summary>
        private readonly GetAttestationDepotNoteRequest _requete;

        public GetAttestationDepotNoteRequestViewModel(int monitor, string chronoMicen, string index, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetAttestationDepotNoteRequest(chronoMicen, index);
        }

        /// <summary>
        /// The context comes from the caller. The raw result is only wrapped, never inspected here.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetAttestationDepotNoteResponse(Refs.GetAttestationDepotNote.ReponseService.Envoyer(contexte, _requete));
    }
}
