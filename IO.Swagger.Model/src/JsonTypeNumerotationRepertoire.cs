using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeNumerotationRepertoire
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeNumerotationRepertoire
    {
        /// <summary>
        /// Enum AUTO for AUTO
        /// </summary>
        [EnumMember(Value = "AUTO")]
        AUTO = 1,
        /// <summary>
        /// Enum MANUEL for MANUEL
        /// </summary>
        [EnumMember(Value = "MANUEL")]
        MANUEL = 2
    }
}
