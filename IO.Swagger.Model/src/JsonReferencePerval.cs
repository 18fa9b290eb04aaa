using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonReferencePerval
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonReferencePerval
    { 
        /// <summary>
        /// Enum AVCON for AVCON
        /// </summary>
        [EnumMember(Value = "AVCON")]
        AVCON = 1,

        /// <summary>
        /// Enum PERVAL for PERVAL
        /// </summary>
        [EnumMember(Value = "PERVAL")]
        PERVAL = 2,

        /// <summary>
        /// Enum COPIEPB for COPIEPB
        /// </summary>
        [EnumMember(Value = "COPIEPB")]
        COPIEPB = 3
    }

}
