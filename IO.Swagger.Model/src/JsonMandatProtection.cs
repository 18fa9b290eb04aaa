using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonMandatProtection
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonMandatProtection
    {
        /// <summary>
        /// Enum NON for NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,

        /// <summary>
        /// Enum MANDATEFFECTIF for MANDAT_EFFECTIF
        /// </summary>
        [EnumMember(Value = "MANDAT_EFFECTIF")]
        MANDATEFFECTIF = 2,

        /// <summary>
        /// Enum MANDATNONEFFECTIF for MANDAT_NONEFFECTIF
        /// </summary>
        [EnumMember(Value = "MANDAT_NONEFFECTIF")]
        MANDATNONEFFECTIF = 3
    }

}
