/*
 * Asks the back office for a remote signing session's state, and keeps that state on the view
 * model. Envoyer sends the session-id request with the caller's context, wraps the answer, copies
 * its state into EtatSeance when there is no error, and returns the response either way.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the state of a remote signing session.</summary>
    public class GetEtatSeanceADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Built once from the session id.
        /// </summary>
        private readonly GetEtatSeanceSignatureRequest _requete;

        public GetEtatSeanceADistanceRequestViewModel(int monitor, string seanceId, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _requete = new GetEtatSeanceSignatureRequest { IdSeance = seanceId };
        }

        /// <summary>The session's state; null until the back office answered it.</summary>
        public EtatSeanceSignatureADistance? EtatSeance { get; private set; }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
        {
            // Wraps the raw answer first so its error flag and state can be read.
            var reponse = new GetEtatSeanceSignatureResponse(Refs.GetEtatSeanceADistance.ReponseService.Envoyer(contexte, _requete));
            // Any error sets the state back to null, so a failed later call clears a value left by
            // an earlier success. Readers must treat null as no answer.
            EtatSeance = reponse.HasErreur ? null : reponse.EtatSeance;
            // Returned whatever its error flag, so the caller can still read HasErreur and the
            // details.
            return reponse;
        }
    }
}
