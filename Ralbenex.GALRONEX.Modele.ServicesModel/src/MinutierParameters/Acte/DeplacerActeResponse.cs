/*
 * Wraps the reply to an act move, whose DTO is a BoolObject. The override adds nothing to the base
 * analysis and only traces.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.DeplacerActe;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class DeplacerActeResponse : ParameterResponseWithDTO<BoolObject>
    {
        public DeplacerActeResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            // Writes the general trace under Synthese.xml, like the other replies.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
}
