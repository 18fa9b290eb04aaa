using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPresentationNumeroDossier
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPresentationNumeroDossier
    { 
        /// <summary>
        /// Enum SUR9CHIFFRES for SUR_9_CHIFFRES
        /// </summary>
        [EnumMember(Value = "SUR_9_CHIFFRES")]
        SUR9CHIFFRES = 1,

        /// <summary>
        /// Enum ANNEEPLUS5CHIFFRES for ANNEE_PLUS_5_CHIFFRES
        /// </summary>
        [EnumMember(Value = "ANNEE_PLUS_5_CHIFFRES")]
        ANNEEPLUS5CHIFFRES = 2
    }

}
