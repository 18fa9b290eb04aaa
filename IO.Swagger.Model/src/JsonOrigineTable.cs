using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonOrigineTable
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonOrigineTable
    { 
        /// <summary>
        /// Enum NORMAL for NORMAL
        /// </summary>
        [EnumMember(Value = "NORMAL")]
        NORMAL = 1,

        /// <summary>
        /// Enum ANCIEN for ANCIEN
        /// </summary>
        [EnumMember(Value = "ANCIEN")]
        ANCIEN = 2,

        /// <summary>
        /// Enum NORMALETANCIEN for NORMAL_ET_ANCIEN
        /// </summary>
        [EnumMember(Value = "NORMAL_ET_ANCIEN")]
        NORMALETANCIEN = 3
    }

}
