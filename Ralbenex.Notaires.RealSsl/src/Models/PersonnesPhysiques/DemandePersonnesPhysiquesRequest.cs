/*
 * Builds the natural-person search body; crpcen, sages and horodatageDemande travel with the
 * searched name, first name and birth date.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques {
    
    public class DemandePersonnesPhysiquesRequest {

        [JsonProperty(PropertyName = "crpcen")]
        public string Crpcen { get; set; }

        [JsonProperty(PropertyName = "horodatageDemande")]
        public string HorodatageDemande { get; set; }

        [JsonProperty(PropertyName = "sages")]
        public string Sages { get; set; }

        [JsonProperty(PropertyName = "nomDemande")]
        public string Nom { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore a null Prenom drops the prenomDemande key from the output,
        /// while the other null strings are written as null.
        /// </summary>
        [JsonProperty(PropertyName = "prenomDemande", NullValueHandling = NullValueHandling.Ignore)]
        public string Prenom { get; set; }

        [JsonProperty(PropertyName = "dateNaissanceDemande")]
        public string DateDeNaissance { get; set; }
    }
}
