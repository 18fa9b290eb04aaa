using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSpfPilote
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSpfPilote
    {
        /// <summary>
        /// Enum PILOTE for value: PILOTE
        /// </summary>
        [EnumMember(Value = "PILOTE")]
        PILOTE = 1,
        /// <summary>
        /// Enum NONPILOTE for value: NON_PILOTE
        /// </summary>
        [EnumMember(Value = "NON_PILOTE")]
        NONPILOTE = 2
}
}
