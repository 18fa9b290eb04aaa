/*
 * Response wrapper with a NoneObject DTO and no extra state. AnalyseData adds nothing to the base
 * analysis and writes or deletes no cache file, so any cached rights file is left as it was. Trace
 * writes the general summary as Synthese.xml.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Services.APIRest.References.SupprimerDroitCollaborateur;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.SupprimerDroitCollaborateur.ReponseService;

    public class SupprimerDroitCollaborateurResponse : ParameterResponseWithDTO<NoneObject>
    {
        public SupprimerDroitCollaborateurResponse(ReponseService reponse)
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
