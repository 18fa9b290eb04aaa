/*
 * Response wrapper whose DTO is a UtilisateurSacreDroitsDTO, the same type
 * GetDroitsCollaborateurResponse reads. AnalyseData only runs the base analysis, so no rights
 * flags are derived and no cache file is written or removed here. Trace writes the general summary
 * as Synthese.xml.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Services.APIRest.References.ModifierDroitsCollaborateur;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.ModifierDroitsCollaborateur.ReponseService;

    public class ModifierDroitsCollaborateurResponse : ParameterResponseWithDTO<UtilisateurSacreDroitsDTO>
    {
        public ModifierDroitsCollaborateurResponse(ReponseService reponse)
            : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            this.ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
