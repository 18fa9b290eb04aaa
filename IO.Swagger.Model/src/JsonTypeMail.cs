using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeMail
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeMail
    {
        /// <summary>
        /// Enum CLIENT for CLIENT
        /// </summary>
        [EnumMember(Value = "CLIENT")]
        CLIENT = 1,
        /// <summary>
        /// Enum DOSSIER for DOSSIER
        /// </summary>
        [EnumMember(Value = "DOSSIER")]
        DOSSIER = 2,
        /// <summary>
        /// Enum CONTACT for CONTACT
        /// </summary>
        [EnumMember(Value = "CONTACT")]
        CONTACT = 3
    }
}
