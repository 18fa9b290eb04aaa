using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTELEACTESTYPE
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTELEACTESTYPE
    {
        /// <summary>
        /// Enum NON for value: NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,
        /// <summary>
        /// Enum V1 for value: V1
        /// </summary>
        [EnumMember(Value = "V1")]
        V1 = 2,
        /// <summary>
        /// Enum V2 for value: V2
        /// </summary>
        [EnumMember(Value = "V2")]
        V2 = 3
}
}
