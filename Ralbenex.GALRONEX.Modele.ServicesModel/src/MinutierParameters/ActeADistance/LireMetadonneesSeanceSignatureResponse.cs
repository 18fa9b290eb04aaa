/*
 * Wraps the reply holding a remote session's metadata as an ActeADistanceDTO. Analysis stays with
 * the base class, and tracing writes the general trace.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.LireMetadonneesSeanceSignatureActeADistance;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class LireMetadonneesSeanceSignatureResponse : ParameterResponseWithDTO<ActeADistanceDTO>
    {
        public LireMetadonneesSeanceSignatureResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            // The metadata DTO is not traced on its own; only the general trace goes to
            // Synthese.xml.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
