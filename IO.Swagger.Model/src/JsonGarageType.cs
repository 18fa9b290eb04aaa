using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonGarageType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonGarageType
    {
        /// <summary>
        /// Enum BOXFERME for BOX_FERME
        /// </summary>
        [EnumMember(Value = "BOX_FERME")]
        BOXFERME = 1,

        /// <summary>
        /// Enum PARKINGEXT for PARKING_EXT
        /// </summary>
        [EnumMember(Value = "PARKING_EXT")]
        PARKINGEXT = 2,

        /// <summary>
        /// Enum PARKINGINT for PARKING_INT
        /// </summary>
        [EnumMember(Value = "PARKING_INT")]
        PARKINGINT = 3,

        /// <summary>
        /// Enum BATIMENTUSAGEGARAGE for BATIMENT_USAGE_GARAGE
        /// </summary>
        [EnumMember(Value = "BATIMENT_USAGE_GARAGE")]
        BATIMENTUSAGEGARAGE = 4,

        /// <summary>
        /// Enum EMPLACEMENT2ROUES for EMPLACEMENT_2_ROUES
        /// </summary>
        [EnumMember(Value = "EMPLACEMENT_2_ROUES")]
        EMPLACEMENT2ROUES = 5
    }

}
