/*
 * Describes one natural person returned by a search: names, birth details, civility, twin flag,
 * death date, matrimonial regime code and spouse name, all kept as strings without parsing or
 * validation.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques {

    public class PersonnePhysiqueResponse {

        [JsonProperty(PropertyName = "origine")]
        public string Origine { get; set; }
        
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }
        
        /// <summary>
        /// First names come as two separate keys, prenom1 and prenom2, rather than as a list.
        /// </summary>
        [JsonProperty(PropertyName = "prenom1")]
        public string Prenom1 { get; set; }

        [JsonProperty(PropertyName = "prenom2")]
        public string Prenom2 { get; set; }

        [JsonProperty(PropertyName = "dateNaissance")]
        public string DateNaissance { get; set; }

        [JsonProperty(PropertyName = "libelleCommuneNaissance")]
        public string LibelleCommuneNaissance { get; set; }

        [JsonProperty(PropertyName = "codeDepartementNaissance")]
        public string CodeDepartementNaissance { get; set; }

        [JsonProperty(PropertyName = "libellePaysNaissance")]
        public string LibellePaysNaissance { get; set; }

        [JsonProperty(PropertyName = "civilite")]
        public string Civilite { get; set; }

        /// <summary>
        /// A string, not a bool, so whatever value the service sends is kept as is.
        /// </summary>
        [JsonProperty(PropertyName = "jumeau")]
        public string Jumeau { get; set; }

        /// <summary>
        /// Dans le cas d'une personne décédée
        /// </summary>
        [JsonProperty(PropertyName = "dateDeces")]
        public string DateDeces { get; set; }

        /// <summary>
        /// Holds the regime code only; no label is resolved here.
        /// </summary>
        [JsonProperty(PropertyName = "codeRegimeMatrimonial")]
        public string CodeRegimeMatrimonial { get; set; }

        [JsonProperty(PropertyName = "nomConjoint")]
        public string NomConjoint { get; set; }
    }
}
