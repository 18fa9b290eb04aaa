using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Energy performance bands, ordered by increasing range from INFERIEUR_A_50 to
    /// SUPERIEUR_A_450, with INCONNU at 8. Band boundaries are inclusive as named, for example 91
    /// falls in ENTRE_91_ET_150. Ordering comparisons must exclude INCONNU, which has the highest
    /// integer but no position in the scale.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeublePerformanceEnergetique
    {
        /// <summary>
        /// Enum INFERIEURA50 for INFERIEUR_A_50
        /// </summary>
        [EnumMember(Value = "INFERIEUR_A_50")]
        INFERIEURA50 = 1,

        /// <summary>
        /// Enum ENTRE51ET90 for ENTRE_51_ET_90
        /// </summary>
        [EnumMember(Value = "ENTRE_51_ET_90")]
        ENTRE51ET90 = 2,

        /// <summary>
        /// Enum ENTRE91ET150 for ENTRE_91_ET_150
        /// </summary>
        [EnumMember(Value = "ENTRE_91_ET_150")]
        ENTRE91ET150 = 3,

        /// <summary>
        /// Enum ENTRE151ET230 for ENTRE_151_ET_230
        /// </summary>
        [EnumMember(Value = "ENTRE_151_ET_230")]
        ENTRE151ET230 = 4,

        /// <summary>
        /// Enum ENTRE231ET330 for ENTRE_231_ET_330
        /// </summary>
        [EnumMember(Value = "ENTRE_231_ET_330")]
        ENTRE231ET330 = 5,

        /// <summary>
        /// Enum ENTRE331ET450 for ENTRE_331_ET_450
        /// </summary>
        [EnumMember(Value = "ENTRE_331_ET_450")]
        ENTRE331ET450 = 6,

        /// <summary>
        /// Enum SUPERIEURA450 for SUPERIEUR_A_450
        /// </summary>
        [EnumMember(Value = "SUPERIEUR_A_450")]
        SUPERIEURA450 = 7,

        /// <summary>
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 8
    }

}
