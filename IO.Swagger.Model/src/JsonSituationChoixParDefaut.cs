using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationChoixParDefaut
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationChoixParDefaut
    {
        /// <summary>
        /// Enum ENCOURS for value: EN_COURS
        /// </summary>
        [EnumMember(Value = "EN_COURS")]
        ENCOURS = 1,
        /// <summary>
        /// Enum TOUS for value: TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 2
}
}
