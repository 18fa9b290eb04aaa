using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Droit d&#39;accès de l&#39;utilisateur
    /// </summary>
    /// <value>Droit d&#39;accès de l&#39;utilisateur</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonDroitAcces
    {
        /// <summary>
        /// Enum NON for value: NON
        /// </summary>
        [EnumMember(Value = "NON")]
        NON = 1,

        /// <summary>
        /// Enum VISUALISATION for value: VISUALISATION
        /// </summary>
        [EnumMember(Value = "VISUALISATION")]
        VISUALISATION = 2,

        /// <summary>
        /// Enum MODIFICATION for value: MODIFICATION
        /// </summary>
        [EnumMember(Value = "MODIFICATION")]
        MODIFICATION = 3
    }
}
