using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeSmsModel
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeSmsModel
    {
        /// <summary>
        /// Enum CONFIRMATION for CONFIRMATION
        /// </summary>
        [EnumMember(Value = "CONFIRMATION")]
        CONFIRMATION = 1,
        /// <summary>
        /// Enum RAPPEL for RAPPEL
        /// </summary>
        [EnumMember(Value = "RAPPEL")]
        RAPPEL = 2
    }
}
