using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonType
    {
        /// <summary>
        /// Enum PERSONNEPHYSIQUE for value: PERSONNE_PHYSIQUE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE")]
        PERSONNEPHYSIQUE = 1,
        /// <summary>
        /// Enum PERSONNEMORALE for value: PERSONNE_MORALE
        /// </summary>
        [EnumMember(Value = "PERSONNE_MORALE")]
        PERSONNEMORALE = 2,
        /// <summary>
        /// Enum DOSSIER for value: DOSSIER
        /// </summary>
        [EnumMember(Value = "DOSSIER")]
        DOSSIER = 3
}
}
