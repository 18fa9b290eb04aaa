using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEspeceActe
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEspeceActe
    {
        /// <summary>
        /// Enum MINUTE for "MINUTE"
        /// </summary>
        [EnumMember(Value = "MINUTE")]
        MINUTE = 1,

        /// <summary>
        /// Enum BREVET for "BREVET"
        /// </summary>
        [EnumMember(Value = "BREVET")]
        BREVET = 2
    }
}
