using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeLot
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeLot
    {
        /// <summary>
        /// Enum APPARTEMENT for APPARTEMENT
        /// </summary>
        [EnumMember(Value = "APPARTEMENT")]
        APPARTEMENT = 1,
        /// <summary>
        /// Enum BOXFERME for BOX_FERME
        /// </summary>
        [EnumMember(Value = "BOX_FERME")]
        BOXFERME = 2,
        /// <summary>
        /// Enum PARKINGEXT for PARKING_EXT
        /// </summary>
        [EnumMember(Value = "PARKING_EXT")]
        PARKINGEXT = 3,
        /// <summary>
        /// Enum PARKINGINT for PARKING_INT
        /// </summary>
        [EnumMember(Value = "PARKING_INT")]
        PARKINGINT = 4,
        /// <summary>
        /// Enum CAVE for CAVE
        /// </summary>
        [EnumMember(Value = "CAVE")]
        CAVE = 5,
        /// <summary>
        /// Enum LOCALACTIVITE for LOCAL_ACTIVITE
        /// </summary>
        [EnumMember(Value = "LOCAL_ACTIVITE")]
        LOCALACTIVITE = 6,
        /// <summary>
        /// Enum AUTRE for AUTRE
        /// </summary>
        [EnumMember(Value = "AUTRE")]
        AUTRE = 7,
        /// <summary>
        /// Enum BATIMENTUSAGEGARAGE for BATIMENT_USAGE_GARAGE
        /// </summary>
        [EnumMember(Value = "BATIMENT_USAGE_GARAGE")]
        BATIMENTUSAGEGARAGE = 8,
        /// <summary>
        /// Enum EMPLACEMENT2ROUES for EMPLACEMENT_2_ROUES
        /// </summary>
        [EnumMember(Value = "EMPLACEMENT_2_ROUES")]
        EMPLACEMENT2ROUES = 9
    }
}
