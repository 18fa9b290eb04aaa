/*
 * Wraps the reply that carries the current deposit proof of an act or mention as a FluxPreuveDTO.
 * It relies on the base analysis and writes a general trace.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetPreuveDepotActeOuMentionCourante;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetPreuveDepotActeOuMentionCouranteResponse : ParameterResponseWithDTO<FluxPreuveDTO>
    {
        public GetPreuveDepotActeOuMentionCouranteResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            // Only the general trace is written, under Synthese.xml; this method does not trace
            // the proof flux separately.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
}
