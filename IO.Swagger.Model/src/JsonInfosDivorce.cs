using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonInfosDivorce
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonInfosDivorce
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
        /// Enum ENCOURS for ENCOURS
        /// </summary>
        [EnumMember(Value = "ENCOURS")]
        ENCOURS = 3
    }

}
