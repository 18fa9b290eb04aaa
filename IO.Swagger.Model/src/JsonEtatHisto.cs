using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEtatHisto
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEtatHisto
    {
        /// <summary>
        /// Enum ENCOURSVALIDE for "EN_COURS_VALIDE"
        /// </summary>
        [EnumMember(Value = "EN_COURS_VALIDE")]
        ENCOURSVALIDE = 1,

        /// <summary>
        /// Enum ENCOURSINVALIDE for "EN_COURS_INVALIDE"
        /// </summary>
        [EnumMember(Value = "EN_COURS_INVALIDE")]
        ENCOURSINVALIDE = 2,

        /// <summary>
        /// Enum ENVOYE for "ENVOYE"
        /// </summary>
        [EnumMember(Value = "ENVOYE")]
        ENVOYE = 3,

        /// <summary>
        /// Enum RECU for "RECU"
        /// </summary>
        [EnumMember(Value = "RECU")]
        RECU = 4,

        /// <summary>
        /// Enum ERREURENVOI for "ERREUR_ENVOI"
        /// </summary>
        [EnumMember(Value = "ERREUR_ENVOI")]
        ERREURENVOI = 5,

        /// <summary>
        /// Enum INTEGRE for "INTEGRE"
        /// </summary>
        [EnumMember(Value = "INTEGRE")]
        INTEGRE = 6,

        /// <summary>
        /// Enum NONINTEGRE for "NON_INTEGRE"
        /// </summary>
        [EnumMember(Value = "NON_INTEGRE")]
        NONINTEGRE = 7,

        /// <summary>
        /// Enum PREEMPTIONHORSDELAI for "PREEMPTION_HORS_DELAI"
        /// </summary>
        [EnumMember(Value = "PREEMPTION_HORS_DELAI")]
        PREEMPTIONHORSDELAI = 8
    }
}
