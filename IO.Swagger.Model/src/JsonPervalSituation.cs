using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPervalSituation
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPervalSituation
    { 
        /// <summary>
        /// Enum TOUS for TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 1,

        /// <summary>
        /// Enum ENPREPARATION for EN_PREPARATION
        /// </summary>
        [EnumMember(Value = "EN_PREPARATION")]
        ENPREPARATION = 2,

        /// <summary>
        /// Enum PRETENVOI for PRET_ENVOI
        /// </summary>
        [EnumMember(Value = "PRET_ENVOI")]
        PRETENVOI = 3,

        /// <summary>
        /// Enum ENVOYE for ENVOYE
        /// </summary>
        [EnumMember(Value = "ENVOYE")]
        ENVOYE = 4,

        /// <summary>
        /// Enum RECU for RECU
        /// </summary>
        [EnumMember(Value = "RECU")]
        RECU = 5,

        /// <summary>
        /// Enum DEMANDERENSEIGNEMENT for DEMANDE_RENSEIGNEMENT
        /// </summary>
        [EnumMember(Value = "DEMANDE_RENSEIGNEMENT")]
        DEMANDERENSEIGNEMENT = 6,

        /// <summary>
        /// Enum PRETREENVOI for PRET_RE_ENVOI
        /// </summary>
        [EnumMember(Value = "PRET_RE_ENVOI")]
        PRETREENVOI = 7,

        /// <summary>
        /// Enum REFUS for REFUS
        /// </summary>
        [EnumMember(Value = "REFUS")]
        REFUS = 8,

        /// <summary>
        /// Enum PRETNOUVELENVOI for PRET_NOUVEL_ENVOI
        /// </summary>
        [EnumMember(Value = "PRET_NOUVEL_ENVOI")]
        PRETNOUVELENVOI = 9,

        /// <summary>
        /// Enum IDENTIFIANT for IDENTIFIANT
        /// </summary>
        [EnumMember(Value = "IDENTIFIANT")]
        IDENTIFIANT = 10
    }

}
