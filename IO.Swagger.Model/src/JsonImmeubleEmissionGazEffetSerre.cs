using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Greenhouse emission bands, ordered by increasing range, from INFERIEUR_A_5 through
    /// SUPERIEUR_A_80, with INCONNU at 8 outside that order. Code comparing members by integer
    /// value must exclude INCONNU first, otherwise an unknown rating would sort as worse than
    /// SUPERIEURA80.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleEmissionGazEffetSerre
    {
        /// <summary>
        /// Enum INFERIEURA5 for INFERIEUR_A_5
        /// </summary>
        [EnumMember(Value = "INFERIEUR_A_5")]
        INFERIEURA5 = 1,

        /// <summary>
        /// Enum ENTRE6ET10 for ENTRE_6_ET_10
        /// </summary>
        [EnumMember(Value = "ENTRE_6_ET_10")]
        ENTRE6ET10 = 2,

        /// <summary>
        /// Enum ENTRE11ET20 for ENTRE_11_ET_20
        /// </summary>
        [EnumMember(Value = "ENTRE_11_ET_20")]
        ENTRE11ET20 = 3,

        /// <summary>
        /// Enum ENTRE21ET35 for ENTRE_21_ET_35
        /// </summary>
        [EnumMember(Value = "ENTRE_21_ET_35")]
        ENTRE21ET35 = 4,

        /// <summary>
        /// Enum ENTRE36ET55 for ENTRE_36_ET_55
        /// </summary>
        [EnumMember(Value = "ENTRE_36_ET_55")]
        ENTRE36ET55 = 5,

        /// <summary>
        /// Enum ENTRE56ET80 for ENTRE_56_ET_80
        /// </summary>
        [EnumMember(Value = "ENTRE_56_ET_80")]
        ENTRE56ET80 = 6,

        /// <summary>
        /// Enum SUPERIEURA80 for SUPERIEUR_A_80
        /// </summary>
        [EnumMember(Value = "SUPERIEUR_A_80")]
        SUPERIEURA80 = 7,

        /// <summary>
        /// Enum INCONNU for INCONNU
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 8
    }

}
