using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonGroupe
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonGroupe
    {
        /// <summary>
        /// Enum A for A
        /// </summary>
        [EnumMember(Value = "A")]
        A = 1,

        /// <summary>
        /// Enum S for S
        /// </summary>
        [EnumMember(Value = "S")]
        S = 2,

        /// <summary>
        /// Enum T for T
        /// </summary>
        [EnumMember(Value = "T")]
        T = 3,

        /// <summary>
        /// Enum C for C
        /// </summary>
        [EnumMember(Value = "C")]
        C = 4
    }

}
