/*
 * Maps an error body through Newtonsoft.Json: ErrorResponse holds the timestamp and nests an
 * ErrorCodeResponse carrying the code and its label.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models {
    
    public class ErrorResponse {

        [JsonProperty(PropertyName = "erreur")]
        public ErrorCodeResponse Erreur { get; set; }

        [JsonProperty(PropertyName = "horodatageANR")]
        public string HorodatageANR { get; set; }
    }

    public class ErrorCodeResponse {

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "libelle")]
        public string Libelle { get; set; }
    }
}
