using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationDossier
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationDossier
    {
        /// <summary>
        /// Enum ENCOURS for value: EN_COURS
        /// </summary>
        [EnumMember(Value = "EN_COURS")]
        ENCOURS = 1,
        /// <summary>
        /// Enum CLOTURE for value: CLOTURE
        /// </summary>
        [EnumMember(Value = "CLOTURE")]
        CLOTURE = 2,
        /// <summary>
        /// Enum SANSSUITE for value: SANS_SUITE
        /// </summary>
        [EnumMember(Value = "SANS_SUITE")]
        SANSSUITE = 3
}
}
