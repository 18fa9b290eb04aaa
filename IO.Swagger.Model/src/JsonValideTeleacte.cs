using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonValideTeleacte
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonValideTeleacte
    {
        /// <summary>
        /// Enum OUI for OUI
        /// </summary>
        [EnumMember(Value = "OUI")]
        OUI = 1,
        /// <summary>
        /// Enum FORCE for FORCE
        /// </summary>
        [EnumMember(Value = "FORCE")]
        FORCE = 2
    }
}
