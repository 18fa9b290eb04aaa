using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Hashcode
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumHashcode
    {
        /// <summary>
        /// Enum _256 for value: SHA-256
        /// </summary>
        [EnumMember(Value = "SHA-256")]
        _256 = 1

    }

}
