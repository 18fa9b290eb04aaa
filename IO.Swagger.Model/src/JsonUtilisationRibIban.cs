using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonUtilisationRibIban
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonUtilisationRibIban
    {
        /// <summary>
        /// Enum RIB for RIB
        /// </summary>
        [EnumMember(Value = "RIB")]
        RIB = 1,
        /// <summary>
        /// Enum IBAN for IBAN
        /// </summary>
        [EnumMember(Value = "IBAN")]
        IBAN = 2
    }
}
