using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTYPEBREVETMINUTE
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTYPEBREVETMINUTE
    {
        /// <summary>
        /// Enum MINUTE for value: MINUTE
        /// </summary>
        [EnumMember(Value = "MINUTE")]
        MINUTE = 1,
        /// <summary>
        /// Enum BREVET for value: BREVET
        /// </summary>
        [EnumMember(Value = "BREVET")]
        BREVET = 2
}
}
