using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Glazing types. SURVITRAGE sits between SIMPLE and DOUBLE, and AUTRES is last. The integers
    /// are only identifiers; nothing in this type treats them as a quality ranking.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleVitrageType
    {
        /// <summary>
        /// Enum SIMPLE for SIMPLE
        /// </summary>
        [EnumMember(Value = "SIMPLE")]
        SIMPLE = 1,

        /// <summary>
        /// Enum SURVITRAGE for SURVITRAGE
        /// </summary>
        [EnumMember(Value = "SURVITRAGE")]
        SURVITRAGE = 2,

        /// <summary>
        /// Enum DOUBLE for DOUBLE
        /// </summary>
        [EnumMember(Value = "DOUBLE")]
        DOUBLE = 3,

        /// <summary>
        /// Enum TRIPLE for TRIPLE
        /// </summary>
        [EnumMember(Value = "TRIPLE")]
        TRIPLE = 4,

        /// <summary>
        /// Enum AUTRES for AUTRES
        /// </summary>
        [EnumMember(Value = "AUTRES")]
        AUTRES = 5
    }

}
