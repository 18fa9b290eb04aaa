using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFormatageDateActe
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFormatageDateActe
    {
        /// <summary>
        /// Enum MILLE for MILLE
        /// </summary>
        [EnumMember(Value = "MILLE")]
        MILLE = 1,

        /// <summary>
        /// Enum MIL for MIL
        /// </summary>
        [EnumMember(Value = "MIL")]
        MIL = 2
    }

}
