/*
 * Holds the answer to a natural-person search, echoing the searched name, first name and birth
 * date beside the matches in PersonnesPhysiques.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques {

    public class DemandePersonnesPhysiquesOkResponse {

        [JsonProperty(PropertyName = "numeroDemande")]
        public string NumeroDemande { get; set; }

        [JsonProperty(PropertyName = "crpcen")]
        public string Crpcen { get; set; }
        
        [JsonProperty(PropertyName = "sages")]
        public string Sages { get; set; }
        
        /// <summary>
        /// The JSON keys carry the Demande suffix while the C# names drop it, so these three
        /// properties map to nomDemande, prenomDemande and dateNaissanceDemande.
        /// </summary>
        [JsonProperty(PropertyName = "nomDemande")]
        public string Nom { get; set; }
        
        [JsonProperty(PropertyName = "prenomDemande")]
        public string Prenom { get; set; }
        
        [JsonProperty(PropertyName = "dateNaissanceDemande")]
        public string DateDeNaissance { get; set; }
        
        [JsonProperty(PropertyName = "horodatageReponse")]
        public string HorodatageReponse { get; set; }
        
        /// <summary>
        /// Non-nullable: left at 0 when the key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "nombrePersonnes")]
        public int NombrePersonnes { get; set; }
        
        [JsonProperty(PropertyName = "personnesPhysiques")]
        public PersonnePhysiqueResponse[] PersonnesPhysiques { get; set; }
    }
}
