using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeSavCriteres
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeSavCriteres
    {
        /// <summary>
        /// Enum SUIVIDEPOTSV2 for SUIVIDEPOTSV2
        /// </summary>
        [EnumMember(Value = "SUIVIDEPOTSV2")]
        SUIVIDEPOTSV2 = 1,
        /// <summary>
        /// Enum SUIVIREQUISV2 for SUIVIREQUISV2
        /// </summary>
        [EnumMember(Value = "SUIVIREQUISV2")]
        SUIVIREQUISV2 = 2,
        /// <summary>
        /// Enum SUIVIFORMALITES for SUIVIFORMALITES
        /// </summary>
        [EnumMember(Value = "SUIVIFORMALITES")]
        SUIVIFORMALITES = 3,
        /// <summary>
        /// Enum LISTEACTES for LISTEACTES
        /// </summary>
        [EnumMember(Value = "LISTEACTES")]
        LISTEACTES = 4
    }
}
