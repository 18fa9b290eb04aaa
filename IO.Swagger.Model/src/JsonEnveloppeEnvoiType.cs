using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEnveloppeEnvoiType
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnveloppeEnvoiType
    {
        /// <summary>
        /// Enum RECOMMANDEAVECAR for "RECOMMANDE_AVEC_AR"
        /// </summary>
        [EnumMember(Value = "RECOMMANDE_AVEC_AR")]
        RECOMMANDEAVECAR = 1,

        /// <summary>
        /// Enum PRIORITAIRE for "PRIORITAIRE"
        /// </summary>
        [EnumMember(Value = "PRIORITAIRE")]
        PRIORITAIRE = 2,

        /// <summary>
        /// Enum VERTE for "VERTE"
        /// </summary>
        [EnumMember(Value = "VERTE")]
        VERTE = 3,

        /// <summary>
        /// Enum ECOPLI for "ECO_PLI"
        /// </summary>
        [EnumMember(Value = "ECO_PLI")]
        ECOPLI = 4
    }
}
