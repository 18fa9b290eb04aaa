/*
 * Fetches the deposited deed with its current mentions from the back office, with its annexes kept
 * apart in the folder given when the deed has them. The request carries the annexes flag, the
 * folder and the schema, and the base's ExecuteServiceAction sends it on a worker thread.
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
    /// <summary>Back-office request: the deposited deed (with its current mentions), its annexes kept apart in the folder given.</summary>
    public class GetActeRequestViewModel : ServiceRequestViewModelBase
    {
        private readonly GetCopieActeOuMentionCouranteRequest _requete;

        public GetActeRequestViewModel(int monitor, string chronoMicen, Logiciel logiciel, Environnement environnement, string annexesActeDocumentsPath, bool hasAnnexesActe, SchemaEcaase schema)
            : base(monitor, logiciel, environnement)
        {
            SchemaEcaase = schema;
            // GetActeASignerRequestViewModel builds this same request with false and null. Here
            // the flag and folder come from the caller, and the schema is set both on the request
            // and on the view model for later reading.
            _requete = new GetCopieActeOuMentionCouranteRequest(chronoMicen, hasAnnexesActe, annexesActeDocumentsPath) { SchemaEcaase = schema };
        }

        public SchemaEcaase SchemaEcaase { get; }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new GetCopieActeOuMentionCouranteResponse(Refs.GetCopieActeOuMentionCourante.ReponseService.Envoyer(contexte, _requete));
    }
}
