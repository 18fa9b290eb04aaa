using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypePortail
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypePortail
    {
        /// <summary>
        /// Enum NOTAIRE for NOTAIRE
        /// </summary>
        [EnumMember(Value = "NOTAIRE")]
        NOTAIRE = 1,
        /// <summary>
        /// Enum CLERC for CLERC
        /// </summary>
        [EnumMember(Value = "CLERC")]
        CLERC = 2,
        /// <summary>
        /// Enum SECRETAIRE for SECRETAIRE
        /// </summary>
        [EnumMember(Value = "SECRETAIRE")]
        SECRETAIRE = 3,
        /// <summary>
        /// Enum FORMALISTE for FORMALISTE
        /// </summary>
        [EnumMember(Value = "FORMALISTE")]
        FORMALISTE = 4
    }
}
