using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonVueType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonVueType
    {
        /// <summary>
        /// Enum ARBO for VUE_ARBO
        /// </summary>
        [EnumMember(Value = "VUE_ARBO")]
        ARBO = 1,
        /// <summary>
        /// Enum LISTE for VUE_LISTE
        /// </summary>
        [EnumMember(Value = "VUE_LISTE")]
        LISTE = 2
    }
}
