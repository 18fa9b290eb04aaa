/*
 * Deposits a participant notary's signature collection of a remote session, with its hash, on the
 * back office. The constructor only stores the inputs and the request is built in Envoyer, so the
 * annexes are put back at send time, on the worker thread of the base's ExecuteServiceAction.
 */
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: a participant notary's signature collection of a remote session (annexes put back), with its hash.</summary>
    public class DeposerRecueilSignatureIncompletRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// The inputs are kept raw so each send rebuilds the flux from them.
        /// </summary>
        private readonly string _flux, _hash, _idSeance, _annexesPath;
        private readonly bool _hasAnnexes;
        private readonly SchemaEcaase _schema;

        public DeposerRecueilSignatureIncompletRequestViewModel(int monitor, string fluxBase64, string hashBase64, string idSeance, Logiciel logiciel, Environnement environnement,
                                                                string annexesExternesPath, bool hasAnnexes, SchemaEcaase schema)
            : base(monitor, logiciel, environnement)
        {
            _flux = fluxBase64;
            _hash = hashBase64;
            _idSeance = idSeance;
            _annexesPath = annexesExternesPath;
            _hasAnnexes = hasAnnexes;
            _schema = schema;
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
        {
            // FluxAvecAnnexes may rebuild the flux with its annexes, and leaves it unchanged when
            // there are none, the flux is empty or the folder is missing. The hash is passed
            // exactly as given.
            var requete = new DeposerRecueilSignatureIncompletRequest(new FluxSeanceDTO(FluxAvecAnnexes(_flux, _annexesPath, _hasAnnexes, _schema), _hash), _idSeance);
            return new DeposerRecueilSignatureIncompletResponse(Refs.DeposerRecueilSignatureIncompletActeADistance.ReponseService.Envoyer(contexte, requete));
        }
    }
}
