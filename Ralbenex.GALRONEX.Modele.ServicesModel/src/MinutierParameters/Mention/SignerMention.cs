/*
 * Pairs a request that sends the client's annotation data for signing with a reply that wraps a
 * compliance-rule report. The reply runs the shared analysis first and then, when an error is
 * flagged, puts the readable list of failed rules in place of the message.
 */
using Ralbenex.GALRONEX.Services.APIRest.References.SignerMention;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using PostMentionClientDTO = Ralbenex.GALRONEX.Modele.ServicesModel.DTO.PostMentionClientDTO;
using Ralbenex.GALRONEX.Services.APIRest.Model;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention
{
    /// <summary>
    /// Request to sign an annotation, sending the client's annotation data.
    /// </summary>
    public class SignerMentionRequest : ParameterRequest
    {
        /// <summary>
        /// Parameterless constructor is private, so callers must supply the annotation data.
        /// </summary>
        private SignerMentionRequest()
        {
        }

        public SignerMentionRequest(PostMentionClientDTO postMentionClient)
        {
            PostMentionClient = postMentionClient;
        }

        public PostMentionClientDTO PostMentionClient { get; set; }
    }

    public class SignerMentionResponse : ParameterResponseWithDTO<RapportReglesConformiteDTO>
    {
        public SignerMentionResponse(ReponseService reponse) : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            base.AnalyseData();

            // On error, the compliance-rule failures replace the message. This needs a non-null
            // ReponseDTO, or the base constructor records a technical error instead.
            if (HasErreur)
            {
                var errorMessage = ReponseDTO.GetErreursConformiteDescription();
                // A blank description leaves the existing message unchanged.
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    // Creates the structure when the base analysis left none, so the message has
                    // somewhere to go.
                    if(ReponseMessageStructure == null)
                        ReponseMessageStructure = new ReponseMessageStructure();
                    ReponseMessageStructure.Message = errorMessage;
                }
            }
        }

        public override void Trace()
        {
            // Needs ReponseService to be set, since it supplies the trace controller.
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
