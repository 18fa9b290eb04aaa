using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonNotaireType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNotaireType
    { 
        /// <summary>
        /// Enum Instrumentaire for Notaire Instrumentaire
        /// </summary>
        [EnumMember(Value = "Notaire Instrumentaire")]
        Instrumentaire = 1,

        /// <summary>
        /// Enum Participant for Notaire Participant
        /// </summary>
        [EnumMember(Value = "Notaire Participant")]
        Participant = 2
    }

}
