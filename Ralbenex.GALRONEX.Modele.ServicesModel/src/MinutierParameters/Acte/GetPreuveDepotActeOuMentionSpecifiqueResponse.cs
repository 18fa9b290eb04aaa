/*
 * Wraps the deposit proof reply for a specific act or mention, typed as FluxPreuveDTO. Analysis
 * stays with the base class.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetPreuveDepotActeOuMentionSpecifique;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetPreuveDepotActeOuMentionSpecifiqueResponse : ParameterResponseWithDTO<FluxPreuveDTO>
    {
        public GetPreuveDepotActeOuMentionSpecifiqueResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }
        public override void Trace()
        {
            // Writes only the general trace text, under the Synthese.xml entry.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
}
