/*
 * Wraps the reply that returns a signature attestation as a FluxPreuveDTO. Analysis is left
 * entirely to the base class, and tracing writes the general trace.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.GetAttestationSignatureActeOuMentionSpecifique;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class GetAttestationSignatureActeOuMentionSpecifiqueResponse : ParameterResponseWithDTO<FluxPreuveDTO>
    {
        public GetAttestationSignatureActeOuMentionSpecifiqueResponse(ReponseService reponse)
            : base(reponse)
        { }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }
        public override void Trace()
        {
            // The trace entry is named Synthese.xml, and only the general trace text is written.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
}
