using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonProduitsTriType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonProduitsTriType
    { 
        /// <summary>
        /// Enum ALPHABETIQUE for ORDRE_ALPHABETIQUE
        /// </summary>
        [EnumMember(Value = "ORDRE_ALPHABETIQUE")]
        ALPHABETIQUE = 1,

        /// <summary>
        /// Enum AUTHENTIC for ORDRE_AUTHENTIC
        /// </summary>
        [EnumMember(Value = "ORDRE_AUTHENTIC")]
        AUTHENTIC = 2
    }

}
