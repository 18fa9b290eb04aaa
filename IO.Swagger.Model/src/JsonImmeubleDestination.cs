using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Intended use of the property. Only these three strings are recognised on output; the
    /// tolerant converter governs what happens to other values the service sends back.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleDestination
    {
        /// <summary>
        /// Enum PRINCIPAL for PRINCIPAL
        /// </summary>
        [EnumMember(Value = "PRINCIPAL")]
        PRINCIPAL = 1,

        /// <summary>
        /// Enum SECONDAIRE for SECONDAIRE
        /// </summary>
        [EnumMember(Value = "SECONDAIRE")]
        SECONDAIRE = 2,

        /// <summary>
        /// Enum INVESTISSEMENT for INVESTISSEMENT
        /// </summary>
        [EnumMember(Value = "INVESTISSEMENT")]
        INVESTISSEMENT = 3
    }

}
