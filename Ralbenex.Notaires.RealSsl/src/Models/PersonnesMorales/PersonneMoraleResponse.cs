/*
 * Describes one legal entity found by a search: PersonneMoraleResponse holds identity and registry
 * fields and nests its address as an AdressePersonneMoraleResponse. Every value, dates included,
 * is kept as the string received, so callers parse any format themselves.
 */
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models.PersonnesMorales {

    /// <summary>
    /// Address split into separate parts (street number, repetition index, street type and label,
    /// postal box, locality, complement, postal code, town, country) rather than one line.
    /// </summary>
    public class AdressePersonneMoraleResponse {

        [JsonProperty(PropertyName = "numeroVoie")]
        public string NumeroVoie { get; set; }

        [JsonProperty(PropertyName = "indiceRepetition")]
        public string IndiceRepetition { get; set; }

        [JsonProperty(PropertyName = "natureVoie")]
        public string NatureVoie { get; set; }

        [JsonProperty(PropertyName = "libelleVoie")]
        public string LibelleVoie { get; set; }

        [JsonProperty(PropertyName = "boitePostale")]
        public string BoitePostale { get; set; }

        [JsonProperty(PropertyName = "libelleLieuDit")]
        public string LibelleLieuDit { get; set; }

        [JsonProperty(PropertyName = "complementAdresse")]
        public string ComplementAdresse { get; set; }

        [JsonProperty(PropertyName = "codePostal")]
        public string CodePostal { get; set; }

        [JsonProperty(PropertyName = "libelleCommune")]
        public string LibelleCommune { get; set; }

        [JsonProperty(PropertyName = "libellePays")]
        public string LibellePays { get; set; }

    }

    public class PersonneMoraleResponse {

        [JsonProperty(PropertyName = "origine")]
        public string Origine { get; set; }

        [JsonProperty(PropertyName = "raisonSociale")]
        public string RaisonSociale { get; set; }

        [JsonProperty(PropertyName = "formeJuridique")]
        public string FormeJuridique { get; set; }

        [JsonProperty(PropertyName = "libelleCommuneSiegeSocial")]
        public string LibelleCommuneSiegeSocial { get; set; }

        [JsonProperty(PropertyName = "libelleCommuneDeclarationRCS")]
        public string LibelleCommuneDeclarationRCS { get; set; }

        [JsonProperty(PropertyName = "situationRCS")]
        public string SituationRCS { get; set; }

        [JsonProperty(PropertyName = "siren")]
        public string Siren { get; set; }

        /// <summary>
        /// These C# names start in lower case, but only the JsonProperty name sets the JSON key, so
        /// renaming them would not change serialization.
        /// </summary>
        [JsonProperty(PropertyName = "sigle")]
        public string sigle { get; set; }

        [JsonProperty(PropertyName = "dateDepotStatut")]
        public string dateDepotStatut { get; set; }

        [JsonProperty(PropertyName = "lieuExistence")]
        public string lieuExistence { get; set; }

        [JsonProperty(PropertyName = "dateDissolution")]
        public string DateDissolution { get; set; }

        /// <summary>
        /// Key written with a capital A, unlike the camel-case keys around it; Newtonsoft writes it
        /// exactly so and, when reading, falls back to a case-insensitive match.
        /// </summary>
        [JsonProperty(PropertyName = "Adresse")]
        public AdressePersonneMoraleResponse Adresse { get; set; }
    }
}
