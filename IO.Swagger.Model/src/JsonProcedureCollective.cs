using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Collective insolvency proceeding type
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonProcedureCollective
    { 
        /// <summary>
        /// Enum NON for NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,

        /// <summary>
        /// Enum REDRESSEMENT for REDRESSEMENT
        /// </summary>
        [EnumMember(Value = "REDRESSEMENT")]
        REDRESSEMENT = 2,

        /// <summary>
        /// Enum LIQUIDATION for LIQUIDATION
        /// </summary>
        [EnumMember(Value = "LIQUIDATION")]
        LIQUIDATION = 3
    }

}
