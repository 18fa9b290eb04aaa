using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Role Notaire sur une afficheCM
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumRoleNotaire
    {
        /// <summary>
        /// Enum Instrumentaire for value: Instrumentaire
        /// </summary>
        [EnumMember(Value = "Instrumentaire")]
        Instrumentaire = 1,
        
        /// <summary>
        /// Enum Participation for value: Participation
        /// </summary>
        [EnumMember(Value = "Participation")]
        Participation = 2,
        
        /// <summary>
        /// Enum Concours for value: Concours
        /// </summary>
        [EnumMember(Value = "Concours")]
        Concours = 3

    }

}
