using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonResidence
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonResidence
    { 
        /// <summary>
        /// Enum FRANCE for FRANCE
        /// </summary>
        [EnumMember(Value = "FRANCE")]
        FRANCE = 1,

        /// <summary>
        /// Enum ETRANGER for ETRANGER
        /// </summary>
        [EnumMember(Value = "ETRANGER")]
        ETRANGER = 2
    }

}
