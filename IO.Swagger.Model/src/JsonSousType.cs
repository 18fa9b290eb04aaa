using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSousType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSousType
    {
        /// <summary>
        /// Enum PHYSIQUE for value: PHYSIQUE
        /// </summary>
        [EnumMember(Value = "PHYSIQUE")]
        PHYSIQUE = 1,
        /// <summary>
        /// Enum MORALE for value: MORALE
        /// </summary>
        [EnumMember(Value = "MORALE")]
        MORALE = 2,
        /// <summary>
        /// Enum VIDE for value: VIDE
        /// </summary>
        [EnumMember(Value = "VIDE")]
        VIDE = 3
}
}
