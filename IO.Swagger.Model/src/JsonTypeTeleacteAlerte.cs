using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeTeleacteAlerte
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeTeleacteAlerte
    {
        /// <summary>
        /// Enum ACTE for ACTE
        /// </summary>
        [EnumMember(Value = "ACTE")]
        ACTE = 1,
        /// <summary>
        /// Enum TELEACTE for TELEACTE
        /// </summary>
        [EnumMember(Value = "TELEACTE")]
        TELEACTE = 2,
        /// <summary>
        /// Enum PERIME for PERIME
        /// </summary>
        [EnumMember(Value = "PERIME")]
        PERIME = 3,
        /// <summary>
        /// Enum DOSSIERSDATESENSIBLE for DOSSIERS_DATE_SENSIBLE
        /// </summary>
        [EnumMember(Value = "DOSSIERS_DATE_SENSIBLE")]
        DOSSIERSDATESENSIBLE = 4,
        /// <summary>
        /// Enum SUCCESSION for SUCCESSION
        /// </summary>
        [EnumMember(Value = "SUCCESSION")]
        SUCCESSION = 5
    }
}
