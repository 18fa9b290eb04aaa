/*
 * Sends a note for signing and reads back a compliance report. After the base status check, an
 * erroneous reply has its conformity-rule descriptions copied into
 * ReponseMessageStructure.Message. The structure is created if the body did not provide one.
 */
using Ralbenex.GALRONEX.Services.APIRest.References.SignerNote;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using PostNoteClientDTO = Ralbenex.GALRONEX.Modele.ServicesModel.DTO.PostNoteClientDTO;
using Ralbenex.GALRONEX.Services.APIRest.Model;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note
{
    public class SignerNoteRequest : ParameterRequest
    {
        public PostNoteClientDTO PostNoteClient { get; private set; }

        private SignerNoteRequest()
        {
        }

        public SignerNoteRequest(PostNoteClientDTO postnoteClient)
        {
            PostNoteClient = postnoteClient;
        }
    }

    public class SignerNoteResponse : ParameterResponseWithDTO<RapportReglesConformiteDTO>
    {
        public SignerNoteResponse(ReponseService reponse) : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            base.AnalyseData();

            // This runs after the base AnalyseData, so ErreurMetier keeps the status text and only
            // ReponseMessageStructure.Message carries the rule descriptions.
            if (HasErreur)
            {
                var errorMessage = ReponseDTO.GetErreursConformiteDescription();
                // A blank description leaves any message taken from the body untouched.
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    // Deserialiser does not read the message structure when the body parsed as a
                    // report, so it may still be null here.
                    if (ReponseMessageStructure == null)
                        ReponseMessageStructure = new ReponseMessageStructure();
                    ReponseMessageStructure.Message = errorMessage;
                }
            }
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
