using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonIntervenantType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonIntervenantType
    {
        /// <summary>
        /// Enum PHYSIQUE for PERSONNE_PHYSIQUE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE")]
        PHYSIQUE = 1,

        /// <summary>
        /// Enum MORALE for PERSONNE_MORALE
        /// </summary>
        [EnumMember(Value = "PERSONNE_MORALE")]
        MORALE = 2
    }

}
