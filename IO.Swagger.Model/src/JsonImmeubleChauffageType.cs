using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Heating arrangement of a building. Numbering starts at 1, so a default(0) value matches no
    /// member and never maps to INDIVIDUEL.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleChauffageType
    {
        /// <summary>
        /// Enum INDIVIDUEL for INDIVIDUEL
        /// </summary>
        [EnumMember(Value = "INDIVIDUEL")]
        INDIVIDUEL = 1,

        /// <summary>
        /// Enum COLLECTIF for COLLECTIF
        /// </summary>
        [EnumMember(Value = "COLLECTIF")]
        COLLECTIF = 2
    }

}
