using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonImmeubleCondition
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonImmeubleCondition
    {
        /// <summary>
        /// Enum SANS for SANS
        /// </summary>
        [EnumMember(Value = "SANS")]
        SANS = 1,

        /// <summary>
        /// Enum BIENCOPROPRIETE for BIEN_COPROPRIETE
        /// </summary>
        [EnumMember(Value = "BIEN_COPROPRIETE")]
        BIENCOPROPRIETE = 2,

        /// <summary>
        /// Enum BIENRURAL for BIEN_RURAL
        /// </summary>
        [EnumMember(Value = "BIEN_RURAL")]
        BIENRURAL = 3,

        /// <summary>
        /// Enum BIENBATI for BIEN_BATI
        /// </summary>
        [EnumMember(Value = "BIEN_BATI")]
        BIENBATI = 4,

        /// <summary>
        /// Enum IMMEUBLE for IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 5
    }

}
