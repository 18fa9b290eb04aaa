using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationRcs
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationRcs
    {
        /// <summary>
        /// Enum IMMATRICULE for value: IMMATRICULE
        /// </summary>
        [EnumMember(Value = "IMMATRICULE")]
        IMMATRICULE = 1,
        /// <summary>
        /// Enum ENCOURS for value: EN_COURS
        /// </summary>
        [EnumMember(Value = "EN_COURS")]
        ENCOURS = 2,
        /// <summary>
        /// Enum NONIMMATRICULE for value: NON_IMMATRICULE
        /// </summary>
        [EnumMember(Value = "NON_IMMATRICULE")]
        NONIMMATRICULE = 3,

        // Names of an earlier version of the API that the connector still uses.
        Immatricule = IMMATRICULE,
        [EnumMember(Value = "RADIE_CAS_DISSOLUTION_LIQUIDATION")]
        RadieCasDissolutionLiquidation = 4
}
}
