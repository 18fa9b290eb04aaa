using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonMentionPosterieure
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonMentionPosterieure
    {
        /// <summary>
        /// Enum OUI for OUI
        /// </summary>
        [EnumMember(Value = "OUI")]
        OUI = 1,

        /// <summary>
        /// Enum NON for NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 2,

        /// <summary>
        /// Enum NONRENSEIGNE for NON_RENSEIGNE
        /// </summary>
        [EnumMember(Value = "NON_RENSEIGNE")]
        NONRENSEIGNE = 3
    }

}
