using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonImmeubleEtat
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleEtat
    {
        /// <summary>
        /// Enum BON for BON
        /// </summary>
        [EnumMember(Value = "BON")]
        BON = 1,

        /// <summary>
        /// Enum TRAVAUXAPREVOIR for TRAVAUX_A_PREVOIR
        /// </summary>
        [EnumMember(Value = "TRAVAUX_A_PREVOIR")]
        TRAVAUXAPREVOIR = 2,

        /// <summary>
        /// Enum ARENOVER for A_RENOVER
        /// </summary>
        [EnumMember(Value = "A_RENOVER")]
        ARENOVER = 3
    }

}
