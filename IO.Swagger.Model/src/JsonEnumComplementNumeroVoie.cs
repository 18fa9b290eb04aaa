using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Complment du numro de voie de limmeuble
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumComplementNumeroVoie
    {
        /// <summary>
        /// Enum B for value: B
        /// </summary>
        [EnumMember(Value = "B")]
        B = 1,
        
        /// <summary>
        /// Enum C for value: C
        /// </summary>
        [EnumMember(Value = "C")]
        C = 2,
        
        /// <summary>
        /// Enum Q for value: Q
        /// </summary>
        [EnumMember(Value = "Q")]
        Q = 3,
        
        /// <summary>
        /// Enum T for value: T
        /// </summary>
        [EnumMember(Value = "T")]
        T = 4,
        
        /// <summary>
        /// Enum Z for value: Z
        /// </summary>
        [EnumMember(Value = "Z")]
        Z = 5

    }

}
