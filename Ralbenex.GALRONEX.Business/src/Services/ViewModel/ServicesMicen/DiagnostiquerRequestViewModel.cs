/*
 * Asks the back office for its diagnosis, simple or complete as chosen by the DiagnosticEtendue
 * passed in.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: the back office's diagnosis, simple or complete.</summary>
    public class DiagnostiquerRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly DiagnostiquerRequest _requete;

        public DiagnostiquerRequestViewModel(int monitor, DiagnosticEtendue etendue, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // The scope is fixed here. Each ExecuteServiceAction sends this same request on a
            // worker thread and sets Success from the typed DiagnostiquerResponse.
            _requete = new DiagnostiquerRequest(etendue);
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new DiagnostiquerResponse(Refs.Diagnostiquer.ReponseService.Envoyer(contexte, _requete));
    }
}
