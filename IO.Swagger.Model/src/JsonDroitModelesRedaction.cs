using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Droit d&#39;accès sur les modèles de rédaction
    /// </summary>
    /// <value>Droit d&#39;accès sur les modèles de rédaction</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonDroitModelesRedaction
    {
        /// <summary>
        /// Enum NON for value: NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,

        /// <summary>
        /// Enum UTILISATION for value: UTILISATION
        /// </summary>
        [EnumMember(Value = "UTILISATION")]
        UTILISATION = 2,

        /// <summary>
        /// Enum MODIFICATION for value: MODIFICATION
        /// </summary>
        [EnumMember(Value = "MODIFICATION")]
        MODIFICATION = 3
    }
}
