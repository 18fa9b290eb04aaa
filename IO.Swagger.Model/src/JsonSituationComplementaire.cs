using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationComplementaire
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationComplementaire
    {
        /// <summary>
        /// Enum NONDEFINI for value: NON_DEFINI
        /// </summary>
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,
        /// <summary>
        /// Enum SANS for value: SANS
        /// </summary>
        [EnumMember(Value = "SANS")]
        SANS = 2,
        /// <summary>
        /// Enum PACSE for value: PACSE
        /// </summary>
        [EnumMember(Value = "PACSE")]
        PACSE = 3,
        /// <summary>
        /// Enum CONCUBINAGE for value: CONCUBINAGE
        /// </summary>
        [EnumMember(Value = "CONCUBINAGE")]
        CONCUBINAGE = 4
}
}
