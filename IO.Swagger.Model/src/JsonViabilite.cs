using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonViabilite
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonViabilite
    {
        /// <summary>
        /// Enum NONVIABILISABLE for NON_VIABILISABLE
        /// </summary>
        [EnumMember(Value = "NON_VIABILISABLE")]
        NONVIABILISABLE = 1,
        /// <summary>
        /// Enum VIABILISABLE for VIABILISABLE
        /// </summary>
        [EnumMember(Value = "VIABILISABLE")]
        VIABILISABLE = 2,
        /// <summary>
        /// Enum VIABILISE for VIABILISE
        /// </summary>
        [EnumMember(Value = "VIABILISE")]
        VIABILISE = 3
    }
}
