using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPrimaire
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPrimaire
    { 
        /// <summary>
        /// Enum OUI for OUI
        /// </summary>
        [EnumMember(Value = "OUI")]
        OUI = 1,

        /// <summary>
        /// Enum NON for NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 2,

        /// <summary>
        /// Enum INDEFINI for INDEFINI
        /// </summary>
        [EnumMember(Value = "INDEFINI")]
        INDEFINI = 3,

        /// <summary>
        /// Enum NONPERTINENT for NON_PERTINENT
        /// </summary>
        [EnumMember(Value = "NON_PERTINENT")]
        NONPERTINENT = 4
    }

}
