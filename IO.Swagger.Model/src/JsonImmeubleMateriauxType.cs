using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Building material codes. PIERRE and PIERRE_DE_TAILLE are distinct wire values and must stay
    /// separate members. BOIS also appears in JsonImmeubleEnergieType with the same value 1, but
    /// the two enums are unrelated and must not be cast between each other.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleMateriauxType
    {
        /// <summary>
        /// Enum BOIS for BOIS
        /// </summary>
        [EnumMember(Value = "BOIS")]
        BOIS = 1,

        /// <summary>
        /// Enum BRIQUE for BRIQUE
        /// </summary>
        [EnumMember(Value = "BRIQUE")]
        BRIQUE = 2,

        /// <summary>
        /// Enum BETON for BETON
        /// </summary>
        [EnumMember(Value = "BETON")]
        BETON = 3,

        /// <summary>
        /// Enum PIERREDETAILLE for PIERRE_DE_TAILLE
        /// </summary>
        [EnumMember(Value = "PIERRE_DE_TAILLE")]
        PIERREDETAILLE = 4,

        /// <summary>
        /// Enum PIERRE for PIERRE
        /// </summary>
        [EnumMember(Value = "PIERRE")]
        PIERRE = 5,

        /// <summary>
        /// Enum TERRE for TERRE
        /// </summary>
        [EnumMember(Value = "TERRE")]
        TERRE = 6,

        /// <summary>
        /// Enum MATERIAUXMETALLIQUES for MATERIAUX_METALLIQUES
        /// </summary>
        [EnumMember(Value = "MATERIAUX_METALLIQUES")]
        MATERIAUXMETALLIQUES = 7,

        /// <summary>
        /// Enum AUTRES for AUTRES
        /// </summary>
        [EnumMember(Value = "AUTRES")]
        AUTRES = 8
    }

}
