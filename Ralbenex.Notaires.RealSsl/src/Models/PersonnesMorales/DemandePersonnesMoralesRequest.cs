using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models.PersonnesMorales {

    /// <summary>
    /// Demande d'informations sur les personnes morales envoyées
    /// </summary>
    public class DemandePersonnesMoralesRequest {

        /// <summary>
        /// The three header fields match those of DemandePersonnesPhysiquesRequest, so both
        /// requests identify the office the same way.
        /// </summary>
        [JsonProperty(PropertyName = "crpcen")]
        public string Crpcen { get; set; }

        [JsonProperty(PropertyName = "horodatageDemande")]
        public string HorodatageDemande { get; set; }

        /// <summary>
        /// SirenDemande may be left null and is then omitted, but RaisonSocialeDemande is always
        /// written even when null.
        /// </summary>
        [JsonProperty(PropertyName = "sages")]
        public string Sages { get; set; }

        /// <summary>
        /// Numéro de SIREN recherché (9 caractères) - Obligatoire si recherche générique à valeur false
        /// </summary>
        [JsonProperty(PropertyName = "sirenDemande", NullValueHandling = NullValueHandling.Ignore)]
        public string SirenDemande { get; set; }

        /// <summary>
        /// Raison sociale recherchée
        /// </summary>
        [JsonProperty(PropertyName = "raisonSocialeDemande")]
        public string RaisonSocialeDemande { get; set; }

        /// <summary>
        /// Recherche à partir (false) ou non (true) des informations significatives envoyée
        /// </summary>
        [JsonProperty(PropertyName = "rechercheGenerique")]
        public bool RechercheGenerique { get; set; }
    }
}
