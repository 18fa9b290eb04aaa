using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSauvegardeMails
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSauvegardeMails
    {
        /// <summary>
        /// Enum MANUELLE for value: MANUELLE
        /// </summary>
        [EnumMember(Value = "MANUELLE")]
        MANUELLE = 1,
        /// <summary>
        /// Enum TOUJOURS for value: TOUJOURS
        /// </summary>
        [EnumMember(Value = "TOUJOURS")]
        TOUJOURS = 2,
        /// <summary>
        /// Enum JAMAIS for value: JAMAIS
        /// </summary>
        [EnumMember(Value = "JAMAIS")]
        JAMAIS = 3
}
}
