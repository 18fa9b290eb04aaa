/*
 * Wraps the back-office call for a note's state, identified by chrono-micen plus index. The
 * request is built once, and Envoyer sends it with the caller's context and wraps the answer.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the state of a deed's note.</summary>
    public class GetEtatNoteRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Read-only and set only in the constructor.
        /// </summary>
        private readonly GetEtatNoteRequest _requete;

        /// <summary>
        /// Like the mention-state request, the index is the last parameter, after the environment.
        /// </summary>
        public GetEtatNoteRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement, string index)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetEtatNoteRequest(chronoMicen, index);
        }

        /// <summary>
        /// The answer is wrapped and returned as is. This view model keeps no copy of it.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetEtatNoteResponse(Refs.GetEtatNote.ReponseService.Envoyer(contexte, _requete));
    }
}
