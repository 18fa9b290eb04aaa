using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Describes the type of the quality.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureQualiteType
    { 
        /// <summary>
        /// Enum INTERVENANT for INTERVENANT
        /// </summary>
        [EnumMember(Value = "INTERVENANT")]
        INTERVENANT = 1,

        /// <summary>
        /// Enum IMMEUBLE for IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 2,

        /// <summary>
        /// Enum CONTACT for CONTACT
        /// </summary>
        [EnumMember(Value = "CONTACT")]
        CONTACT = 3
    }

}
