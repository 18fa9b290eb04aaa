using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Condition on a party used by the service. SANS means no condition applies. PERSONNE_PHYSIQUE
    /// covers any natural person, while the MARIEE, NON_MARIEE and PACSEE members narrow it to a
    /// marital status; PERSONNE_MORALE is the legal-entity case. Each is a separate wire value, so
    /// a narrowed member never matches the broader one.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonIntervenantCondition
    {
        /// <summary>
        /// Enum SANS for SANS
        /// </summary>
        [EnumMember(Value = "SANS")]
        SANS = 1,

        /// <summary>
        /// Enum PERSONNEPHYSIQUE for PERSONNE_PHYSIQUE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE")]
        PERSONNEPHYSIQUE = 2,

        /// <summary>
        /// Enum PERSONNEPHYSIQUEMARIEE for PERSONNE_PHYSIQUE_MARIEE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE_MARIEE")]
        PERSONNEPHYSIQUEMARIEE = 3,

        /// <summary>
        /// Enum PERSONNEPHYSIQUENONMARIEE for PERSONNE_PHYSIQUE_NON_MARIEE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE_NON_MARIEE")]
        PERSONNEPHYSIQUENONMARIEE = 4,

        /// <summary>
        /// Enum PERSONNEPHYSIQUEPACSEE for PERSONNE_PHYSIQUE_PACSEE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE_PACSEE")]
        PERSONNEPHYSIQUEPACSEE = 5,

        /// <summary>
        /// Enum PERSONNEMORALE for PERSONNE_MORALE
        /// </summary>
        [EnumMember(Value = "PERSONNE_MORALE")]
        PERSONNEMORALE = 6
    }

}
