/*
 * Hands a remote signing session the imperfect deed with its participants' collections, as one
 * Base64 flux bound to the session id. The request is built once in the constructor and sent by
 * the base's ExecuteServiceAction, which runs Envoyer on a worker thread and sets Success from the
 * typed answer.
 */
using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: hands a remote session the imperfect deed (with its participants' collections) to sign.</summary>
    public class DeposerActeImparfaitEtRecueilsSignatureRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly DeposerActeImparfaitEtRecueilsSignatureRequest _requete;

        public DeposerActeImparfaitEtRecueilsSignatureRequestViewModel(int monitor, string fluxBase64, string idSeance, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            // Unlike the deed deposit and the collection deposit, the flux goes out as given, with
            // no annexes put back through FluxAvecAnnexes, so whatever the caller passes is what
            // the session receives.
            _requete = new DeposerActeImparfaitEtRecueilsSignatureRequest { IdSeance = idSeance, FluxSeanceEntree = new FluxAadDTO { Flux = fluxBase64 } };
        }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new DeposerActeImparfaitEtRecueilsSignatureResponse(Refs.DeposerActeImparfaitEtRecueilsSignatureActeADistance.ReponseService.Envoyer(contexte, _requete));
    }
}
