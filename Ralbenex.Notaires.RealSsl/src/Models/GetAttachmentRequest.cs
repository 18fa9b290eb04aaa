/*
 * Carries the three values used to fetch an attachment, written under the short JSON keys msg, pj
 * and lcl rather than the property names.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models {

    public class GetAttachmentRequest {
        
        [JsonProperty(PropertyName = "msg")]
        public string IdentifiantMessage { get; set; }

        [JsonProperty(PropertyName = "pj")]
        public string CodePieceJointe { get; set; }

        [JsonProperty(PropertyName = "lcl")]
        public string IdentifiantLogiciel { get; set; }
    }
}
