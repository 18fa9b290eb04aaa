using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTraitementTypeProduit
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTraitementTypeProduit
    {
        /// <summary>
        /// Enum NORMAL for value: NORMAL
        /// </summary>
        [EnumMember(Value = "NORMAL")]
        NORMAL = 1,
        /// <summary>
        /// Enum RAO for value: RAO
        /// </summary>
        [EnumMember(Value = "RAO")]
        RAO = 2,
        /// <summary>
        /// Enum PRENDREACTECOMPLET for value: PRENDRE_ACTE_COMPLET
        /// </summary>
        [EnumMember(Value = "PRENDRE_ACTE_COMPLET")]
        PRENDREACTECOMPLET = 3,
        /// <summary>
        /// Enum ABANDONNE for value: ABANDONNE
        /// </summary>
        [EnumMember(Value = "ABANDONNE")]
        ABANDONNE = 4
}
}
