using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonExtensionNumeroVoie
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonExtensionNumeroVoie
    {
        /// <summary>
        /// Enum INCONNU for "INCONNU"
        /// </summary>
        [EnumMember(Value = "INCONNU")]
        INCONNU = 1,

        /// <summary>
        /// Enum BIS for "BIS"
        /// </summary>
        [EnumMember(Value = "BIS")]
        BIS = 2,

        /// <summary>
        /// Enum TER for "TER"
        /// </summary>
        [EnumMember(Value = "TER")]
        TER = 3,

        /// <summary>
        /// Enum QUATER for "QUATER"
        /// </summary>
        [EnumMember(Value = "QUATER")]
        QUATER = 4,

        /// <summary>
        /// Enum QUINQUIES for "QUINQUIES"
        /// </summary>
        [EnumMember(Value = "QUINQUIES")]
        QUINQUIES = 5,

        /// <summary>
        /// Enum A for "A"
        /// </summary>
        [EnumMember(Value = "A")]
        A = 6,

        /// <summary>
        /// Enum B for "B"
        /// </summary>
        [EnumMember(Value = "B")]
        B = 7,

        /// <summary>
        /// Enum C for "C"
        /// </summary>
        [EnumMember(Value = "C")]
        C = 8,

        /// <summary>
        /// Enum D for "D"
        /// </summary>
        [EnumMember(Value = "D")]
        D = 9,

        /// <summary>
        /// Enum E for "E"
        /// </summary>
        [EnumMember(Value = "E")]
        E = 10,

        /// <summary>
        /// Enum F for "F"
        /// </summary>
        [EnumMember(Value = "F")]
        F = 11,

        /// <summary>
        /// Enum G for "G"
        /// </summary>
        [EnumMember(Value = "G")]
        G = 12,

        /// <summary>
        /// Enum H for "H"
        /// </summary>
        [EnumMember(Value = "H")]
        H = 13,

        /// <summary>
        /// Enum I for "I"
        /// </summary>
        [EnumMember(Value = "I")]
        I = 14,

        /// <summary>
        /// Enum J for "J"
        /// </summary>
        [EnumMember(Value = "J")]
        J = 15,

        /// <summary>
        /// Enum K for "K"
        /// </summary>
        [EnumMember(Value = "K")]
        K = 16,

        /// <summary>
        /// Enum L for "L"
        /// </summary>
        [EnumMember(Value = "L")]
        L = 17,

        /// <summary>
        /// Enum M for "M"
        /// </summary>
        [EnumMember(Value = "M")]
        M = 18,

        /// <summary>
        /// Enum N for "N"
        /// </summary>
        [EnumMember(Value = "N")]
        N = 19,

        /// <summary>
        /// Enum O for "O"
        /// </summary>
        [EnumMember(Value = "O")]
        O = 20,

        /// <summary>
        /// Enum P for "P"
        /// </summary>
        [EnumMember(Value = "P")]
        P = 21,

        /// <summary>
        /// Enum Q for "Q"
        /// </summary>
        [EnumMember(Value = "Q")]
        Q = 22,

        /// <summary>
        /// Enum R for "R"
        /// </summary>
        [EnumMember(Value = "R")]
        R = 23,

        /// <summary>
        /// Enum S for "S"
        /// </summary>
        [EnumMember(Value = "S")]
        S = 24,

        /// <summary>
        /// Enum T for "T"
        /// </summary>
        [EnumMember(Value = "T")]
        T = 25,

        /// <summary>
        /// Enum U for "U"
        /// </summary>
        [EnumMember(Value = "U")]
        U = 26,

        /// <summary>
        /// Enum V for "V"
        /// </summary>
        [EnumMember(Value = "V")]
        V = 27,

        /// <summary>
        /// Enum W for "W"
        /// </summary>
        [EnumMember(Value = "W")]
        W = 28,

        /// <summary>
        /// Enum X for "X"
        /// </summary>
        [EnumMember(Value = "X")]
        X = 29,

        /// <summary>
        /// Enum Y for "Y"
        /// </summary>
        [EnumMember(Value = "Y")]
        Y = 30,

        /// <summary>
        /// Enum Z for "Z"
        /// </summary>
        [EnumMember(Value = "Z")]
        Z = 31,

        // Names of an earlier version of the API that the connector still uses.
        Null = INCONNU,
        Bis = BIS,
        Ater = TER,
        Quater = QUATER,
        Quinquater = QUINQUIES
    }
}
