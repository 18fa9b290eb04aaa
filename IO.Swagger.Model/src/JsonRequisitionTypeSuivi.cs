using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRequisitionTypeSuivi
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRequisitionTypeSuivi
    { 
        /// <summary>
        /// Enum TOUS for TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 1,

        /// <summary>
        /// Enum REQUI for REQUI
        /// </summary>
        [EnumMember(Value = "REQUI")]
        REQUI = 2,

        /// <summary>
        /// Enum DEMCD for DEMCD
        /// </summary>
        [EnumMember(Value = "DEMCD")]
        DEMCD = 3
    }

}
