using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPartie
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPartie
    { 
        /// <summary>
        /// Enum PARTIENORMALISEE for PARTIE_NORMALISEE
        /// </summary>
        [EnumMember(Value = "PARTIE_NORMALISEE")]
        PARTIENORMALISEE = 1,

        /// <summary>
        /// Enum DEUXIEMEPARTIE for DEUXIEME_PARTIE
        /// </summary>
        [EnumMember(Value = "DEUXIEME_PARTIE")]
        DEUXIEMEPARTIE = 2
    }

}
