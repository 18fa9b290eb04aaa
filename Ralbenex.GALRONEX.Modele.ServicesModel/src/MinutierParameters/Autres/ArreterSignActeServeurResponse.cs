/*
 * Response wrapper with a NoneObject DTO, so there is no payload to read and no flag or cache is
 * kept. AnalyseData only runs the base analysis, and Trace writes the general summary as
 * Synthese.xml.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres
{
    using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
    using Ralbenex.GALRONEX.Services.APIRest.References.StopSignActeServeur;
    using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

    using ReponseService = Ralbenex.GALRONEX.Services.APIRest.References.StopSignActeServeur.ReponseService;

    public class ArreterSignActeServeurResponse : ParameterResponseWithDTO<NoneObject>
    {
        public ArreterSignActeServeurResponse(ReponseService reponse)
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
