using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonNatureSaferType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureSaferType
    { 
        /// <summary>
        /// Enum VIAGER for VIAGER
        /// </summary>
        [EnumMember(Value = "VIAGER")]
        VIAGER = 1,

        /// <summary>
        /// Enum VENTE for VENTE
        /// </summary>
        [EnumMember(Value = "VENTE")]
        VENTE = 2,

        /// <summary>
        /// Enum APPORTSOCIETE for APPORT_SOCIETE
        /// </summary>
        [EnumMember(Value = "APPORT_SOCIETE")]
        APPORTSOCIETE = 3,

        /// <summary>
        /// Enum INDEFINI for INDEFINI
        /// </summary>
        [EnumMember(Value = "INDEFINI")]
        INDEFINI = 4,

        /// <summary>
        /// Enum ECHANGE for ECHANGE
        /// </summary>
        [EnumMember(Value = "ECHANGE")]
        ECHANGE = 5
    }

}
