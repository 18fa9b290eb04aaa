using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeRechercheSuivi
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeRechercheSuivi
    {
        /// <summary>
        /// Enum ACTESSIGNES for ACTESSIGNES
        /// </summary>
        [EnumMember(Value = "ACTESSIGNES")]
        ACTESSIGNES = 1,
        /// <summary>
        /// Enum ACTESENCOURS for ACTESENCOURS
        /// </summary>
        [EnumMember(Value = "ACTESENCOURS")]
        ACTESENCOURS = 2,
        /// <summary>
        /// Enum ACTESRENTRES for ACTESRENTRES
        /// </summary>
        [EnumMember(Value = "ACTESRENTRES")]
        ACTESRENTRES = 3,
        /// <summary>
        /// Enum ACTESRENTRESCLOTURES for ACTESRENTRESCLOTURES
        /// </summary>
        [EnumMember(Value = "ACTESRENTRESCLOTURES")]
        ACTESRENTRESCLOTURES = 4
    }
}
