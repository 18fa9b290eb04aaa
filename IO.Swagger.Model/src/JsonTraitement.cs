using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTraitement
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTraitement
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
        /// Enum ACTECOMPLET for value: ACTE_COMPLET
        /// </summary>
        [EnumMember(Value = "ACTE_COMPLET")]
        ACTECOMPLET = 3,
        /// <summary>
        /// Enum ABANDONNE for value: ABANDONNE
        /// </summary>
        [EnumMember(Value = "ABANDONNE")]
        ABANDONNE = 4
}
}
