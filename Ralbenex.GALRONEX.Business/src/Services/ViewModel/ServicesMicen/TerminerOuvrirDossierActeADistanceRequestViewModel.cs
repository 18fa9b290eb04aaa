/*
 * Declares the web operation that marks an office's opening of a remote session's dossier as
 * finished, together with the back-office view model that calls it. ReponseService.Envoyer issues
 * a PUT on seances/{idSeance}/ouverture with a body that holds only the CRPCEN. The view model
 * keeps the session id and CRPCEN from its constructor. Its Envoyer wraps the service reply in a
 * ParameterResponseWithDTO<object>.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.APIRest.Model;

namespace Ralbenex.GALRONEX.Services.APIRest.References.TerminerOuvrirDossierActeADistance
{
    /// <summary>TerminerOuvrirDossierActeADistance : PUT seances/{idSeance}/ouverture</summary>
    public class ReponseService : ReponseServiceOperation
    {
        /// <summary>
        /// The session id passes through E before it enters the path; the CRPCEN goes in the
        /// anonymous body object as its single property Crpcen.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, string idSeance, string crpcen)
            => Executer(new ReponseService(), contexte, "PUT", $"seances/{E(idSeance)}/ouverture", new { Crpcen = crpcen });
    }
}

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: an office says it finished opening its dossier of a remote signing session.</summary>
    public class TerminerOuvrirDossierActeADistanceRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly string _idSeance, _crpcen;

        public TerminerOuvrirDossierActeADistanceRequestViewModel(int monitor, string idSeance, string crpcen, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _idSeance = idSeance;
            _crpcen = crpcen;
        }

        /// <summary>
        /// No dedicated response type is used here, unlike for the delete and suspend requests; the
        /// reply is wrapped as a ParameterResponseWithDTO&lt;object&gt;.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new ParameterResponseWithDTO<object>(APIRest.References.TerminerOuvrirDossierActeADistance.ReponseService.Envoyer(contexte, _idSeance, _crpcen));
    }
}
