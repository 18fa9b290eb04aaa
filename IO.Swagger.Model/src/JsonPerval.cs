using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPerval
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPerval
    { 
        /// <summary>
        /// Enum SEULEMENTPERVAL for SEULEMENT_PERVAL
        /// </summary>
        [EnumMember(Value = "SEULEMENT_PERVAL")]
        SEULEMENTPERVAL = 1,

        /// <summary>
        /// Enum EXCLUREPERVAL for EXCLURE_PERVAL
        /// </summary>
        [EnumMember(Value = "EXCLURE_PERVAL")]
        EXCLUREPERVAL = 2
    }

}
