using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeUtilisateur
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeUtilisateur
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
        FORMALISTE = 4,
        /// <summary>
        /// Enum COMPTABLE for COMPTABLE
        /// </summary>
        [EnumMember(Value = "COMPTABLE")]
        COMPTABLE = 5
    }
}
