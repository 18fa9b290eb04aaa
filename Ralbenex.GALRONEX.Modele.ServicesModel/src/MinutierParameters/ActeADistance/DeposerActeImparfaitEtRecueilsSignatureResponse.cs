/*
 * Wraps the reply to depositing the imperfect act and signature collections. With a NoneObject
 * DTO, success or failure comes only from the base analysis.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.DeposerActeImparfaitEtRecueilsSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class DeposerActeImparfaitEtRecueilsSignatureResponse : ParameterResponseWithDTO<NoneObject>
    {
        public DeposerActeImparfaitEtRecueilsSignatureResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            // Only the general trace is written, under Synthese.xml.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
