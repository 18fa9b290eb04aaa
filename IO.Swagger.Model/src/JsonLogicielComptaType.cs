using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Accounting software declared for the office. AUTRE is an explicit choice sent on the wire;
    /// the converter here has no fallback argument, so it is not used as a default.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonLogicielComptaType
    {
        /// <summary>
        /// Enum AUTHENTIC for AUTHENTIC
        /// </summary>
        [EnumMember(Value = "AUTHENTIC")]
        AUTHENTIC = 1,

        /// <summary>
        /// Enum COMPTAXE for COMPTAXE
        /// </summary>
        [EnumMember(Value = "COMPTAXE")]
        COMPTAXE = 2,

        /// <summary>
        /// Enum AUTRE for AUTRE
        /// </summary>
        [EnumMember(Value = "AUTRE")]
        AUTRE = 3
    }

}
