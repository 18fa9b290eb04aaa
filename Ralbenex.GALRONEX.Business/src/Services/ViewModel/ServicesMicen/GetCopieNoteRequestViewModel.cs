/*
 * Wraps the back-office call for a copy of a note, keyed by chrono-micen and index. The
 * constructor also keeps a display title for the host. Envoyer sends the stored request with the
 * caller's context and wraps the raw answer.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the copy of a deed's note.</summary>
    public class GetCopieNoteRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once in the constructor, holding only the chrono-micen and index.
        /// </summary>
        private readonly GetCopieNoteRequest _requete;

        public GetCopieNoteRequestViewModel(int monitor, string chronoMicen, string index, string titre, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The title stays on the view model and is never placed in the request sent to the
            // back office.
            Titre = titre;
            _requete = new GetCopieNoteRequest(chronoMicen, index);
        }

        /// <summary>What the host shows while the copy is fetched.</summary>
        public string Titre { get; }

        /// <summary>
        /// Reuses the stored request, so the title has no effect on what is fetched.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetCopieNoteResponse(Refs.GetCopieNote.ReponseService.Envoyer(contexte, _requete));
    }
}
