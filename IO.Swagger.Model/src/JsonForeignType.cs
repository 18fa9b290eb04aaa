using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonForeignType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonForeignType
    {
        /// <summary>
        /// Enum PERSONNEPHYSIQUEMORALE for PERSONNE_PHYSIQUE_MORALE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE_MORALE")]
        PERSONNEPHYSIQUEMORALE = 1,

        /// <summary>
        /// Enum CONTACT for CONTACT
        /// </summary>
        [EnumMember(Value = "CONTACT")]
        CONTACT = 2,

        /// <summary>
        /// Enum DOSSIER for DOSSIER
        /// </summary>
        [EnumMember(Value = "DOSSIER")]
        DOSSIER = 3,

        /// <summary>
        /// Enum ACTE for ACTE
        /// </summary>
        [EnumMember(Value = "ACTE")]
        ACTE = 4
    }

}
