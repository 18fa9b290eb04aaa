using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Energy source for the building. AUTRES is a real member sent by the service, not a fallback;
    /// the converter is given no default value, so it is never substituted for unrecognised input
    /// by this declaration.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleEnergieType
    {
        /// <summary>
        /// Enum BOIS for BOIS
        /// </summary>
        [EnumMember(Value = "BOIS")]
        BOIS = 1,

        /// <summary>
        /// Enum CHARBON for CHARBON
        /// </summary>
        [EnumMember(Value = "CHARBON")]
        CHARBON = 2,

        /// <summary>
        /// Enum ELECTRICITE for ELECTRICITE
        /// </summary>
        [EnumMember(Value = "ELECTRICITE")]
        ELECTRICITE = 3,

        /// <summary>
        /// Enum FUEL for FUEL
        /// </summary>
        [EnumMember(Value = "FUEL")]
        FUEL = 4,

        /// <summary>
        /// Enum GAZ for GAZ
        /// </summary>
        [EnumMember(Value = "GAZ")]
        GAZ = 5,

        /// <summary>
        /// Enum RESEAUDECHALEUR for RESEAU_DE_CHALEUR
        /// </summary>
        [EnumMember(Value = "RESEAU_DE_CHALEUR")]
        RESEAUDECHALEUR = 6,

        /// <summary>
        /// Enum AUTRES for AUTRES
        /// </summary>
        [EnumMember(Value = "AUTRES")]
        AUTRES = 7
    }

}
