/*
 * Wraps the back-office call listing a deed's notes. The request needs only the chrono-micen and
 * is sent with the caller's context when Envoyer runs.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the notes of a deed.</summary>
    public class GetListeNotesRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Holds only the chrono-micen and is fixed at construction.
        /// </summary>
        private readonly GetListeNotesRequest _requete;

        /// <summary>
        /// No index is taken, because the whole list of the deed's notes is requested.
        /// </summary>
        public GetListeNotesRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetListeNotesRequest(chronoMicen);
        }

        /// <summary>
        /// The list comes back inside the wrapped response. Nothing is stored on this view model.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetListeNotesResponse(Refs.GetListeNotes.ReponseService.Envoyer(contexte, _requete));
    }
}
