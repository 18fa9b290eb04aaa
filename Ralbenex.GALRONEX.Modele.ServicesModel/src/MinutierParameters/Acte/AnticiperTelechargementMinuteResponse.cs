/*
 * Wraps the reply to an anticipated minute download. Its DTO type is NoneObject, so nothing is
 * read beyond the base analysis.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.AnticiperTelechargementMinute;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class AnticiperTelechargementMinuteResponse : ParameterResponseWithDTO<NoneObject>
    {
        public AnticiperTelechargementMinuteResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        public override void Trace()
        {
            // Writes the general trace of this reply under the Synthese.xml entry.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
