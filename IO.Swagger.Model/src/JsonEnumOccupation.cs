using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Modalit doccupation
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumOccupation
    {
        /// <summary>
        /// Enum L for value: L
        /// </summary>
        [EnumMember(Value = "L")]
        L = 1,
        
        /// <summary>
        /// Enum O for value: O
        /// </summary>
        [EnumMember(Value = "O")]
        O = 2,
        
        /// <summary>
        /// Enum P for value: P
        /// </summary>
        [EnumMember(Value = "P")]
        P = 3

    }

}
