using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationImmeuble
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationImmeuble
    {
        /// <summary>
        /// Enum URBAIN for value: URBAIN
        /// </summary>
        [EnumMember(Value = "URBAIN")]
        URBAIN = 1,
        /// <summary>
        /// Enum PERIPHERIQUE for value: PERIPHERIQUE
        /// </summary>
        [EnumMember(Value = "PERIPHERIQUE")]
        PERIPHERIQUE = 2,
        /// <summary>
        /// Enum ISOLE for value: ISOLE
        /// </summary>
        [EnumMember(Value = "ISOLE")]
        ISOLE = 3
}
}
