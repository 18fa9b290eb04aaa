using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSuiteCode
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSuiteCode
    {
        /// <summary>
        /// Enum CASGENERAL for value: CAS_GENERAL
        /// </summary>
        [EnumMember(Value = "CAS_GENERAL")]
        CASGENERAL = 1,
        /// <summary>
        /// Enum DEUXIEMEPARTIE for value: DEUXIEME_PARTIE
        /// </summary>
        [EnumMember(Value = "DEUXIEME_PARTIE")]
        DEUXIEMEPARTIE = 2
}
}
