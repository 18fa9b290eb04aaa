using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonFormeCapital
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonFormeCapital
    {
        /// <summary>
        /// Enum FIXE for FIXE
        /// </summary>
        [EnumMember(Value = "FIXE")]
        FIXE = 1,

        /// <summary>
        /// Enum VARIABLE for VARIABLE
        /// </summary>
        [EnumMember(Value = "VARIABLE")]
        VARIABLE = 2
    }

}
