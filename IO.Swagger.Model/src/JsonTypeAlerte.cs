using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeAlerte
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeAlerte
    {
        /// <summary>
        /// Enum ACTE for value: ACTE
        /// </summary>
        [EnumMember(Value = "ACTE")]
        ACTE = 1,
        /// <summary>
        /// Enum DATESENSIBLE1 for value: DATE_SENSIBLE1
        /// </summary>
        [EnumMember(Value = "DATE_SENSIBLE1")]
        DATESENSIBLE1 = 2,
        /// <summary>
        /// Enum DATESENSIBLE2 for value: DATE_SENSIBLE2
        /// </summary>
        [EnumMember(Value = "DATE_SENSIBLE2")]
        DATESENSIBLE2 = 3,
        /// <summary>
        /// Enum DATESENSIBLE3 for value: DATE_SENSIBLE3
        /// </summary>
        [EnumMember(Value = "DATE_SENSIBLE3")]
        DATESENSIBLE3 = 4,
        /// <summary>
        /// Enum DECES for value: DECES
        /// </summary>
        [EnumMember(Value = "DECES")]
        DECES = 5
}
}
