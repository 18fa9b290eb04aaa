using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Inscription nature codes. Combined members such as PV_PPD_HC and PPD_HC are separate wire
    /// values, not flags, so they cannot be built by OR-ing PV, PPD and HC. Integers run from 1 to
    /// 11 without gaps; new codes should be appended to keep existing values stable.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureInscription
    {
        /// <summary>
        /// Enum HC for HC
        /// </summary>
        [EnumMember(Value = "HC")]
        HC = 1,

        /// <summary>
        /// Enum PV for PV
        /// </summary>
        [EnumMember(Value = "PV")]
        PV = 2,

        /// <summary>
        /// Enum PPD for PPD
        /// </summary>
        [EnumMember(Value = "PPD")]
        PPD = 3,

        /// <summary>
        /// Enum PPVPPD for PPV_PPD
        /// </summary>
        [EnumMember(Value = "PPV_PPD")]
        PPVPPD = 4,

        /// <summary>
        /// Enum PVPPDHC for PV_PPD_HC
        /// </summary>
        [EnumMember(Value = "PV_PPD_HC")]
        PVPPDHC = 5,

        /// <summary>
        /// Enum PPDHC for PPD_HC
        /// </summary>
        [EnumMember(Value = "PPD_HC")]
        PPDHC = 6,

        /// <summary>
        /// Enum NANTISSEMENT for NANTISSEMENT
        /// </summary>
        [EnumMember(Value = "NANTISSEMENT")]
        NANTISSEMENT = 7,

        /// <summary>
        /// Enum VENDEURFONDS for VENDEURFONDS
        /// </summary>
        [EnumMember(Value = "VENDEURFONDS")]
        VENDEURFONDS = 8,

        /// <summary>
        /// Enum HCR for HCR
        /// </summary>
        [EnumMember(Value = "HCR")]
        HCR = 9,

        /// <summary>
        /// Enum PCO for PCO
        /// </summary>
        [EnumMember(Value = "PCO")]
        PCO = 10,

        /// <summary>
        /// Enum HJ for HJ
        /// </summary>
        [EnumMember(Value = "HJ")]
        HJ = 11
    }

}
