using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRegistreFormalite
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRegistreFormalite
    { 
        /// <summary>
        /// Enum OBLIGATOIRE for OBLIGATOIRE
        /// </summary>
        [EnumMember(Value = "OBLIGATOIRE")]
        OBLIGATOIRE = 1,

        /// <summary>
        /// Enum FACULTATIF for FACULTATIF
        /// </summary>
        [EnumMember(Value = "FACULTATIF")]
        FACULTATIF = 2
    }

}
