using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonOrigine
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonOrigine
    { 
        /// <summary>
        /// Enum ETUDE for ETUDE
        /// </summary>
        [EnumMember(Value = "ETUDE")]
        ETUDE = 1,

        /// <summary>
        /// Enum JURISTEPELVIMEX for JURISTE_PELVIMEX
        /// </summary>
        [EnumMember(Value = "JURISTE_PELVIMEX")]
        JURISTEPELVIMEX = 2
    }

}
