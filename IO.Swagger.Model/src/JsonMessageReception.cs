using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonMessageReception
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonMessageReception
    {
        /// <summary>
        /// Enum ENVOYE for ENVOYE
        /// </summary>
        [EnumMember(Value = "ENVOYE")]
        ENVOYE = 1,

        /// <summary>
        /// Enum RECU for RECU
        /// </summary>
        [EnumMember(Value = "RECU")]
        RECU = 2
    }

}
