using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonRetourTypeHypotheque
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRetourTypeHypotheque
    {
        /// <summary>
        /// Enum ENCOURS for value: ENCOURS
        /// </summary>
        [EnumMember(Value = "ENCOURS")]
        ENCOURS = 1,
        /// <summary>
        /// Enum REJET for value: REJET
        /// </summary>
        [EnumMember(Value = "REJET")]
        REJET = 2,
        /// <summary>
        /// Enum REJETDEFINITIF for value: REJET_DEFINITIF
        /// </summary>
        [EnumMember(Value = "REJET_DEFINITIF")]
        REJETDEFINITIF = 3,
        /// <summary>
        /// Enum REFUS for value: REFUS
        /// </summary>
        [EnumMember(Value = "REFUS")]
        REFUS = 4,
        /// <summary>
        /// Enum PUBLIE for value: PUBLIE
        /// </summary>
        [EnumMember(Value = "PUBLIE")]
        PUBLIE = 5,
        /// <summary>
        /// Enum ORDONNANCEINTER for value: ORDONNANCE_INTER
        /// </summary>
        [EnumMember(Value = "ORDONNANCE_INTER")]
        ORDONNANCEINTER = 6
}
}
