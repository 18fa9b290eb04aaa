using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Construction period buckets in chronological order, with INCONNU last at 10. The converter
    /// is given no fallback here, unlike types that pass "INCONNU", so a reply that sends INCONNU
    /// is matched by its EnumMember string, not substituted. Adding a newer period means appending
    /// after INCONNU or renumbering, and any stored integers would then shift.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleConstructionEpoque
    {
        /// <summary>
        /// Enum AVANT1850 for AVANT_1850
        /// </summary>
        [EnumMember(Value = "AVANT_1850")]
        AVANT1850 = 1,

        /// <summary>
        /// Enum DE1850A1913 for DE_1850_A_1913
        /// </summary>
        [EnumMember(Value = "DE_1850_A_1913")]
        DE1850A1913 = 2,

        /// <summary>
        /// Enum DE1914A1947 for DE_1914_A_1947
        /// </summary>
        [EnumMember(Value = "DE_1914_A_1947")]
        DE1914A1947 = 3,

        /// <summary>
        /// Enum DE1948A1969 for DE_1948_A_1969
        /// </summary>
        [EnumMember(Value = "DE_1948_A_1969")]
        DE1948A1969 = 4,

        /// <summary>
        /// Enum DE1970A1980 for DE_1970_A_1980
        /// </summary>
        [EnumMember(Value = "DE_1970_A_1980")]
        DE1970A1980 = 5,

        /// <summary>
        /// Enum DE1981A1991 for DE_1981_A_1991
        /// </summary>
        [EnumMember(Value = "DE_1981_A_1991")]
        DE1981A1991 = 6,

        /// <summary>
        /// Enum DE1992A2000 for DE_1992_A_2000
        /// </summary>
        [EnumMember(Value = "DE_1992_A_2000")]
        DE1992A2000 = 7,

        /// <summary>
        /// Enum DE2001A2010 for DE_2001_A_2010
        /// </summary>
        [EnumMember(Value = "DE_2001_A_2010")]
        DE2001A2010 = 8,

        /// <summary>
        /// Enum DE2011A2020 for DE_2011_A_2020
        /// </summary>
        [EnumMember(Value = "DE_2011_A_2020")]
        DE2011A2020 = 9,

        /// <summary>
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 10
    }

}
