/*
 * Holds the answer to a legal-entity search, echoing the request fields (crpcen, sages,
 * sirenDemande, raisonSocialeDemande) beside the matches found in PersonnesMorales.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models.PersonnesMorales {

    public class DemandePersonnesMoralesOkResponse {

        [JsonProperty(PropertyName = "numeroDemande")]
        public string NumeroDemande { get; set; }

        [JsonProperty(PropertyName = "crpcen")]
        public string Crpcen { get; set; }

        [JsonProperty(PropertyName = "sages")]
        public string Sages { get; set; }

        [JsonProperty(PropertyName = "sirenDemande")]
        public string SirenDemande { get; set; }

        [JsonProperty(PropertyName = "raisonSocialeDemande")]
        public string RaisonSocialeDemande { get; set; }

        [JsonProperty(PropertyName = "horodatageReponse")]
        public string HorodatageReponse { get; set; }

        /// <summary>
        /// Non-nullable int: it stays 0 when the key is absent, and a JSON null here makes
        /// Newtonsoft fail, since an int cannot hold null.
        /// </summary>
        [JsonProperty(PropertyName = "nombrePersonnes")]
        public int NombrePersonnes { get; set; }

        [JsonProperty(PropertyName = "personnesMorales")]
        public PersonneMoraleResponse[] PersonnesMorales { get; set; }
    }
}
