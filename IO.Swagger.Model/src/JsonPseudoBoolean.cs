using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPseudoBoolean
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPseudoBoolean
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
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 3
    }

}
