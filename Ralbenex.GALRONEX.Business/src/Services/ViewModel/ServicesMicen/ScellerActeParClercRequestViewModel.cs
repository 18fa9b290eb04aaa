/*
 * Seals a deed signed by a clerk. The constructor stores the base64 flux, the storage place, the
 * external-annexes path, the annexes flag and the schema. When Envoyer runs, the inherited
 * FluxAvecAnnexes combines the flux with the annexes details. The result is paired with the
 * storage place in a sealing payload, wrapped in a request and sent with the caller's context. The
 * combining step is repeated on each Envoyer call.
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
    /// <summary>Back-office request: seals the deed signed by a clerk (annexes put back).</summary>
    public class ScellerActeParClercRequestViewModel : ServiceRequestViewModelBase
    {
        /// <summary>
        /// Kept raw, because annexes are combined only when the request is sent.
        /// </summary>
        private readonly string _flux, _annexesPath;
        /// <summary>
        /// Goes into the sealing payload beside the combined flux, not into FluxAvecAnnexes.
        /// </summary>
        private readonly LieuStockage _lieuStockage;
        /// <summary>
        /// Passed with the path to FluxAvecAnnexes. Its effect is decided there.
        /// </summary>
        private readonly bool _hasAnnexes;
        /// <summary>
        /// Also passed to FluxAvecAnnexes, so the combination can vary with the schema.
        /// </summary>
        private readonly SchemaEcaase _schema;

        /// <summary>
        /// The parameter order differs from the prevalidation request: the storage place comes
        /// before the software identifier and environment.
        /// </summary>
        public ScellerActeParClercRequestViewModel(int monitor, string fluxBase64, LieuStockage lieuStockage, Logiciel logiciel, Environnement environnement,
                                                   string annexesExternesPath, bool hasAnnexes, SchemaEcaase schema)
            : base(monitor, logiciel, environnement)
        {
            _flux = fluxBase64;
            _lieuStockage = lieuStockage;
            _annexesPath = annexesExternesPath;
            _hasAnnexes = hasAnnexes;
            _schema = schema;
        }

        /// <summary>
        /// Builds a fresh request on every call and wraps the back-office answer in the sealing
        /// response.
        /// </summary>
        protected override ParameterResponse Envoyer(MinutierContext contexte)
            => new ScellerActeParClercResponse(Refs.ScellerActeParClerc.ReponseService.Envoyer(contexte,
                new ScellerActeParClercRequest(new PostActeScellementClient(FluxAvecAnnexes(_flux, _annexesPath, _hasAnnexes, _schema), _lieuStockage))));
    }
}
