using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSignatureType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSignatureType
    {
        /// <summary>
        /// Enum ETUDE for value: ETUDE
        /// </summary>
        [EnumMember(Value = "ETUDE")]
        ETUDE = 1,
        /// <summary>
        /// Enum SEINGPRIVE for value: SEING_PRIVE
        /// </summary>
        [EnumMember(Value = "SEING_PRIVE")]
        SEINGPRIVE = 2,
        /// <summary>
        /// Enum HORSETUDE for value: HORS_ETUDE
        /// </summary>
        [EnumMember(Value = "HORS_ETUDE")]
        HORSETUDE = 3
}
}
