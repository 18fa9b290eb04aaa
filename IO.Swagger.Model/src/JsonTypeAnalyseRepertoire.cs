using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeAnalyseRepertoire
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeAnalyseRepertoire
    {
        /// <summary>
        /// Enum LONGUE for value: LONGUE
        /// </summary>
        [EnumMember(Value = "LONGUE")]
        LONGUE = 1,
        /// <summary>
        /// Enum COURTE for value: COURTE
        /// </summary>
        [EnumMember(Value = "COURTE")]
        COURTE = 2
}
}
