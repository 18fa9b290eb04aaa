using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRetourType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRetourType
    { 
        /// <summary>
        /// Enum ENCOURS for EN_COURS
        /// </summary>
        [EnumMember(Value = "EN_COURS")]
        ENCOURS = 1,

        /// <summary>
        /// Enum REJET for REJET
        /// </summary>
        [EnumMember(Value = "REJET")]
        REJET = 2,

        /// <summary>
        /// Enum REJETDEFINITIF for REJET_DEFINITIF
        /// </summary>
        [EnumMember(Value = "REJET_DEFINITIF")]
        REJETDEFINITIF = 3,

        /// <summary>
        /// Enum REFUS for REFUS
        /// </summary>
        [EnumMember(Value = "REFUS")]
        REFUS = 4,

        /// <summary>
        /// Enum PUBLIE for PUBLIE
        /// </summary>
        [EnumMember(Value = "PUBLIE")]
        PUBLIE = 5,

        /// <summary>
        /// Enum ENREGISTRE for ENREGISTRE
        /// </summary>
        [EnumMember(Value = "ENREGISTRE")]
        ENREGISTRE = 6,

        /// <summary>
        /// Enum PUBLIEREJET for PUBLIE_REJET
        /// </summary>
        [EnumMember(Value = "PUBLIE_REJET")]
        PUBLIEREJET = 7,

        /// <summary>
        /// Enum ORDONNANCEINTER for ORDONNANCE_INTER
        /// </summary>
        [EnumMember(Value = "ORDONNANCE_INTER")]
        ORDONNANCEINTER = 8,

        /// <summary>
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 9
    }

}
